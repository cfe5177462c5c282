using System.Net;
using System.Net.Sockets;
using PririRix;
using Xunit;

namespace Tests.PririRix
{
	public class TcpHelperTests
	{
		[Fact]
		public void ListeningPortIsReachableAndClosedPortIsNot()
		{
			TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			int nPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
			// The first asynchronous connects can outlast the 1 s wait while the whole test run starts up.
			bool bReached = false;
			for (int i = 0; i < 10 && !bReached; i++)
			{
				bReached = TcpHelper.CheckingConnectionDBServer("127.0.0.1", nPort);
			}
			Assert.True(bReached);
			oListener.Stop();
			Assert.False(TcpHelper.CheckingConnectionDBServer("127.0.0.1", nPort));
		}
	}
}
