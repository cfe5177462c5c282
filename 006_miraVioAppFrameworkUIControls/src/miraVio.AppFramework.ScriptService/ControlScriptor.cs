namespace miraVio.AppFramework.ScriptService
{
	/// <summary>SQL text of the controls' lookups.</summary>
	public static class ControlScriptor
	{
		/// <summary>SQL giving the form size (form_width2, form_heigth2) of an EasyBase report.</summary>
		public static string GetBiz_EasyBaseReportInfo(string ebId, bool useUniCode)
		{
			return "SELECT form_width2, form_heigth2 FROM B_EASYBASE_REPORT_INFO (NOLOCK) WHERE eb_id = " + Quote(ebId, useUniCode);
		}

		/// <summary>A SQL string literal (N'...' when Unicode), quotes doubled.</summary>
		internal static string Quote(string value, bool useUniCode)
		{
			return (useUniCode ? "N'" : "'") + (value ?? "").Replace("'", "''") + "'";
		}
	}
}
