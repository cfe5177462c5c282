/*
 * Declares result codes and native entry points of f_ssadk.dll, plus a helper that initializes
 * that library when its file is in the Windows system folder.
 */
using System;
using System.Runtime.InteropServices;

namespace miraVio.AppFramework.UI.Controls 
{
	public class fss
    {
        public static int E_OK = 0;
        /// <summary>
        /// The library's error codes count up from this base: E_FSSADK_START + 1 is 0xA001, up to +
        /// 8 at 0xA008.
        /// </summary>
        public static int E_FSSADK_START = 0xA000;
        public static int E_FSSADK_NOT_INITIALIZE = E_FSSADK_START+1;
        public static int E_FSSADK_FAIL_COCREATE_BLKSC = E_FSSADK_START+2;
        public static int E_FSSADK_RUNIN_VIRTUAL_MACHINE = E_FSSADK_START+3;
        public static int E_FSSADK_FAIL_INITIALIZE = E_FSSADK_START + 4;
        public static int E_FSSADK_FAIL_BLOCKCAPTURE = E_FSSADK_START+5;
        public static int E_FSSADK_FAIL_UNBLOCKCAPTURE = E_FSSADK_START+6;
        public static int E_FSSADK_INVALID_WINDOW = E_FSSADK_START + 7;
        public static int E_FSSADK_INVALID_RET_PARAM = E_FSSADK_START + 8; 

        [DllImport("f_ssadk.dll")] 
		public static extern uint BlockCapture(IntPtr hWnd, bool bEnable, ref uint pnRet);

		[DllImport("f_ssadk.dll")]
		public static extern uint FSSInitialize(ref uint pnRet);
		
		[DllImport("f_ssadk.dll")]
		public static extern uint FSSUnInitialize(ref uint pnRet);

		/// <summary>
		/// Returns false when the DLL file is absent from the system folder or FSSInitialize
		/// returns anything but E_OK; the pnRet output value is not examined.
		/// </summary>
		public static 	bool	InitializeCatch()
        {
            string strpath = Environment.GetFolderPath(Environment.SpecialFolder.System);
            string strDllFile = System.IO.Path.Combine(strpath, "f_ssadk.dll");

			if (!System.IO.File.Exists(strDllFile)) {
				return    false;   
			}

			uint nRet = 0;
			uint retval = FSSInitialize(ref nRet);

			if (retval != (uint)E_OK) {
				return    false;
			}

			return true;
		}
	}
}
