/*
 * Settings shared by the controls: field colors, the name of the row change-flag column with its
 * create, update and delete values, panel heights, and server settings. Apart from the constants,
 * the fields are static and writable, so a change made anywhere applies to the whole process.
 */
using System;
using System.Drawing;
using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls
{
    public static class uniControlConst
    {
        public static Color requiredColor = Color.FromArgb(252, 226, 165);
        public static Color defaultColor = Color.FromArgb(255, 255, 255);
        public static Color lockedColor = Color.FromArgb(228, 229, 250);
        public static Color alterColor = Color.FromArgb(242, 245, 254);
        public static Color fixedCellSeparatorColor = Color.SkyBlue;
        public static int rowSelectorWidth = 70;

        /// <summary>
        /// Column that holds a row's change flag, which takes one of the values CUD_CREATE,
        /// CUD_UPDATE or CUD_DELETE.
        /// </summary>
        public const string IUD_ColNm = "cud_char";
        public const string ROW_Num = "row_num";
        public const string CUD_CREATE = "C";
        public const string CUD_UPDATE = "U";
        public const string CUD_DELETE = "D";

        public static string uniDateFormat = "nnnn@nn@nn".ToLower();

        public static Size topPanelHeight = new Size(0, 30);
        public static Size bottomPanelHeight = new Size(0, 30);

        //[EasyBase Server Configurations ]
        public static enumDef.EasyBaseDocType EasyBaseDefaultType = enumDef.EasyBaseDocType.None;
        public static enumDef.EasyBaseActionType EasyBaseActionType = enumDef.EasyBaseActionType.Browse;
        public static string EasyBaseDefaultID =  string.Empty;
        public static int EasyBaseDefaultMaxLength = 8;
        public static string ActionType = string.Empty; // [BROWSE,POPUP_MANY,POPUP_SINGLE,IMPORT,VIEW]
        public static string EasyBaseID = string.Empty; // Needed for Edit Actions
        public static string RunVariables = string.Empty; // DocType+DocumentId
        public static string EBServerIP = string.Empty;
        public static string EBAdminID = "admin";
        public static string EBAdminPWD = "YOUR_EB_ADMIN_PASSWORD";
        public static string ActualEBName = string.Empty;
        public static string EBLanguage = string.Empty;
        public static string EBUsingDB = string.Empty;
        public static string EBDocLocation = string.Empty;
    }
}
