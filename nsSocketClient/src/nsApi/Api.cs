/*
 * Wraps a few Win32 calls. The only managed logic is ProcessStart, which launches an executable
 * through CreateProcess. The overloads fill missing arguments with empty strings and all lead to
 * the three-argument version. That version returns quietly both when the file is absent and when
 * the launch fails, so callers get no result either way.
 */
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
		/// Declared as a class, so it is passed to CreateProcess by reference, as the pointer the
		/// API expects for its output structure.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class     PROCESS_INFORMATION
		{
			public IntPtr hProcess   = IntPtr.Zero;
  		public IntPtr hThread    = IntPtr.Zero; 
			public int 		dwProcessID;
			public int 		dwThreadID;	
		}

		/// <summary>
		/// Mirrors the Win32 startup structure field by field. Every field is left zero except cb,
		/// which CreateProcess uses to check the structure size.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct STARTUPINFO
		{
			public int    cb;
			public IntPtr lpReserved;
			public IntPtr lpDesktop;
			public IntPtr lpTitle;
			public int    dwX;
			public int    dwY;
			public int    dwXSize;
			public int    dwYSize;
			public int    dwXCountChars;
			public int    dwYCountChars;
			public int    dwFillAttribute;
			public int    dwFlags;
			public short  wShowWindow;
			public short  cbReserved2;
			public IntPtr lpReserved2;
			public IntPtr hStdInput;
			public IntPtr hStdOutput;
			public IntPtr hStdError;
		}

		[DllImport("User32",EntryPoint="FindWindow"             )]
		public static extern IntPtr FindWindow(char[] className, char[] wndName);

		[DllImport("User32",EntryPoint="SetForegroundWindow"    )]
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

		[DllImport("User32.dll",EntryPoint="GetWindowThreadProcessId")]
		public static extern int GetWindowThreadProcessId(int szClassName ,ref int lpdwProcessId);

		public Api()
  	{
		}
		
		/// <summary>
		/// Shorthand for launching with an empty argument string.
		/// </summary>
		public void ProcessStart(string szProcessName                                          )
		{
			ProcessStart(szProcessName,""                                                        );
		}

		public void ProcessStart(string szProcessName, string szArgument                       )
		{
			ProcessStart(szProcessName,szArgument,""                                             );
		}

		public void ProcessStart(string szProcessName, string szArgument, string szForegroundWindow)
		{
			// A missing file ends the call before any unmanaged memory is allocated.
			FileInfo oInfo = new FileInfo     (szProcessName                                     );
			
			if(!oInfo.Exists)
				return;

			PROCESS_INFORMATION pi = new PROCESS_INFORMATION();
			
			STARTUPINFO si = new STARTUPINFO();
			// cb must hold the unmanaged size, and Marshal.SizeOf gives the marshaled layout size
			// rather than the managed one.
			si.cb = Marshal.SizeOf(typeof(STARTUPINFO));
			// CreateProcess receives the startup info as a raw pointer, so the struct is copied
			// into unmanaged memory that has to be released afterwards.
			IntPtr psi = Marshal.AllocHGlobal(si.cb);
			Marshal.StructureToPtr(si, psi, false);

			// Passes default startup info, no environment and no working directory, and the returned
			// handles are never closed or waited on.
			int nResult = CreateProcess(szProcessName,		szArgument ,		IntPtr.Zero,		IntPtr.Zero,		0,		0,		IntPtr.Zero,		IntPtr.Zero,		psi,		pi	);
			// The block is only needed for the duration of the call, so it is released here
			// whether or not the launch succeeded.
			Marshal.FreeHGlobal(psi);
			if(nResult==0)
				return;
		}		
	}
} 
