namespace miraVio.AppFramework.ScriptService
{
	/// <summary>SQL text of the controls' lookups.</summary>
	public static class ControlScriptor
	{
		/// <summary>SQL giving the popup master row (Z_POPUP_MASTER_INFO) of a control of a screen or popup.</summary>
		public static string GetV27_BulkCopyPopupStatementsInfo(string menuId, string controlId, bool useUniCode)
		{
			return "SELECT AutoShowPopup, IgnoreSQLWhere, StatementId, AutoCommonPopupID, PopupPassWhere FROM Z_POPUP_MASTER_INFO (NOLOCK)"
				+ " WHERE MenuId = " + Quote(menuId, useUniCode) + " AND ControlId = " + Quote(controlId, useUniCode);
		}

		/// <summary>SQL giving the form size (form_width2, form_heigth2) of an EasyBase report.</summary>
		public static string GetBiz_EasyBaseReportInfo(string ebId, bool useUniCode)
		{
			return "SELECT form_width2, form_heigth2 FROM B_EASYBASE_REPORT_INFO (NOLOCK) WHERE eb_id = " + Quote(ebId, useUniCode);
		}

		/// <summary>SQL putting a grid back to its default layout: the layouts the user kept for that screen and grid are deleted.</summary>
		public static string GetBiz_RestoreGridLayoutInfo(string menuID, string gridName, string userID, bool useUniCode)
		{
			return "DELETE FROM Z_GRID_LAYOUT_INFO WHERE MENU_ID = " + Quote(menuID, useUniCode) + " AND GRID_NM = " + Quote(gridName, useUniCode)
				+ " AND USR_ID = " + Quote(userID, useUniCode);
		}

		/// <summary>A SQL string literal (N'...' when Unicode), quotes doubled.</summary>
		internal static string Quote(string value, bool useUniCode)
		{
			return (useUniCode ? "N'" : "'") + (value ?? "").Replace("'", "''") + "'";
		}
	}
}
