using System;
using System.IO;
using System.Runtime.InteropServices;

namespace nsApi
{
	/// <summary>
	/// Api에 대한 요약 설명입니다.
	/// </summary>
	public class Api
  {
		/// <summary>
		/// Declared as a class, not a struct, so it is passed by reference to CreateProcess and the
		/// callee can fill it in place.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class     PROCESS_INFORMATION
		{
			public IntPtr hProcess   = IntPtr.Zero;
  		public IntPtr hThread    = IntPtr.Zero; 
			public int 		dwProcessID;
			public int 		dwThreadID;	
		}

		[DllImport("Kernel32",EntryPoint="FindWindow"             )]
		public static extern IntPtr FindWindow(char[] className, char[] wndName);

		[DllImport("Kernel32",EntryPoint="SetForegroundWindow"    )]
		public static extern bool  SetForegroundWindow (IntPtr hWnd);

		[DllImport("Kernel32",EntryPoint="WinExec"                )]
		public static extern int   WinExec(string szFileName, int Cmd);

		[DllImport("Kernel32",EntryPoint="CreateProcess"          )]
		public static extern int   CreateProcess(string  pszImageName, 
			                                       string  pszCmdLine, 
			                                       IntPtr  psaProcess, 
			                                       IntPtr  psaThread, 
			                                       int     fInheritHandles, 
			                                       int     fdwCreate, 
			                                       IntPtr  pvEnvironment, 
			                                       IntPtr  pszCurDir, 
			                                       IntPtr  psiStartInfo, 
			                                       PROCESS_INFORMATION  pi);

		[DllImport("Kernel32.Dll",EntryPoint="WaitForSingleObject")]
		public static extern int   WaitForSingleObject(IntPtr hWnd, int nTimeOut);

		[DllImport("Kernel32.dll",EntryPoint="OpenProcess")]
		static extern int OpenProcess(int dwDesiredAccess, bool bInheritHandle, int dwProcessId );

		[DllImport("Kernel32.dll",EntryPoint="CloseHandle")]
		public static extern int CloseHandle(int hWnd);

		[DllImport("Kernel32.dll",EntryPoint="TerminateProcess")]
		public static extern int TerminateProcess(int hProcess               , int uExitCode);

		[DllImport("Kernel32.dll",EntryPoint="GetWindowThreadProcessId")]
		public static extern int GetWindowThreadProcessId(int szClassName ,ref int lpdwProcessId);

		public Api()
  	{
		}
		
		public void ProcessStart(string szProcessName                                          )
		{
			ProcessStart(szProcessName,""                                                        );
		}

		public void ProcessStart(string szProcessName, string szArgument                       )
		{
			ProcessStart(szProcessName,szArgument,""                                             );
		}

		/// <summary>
		/// Does nothing when the file is missing or CreateProcess returns zero; no error is
		/// reported. szForegroundWindow is never read.
		/// </summary>
		public void ProcessStart(string szProcessName, string szArgument, string szForegroundWindow)
		{
			FileInfo oInfo = new FileInfo     (szProcessName                                     );
			
			if(!oInfo.Exists)
				return;

			PROCESS_INFORMATION pi = new PROCESS_INFORMATION();
			
			// Passes no startup info, no environment and no working directory, and the returned
			// handles are never closed or waited on.
			if(CreateProcess(szProcessName,		szArgument ,		IntPtr.Zero,		IntPtr.Zero,		0,		0,		IntPtr.Zero,		IntPtr.Zero,		IntPtr.Zero,		pi	)==0)
				return;
		}		
	}
} 
