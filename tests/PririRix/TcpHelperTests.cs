using System.Net;
using System.Net.Sockets;
using System.Threading;
using PririRix;
using Xunit;

namespace Tests.PririRix
{
	public class TcpHelperTests
	{
		public TcpHelperTests()
		{
			// The connect completes on a pool thread; tests blocked elsewhere must not starve it past the 1 s wait.
			ThreadPool.SetMinThreads(32, 32);
		}

		[Fact]
		public void ListeningPortIsReachableAndClosedPortIsNot()
		{
			TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			int nPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
			Assert.True(TcpHelper.CheckingConnectionDBServer("127.0.0.1", nPort));
			oListener.Stop();
			Assert.False(TcpHelper.CheckingConnectionDBServer("127.0.0.1", nPort));
		}
	}
}
