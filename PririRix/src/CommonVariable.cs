/*
 * Builds the shared settings array that the rest of the program reads by index, and holds the
 * logged-in user's details as static properties. gStrGlobalCollection makes a new 37-slot array on
 * each call, so changing one caller's copy does not affect later calls. Slots are filled from the
 * MIRAVIO settings and Global.LANG_CD as they stand at call time, with fixed literals in the other
 * slots. The Login properties are process-wide and stay null until something assigns them.
 */
using PririRix.TN.OMLib;
using PririRix.DBSQL;

namespace PririRix
{
    public static class CommonVariable
    {
        //델리스, 유니이알피 글로벌 Function
        public static string[] gStrGlobalCollection()
        {
            // The size must match the highest index used (36) plus one; adding a slot means
            // growing the array, or the new assignment throws IndexOutOfRangeException.
            string[] gStr = new string[37];

            // Slot 0 and slot 6 both take MIRAVIO.DB_NM, so either index gives the same database
            // name.
            gStr[0] = PririRix.nsGlobal.Global.MIRAVIO.DB_NM;

            gStr[1] = PririRix.nsGlobal.Global.MIRAVIO.AP_IP;
            gStr[2] = "2";                                  //AOL Name
            gStr[3] = PririRix.nsGlobal.Global.MIRAVIO.DB_IP3;                                  // Finance IP
            gStr[4] = PririRix.nsGlobal.Global.MIRAVIO.CO_CD;                                  //COMCODE
            gStr[5] = PririRix.nsGlobal.Global.MIRAVIO.CUR_CD;                                  //CURCODE
            gStr[6] = PririRix.nsGlobal.Global.MIRAVIO.DB_NM;                           // Production DB Name
            gStr[7] = PririRix.nsGlobal.Global.MIRAVIO.DB_IP;                          // Production IP
            gStr[8] = "a";                           // Support Backup DB IP
            gStr[9] = "b";                            // Support Backup DB Name
            gStr[10] = PririRix.nsGlobal.Global.LANG_CD;                            // LANGUAGE
            gStr[11] = "324000000000";                                  //TXTCOMM
            gStr[12] = "d"; //EALogPath
            gStr[13] = "e"; //lbEALogKeepDay.Text

            // .NET date format pattern; for example, formatting 7 March 2024 with it gives
            // "2024-03-07".
            gStr[14] = "yyyy-MM-dd";
            gStr[15] = "-";
            gStr[16] = "1900-01-01";
            gStr[17] = "f";
            gStr[18] = PririRix.nsGlobal.Global.MIRAVIO.USER_ID;
            gStr[19] = "g";
            gStr[20] = "h";
            gStr[21] = ""; //WIN32 Print
            gStr[22] = "'"; //single quot in query-PC Jobs
            gStr[23] = "3600"; //MiraVioIdleSec
            gStr[24] = "U"; //BpType
            gStr[25] = "k";
            gStr[26] = "l";
            gStr[27] = "DD";
            gStr[28] = "V27AdminDB";
            gStr[29] = "20090207";
            gStr[30] = PririRix.nsGlobal.Global.MIRAVIO.CO_NM;
            // Derived from the company code; for example, CO_CD "C01" gives "C01_Default".
            gStr[31] = PririRix.nsGlobal.Global.MIRAVIO.CO_CD + "_Default";
            
            gStr[32] = "F"; //DocImpFlag
            gStr[33] = "3600";  // RunTime
            gStr[34] = PririRix.nsGlobal.Global.MIRAVIO.LOCAL_CD;  // LocalCD
            gStr[35] = "en-US";  // CultureInfo
            // Same value as slot 4, read again from MIRAVIO.CO_CD.
            gStr[36] = PririRix.nsGlobal.Global.MIRAVIO.CO_CD;	// UserDefaultComCode

            return gStr;
        }

        //2016.07.12
        public static string LoginUserID { get; set; }
        /// <summary>
        /// None of these Login properties are assigned in this file; readers get null until login
        /// code sets them.
        /// </summary>
        public static string LoginUserName { get; set; }
        public static string LoginPlantCD { get; set; }
        public static string LoginDept { get; set; }
        public static string LoginBpCD { get; set; }
    }

}
