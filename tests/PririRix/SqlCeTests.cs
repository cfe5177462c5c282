/*
 * Exercises SqlCeHelper against a new .sdf file in the temp folder. DBSave runs a statement and
 * returns OK with the affected row count, or a message on failure. DBQuery returns a DataTable and
 * lets errors throw.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using PririRix;
using Xunit;

namespace Tests.PririRix
{
	public class SqlCeTests
	{
		[Fact]
		public void SavedRowsAreQueriedBackFromTheFile()
		{
			string szFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sdf");
			SqlCeHelper oHelper = new SqlCeHelper("Data Source=" + szFile + ";Persist Security Info=False;");
			// CREATE affects no rows, the two-row INSERT affects 2 and the UPDATE affects 1.
			Assert.Equal("OK 0", oHelper.DBSave("CREATE TABLE SCAN_LOT (LOT_NO NVARCHAR(20), QTY INT)"));
			Assert.Equal("OK 2", oHelper.DBSave("INSERT INTO SCAN_LOT VALUES ('L-001', 5), ('L-002', 7)"));
			Assert.Equal("OK 1", oHelper.DBSave("UPDATE SCAN_LOT SET QTY = QTY + 1 WHERE LOT_NO = 'L-002'"));

			// A second helper with a shorter connection string reads the same file, so the rows
			// were persisted.
			DataTable dt = new SqlCeHelper("Data Source=" + szFile).DBQuery("SELECT LOT_NO, QTY FROM SCAN_LOT ORDER BY LOT_NO");
			Assert.Equal(2, dt.Rows.Count);
			Assert.Equal("L-002", dt.Rows[1]["LOT_NO"]);
			// L-002 went from 7 to 8.
			Assert.Equal(8, Convert.ToInt32(dt.Rows[1]["QTY"]));
			File.Delete(szFile);
		}

		[Fact]
		public void FailingStatementsAreReportedTheirOwnWay()
		{
			string szFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sdf");
			SqlCeHelper oHelper = new SqlCeHelper("Data Source=" + szFile);
			string szMsg = oHelper.DBSave("INSERT INTO NO_TABLE VALUES (1)");
			// Failure comes back as message text rather than an exception.
			Assert.False(szMsg.StartsWith("OK"));
			Assert.Contains("NO_TABLE", szMsg);
			Assert.Throws<SqlCeException>(() => oHelper.DBQuery("SELECT * FROM NO_TABLE"));
			File.Delete(szFile);
		}
	}
}
