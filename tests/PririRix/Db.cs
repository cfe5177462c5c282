using System;
using System.Data;
using System.IO;
using Xunit;

namespace Tests.PririRix
{
	// Tests that set PririRix's static Global run one after another.
	[CollectionDefinition("PririRix")]
	public class PririRixCollection { }

	static class Db
	{
		public const char B = (char)8;
		public const char F = (char)4;

		/// <summary>An OLE DB connection string naming a new MES database file (seeded on first open).</summary>
		public static string NewConnStr()
		{
			return "Provider=SQLOLEDB;Data Source=" + NewFile() + ";Initial Catalog=MES;User ID=sa;";
		}

		public static string NewFile()
		{
			return Path.Combine(Path.GetTempPath(), "mes-" + Guid.NewGuid().ToString("N") + ".db");
		}

		public static string Rows(DataTable dt)
		{
			string s = "";
			foreach (DataRow r in dt.Rows)
				s += string.Join("|", Array.ConvertAll(r.ItemArray, v => Convert.ToString(v))) + ";";
			return s;
		}
	}
}
