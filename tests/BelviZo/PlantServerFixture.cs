/*
 * Starts one PlantServer under mono for each test class, on a free port and over a temp folder
 * seeded with both files and their .ver files. Dispose kills the server and deletes the folder.
 * Other test classes share its static NewDir, FreePort and Mono helpers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests.BelviZo
{
	/// <summary>
	/// PlantServer.exe on 127.0.0.1 (free port) over a folder holding a.dll (version 2) and b.dll (version 5).
	/// </summary>
	public sealed class PlantServerFixture : IDisposable
	{
		/// <summary>
		/// CodeBase gives the test assembly's original location, so the exes beside it are found
		/// even when the assembly runs shadow-copied.
		/// </summary>
		public static readonly string szBinDir = Path.GetDirectoryName(new Uri(typeof(PlantServerFixture).Assembly.CodeBase).LocalPath);
		public readonly string szFolder = NewDir();
		public readonly int    nPort    = FreePort();
		private readonly Process oServer;

		public PlantServerFixture()
		{
			byte[] bData = new byte[300000];
			// Seed 7 gives the same 300,000 bytes on every run.
			new Random(7).NextBytes(bData);
			File.WriteAllBytes(Path.Combine(szFolder, "a.dll"), bData);
			File.WriteAllText(Path.Combine(szFolder, "a.dll.ver"), "2");
			File.WriteAllText(Path.Combine(szFolder, "b.dll"), "b content");
			File.WriteAllText(Path.Combine(szFolder, "b.dll.ver"), "5");
			oServer = Mono(Path.Combine(szBinDir, "PlantServer.exe"), nPort + " \"" + szFolder + "\"", szFolder);
			// Up to 100 probes 100 ms apart (10 s) wait for the server; if none succeeds, the
			// constructor returns anyway.
			for (int i = 0; i < 100; i++)
			{
				try { new TcpClient("127.0.0.1", nPort).Close(); return; }
				catch (SocketException) { Thread.Sleep(100); }
			}
		}

		public string Server { get { return "127.0.0.1" + (char)4 + nPort + (char)4; } }

		public static string NewDir()
		{
			string szDir = Path.Combine(Path.GetTempPath(), "bz-" + Path.GetRandomFileName());
			Directory.CreateDirectory(szDir);
			return szDir;
		}

		public static int FreePort()
		{
			TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			int nPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
			oListener.Stop();
			return nPort;
		}

		public static Process Mono(string szExe, string szArgs, string szDir)
		{
			// The exe path is quoted here, but szArgs is passed as given, so callers quote their
			// own arguments.
			ProcessStartInfo oInfo = new ProcessStartInfo("mono", "\"" + szExe + "\" " + szArgs);
			oInfo.UseShellExecute = false;
			oInfo.WorkingDirectory = szDir;
			return Process.Start(oInfo);
		}

		public void Dispose()
		{
			if (!oServer.HasExited) oServer.Kill();
			oServer.WaitForExit();
			Directory.Delete(szFolder, true);
		}
	}
}
