namespace PririRix.nsSocketServer
{
    /// <summary>
    /// Global.socketSvr. It is only constructed when Global is first touched; it binds no port.
    /// </summary>
    public class SocketServer
    {
    }
}
