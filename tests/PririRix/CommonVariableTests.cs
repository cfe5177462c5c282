using System.Text.RegularExpressions;
using global::PririRix;
using global::PririRix.nsGlobal;
using global::PririRix.nsWorkCode;
using Xunit;

namespace Tests.PririRix
{
	[Collection("PririRix")]
	public class CommonVariableTests
	{
		[Fact]
		public void SettingsArrayCarriesTheSessionValues()
		{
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
			Assert.Equal("C01_Default", arrGlobal[31]);
			Assert.Equal("C01", arrGlobal[36]);
		}

		[Fact]
		public void WorkCodesAreDistinctAreaPrefixesWithTwoDigits()
		{
			System.Collections.Generic.HashSet<string> setCodes = new System.Collections.Generic.HashSet<string>();
			foreach (System.Reflection.FieldInfo oField in typeof(WorkCode.WorkCd).GetFields())
			{
				string szCode = (string)oField.GetValue(null);
				Assert.True(setCodes.Add(szCode), oField.Name + " reuses " + szCode);
			}
			// Every request code is an area prefix and two digits; a bare prefix (MIXING) is no request.
			foreach (string szCode in setCodes)
			{
				if (szCode.Length == 2) Assert.Contains(setCodes, c => c.Length == 4 && c.StartsWith(szCode));
				else Assert.Matches(new Regex("^[A-Z]{2}[0-9]{2}$"), szCode);
			}
		}
	}
}
