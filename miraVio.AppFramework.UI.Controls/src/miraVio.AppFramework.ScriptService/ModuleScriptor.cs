namespace miraVio.AppFramework.ScriptService
{
	/// <summary>SQL text of the module (report) lookups.</summary>
	public static class ModuleScriptor
	{
		/// <summary>SQL whose first column is the report file name (no extension) of an EasyBase ID in a language.</summary>
		public static string GetBiz_ReportID(string ebId, string lang, bool useUniCode)
		{
			return "SELECT report_file_nm FROM B_EASYBASE_REPORT (NOLOCK) WHERE eb_id = " + ControlScriptor.Quote(ebId, useUniCode)
				+ " AND lang_cd = " + ControlScriptor.Quote(lang, useUniCode);
		}
	}
}
