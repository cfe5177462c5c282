/*
 * Runs the same SQL text and stored-procedure requests through DataBase.GetDataSql and
 * DataBase.GetDataSqlProcedur twice. One run goes against a fresh local database and one through a
 * plant server process started by MesPlantServer. The tests assert that both give the same status
 * string and rows. Both switches between the two paths by setting Global.szDBConnectStr, or by
 * clearing it and filling the server address into Global.workinfo. A status is OK on success, or
 * 99 followed by the error text. Procedure requests are fields joined with Db.F, each field
 * holding values joined with Db.B.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using global::PririRix;
using global::PririRix.nsGlobal;
using Xunit;

namespace Tests.PririRix
{
	/// <summary>PlantServer.exe on 127.0.0.1 (free port) over its own new MES database file.</summary>
	public sealed class MesPlantServer : IDisposable
	{
		public readonly string szPort;
		private readonly Process oServer;

		public MesPlantServer()
		{
			TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			// Port 0 makes the system pick a free port, which is released again for the server.
			szPort = ((IPEndPoint)oListener.LocalEndpoint).Port.ToString();
			oListener.Stop();

			string szExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlantServer.exe");
			// Runs the server under mono with its port, the temp folder and a new database file as
			// arguments.
			ProcessStartInfo oInfo = new ProcessStartInfo("mono", "\"" + szExe + "\" " + szPort + " \"" + Path.GetTempPath() + "\" \"" + Db.NewFile() + "\"");
			oInfo.UseShellExecute = false;
			oServer = Process.Start(oInfo);
			// Retries a connection up to 100 times, 100 ms apart, and returns as soon as one
			// succeeds.
			for (int i = 0; i < 100; i++)
			{
				try { new TcpClient("127.0.0.1", int.Parse(szPort)).Close(); return; }
				catch (SocketException) { Thread.Sleep(100); }
			}
		}

		public void Dispose()
		{
			// Only a still-running server is killed, since Kill on a process that has already
			// exited throws.
			if (!oServer.HasExited) oServer.Kill();
			oServer.WaitForExit();
		}
	}

	/// <summary>GetDataSql / GetDataSqlProcedur: once on a local connection, once through the plant server.</summary>
	[Collection("PririRix")]
	public class RemoteTests : IClassFixture<MesPlantServer>
	{
		private readonly MesPlantServer oServer;
		public RemoteTests(MesPlantServer oFixture) { oServer = oFixture; }

		/// <summary>
		/// Shape shared by GetDataSql and GetDataSqlProcedur: a form, the request, and the result
		/// table and row count by ref, returning the status string.
		/// </summary>
		private delegate string Call(System.Windows.Forms.Form f, string s, ref DataTable dt, ref int n);

		/// <summary>Runs the call on a new local database, then through the plant server (a database of its own).</summary>
		private string[] Both(Call call, string szRequest, out DataTable dtLocal, out DataTable dtRemote)
		{
			int nCnt = 0;
			dtLocal = new DataTable();
			dtRemote = new DataTable();
			Global.szDBConnectStr = Db.NewConnStr();
			string szLocal = call(null, szRequest, ref dtLocal, ref nCnt);
			Global.szDBConnectStr = "";
			Global.workinfo.szServerIP = "127.0.0.1";
			Global.workinfo.szPortNo = oServer.szPort;
			// Seeded with -1 so the next assert proves the remote call set the count. On OK the
			// count must equal the rows returned; otherwise it is not checked.
			nCnt = -1;
			string szRemote = call(null, szRequest, ref dtRemote, ref nCnt);
			Assert.Equal(dtRemote.Rows.Count, szRemote == "OK" ? nCnt : dtRemote.Rows.Count);
			return new string[] { szLocal, szRemote };
		}

		[Fact]
		public void GetDataSqlGivesTheSameRowsBothWays()
		{
			DataTable dtL, dtR;
			string[] rst = Both(DataBase.GetDataSql, "SELECT TOP 2 A.ITEM_CD, A.ITEM_NM, A.QTY FROM DBO.MES_ITEM_STOCK AS A(NOLOCK) WHERE A.PLANT_CD = N'P01' ORDER BY A.QTY DESC", out dtL, out dtR);
			Assert.Equal(new[] { "OK", "OK" }, rst);
			// TOP 2 by QTY descending gives B2001 with 1340, then A1001 with 120. Db.Rows joins
			// values with | and ends each row with ;.
			Assert.Equal("B2001|배합 고무 CR-60|1340;A1001|고무 호스 20A|120;", Db.Rows(dtL));
			Assert.Equal(Db.Rows(dtL), Db.Rows(dtR));
			// Column names survive the trip through the server.
			Assert.Equal("ITEM_CD ITEM_NM QTY", dtR.Columns[0].ColumnName + " " + dtR.Columns[1].ColumnName + " " + dtR.Columns[2].ColumnName);
		}

		[Fact]
		public void GetDataSqlProcedurGivesTheSameRowsBothWays()
		{
			DataTable dtL, dtR;
			// Seven fields: the name followed by S, the parameter names, the types, the values,
			// then three empty fields.
			string szGet = "XUSP_MES_ITEM_STOCK_GET" + Db.B + "S" + Db.F + "@PLANT_CD" + Db.B + "@ITEM_CD" + Db.F + "V(4)" + Db.B + "V(18)" + Db.F + "P01" + Db.B + "NULL" + Db.F + Db.F + Db.F;
			Assert.Equal(new[] { "OK", "OK" }, Both(DataBase.GetDataSqlProcedur, szGet, out dtL, out dtR));
			Assert.Equal(3, dtL.Rows.Count);
			Assert.Equal(Db.Rows(dtL), Db.Rows(dtR));

			string szSet = "XUSP_MES_ITEM_STOCK_SET" + Db.F + "@PLANT_CD" + Db.B + "@ITEM_CD" + Db.B + "@QTY" + Db.B + "@RTN_MSG" + Db.B + "@STOCK_QTY"
				+ Db.F + "V(4)" + Db.B + "V(18)" + Db.B + "I" + Db.B + "V(200) OUTPUT" + Db.B + "N(10) OUTPUT" + Db.F + "P01" + Db.B + "B2001" + Db.B + "-40" + Db.B + Db.B + Db.F + Db.F + Db.F;
			Assert.Equal(new[] { "OK", "OK" }, Both(DataBase.GetDataSqlProcedur, szSet, out dtL, out dtR));
			// One row of two values, an empty first and 1300, which is B2001's 1340 less the 40
			// taken.
			Assert.Equal("|1300;", Db.Rows(dtL));
			Assert.Equal(Db.Rows(dtL), Db.Rows(dtR));
		}

		[Fact]
		public void ErrorsComeBackAsNinetyNineWithTheMessage()
		{
			DataTable dtL, dtR;
			string[] rst = Both(DataBase.GetDataSql, "SELECT * FROM NO_SUCH_TABLE", out dtL, out dtR);
			Assert.All(rst, s => Assert.StartsWith("99", s));
			Assert.All(rst, s => Assert.Contains("no such table: NO_SUCH_TABLE", s));

			// Only six fields, one short of the seven a request needs, so both paths return the
			// same 99 format error.
			string szSix = "XUSP_MES_ITEM_STOCK_GET" + Db.F + "@PLANT_CD" + Db.F + "V(4)" + Db.F + "P01" + Db.F + Db.F;
			Assert.Equal(new[] { "99잘못된 프로시져 문자열 입니다!", "99잘못된 프로시져 문자열 입니다!" }, Both(DataBase.GetDataSqlProcedur, szSix, out dtL, out dtR));

			string szShort = "XUSP_MES_ITEM_STOCK_SET" + Db.F + "@PLANT_CD" + Db.B + "@ITEM_CD" + Db.B + "@QTY" + Db.B + "@RTN_MSG"
				+ Db.F + "V(4)" + Db.B + "V(18)" + Db.B + "I" + Db.B + "V(200) OUTPUT" + Db.F + "P01" + Db.B + "A1002" + Db.B + "-100" + Db.B + Db.F + Db.F + Db.F;
			// Taking 100 of A1002 brings back the procedure's own shortage message with the 99
			// prefix on both paths.
			Assert.Equal(new[] { "99재고가 부족합니다.", "99재고가 부족합니다." }, Both(DataBase.GetDataSqlProcedur, szShort, out dtL, out dtR));
		}
	}
}
