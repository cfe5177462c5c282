/*
 * Holds constants shared across the client plus one static Api instance. ControlCode gives the
 * framing characters and Separation the field and row separators. COLCNT, WAV and SID group
 * further named constants by the same kinds of keys.
 */
using System;
using System.Windows.Forms;
using System.IO;

using nsApi;

namespace nsGlobal
{
	/// <summary>
	/// Global 대한 요약 설명입니다.
	/// </summary>
	public class Global
	{
		/// <summary>
		/// A single Api instance, created when Global is first used and shared by every caller of
		/// Global.Api.
		/// </summary>
		public static Api Api = new Api();

		#region [COLCNT 열별 최대 자리수]

		public struct COLCNT
		{
			public const Int32 FileVer      = 000;
			public const Int32 FileCheck    = 000;
			public const Int32 FileDown     = 000;
			public const Int32 FTPFileDown  = 000;
		}

		#endregion [COLCNT 열별 최대 자리수]

		#region [Sound File]

		public struct WAV
		{
			public const String Ok     = "Ok.wav";
			public const String Error  = "Error.wav";
			public const String Cdma   = "Cdma.wav";
		}

		#endregion [Sound File]

		#region [ControlCode]

		public struct ControlCode
		{
			/// <summary>
			/// STX and ETX have the same values SocketClient uses to frame each message.
			/// </summary>
			public  const char  STX                       = '\u0002';
			public  const char  ETX                       = '\u0003';
			public  const char  ENQ                       = '\u0005';
			public  const char  ACK                       = '\u0006';
			public  const char  NAK                       = '!'     ;
			public  const char  CAN                       = '\u0018';
			public  const char  ESC                       = '\u001B';
		}

		#endregion [ControlCode]

		#region [SID]

		public struct SID
		{
			public  const string   FileVer                = "VS01";
			public  const string   FileCheck              = "VS02";
			public  const string   FileDown               = "VS03";
			public  const string   FTPFileDown            = "VS04";
		}

		#endregion [SID]

		#region [구분자]

		public struct Separation
		{
			/// <summary>
			/// COLUMNS (char 4) separates fields and ROWS (char 6) separates entries, as in the
			/// default argument array built in Program.
			/// </summary>
			public const char COLUMNS                     = (char)4; // 컬럼
			public const char COLUMNS2                    = (char)5; // 컬럼
			public const char ROWS                        = (char)6; // 행
			public const char TABLES                      = (char)7; // 테이블
			public const char COMMA                       = ','    ; // 쉼표
		}

		#endregion [구분자]

		public  const char SPACE   = ' ';
		public  const char ZERO    = '0';
	}

}
