using System.Collections.Generic;
using System.Data;

namespace miraVio.AppFramework.UI.Variables
{
	/// <summary>
	/// The framework's session globals, filled at login by the host: language, servers, database,
	/// the menu and the common dictionary.
	/// </summary>
	public static class CommonVariable
	{
		/// <summary>Language code of the session (KO, EN, CN, JP, VN).</summary>
		public static string gLang = "KO";

		public static string gAPServer = "127.0.0.1";
		public static string gRootVirtualDirectory = "miraVio";
		public static string gDatabase = "";
		public static bool gUseUniCode = true;
		/// <summary>"U" when SQL text is sent as Unicode (N'...').</summary>
		public static string gCharSQLSet = "U";
		public static string gUsrID = "";
		public static string gDBKeyMainDB = "MainDB";
		public static string gDBKeyAdminDB = "AdminDB";

		/// <summary>The menu: table "MainMenu" with column mnu_id.</summary>
		public static DataSet gDsMenu;

		/// <summary>Common dictionary: captions by key.</summary>
		public static Dictionary<string, CommonDictionary> gCommDD = new Dictionary<string, CommonDictionary>();

		/// <summary>Hot keys by function name (e.g. "ShowPopup"), values are Shortcut names.</summary>
		public static Dictionary<string, string> gHotkey = new Dictionary<string, string>();

		public static string gComNumDec = ".";
		public static string gComNum1000 = ",";
		public static string gDateFormat = "yyyy-MM-dd";
		public static string CDT_YYYYMMDD = "yyyyMMdd";
		public static string CDT_YYYY_MM_DD = "yyyy-MM-dd";

		public static bool gIsExcelTempSave = false;
		public static string gExcelTempFolder = "";
		public static string gAddExcelDateFormat = "";

		/// <summary>One entry of the common dictionary: a caption in each language.</summary>
		public class CommonDictionary
		{
			public string DD_CN;
			public string DD_KO;
			public string DD_JP;
			public string DD_VN;
			public string DD_EN;

			/// <summary>The caption in the session language (English for any other code).</summary>
			public string DD_NM
			{
				get
				{
					switch ((gLang ?? "").ToUpper())
					{
						case "KO": case "KOR": return DD_KO;
						case "CN": case "CHN": return DD_CN;
						case "JP": case "JAP": return DD_JP;
						case "VN": return DD_VN;
						default: return DD_EN;
					}
				}
			}
		}
	}
}
