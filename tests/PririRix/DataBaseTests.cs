/*
 * Runs the DataBase wrapper against a new seeded MES database file per test. It covers queries and
 * statements, transactions, stored procedures with inputs and outputs, and the message and log
 * entry a failing statement leaves. Each test opens its own connection from Db.NewConnStr, so the
 * seeded quantities, such as 120 for A1001, hold at the start of every test.
 */
using System;
using System.Data;
using System.IO;
using global::PririRix;
using Xunit;

namespace Tests.PririRix
{
	[Collection("PririRix")]
	public class DataBaseTests
	{
		/// <summary>
		/// Reads one item's quantity at plant P01 as text: the item code is pasted into the SQL and
		/// the first cell of the first row is returned.
		/// </summary>
		private static string Qty(DataBase db, string szItem)
		{
			DataSet ds = new DataSet();
			Assert.True(db.QueryOpen("SELECT QTY FROM MES_ITEM_STOCK (NOLOCK) WHERE PLANT_CD = 'P01' AND ITEM_CD = '" + szItem + "'", ref ds));
			return ds.Tables[0].Rows[0][0].ToString();
		}

		[Fact]
		public void QueryOpenAndQueryExecRunOnTheSeed()
		{
			DataBase db = new DataBase(Db.NewConnStr());
			Assert.True(db.DBOpen());

			DataSet ds = new DataSet();
			Assert.True(db.QueryOpen("EXEC DBO.XUSP_MES_ITEM_STOCK_GET @PLANT_CD=N'P01'", ref ds));
			Assert.Equal(2, ds.Tables.Count);
			// The procedure returns two tables, the stock rows and a count-and-total summary: 3
			// rows and 120 + 75 + 1340 = 1535.
			Assert.Equal("P01|A1001|고무 호스 20A|EA|120;P01|A1002|고무 호스 25A|EA|75;P01|B2001|배합 고무 CR-60|KG|1340;", Db.Rows(ds.Tables[0]));
			Assert.Equal("3|1535;", Db.Rows(ds.Tables[1]));

			Assert.True(db.QueryExec("UPDATE MES_ITEM_STOCK SET QTY = QTY + 10 WHERE PLANT_CD = 'P01' AND ITEM_CD = 'A1001'"));
			// Each ? takes the next value from the list split on (char)5, in order: 7, P01, A1002.
			Assert.True(db.QueryExec("UPDATE MES_ITEM_STOCK SET QTY = ? WHERE PLANT_CD = ? AND ITEM_CD = ?", "7" + (char)5 + "P01" + (char)5 + "A1002"));
			// A statement that changes no row counts as a failure.
			Assert.False(db.QueryExec("UPDATE MES_ITEM_STOCK SET QTY = 0 WHERE ITEM_CD = 'NONE'"));
			// 120 plus the 10 added above gives 130.
			Assert.Equal("130", Qty(db, "A1001"));
			Assert.Equal("7", Qty(db, "A1002"));
			Assert.True(db.DBClose());
		}

		[Fact]
		public void TransactionsRollBackAndCommit()
		{
			DataBase db = new DataBase(Db.NewConnStr());
			db.DBOpen();
			DataSet ds = new DataSet();

			Assert.True(db.QueryTransBegin());
			Assert.True(db.QueryTransExec("DELETE FROM MES_ITEM_STOCK WHERE PLANT_CD = 'P01'"));
			// Inside the transaction the delete is visible, and one row outside P01 is left.
			Assert.True(db.QueryTransOpen("SELECT COUNT(*) AS CNT FROM MES_ITEM_STOCK", ref ds));
			Assert.Equal("1;", Db.Rows(ds.Tables[0]));
			Assert.True(db.QueryTransRollback());
			Assert.Equal("120", Qty(db, "A1001"));

			Assert.True(db.QueryTransBegin());
			Assert.True(db.QueryTransExec("UPDATE MES_ITEM_STOCK SET QTY = ? WHERE PLANT_CD = 'P01' AND ITEM_CD = ?", "1" + (char)5 + "A1001"));
			Assert.True(db.QueryTransCommit());
			// The connection is closed and reopened so the check reads the committed value on a
			// new connection.
			db.DBClose();
			db.DBOpen();
			Assert.Equal("1", Qty(db, "A1001"));
			db.DBClose();
		}

		[Fact]
		public void QueryProcedureFillsResultSetsAndReadsOutputs()
		{
			DataBase db = new DataBase(Db.NewConnStr());
			db.DBOpen();
			DataSet ds = new DataSet();

			// fill mode: the procedure's result sets; "NULL" is sent as DBNull
			Assert.True(db.QueryProcedure("XUSP_MES_ITEM_STOCK_GET" + Db.B + "S", "@PLANT_CD" + Db.B + "@ITEM_CD", "V(4)" + Db.B + "V(18)", "P01" + Db.B + "NULL", "", "", "", ref ds));
			// With the item code NULL, all three seeded P01 rows come back.
			Assert.Equal(3, ds.Tables[0].Rows.Count);
			Assert.Equal("3|1535;", Db.Rows(ds.Tables[1]));

			// non-query mode, outputs marked in the type list: one row of output values
			ds = new DataSet();
			string szIDs = "@PLANT_CD" + Db.B + "@ITEM_CD" + Db.B + "@QTY" + Db.B + "@RTN_MSG" + Db.B + "@STOCK_QTY";
			string szTypes = "V(4)" + Db.B + "V(18)" + Db.B + "I" + Db.B + "V(200) OUTPUT" + Db.B + "N(10) OUTPUT";
			// The two trailing separators give the two output parameters empty values.
			Assert.True(db.QueryProcedure("XUSP_MES_ITEM_STOCK_SET", szIDs, szTypes, "P01" + Db.B + "A1001" + Db.B + "5" + Db.B + Db.B, "", "", "", ref ds));
			Assert.Equal("@RTN_MSG|@STOCK_QTY", ds.Tables[0].Columns[0].ColumnName + "|" + ds.Tables[0].Columns[1].ColumnName);
			// @RTN_MSG is empty and the new stock is 120 + 5 = 125.
			Assert.Equal("|125;", Db.Rows(ds.Tables[0]));

			// a non-empty @RTN_MSG is the failure, and nothing changes
			ds = new DataSet();
			// The procedure refuses to take 500 from 125, so the quantity stays 125.
			Assert.False(db.QueryProcedure("XUSP_MES_ITEM_STOCK_SET", szIDs, szTypes, "P01" + Db.B + "A1001" + Db.B + "-500" + Db.B + Db.B, "", "", "", ref ds));
			Assert.Equal("재고가 부족합니다.", db.szErrMgs);
			Assert.Equal("125", Qty(db, "A1001"));

			// outputs in their own lists
			ds = new DataSet();
			// Output IDs and types go in the fifth and sixth arguments, and their two empty values
			// in the seventh.
			Assert.False(db.QueryProcedure("XUSP_MES_ITEM_STOCK_SET", "@PLANT_CD" + Db.B + "@ITEM_CD" + Db.B + "@QTY", "V(4)" + Db.B + "V(18)" + Db.B + "I", "P01" + Db.B + "ZZZ" + Db.B + "1",
				"@RTN_MSG" + Db.B + "@STOCK_QTY", "V(200)" + Db.B + "N(10)", Db.B.ToString(), ref ds));
			Assert.Equal("품목이 없습니다: ZZZ", db.szErrMgs);
			db.DBClose();
		}

		[Fact]
		public void FailingStatementGivesItsMessageAndIsLogged()
		{
			DataBase db = new DataBase(Db.NewConnStr());
			db.DBOpen();
			DataSet ds = new DataSet();
			// A unique table name makes this statement findable in a log that other runs also
			// write to.
			string szTable = "NO_SUCH_TABLE_" + Guid.NewGuid().ToString("N");
			Assert.False(db.QueryOpen("SELECT * FROM " + szTable, ref ds));
			Assert.Contains("no such table", db.szErrMgs);
			db.DBClose();

			// The log sits in a Log folder beside the DataBase assembly, one file per day, with
			// the statement in square brackets.
			string szLog = Path.Combine(Path.GetDirectoryName(typeof(DataBase).Assembly.Location), "Log", DateTime.Now.ToString("yyyy-MM-dd") + "DB.log");
			Assert.Contains("[SELECT * FROM " + szTable + "]", File.ReadAllText(szLog));
		}
	}
}
