/*
 * Uploads a file over FTP to a local pyftpdlib server and checks the file on the server's disk. It
 * also checks that a refused login shows one message box and returns false. Through IClassFixture,
 * FtpServerFixture starts the server once for the test class and stops it after the last test. The
 * tests reach the server through the fixture's root folder and port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PririRix;
using Xunit;

namespace Tests.PririRix
{
	/// <summary>
	/// Runs Debian's python3-pyftpdlib on 127.0.0.1 with one user, writing into a temporary folder.
	/// </summary>
	public sealed class FtpServerFixture : IDisposable
	{
		public readonly string szRoot;
		public readonly int nPort;
		private readonly Process oServer;

		public FtpServerFixture()
		{
			szRoot = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			// The target folder is created in advance, because the upload test expects LOT\2024 to
			// exist on the server.
			Directory.CreateDirectory(Path.Combine(szRoot, "LOT", "2024"));
			// Binding to port 0 lets the system pick a free port, which is read and then released
			// for the server to take.
			TcpListener oFree = new TcpListener(IPAddress.Loopback, 0);
			oFree.Start();
			nPort = ((IPEndPoint)oFree.LocalEndpoint).Port;
			oFree.Stop();
			// -w grants write access, -u and -P set the single login, and -d sets the served root.
			ProcessStartInfo oInfo = new ProcessStartInfo("/usr/bin/python3",
				"-m pyftpdlib -i 127.0.0.1 -p " + nPort + " -w -u mes -P mes123 -d " + szRoot);
			oInfo.UseShellExecute = false;
			oInfo.RedirectStandardError = true;
			oServer = Process.Start(oInfo);
			// Redirected stderr is drained so the server cannot block on a full pipe; the output
			// itself is ignored.
			oServer.ErrorDataReceived += (s, e) => { };
			oServer.BeginErrorReadLine();
			// Polls the port up to 100 times, 100 ms apart (about 10 s), until the server accepts
			// connections.
			for (int i = 0; i < 100 && !TcpHelper.CheckingConnectionDBServer("127.0.0.1", nPort); i++)
			{
				Thread.Sleep(100);
			}
		}

		public void Dispose()
		{
			// The process is stopped and awaited before its root folder is deleted.
			oServer.Kill();
			oServer.WaitForExit();
			Directory.Delete(szRoot, true);
		}
	}

	[Collection("PririRix")]
	public class FileUploadTests : IClassFixture<FtpServerFixture>
	{
		private readonly FtpServerFixture oFtp;

		public FileUploadTests(FtpServerFixture pFtp)
		{
			oFtp = pFtp;
		}

		[Fact]
		public void FileArrivesInTheServerFolder()
		{
			string szLocal = Path.GetTempFileName();
			File.WriteAllText(szLocal, "LOT-001,12\n");
			FileUpload oUpload = new FileUpload("127.0.0.1:" + oFtp.nPort, "mes", "mes123");
			// The backslash-separated remote folder lands as LOT/2024 under the server root.
			Assert.True(oUpload.UploadFile(szLocal, "scan.csv", "LOT\\2024"));
			Assert.Equal("LOT-001,12\n", File.ReadAllText(Path.Combine(oFtp.szRoot, "LOT", "2024", "scan.csv")));
			File.Delete(szLocal);
		}

		[Fact]
		public void RefusedLoginShowsTheErrorAndReturnsFalse()
		{
			string szLocal = Path.GetTempFileName();
			FileUpload oUpload = new FileUpload("127.0.0.1:" + oFtp.nPort, "mes", "wrong");
			// No folder is passed, because no file dialog is expected here.
			using (DialogPresser oPresser = new DialogPresser(null))
			{
				Assert.False(oUpload.UploadFile(szLocal, "scan.csv", "LOT"));
				Assert.Equal(new[] { "MessageBoxForm" }, oPresser.lstPressed);
			}
			Assert.False(File.Exists(Path.Combine(oFtp.szRoot, "LOT", "scan.csv")));
			File.Delete(szLocal);
		}
	}
}
