/*
 * Reads and writes the INI files Global keeps its settings in, and parses the database name out of
 * the connection string. Each INI test points the static Global.szHomeDir at a new temp folder and
 * writes a file there. The test loads that file into Global's static fields, changes some fields,
 * writes them back, and rereads the file with a fresh Config. Because all of this is static state,
 * the tests reset what they change.
 */
using System.Collections;
using System.IO;
using global::PririRix.nsConfig;
using global::PririRix.nsGlobal;
using Xunit;

namespace Tests.PririRix
{
	[Collection("PririRix")]
	public class GlobalTests
	{
		private static string NewHome()
		{
			string szDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(szDir);
			// The trailing separator is needed because file names are appended straight onto
			// szHomeDir.
			return szDir + Path.DirectorySeparatorChar;
		}

		private static string Read(string szFile, string szSection, string szKey)
		{
			Config c = new Config();
			c.strConfigFile = szFile;
			c.ConfigFileRead();
			// A missing key comes back as the default "?".
			return c.ConfigReadData(szSection, szKey, "?");
		}

		[Fact]
		public void ConfigIniIsReadIntoWorkinfoAndWrittenBack()
		{
			Global.szHomeDir = NewHome();
			File.WriteAllText(Global.szHomeDir + "Config2.ini",
				"[SERVER]\nServerIP=127.0.0.1\nPortNo=20920\n[WORK INFORMATION]\nLANG_CD=EN\nFactoryCD=P01\nFactoryNM=1공장\nMixingCD=M10\n");

			// The argument 2 selects Config2.ini, the same file ConfigFileWriteAll later writes
			// back to.
			new Global().ConfigFileReadAll("2");
			Assert.Equal("127.0.0.1:20920", Global.workinfo.szServerIP + ":" + Global.workinfo.szPortNo);
			// MixingCD lands in szJob_code. The item-group option reads Y even though the file has
			// no SYS OPTION section.
			Assert.Equal("EN P01 1공장 M10 Y", Global.LANG_CD + " " + Global.workinfo.szFactoryCD + " " + Global.workinfo.szFactoryNM + " " + Global.workinfo.szJob_code + " " + Global.workinfo.zSysOption_ITEM_GROUP);

			Global.workinfo.szFactoryNM = "2공장";
			Global.workinfo.szJob_code = "M20";
			new Global().ConfigFileWriteAll();
			Assert.Equal("2공장", Read(Global.szHomeDir + "Config2.ini", "WORK INFORMATION", "FactoryNM"));
			Assert.Equal("M20", Read(Global.szHomeDir + "Config2.ini", "WORK INFORMATION", "MixingCD"));
			// Writing adds a SYS OPTION section holding the Y value kept in memory.
			Assert.Equal("Y", Read(Global.szHomeDir + "Config2.ini", "SYS OPTION", "ITEM_GROUP_FLAG"));
			// LANG_CD is static, so it is set back for the other tests.
			Global.LANG_CD = "KO";
		}

		[Fact]
		public void WorkingIniFillsTheBaysAndIsWrittenBack()
		{
			Global.szHomeDir = NewHome();
			File.WriteAllText(Global.szHomeDir + "Working.ini", "[BT1]\nWORKING=Y\nFACILITYCD=F-01\nOPERATOR=홍길동\n");
			// the host puts one table per bay into alWorking before reading
			Global.alWorking.Clear();
			for (int i = 0; i < 6; i++) Global.alWorking.Add(new Hashtable());

			new Global().WorkingFileReadAll();
			Hashtable bt1 = (Hashtable)Global.alWorking[(int)Global.alWorkings_ITEMS.BT1];
			Hashtable bt2 = (Hashtable)Global.alWorking[(int)Global.alWorkings_ITEMS.BT2];
			Assert.Equal("Y F-01 홍길동", bt1[Global.htFacilitys_ITEMS.WORKING] + " " + bt1[Global.htFacilitys_ITEMS.FACILITYCD] + " " + bt1[Global.htFacilitys_ITEMS.OPERATOR]);
			// BT2 has no section in the file, so it comes back as not working, N.
			Assert.Equal("N", bt2[Global.htFacilitys_ITEMS.WORKING]);

			bt2[Global.htFacilitys_ITEMS.WORKING] = "Y";
			bt2[Global.htFacilitys_ITEMS.WC_CD] = "WC20";
			new Global().WorkingFileWriteAll();
			// Writing creates the BT2 section from its table, while BT1 is written back unchanged.
			Assert.Equal("Y", Read(Global.szHomeDir + "Working.ini", "BT2", "WORKING"));
			Assert.Equal("WC20", Read(Global.szHomeDir + "Working.ini", "BT2", "WC_CD"));
			Assert.Equal("F-01", Read(Global.szHomeDir + "Working.ini", "BT1", "FACILITYCD"));
		}

		[Fact]
		public void ConnectionStringGivesTheDatabaseName()
		{
			Global.szDBConnectStr = "Provider=SQLOLEDB;Data Source=mes.db;Initial Catalog=MESDB;User ID=sa;";
			// DB_NM takes the Initial Catalog value, with or without a trailing semicolon.
			Assert.Equal("MESDB", Global.MIRAVIO.DB_NM);
			Global.szDBConnectStr = "Provider=SQLOLEDB;Data Source=mes.db;Initial Catalog=MES2";
			Assert.Equal("MES2", Global.MIRAVIO.DB_NM);
			// Reset because the connection string is static and decides how the other tests reach
			// the database.
			Global.szDBConnectStr = "";
		}
	}
}
