/*
 * Holds process-wide state and constants as static members: two Config objects for the settings
 * and working files, a socket server, the workinfo and MIRAVIO structs, login fields and a
 * connection string whose setter extracts the database name. The instance methods touch only that
 * static state, so every Global instance reads and writes the same data. ConfigFileReadAll builds
 * the settings file path from szHomeDir, szConfigFile and a suffix, loads it and copies its keys
 * into workinfo; ConfigFileWriteAll sends those fields back and saves. WorkingFileReadAll and
 * WorkingFileWriteAll do the same for six per-slot Hashtables kept in alWorking.
 */
using System;
using System.Collections;

using System.Windows.Forms;

namespace PririRix.nsGlobal
{
	/// <summary>
	/// Global 변수를 정의한 클래스
	/// </summary>
	public class Global 
	{
        public const String szMainPgmName = "UNIMES.exe";

        public const string szVersionFile = "TpcFiles.ini";

        public const string szVersionManager = "BelviZo.exe";

		#region 전역상수
        public const char cDivChar			= '~';
		public const char COLUMNS_DIV		= (char)0x08;
		#endregion

		#region Global Variable 선언 
        /// <summary>
        /// config and working are created once, when the type is first initialized; the read
        /// methods only point them at a file and load it, so each reload reuses the same objects
        /// instead of replacing them.
        /// </summary>
        public static PririRix.nsConfig.Config config = new PririRix.nsConfig.Config();
        public static PririRix.nsConfig.Config working = new PririRix.nsConfig.Config();
        public static PririRix.nsSocketServer.SocketServer socketSvr = new PririRix.nsSocketServer.SocketServer();

        /// <summary>
        /// ConfigContent is a struct, so copying workinfo into a local variable gives a separate
        /// copy; changes made to that copy reach neither workinfo nor the settings file.
        /// </summary>
        public struct ConfigContent
        {
            /// <summary>
            /// szServerIP and szPortNo are loaded from and saved to the SERVER section, while the
            /// other fields use WORK INFORMATION, PRINTER or SYS OPTION.
            /// </summary>
            public string szServerIP; //=> logon form에서 필요없음 
            public string szPortNo; //=> logon form에서 필요없음 

            public string szFactoryCD;
            public string szFactoryNM;

            public string szOperatorCD;
            public string szOperatorNM;

            public string szProcessCD;
            public string szProcessNM;

            public string szWorkSpaceCD;
            public string szWorkSpaceNM;

            public string szFacilityCD;
            public string szFacilityNM;

            public string szJob_code;
            public string szJob_codeNM;

            public string szFacilityCD2;
            public string szFacilityNM2;

            public string szJob_code2;
            public string szJob_codeNM2;

            public string szUNIT_CD;
            public string szUNIT_NM;
            
            public string szLOC_NO;
            public string szLOC_NM;

            public string szLOC_NO2;
            public string szLOC_NM2;

            public string zSysOption_ITEM_GROUP;
            public string zSysOption_ITEM_SL_CD;
            public string zSysOption_ITEM_ACCT;
            public string zSysOption_ITEM_CLASS;
            //프린터 정보
            public string szPrinterName;
        }

        /// <summary>
        /// Because workinfo is a static field and not a property, statements such as
        /// workinfo.szFactoryCD = x change the shared value in place instead of a temporary copy.
        /// </summary>
        public static ConfigContent workinfo = new ConfigContent();

        public static Hashtable htFacilitys = new Hashtable();
        /// <summary>
        /// alWorking must already hold one Hashtable at each index 0 to 5 (BT1 to BT6) before
        /// WorkingFileReadAll runs; it starts empty, and indexing an empty ArrayList throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static ArrayList alWorking = new ArrayList();
        /// <summary>
        /// The enum values index alWorking: BT1 is 0, BT10 is 9 and NOTHING is 10, while the read
        /// and write methods below cover only BT1 to BT6.
        /// </summary>
        public enum alWorkings_ITEMS
        {
            BT1, BT2, BT3, BT4, BT5, BT6, BT7, BT8, BT9, BT10, NOTHING
        }
        

        /// <summary>
        /// Each name needs a '.', since the read methods split it there and use parts 0 and 1; the
        /// suffix goes before the dot, so "Config.ini" with SUB_CD "2" becomes "Config2.ini".
        /// </summary>
        public static string szConfigFile = "Config.ini", szWorkingFile = "Working.ini";
		/// <summary>
		/// Empty by default, so the file paths built from it are relative to the process's current
		/// directory until it is set.
		/// </summary>
		public static string szHomeDir = "";
		#endregion
		
		#region SYSTEM 변수
		/// <summary>
		/// These start as empty strings rather than null, so string operations on them before any
		/// login do not throw.
		/// </summary>
		public static string USER_ID     = "";
		public static string USER_NAME   = "";
		public static string LEVEL_CD = "";
		public static string LEVEL_NM = "";
        public static string NICK_NM = "";
		public static string LOG_TIME    = "";
		public static string USER_PW     = "";
		public static string CERT_TYPE   = "";
		/// <summary>
		/// ConfigFileReadAll overwrites this from the LANG_CD key of WORK INFORMATION, passing "KO"
		/// as the default there too.
		/// </summary>
		public static string LANG_CD     = "KO";
		#endregion

		#region UNIPROTOTYPE
        /// <summary>
        /// Miravio is a struct held in the static MIRAVIO field, and the szDBConnectStr setter
        /// writes MIRAVIO.DB_NM in place.
        /// </summary>
        public struct Miravio
        {
            public string DB_NM;		// DB명
            public string AP_IP;
            public string DB_IP3;
            public string DB_IP;
            public string CO_CD;		// UNImsterp의 CO_CD
            public string CO_NM;
            public string CUR_CD;
			public string USER_ID;
			public string LOCAL_CD;
        }
        public static Miravio MIRAVIO = new Miravio();

        /// <summary>
        /// Only the szDBConnectStr setter assigns this, and it stores the new value before any
        /// parsing.
        /// </summary>
        private static String sDBConnectStr="";
        /// <summary>
        /// Setting this also pulls the database name into MIRAVIO.DB_NM. That name is the text
        /// between "Initial Catalog=" (16 characters) and the next ';' or the end. For example, "Data
        /// Source=s;Initial Catalog=MES;User ID=u" gives "MES".
        /// </summary>
        public static String szDBConnectStr
        {
            get { return sDBConnectStr; }
            set
            {
                sDBConnectStr = value;
                // This IndexOf is case-sensitive, so "initial catalog=" in lower case is not found
                // and DB_NM keeps its old value; assigning null stores it first and then throws
                // NullReferenceException here.
                int nCatalogPos = sDBConnectStr.IndexOf("Initial Catalog=");
                // The key is matched only after position 0. A string that starts with "Initial
                // Catalog=" leaves DB_NM unchanged; with no ';' after it the name runs to the end.
                if (nCatalogPos > 0)
                {
                    // The search for ';' starts at the key, so semicolons earlier in the string,
                    // such as the one after "Data Source=s", are skipped.
                    int nCatalogEnd = sDBConnectStr.IndexOf(";", nCatalogPos);
                    if (nCatalogEnd < 0) nCatalogEnd = sDBConnectStr.Length;

                    if (nCatalogEnd > 0)
                    {
                        // Steps past the key so Substring starts at the name; for "Data
                        // Source=s;Initial Catalog=MES;User ID=u" the key is at 14, the start
                        // becomes 30, the ';' is at 33, and the length 3 gives "MES". A key with
                        // nothing after it gives an empty name.
                        nCatalogPos += 16;
                        MIRAVIO.DB_NM = sDBConnectStr.Substring(nCatalogPos, nCatalogEnd - nCatalogPos);
                    }
                }
            }
        }
        public static String szDBUserConnectStr = "";
		#endregion

        #region TGSSCANLOG
        //db용 
        public struct DBVarType
        {
            public const string VarChar  = "V";
            public const string Integer  = "I";
            public const string Numeric  = "N";
            public const string Datetime = "D";
        }

        /// <summary>
        /// These strings are the keys inside each alWorking Hashtable, and they have the same text
        /// as the INI keys that the working-file methods read and write.
        /// </summary>
        public struct htFacilitys_ITEMS
        {
            public const string WORKING  = "WORKING";
            public const string FACILITYCD  = "FACILITYCD";
            public const string FACILITYNM  = "FACILITYNM";
            public const string WC_CD  = "WC_CD";
            public const string WC_NM  = "WC_NM";
            public const string OPERATOR  = "OPERATOR";
        }
        #endregion

        #region 프로그램별 사용상수
        /// <summary>
        /// Command name constants; being const strings, they can serve as switch case labels.
        /// </summary>
        public struct AppCommand
		{
			public const string QUERY  = "QUERY";
			public const string SAVE   = "SAVE";
			public const string EXIT   = "EXIT";
			public const string LOAD   = "LOAD";
			public const string EXCEL  = "EXCEL";
            public const string PRINT = "PRINT";
    	}
		#endregion

		#region 공통 Enumerator 및 문자 정의

        /// <summary>
        /// Separator constants; all but COMMA are ASCII control characters, which do not occur in
        /// ordinary typed text.
        /// </summary>
        public struct Separation
        {
            public const char COLUMNS = (char)0x04;
            public const char COLUMNS2 = (char)0x05;
            public const char ROWS = (char)0x06;
            public const char TABLES = (char)0x07;
            public const char COMMA = ',';
        }

        /// <summary>
        /// Process step codes are two-digit strings rising by ten, so comparing them as strings
        /// keeps the same order as comparing them as numbers.
        /// </summary>
        public struct Process
        {
            public const string PREPARE = "10";
            public const string MIXING = "20";
            public const string FORMING = "30";
            public const string ASSEMBLY = "40";
            public const string COMPLETE = "50";
        }

		#endregion

		#region Read/Write Process
        /// <summary>
        /// With no suffix the file read is simply szHomeDir + "Config.ini" under the default
        /// szConfigFile.
        /// </summary>
        public void ConfigFileReadAll()
        {  ConfigFileReadAll(""); }

        public void ConfigFileReadAll(String SUB_CD)
        {
            // Split breaks at every '.', so "my.Config.ini" yields "my", "Config" and "ini" and
            // the path becomes "my" + SUB_CD + ".Config"; a name with no dot throws
            // IndexOutOfRangeException on strFArr[1].
            string[] strFArr = szConfigFile.Split(new char[] { '.' });
            String strFile1 = strFArr[0].ToString(), strFile2 = strFArr[1].ToString();

            // strConfigFile must be set before ConfigFileRead, which loads whatever file config
            // points at; ConfigFileWriteAll later saves through this same object, so the read also
            // decides which file gets saved.
            config.strConfigFile = szHomeDir + strFile1 + SUB_CD + "." + strFile2;
            config.ConfigFileRead();

            //=========================================
            //!!! 아래는 BCR프로그램에서만 필요. !!! 
            //로그온폼이나 다른폼에서는 필요없음 
            //=========================================
			workinfo.szServerIP			= config.ConfigReadData("SERVER", "ServerIP", "");
            // Each read passes a fallback as its third argument: most use an empty string, LANG_CD
            // uses "KO" and ITEM_GROUP_FLAG uses "Y".
            workinfo.szPortNo           = config.ConfigReadData("SERVER", "PortNo", "");
			LANG_CD						= config.ConfigReadData("WORK INFORMATION", "LANG_CD", "KO");
			workinfo.szUNIT_CD			= config.ConfigReadData("WORK INFORMATION", "UNIT_CD", ""); 
			workinfo.szUNIT_NM			= config.ConfigReadData("WORK INFORMATION", "UNIT_NM", ""); 
			workinfo.szFactoryCD		= config.ConfigReadData("WORK INFORMATION", "FactoryCD", ""); 
			workinfo.szFactoryNM		= config.ConfigReadData("WORK INFORMATION", "FactoryNM", ""); 
			workinfo.szProcessCD		= config.ConfigReadData("WORK INFORMATION", "ProcessCD", ""); 
			workinfo.szProcessNM		= config.ConfigReadData("WORK INFORMATION", "ProcessNM", ""); 
			workinfo.szWorkSpaceCD		= config.ConfigReadData("WORK INFORMATION", "WorkSpaceCD", ""); 
			workinfo.szWorkSpaceNM		= config.ConfigReadData("WORK INFORMATION", "WorkSpaceNM", ""); 
			workinfo.szOperatorCD		= config.ConfigReadData("WORK INFORMATION", "OperatorCD", ""); 
			workinfo.szOperatorNM		= config.ConfigReadData("WORK INFORMATION", "OperatorNM", ""); 
			workinfo.szFacilityCD		= config.ConfigReadData("WORK INFORMATION", "FacilityCD", "");
			workinfo.szFacilityNM		= config.ConfigReadData("WORK INFORMATION", "FacilityNM", ""); 
			workinfo.szFacilityCD2		= config.ConfigReadData("WORK INFORMATION", "FacilityCD2", "");
			workinfo.szFacilityNM2		= config.ConfigReadData("WORK INFORMATION", "FacilityNM2", "");
			// The job code fields come from MixingCD, MixingNM, MixingCD2 and MixingNM2, and
			// ConfigFileWriteAll writes them back under those same keys, so any renaming must
			// change both methods.
			workinfo.szJob_code			= config.ConfigReadData("WORK INFORMATION", "MixingCD", "");
			workinfo.szJob_codeNM		= config.ConfigReadData("WORK INFORMATION", "MixingNM", "");
			workinfo.szJob_code2		= config.ConfigReadData("WORK INFORMATION", "MixingCD2", ""); 
			workinfo.szJob_codeNM2		= config.ConfigReadData("WORK INFORMATION", "MixingNM2", ""); 
            workinfo.szLOC_NO = config.ConfigReadData("WORK INFORMATION", "LOC_NO", "");
            workinfo.szLOC_NM = config.ConfigReadData("WORK INFORMATION", "LOC_NM", "");
            workinfo.szLOC_NO2 = config.ConfigReadData("WORK INFORMATION", "LOC_NO2", "");
            workinfo.szLOC_NM2 = config.ConfigReadData("WORK INFORMATION", "LOC_NM2", ""); 
			//프린터설정
            workinfo.szPrinterName      = config.ConfigReadData("PRINTER", "PRINTER NAME", "");

			//System Option
			workinfo.zSysOption_ITEM_GROUP	= config.ConfigReadData("SYS OPTION", "ITEM_GROUP_FLAG", "Y");
			// MAJOR_SL_CD fills zSysOption_ITEM_SL_CD, another key whose name differs from its
			// field.
			workinfo.zSysOption_ITEM_SL_CD	= config.ConfigReadData("SYS OPTION", "MAJOR_SL_CD", "");
			workinfo.zSysOption_ITEM_ACCT	= config.ConfigReadData("SYS OPTION", "ITEM_ACCT", "");
			workinfo.zSysOption_ITEM_CLASS	= config.ConfigReadData("SYS OPTION", "ITEM_CLASS", "");
        }

        /// <summary>
        /// Writes every workinfo field plus LANG_CD back through config, then makes a single
        /// ConfigFileWrite call; the file written is whichever one config.strConfigFile names,
        /// which ConfigFileReadAll sets.
        /// </summary>
        public void ConfigFileWriteAll()
        {
            config.ConfigWriteData("SERVER", "ServerIP", workinfo.szServerIP);
            config.ConfigWriteData("SERVER", "PortNo", workinfo.szPortNo);

			config.ConfigWriteData("WORK INFORMATION", "LANG_CD", LANG_CD);
			
			config.ConfigWriteData("WORK INFORMATION", "UNIT_CD", workinfo.szUNIT_CD);
			config.ConfigWriteData("WORK INFORMATION", "UNIT_NM", workinfo.szUNIT_NM);

			config.ConfigWriteData("WORK INFORMATION", "FactoryCD", workinfo.szFactoryCD);
			config.ConfigWriteData("WORK INFORMATION", "FactoryNM", workinfo.szFactoryNM);

			config.ConfigWriteData("WORK INFORMATION", "ProcessCD", workinfo.szProcessCD);
			config.ConfigWriteData("WORK INFORMATION", "ProcessNM", workinfo.szProcessNM);

			config.ConfigWriteData("WORK INFORMATION", "WorkSpaceCD", workinfo.szWorkSpaceCD);
			config.ConfigWriteData("WORK INFORMATION", "WorkSpaceNM", workinfo.szWorkSpaceNM);

			config.ConfigWriteData("WORK INFORMATION", "OperatorCD", workinfo.szOperatorCD);
			config.ConfigWriteData("WORK INFORMATION", "OperatorNM", workinfo.szOperatorNM);

			config.ConfigWriteData("WORK INFORMATION", "FacilityCD", workinfo.szFacilityCD);
			config.ConfigWriteData("WORK INFORMATION", "FacilityNM", workinfo.szFacilityNM);

			config.ConfigWriteData("WORK INFORMATION", "FacilityCD2", workinfo.szFacilityCD2);
			config.ConfigWriteData("WORK INFORMATION", "FacilityNM2", workinfo.szFacilityNM2);

			config.ConfigWriteData("WORK INFORMATION", "MixingCD", workinfo.szJob_code);
			config.ConfigWriteData("WORK INFORMATION", "MixingNM", workinfo.szJob_codeNM);

			config.ConfigWriteData("WORK INFORMATION", "MixingCD2", workinfo.szJob_code2);
			config.ConfigWriteData("WORK INFORMATION", "MixingNM2", workinfo.szJob_codeNM2);

			config.ConfigWriteData("WORK INFORMATION", "LOC_NO", workinfo.szLOC_NO);
			config.ConfigWriteData("WORK INFORMATION", "LOC_NM", workinfo.szLOC_NM);
			config.ConfigWriteData("WORK INFORMATION", "LOC_NO2", workinfo.szLOC_NO2);
			config.ConfigWriteData("WORK INFORMATION", "LOC_NM2", workinfo.szLOC_NM2);

			//프린터설정
			config.ConfigWriteData("PRINTER", "PRINTER NAME", workinfo.szPrinterName);

			//System Option
			config.ConfigWriteData("SYS OPTION", "ITEM_GROUP_FLAG", workinfo.zSysOption_ITEM_GROUP);
			config.ConfigWriteData("SYS OPTION", "MAJOR_SL_CD", workinfo.zSysOption_ITEM_SL_CD);
			config.ConfigWriteData("SYS OPTION", "ITEM_ACCT", workinfo.zSysOption_ITEM_ACCT);
			config.ConfigWriteData("SYS OPTION", "ITEM_CLASS", workinfo.zSysOption_ITEM_CLASS);

			config.ConfigFileWrite();
        }

        /// <summary>
        /// These pass straight through to the shared config object, so they act on the same
        /// settings that ConfigFileReadAll loaded; ConfigWriteData does not call ConfigFileWrite by
        /// itself.
        /// </summary>
        public string ConfigReadData(string CONFIG_GRP_KEY, string CONFIG_KEY, string DEFAULT_VALUE)
        {
            return config.ConfigReadData(CONFIG_GRP_KEY, CONFIG_KEY, DEFAULT_VALUE);
    	}
		public void ConfigWriteData(string CONFIG_GRP_KEY, string CONFIG_KEY, string CONFIG_VALUE)
		{
			config.ConfigWriteData(CONFIG_GRP_KEY, CONFIG_KEY, CONFIG_VALUE);
		}
        public void ConfigFileWrite()
        {
            config.ConfigFileWrite();
        }

        /// <summary>
        /// With no suffix this loads szHomeDir + "Working.ini" under the default szWorkingFile.
        /// </summary>
        public void WorkingFileReadAll()
        {  WorkingFileReadAll(""); }

        public void WorkingFileReadAll(String SUB_CD)
        {
            // The same path rule as ConfigFileReadAll, applied to szWorkingFile and the working
            // object, with the same need for a dot in the name.
            string[] strFArr = szWorkingFile.Split(new char[] { '.' });
            String strFile1 = strFArr[0].ToString(), strFile2 = strFArr[1].ToString();

            working.strConfigFile = szHomeDir + strFile1 + SUB_CD + "." + strFile2;
            // After loading, the blocks below copy six keys from each section BT1 to BT6 into the
            // Hashtable at the matching alWorking index, with WORKING falling back to "N" and the
            // rest to ""; section names and enum indexes must stay paired.
            working.ConfigFileRead();

            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT1])[htFacilitys_ITEMS.WORKING] = working.ConfigReadData("BT1", "WORKING", "N");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT1])[htFacilitys_ITEMS.FACILITYCD] = working.ConfigReadData("BT1", "FACILITYCD", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT1])[htFacilitys_ITEMS.FACILITYNM] = working.ConfigReadData("BT1", "FACILITYNM", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT1])[htFacilitys_ITEMS.WC_CD] = working.ConfigReadData("BT1", "WC_CD", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT1])[htFacilitys_ITEMS.WC_NM] = working.ConfigReadData("BT1", "WC_NM", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT1])[htFacilitys_ITEMS.OPERATOR] = working.ConfigReadData("BT1", "OPERATOR", "");

            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT2])[htFacilitys_ITEMS.WORKING] = working.ConfigReadData("BT2", "WORKING", "N");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT2])[htFacilitys_ITEMS.FACILITYCD] = working.ConfigReadData("BT2", "FACILITYCD", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT2])[htFacilitys_ITEMS.FACILITYNM] = working.ConfigReadData("BT2", "FACILITYNM", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT2])[htFacilitys_ITEMS.WC_CD] = working.ConfigReadData("BT2", "WC_CD", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT2])[htFacilitys_ITEMS.WC_NM] = working.ConfigReadData("BT2", "WC_NM", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT2])[htFacilitys_ITEMS.OPERATOR] = working.ConfigReadData("BT2", "OPERATOR", "");

            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT3])[htFacilitys_ITEMS.WORKING] = working.ConfigReadData("BT3", "WORKING", "N");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT3])[htFacilitys_ITEMS.FACILITYCD] = working.ConfigReadData("BT3", "FACILITYCD", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT3])[htFacilitys_ITEMS.FACILITYNM] = working.ConfigReadData("BT3", "FACILITYNM", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT3])[htFacilitys_ITEMS.WC_CD] = working.ConfigReadData("BT3", "WC_CD", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT3])[htFacilitys_ITEMS.WC_NM] = working.ConfigReadData("BT3", "WC_NM", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT3])[htFacilitys_ITEMS.OPERATOR] = working.ConfigReadData("BT3", "OPERATOR", "");

            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT4])[htFacilitys_ITEMS.WORKING] = working.ConfigReadData("BT4", "WORKING", "N");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT4])[htFacilitys_ITEMS.FACILITYCD] = working.ConfigReadData("BT4", "FACILITYCD", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT4])[htFacilitys_ITEMS.FACILITYNM] = working.ConfigReadData("BT4", "FACILITYNM", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT4])[htFacilitys_ITEMS.WC_CD] = working.ConfigReadData("BT4", "WC_CD", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT4])[htFacilitys_ITEMS.WC_NM] = working.ConfigReadData("BT4", "WC_NM", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT4])[htFacilitys_ITEMS.OPERATOR] = working.ConfigReadData("BT4", "OPERATOR", "");

            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT5])[htFacilitys_ITEMS.WORKING] = working.ConfigReadData("BT5", "WORKING", "N");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT5])[htFacilitys_ITEMS.FACILITYCD] = working.ConfigReadData("BT5", "FACILITYCD", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT5])[htFacilitys_ITEMS.FACILITYNM] = working.ConfigReadData("BT5", "FACILITYNM", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT5])[htFacilitys_ITEMS.WC_CD] = working.ConfigReadData("BT5", "WC_CD", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT5])[htFacilitys_ITEMS.WC_NM] = working.ConfigReadData("BT5", "WC_NM", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT5])[htFacilitys_ITEMS.OPERATOR] = working.ConfigReadData("BT5", "OPERATOR", "");

            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT6])[htFacilitys_ITEMS.WORKING] = working.ConfigReadData("BT6", "WORKING", "N");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT6])[htFacilitys_ITEMS.FACILITYCD] = working.ConfigReadData("BT6", "FACILITYCD", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT6])[htFacilitys_ITEMS.FACILITYNM] = working.ConfigReadData("BT6", "FACILITYNM", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT6])[htFacilitys_ITEMS.WC_CD] = working.ConfigReadData("BT6", "WC_CD", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT6])[htFacilitys_ITEMS.WC_NM] = working.ConfigReadData("BT6", "WC_NM", "");
            ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT6])[htFacilitys_ITEMS.OPERATOR] = working.ConfigReadData("BT6", "OPERATOR", "");
        }

        /// <summary>
        /// Calls ToString on every entry, so a Hashtable missing any of its six keys throws
        /// NullReferenceException; the tables have to be filled first, as WorkingFileReadAll does.
        /// </summary>
        public void WorkingFileWriteAll()
        {
            working.ConfigWriteData("BT1", "WORKING", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT1])[htFacilitys_ITEMS.WORKING].ToString());
            working.ConfigWriteData("BT1", "FACILITYCD", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT1])[htFacilitys_ITEMS.FACILITYCD].ToString());
            working.ConfigWriteData("BT1", "FACILITYNM", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT1])[htFacilitys_ITEMS.FACILITYNM].ToString());
            working.ConfigWriteData("BT1", "WC_CD", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT1])[htFacilitys_ITEMS.WC_CD].ToString());
            working.ConfigWriteData("BT1", "WC_NM", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT1])[htFacilitys_ITEMS.WC_NM].ToString());
            working.ConfigWriteData("BT1", "OPERATOR", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT1])[htFacilitys_ITEMS.OPERATOR].ToString());

            working.ConfigWriteData("BT2", "WORKING", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT2])[htFacilitys_ITEMS.WORKING].ToString());
            working.ConfigWriteData("BT2", "FACILITYCD", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT2])[htFacilitys_ITEMS.FACILITYCD].ToString());
            working.ConfigWriteData("BT2", "FACILITYNM", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT2])[htFacilitys_ITEMS.FACILITYNM].ToString());
            working.ConfigWriteData("BT2", "WC_CD", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT2])[htFacilitys_ITEMS.WC_CD].ToString());
            working.ConfigWriteData("BT2", "WC_NM", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT2])[htFacilitys_ITEMS.WC_NM].ToString());
            working.ConfigWriteData("BT2", "OPERATOR", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT2])[htFacilitys_ITEMS.OPERATOR].ToString());

            working.ConfigWriteData("BT3", "WORKING", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT3])[htFacilitys_ITEMS.WORKING].ToString());
            working.ConfigWriteData("BT3", "FACILITYCD", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT3])[htFacilitys_ITEMS.FACILITYCD].ToString());
            working.ConfigWriteData("BT3", "FACILITYNM", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT3])[htFacilitys_ITEMS.FACILITYNM].ToString());
            working.ConfigWriteData("BT3", "WC_CD", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT3])[htFacilitys_ITEMS.WC_CD].ToString());
            working.ConfigWriteData("BT3", "WC_NM", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT3])[htFacilitys_ITEMS.WC_NM].ToString());
            working.ConfigWriteData("BT3", "OPERATOR", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT3])[htFacilitys_ITEMS.OPERATOR].ToString());

            working.ConfigWriteData("BT4", "WORKING", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT4])[htFacilitys_ITEMS.WORKING].ToString());
            working.ConfigWriteData("BT4", "FACILITYCD", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT4])[htFacilitys_ITEMS.FACILITYCD].ToString());
            working.ConfigWriteData("BT4", "FACILITYNM", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT4])[htFacilitys_ITEMS.FACILITYNM].ToString());
            working.ConfigWriteData("BT4", "WC_CD", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT4])[htFacilitys_ITEMS.WC_CD].ToString());
            working.ConfigWriteData("BT4", "WC_NM", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT4])[htFacilitys_ITEMS.WC_NM].ToString());
            working.ConfigWriteData("BT4", "OPERATOR", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT4])[htFacilitys_ITEMS.OPERATOR].ToString());

            working.ConfigWriteData("BT5", "WORKING", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT5])[htFacilitys_ITEMS.WORKING].ToString());
            working.ConfigWriteData("BT5", "FACILITYCD", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT5])[htFacilitys_ITEMS.FACILITYCD].ToString());
            working.ConfigWriteData("BT5", "FACILITYNM", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT5])[htFacilitys_ITEMS.FACILITYNM].ToString());
            working.ConfigWriteData("BT5", "WC_CD", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT5])[htFacilitys_ITEMS.WC_CD].ToString());
            working.ConfigWriteData("BT5", "WC_NM", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT5])[htFacilitys_ITEMS.WC_NM].ToString());
            working.ConfigWriteData("BT5", "OPERATOR", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT5])[htFacilitys_ITEMS.OPERATOR].ToString());

            working.ConfigWriteData("BT6", "WORKING", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT6])[htFacilitys_ITEMS.WORKING].ToString());
            working.ConfigWriteData("BT6", "FACILITYCD", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT6])[htFacilitys_ITEMS.FACILITYCD].ToString());
            working.ConfigWriteData("BT6", "FACILITYNM", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT6])[htFacilitys_ITEMS.FACILITYNM].ToString());
            working.ConfigWriteData("BT6", "WC_CD", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT6])[htFacilitys_ITEMS.WC_CD].ToString());
            working.ConfigWriteData("BT6", "WC_NM", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT6])[htFacilitys_ITEMS.WC_NM].ToString());
            working.ConfigWriteData("BT6", "OPERATOR", ((Hashtable)alWorking[(int)alWorkings_ITEMS.BT6])[htFacilitys_ITEMS.OPERATOR].ToString());

            // One save after all 36 writes (six sections with six keys each).
            working.ConfigFileWrite();
        }

		#endregion
	}
}
