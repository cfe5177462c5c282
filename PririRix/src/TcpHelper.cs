/*
 * Checks whether a TCP connection to the given host and port can be opened within one second. It
 * returns true only when the connection completes in time, and false on a timeout or any
 * exception.
 */
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace PririRix
{
    public class TcpHelper
    {

        public static bool CheckingConnectionDBServer(string pHostName, int pPortNo)
        {
            bool rtnVal = false;
            try
            {
                TcpClient tcpClient = new TcpClient();

                // 연결시도
                IAsyncResult ar = tcpClient.BeginConnect(pHostName, pPortNo, null, null);
                // Waits at most one second; an unreachable host returns false after about that
                // long.
                bool success = ar.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));

                // 연결성공
                if (success)
                {
                    // EndConnect throws if the connection was refused; the empty catch then leaves
                    // the result false.
                    tcpClient.EndConnect(ar);
                    rtnVal = true;
                }
                else
                {// 연결실패
                    rtnVal = false;
                }
            }
            catch (System.Exception)
            {
            }
            
            return rtnVal;
        }
    }
}
