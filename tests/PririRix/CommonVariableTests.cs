/*
 * Sets the PririRix session globals and checks that gStrGlobalCollection packs them into a
 * 37-entry string array at fixed indexes.
 */
using global::PririRix;
using global::PririRix.nsGlobal;
using Xunit;

namespace Tests.PririRix
{
	[Collection("PririRix")]
	public class CommonVariableTests
	{
		[Fact]
		public void SettingsArrayCarriesTheSessionValues()
		{
			// Only the connection string is put back; the catalog named in it ends up in entries 0
			// and 6.
			string szOld = Global.szDBConnectStr;
			Global.szDBConnectStr = "Provider=SQLOLEDB;Data Source=127.0.0.1;Initial Catalog=MES_P01;User ID=sa;";
			Global.LANG_CD = "EN";
			Global.MIRAVIO.CO_CD = "C01";
			Global.MIRAVIO.USER_ID = "mes01";
			string[] arrGlobal = CommonVariable.gStrGlobalCollection();
			Global.szDBConnectStr = szOld;

			Assert.Equal(37, arrGlobal.Length);
			Assert.Equal("MES_P01", arrGlobal[0]);
			Assert.Equal(arrGlobal[0], arrGlobal[6]);
			Assert.Equal("EN", arrGlobal[10]);
			Assert.Equal("mes01", arrGlobal[18]);
			// Entry 31 is the company code with _Default appended, so C01 gives C01_Default.
			Assert.Equal("C01_Default", arrGlobal[31]);
			Assert.Equal("C01", arrGlobal[36]);
		}
	}
}
