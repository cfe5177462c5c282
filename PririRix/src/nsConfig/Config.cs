namespace PririRix.nsConfig
{
    /// <summary>
    /// Config.ini / Working.ini 읽기 쓰기 (Global.config, Global.working).
    /// The ini code is nsClientConfig.ClientConfig's (005): strConfigFile, ConfigFileRead,
    /// ConfigReadData, ConfigWriteData and ConfigFileWrite.
    /// </summary>
    public class Config : nsClientConfig.ClientConfig
    {
    }
}
