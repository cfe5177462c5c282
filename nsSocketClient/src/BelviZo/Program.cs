/*
 * Runs a single copy of the download form. A named Win32 mutex keyed on the assembly name detects
 * a second copy, which shows a message and exits. When exactly four command-line arguments are
 * given, they go to FilesDownload as they are. Any other count makes it use the built-in array
 * instead.
 */
using System;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Printing;

using nsGlobal;
using nsApi;
using nsCommEventArgs;
using nsClientConfig;
using nsSocketClient;
using nsMyUtil;

namespace BelviZo
{
	internal static class Program
	{
		private const int ERROR_ALREADY_EXISTS = 183;

		[DllImport("Kernel32.dll", EntryPoint = "GetLastError")]
		static extern int GetLastError();
		
		[DllImport("Kernel32.dll", EntryPoint = "CreateMutexW", SetLastError = true)]
		static extern int CreateMutex(IntPtr lpMutexAttributes, bool InitialOwner, string MutexName);

		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// This array has the same four-part layout as the expected arguments. It holds the
			// program name, then library entries separated by ROWS (char 6) with name and flag
			// separated by COLUMNS (char 4), then server host and port separated by char 4, then a
			// settings file name.
			String[] arParam = {
													"mes_jaltetor_a001.exe",
													"winutil.dll" + (char)4 + "1" + (char)6 + "wincontrol.dll" + (char)4 + "1" + (char)6 +  "c1.cf.c1flexgrid.2.dll" + (char)4 + "1",
													"172.30.1.3" +  (char)4           + "20920" + (char)4,
													"jaltetorFiles.ini"
												};

			bool   bAlreadyRunning = false;
			string szMutexKey = Assembly.GetExecutingAssembly().GetName().Name; 

			// CreateMutex returns a nonzero handle even when the mutex already exists.
			// SetLastError = true is what lets Marshal.GetLastWin32Error report
			// ERROR_ALREADY_EXISTS in that case.
			if((CreateMutex(IntPtr.Zero, true, szMutexKey) != 0)&& (Marshal.GetLastWin32Error()==ERROR_ALREADY_EXISTS))
				bAlreadyRunning = true;
			
			if(bAlreadyRunning == true)
			{
				MessageBox.Show("프로그램이 이미 실행 중 입니다.","확인");
				Application.Exit();  // 실행중이면 프로세스 종료
			}
			else
			{
				if (args.Length == 4)
				{
					Application.Run(new FilesDownload(args)); 
				}
				else
				{
					Application.Run(new FilesDownload(arParam)); 
				}
			}
		}
	}
}
