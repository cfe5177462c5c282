/*
 * Tests BelviZo's updater against the PlantServer fixture, which holds a.dll at version 2 and
 * b.dll at version 5. Some tests run it as a mono process from a private copy of the client,
 * others in-process through FilesDownload.FilesUpdate. They check which files land, the versions
 * written to files.ini, szErrorMsg and the number FilesUpdate returns. Two tests replace the
 * server with a local TcpListener: one sends malformed frames, and the other never answers, so a
 * running BelviZo keeps its lock while the test calls CreateMutex and GetLastError by reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using nsClientConfig;
using Xunit;
using FilesDownload = BelviZo.FilesDownload;

namespace Tests.BelviZo
{
	public class FilesDownloadTests : IClassFixture<PlantServerFixture>
	{
		/// <summary>
		/// Two entries, each a name plus char 4 plus a version, joined by char 6; both ask for
		/// version 1, which is below what the server holds.
		/// </summary>
		private static readonly string szList = "a.dll" + (char)4 + "1" + (char)6 + "b.dll" + (char)4 + "1";
		private readonly PlantServerFixture oServer;

		public FilesDownloadTests(PlantServerFixture oFixture) { oServer = oFixture; }

		/// <summary>
		/// Reads the version recorded for a file in files.ini in the given folder, or "none" when
		/// it holds no entry.
		/// </summary>
		private static string Ini(string szDir, string szFile)
		{
			ClientConfig oConfig = new ClientConfig();
			oConfig.strConfigFile = Path.Combine(szDir, "files.ini");
			oConfig.ConfigFileRead();
			return oConfig.ConfigReadData("VERSION", szFile, "none");
		}

		/// <summary>
		/// Arguments are in the order of BelviZo's command line in the mono call below: main
		/// program, file list, server as IP + char 4 + port + char 4, and ini name.
		/// </summary>
		private static FilesDownload Window(string szDir, string szList, string szServer)
		{
			FilesDownload oWindow = new FilesDownload(new string[] { "main.sh", szList, szServer, "files.ini" });
			oWindow.szHomeDir = szDir;
			return oWindow;
		}

		/// <summary>BelviZo.exe and what it loads, copied into a fresh folder of its own.</summary>
		private static string ClientDir()
		{
			string szDir = PlantServerFixture.NewDir();
			foreach (string szFile in new[] { "BelviZo.exe", "BelviZo.exe.config", "nsSocketClient.dll", "nsSocketClient.dll.config", "libkernel32.so" })
				File.Copy(Path.Combine(PlantServerFixture.szBinDir, szFile), Path.Combine(szDir, szFile));
			return szDir;
		}

		[Fact]
		public void RunDownloadsBothFilesRecordsVersionsAndStartsTheMainProgram()
		{
			string szDir = ClientDir();
			// The script writes started.txt beside itself, which is the test's only sign that the
			// main program was launched; chmod makes it executable.
			File.WriteAllText(Path.Combine(szDir, "main.sh"), "#!/bin/sh\necho started > \"$(dirname \"$0\")/started.txt\"\n");
			Process.Start("chmod", "+x \"" + Path.Combine(szDir, "main.sh") + "\"").WaitForExit();

			Process oRun = PlantServerFixture.Mono(Path.Combine(szDir, "BelviZo.exe"), "main.sh \"" + szList + "\" \"" + oServer.Server + "\" files.ini", szDir);
			Assert.True(oRun.WaitForExit(60000));
			// The marker may appear after BelviZo exits, so the test polls up to 50 × 100 ms = 5
			// s.
			for (int i = 0; i < 50 && !File.Exists(Path.Combine(szDir, "started.txt")); i++) Thread.Sleep(100);

			Assert.Equal(File.ReadAllBytes(Path.Combine(oServer.szFolder, "a.dll")), File.ReadAllBytes(Path.Combine(szDir, "a.dll")));
			Assert.Equal("b content", File.ReadAllText(Path.Combine(szDir, "b.dll")));
			// The recorded versions are the server's .ver values, 2 and 5, not the 1 that the list
			// asked for.
			Assert.Equal("2", Ini(szDir, "a.dll"));
			Assert.Equal("5", Ini(szDir, "b.dll"));
			Assert.True(File.Exists(Path.Combine(szDir, "started.txt")));
			Directory.Delete(szDir, true);
		}

		[Fact]
		public void CurrentVersionIsKeptAndOnlyTheChangedFileIsDownloaded()
		{
			string szDir = PlantServerFixture.NewDir();
			File.WriteAllText(Path.Combine(szDir, "a.dll"), "local a");
			File.WriteAllText(Path.Combine(szDir, "b.dll"), "local b");
			// a.dll is recorded at the server's version 2 and b.dll at 4, behind the server's 5,
			// so only b.dll should be replaced.
			File.WriteAllText(Path.Combine(szDir, "files.ini"), "[VERSION]\na.dll=2\nb.dll=4\n");

			using (FilesDownload oWindow = Window(szDir, szList, oServer.Server))
			{
				Assert.Equal(1, oWindow.FilesUpdate());
				Assert.Equal("", oWindow.szErrorMsg);
			}
			Assert.Equal("local a", File.ReadAllText(Path.Combine(szDir, "a.dll")));
			Assert.Equal("b content", File.ReadAllText(Path.Combine(szDir, "b.dll")));
			Assert.Equal("5", Ini(szDir, "b.dll"));
			Directory.Delete(szDir, true);
		}

		[Fact]
		public void UnknownFileGivesTheServersMessageAndTheOtherFileStillArrives()
		{
			string szDir = PlantServerFixture.NewDir();
			// The server answers the unknown name with an error text containing it, and b.dll must
			// still be fetched and counted.
			using (FilesDownload oWindow = Window(szDir, "nofile.dll" + (char)4 + "1" + (char)6 + "b.dll" + (char)4 + "1", oServer.Server))
			{
				Assert.Equal(1, oWindow.FilesUpdate());
				Assert.Contains("nofile.dll", oWindow.szErrorMsg);
			}
			Assert.Equal("b content", File.ReadAllText(Path.Combine(szDir, "b.dll")));
			Assert.Equal("none", Ini(szDir, "nofile.dll"));
			Directory.Delete(szDir, true);
		}

		[Fact]
		public void ServerDownDownloadsNothing()
		{
			string szDir = PlantServerFixture.NewDir();
			// FreePort releases its port at once, so nothing listens there; no file may be
			// created, not even files.ini.
			using (FilesDownload oWindow = Window(szDir, szList, "127.0.0.1" + (char)4 + PlantServerFixture.FreePort() + (char)4))
			{
				Assert.Equal(0, oWindow.FilesUpdate());
				Assert.StartsWith("서버 연결오류!", oWindow.szErrorMsg);
			}
			Assert.Empty(Directory.GetFiles(szDir));
			Directory.Delete(szDir, true);
		}

		/// <summary>
		/// The first reply starts with 'X' instead of STX; the second is framed correctly but
		/// carries only "9".
		/// </summary>
		[Theory]
		[InlineData("X00abc\u0003", "STX, ETX 수신 데이타 오류.")]
		[InlineData("\u00029\u0003", "수신 데이타 오류.")]
		public void BadFrameIsRefused(string szReply, string szMessage)
		{
			string      szDir     = PlantServerFixture.NewDir();
			TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			// Answers each connection with the canned bytes without reading the request. Stop
			// later makes AcceptTcpClient throw, and the empty catch ends the thread.
			Thread oThread = new Thread(() =>
			{
				try
				{
					while (true)
						using (TcpClient oClient = oListener.AcceptTcpClient())
						{
							byte[] bReply = Encoding.UTF8.GetBytes(szReply);
							Thread.Sleep(200);
							oClient.GetStream().Write(bReply, 0, bReply.Length);
						}
				}
				catch (Exception) { }
			});
			oThread.IsBackground = true;
			oThread.Start();

			using (FilesDownload oWindow = Window(szDir, "b.dll" + (char)4 + "1", "127.0.0.1" + (char)4 + ((IPEndPoint)oListener.LocalEndpoint).Port + (char)4))
			{
				Assert.Equal(0, oWindow.FilesUpdate());
				Assert.Contains(szMessage, oWindow.szErrorMsg);
			}
			oListener.Stop();
			Assert.False(File.Exists(Path.Combine(szDir, "b.dll")));
			Directory.Delete(szDir, true);
		}

		[Fact]
		public void SecondInstanceSeesTheFirstOnesLock()
		{
			string      szDir     = ClientDir();
			TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			string szSilent = "127.0.0.1" + (char)4 + ((IPEndPoint)oListener.LocalEndpoint).Port + (char)4;

			// The first BelviZo holds the lock while it waits for an answer that never comes.
			Process oFirst = PlantServerFixture.Mono(Path.Combine(szDir, "BelviZo.exe"), "main.sh \"" + szList + "\" \"" + szSilent + "\" files.ini", szDir);
			try
			{
				// Poll waits up to 60,000,000 µs = 60 s. Two connections from BelviZo are accepted
				// and never answered, so it stays blocked while holding the lock.
				Assert.True(oListener.Server.Poll(60000000, SelectMode.SelectRead));
				oListener.AcceptTcpClient();
				Assert.True(oListener.Server.Poll(60000000, SelectMode.SelectRead));
				TcpClient oRequest = oListener.AcceptTcpClient();

				// Loaded from the client folder, where its dllmap config and libkernel32.so lie (not shadow-copied).
				Type       oProgram      = Assembly.LoadFile(Path.Combine(szDir, "BelviZo.exe")).GetType("BelviZo.Program");
				MethodInfo oCreateMutex  = oProgram.GetMethod("CreateMutex", BindingFlags.NonPublic | BindingFlags.Static);
				MethodInfo oGetLastError = oProgram.GetMethod("GetLastError", BindingFlags.NonPublic | BindingFlags.Static);

				// Same name as the first process's lock: a handle still comes back, and both
				// last-error reads give 183, the Win32 code for an existing object.
				Assert.NotEqual(0, oCreateMutex.Invoke(null, new object[] { IntPtr.Zero, true, "BelviZo" }));
				Assert.Equal(183, Marshal.GetLastWin32Error());
				Assert.Equal(183, oGetLastError.Invoke(null, null));

				// A fresh GUID name has no owner, so the last error is 0; the test then deletes
				// the /tmp file named after it.
				string szOther = "BelviZoTest" + Guid.NewGuid().ToString("N");
				Assert.NotEqual(0, oCreateMutex.Invoke(null, new object[] { IntPtr.Zero, true, szOther }));
				Assert.Equal(0, oGetLastError.Invoke(null, null));
				File.Delete("/tmp/kernel32-mutex-" + szOther);
				oRequest.Close();
			}
			finally
			{
				if (!oFirst.HasExited) oFirst.Kill();
				oListener.Stop();
			}
			Directory.Delete(szDir, true);
		}
	}
}
