/*
 * Runs the capability screen as it sits inside the host main form, against a new database file for
 * each test, and checks what it shows against figures worked out again here from the raw
 * measurement rows. xUnit creates a new class instance for every test, so the constructor sets up
 * and shows a new host each time, and Dispose closes it and deletes the file. Queries mostly go
 * through the host's query button, as a user would. Lots rebuilds the subgroups from the data
 * table, so that means, ranges, Cp/Cpk, chart limits and histogram counts can be recomputed on
 * their own and compared.
 */
extern alias Z30;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BranoVia;
using Z30::MES_APP_Z30;
using PririRix;
using PririRix.nsGlobal;
using Xunit;

namespace Tests.MesScreens
{
    /// <summary>
    /// APP_Z3001MA1 (003) as examples/MesHost embeds it, on a fresh copy of the MesDb seed. The
    /// figures expected are worked out here from the measurement rows the seed lists.
    /// </summary>
    [Collection("PririRix")]
    public class App_Z3001MA1Tests : IDisposable
    {
        /// <summary>
        /// The GUID in the name gives each test instance its own database file.
        /// </summary>
        private readonly string szDb = Path.Combine(Path.GetTempPath(), "z3001_" + Guid.NewGuid().ToString("N") + ".db");
        private readonly MesHost.MainForm host;
        private readonly APP_Z3001MA1 screen;

        public App_Z3001MA1Tests()
        {
            // TrimEnd removes any trailing slashes, so the configuration directory always ends in
            // exactly one platform separator.
            MesHost.MainForm.LoadConfig(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + Path.DirectorySeparatorChar, "");
            // The connection string is set before the host is created and shown, so everything the
            // host loads comes from this test's file.
            Global.szDBConnectStr = "Data Source=" + szDb;
            host = new MesHost.MainForm();
            host.Show();
            screen = Field<APP_Z3001MA1>(host, "app_Z3001MA1");
        }

        public void Dispose()
        {
            host.Close();
            host.Dispose();
            // The file is deleted last, after the host that used it has been closed and disposed.
            File.Delete(szDb);
        }

        /// <summary>
        /// Field reads a private instance field by name. A wrong name makes GetField return null,
        /// which leads to NullReferenceException. A wrong type throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object o, string szName)
        {
            return (T)o.GetType().GetField(szName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private string Label(string szName) { return Field<TLabel>(screen, szName).Value; }

        private static DataTable Rows(string szSql)
        {
            DataTable dt = new DataTable();
            int nCnt = 0;
            // GetDataSql reports success as "OK". Any other result fails the test here rather than
            // returning a partial table.
            Assert.Equal("OK", DataBase.GetDataSql(null, szSql, ref dt, ref nCnt));
            return dt;
        }

        private void HostQuery() { Field<Button>(host, "btn_Query").PerformClick(); }

        /// <summary>
        /// N3 goes through decimal and the "N3" format, which gives three decimals with group
        /// separators in the current culture. For example, 1234.5678 becomes "1,234.568".
        /// </summary>
        private static string N3(double d) { return ((decimal)d).ToString("N3"); }

        private class Lot { public string LotNo; public List<double> Values = new List<double>(); }

        /// <summary>The last 10 lots (subgroups) of the test type at the work centre, oldest first.</summary>
        private static List<Lot> Lots(string szWc, string szTestType)
        {
            List<Lot> lots = new List<Lot>();
            foreach (DataRow r in Rows("SELECT LOT_NO, TEST_VALUE FROM MES_KH_HYDROTEST_DATA WHERE PLANT_CD = '" + Global.workinfo.szFactoryCD
                + "' AND WC_CD = '" + szWc + "' AND TEST_TYPE = '" + szTestType + "' ORDER BY WK_DATE, LOT_NO, SEQ").Rows)
            {
                // The rows come ordered by date, lot and sequence. A new Lot starts whenever
                // LOT_NO differs from the previous row, so one lot's rows must be consecutive in
                // that order or the lot is split in two.
                if (lots.Count == 0 || lots[lots.Count - 1].LotNo != r["LOT_NO"].ToString()) lots.Add(new Lot { LotNo = r["LOT_NO"].ToString() });
                lots[lots.Count - 1].Values.Add(Convert.ToDouble(r["TEST_VALUE"]));
            }
            // Only the last 10 lots are kept. With 13 lots, 3 are skipped. With 7, Math.Max gives
            // 0 and all are kept.
            return lots.Skip(Math.Max(0, lots.Count - 10)).ToList();
        }

        [Fact]
        public void Start_FillsTheCombosFromTheSeed()
        {
            TCombo wc = Field<TCombo>(screen, "cbowc_cd"), test = Field<TCombo>(screen, "cboTEST_TYPE");
            // The work-centre combo must list exactly the centres with WC_MGR '40', in query
            // order, and start with the fourth entry selected.
            Assert.Equal(Rows("SELECT WC_CD FROM P_WORK_CENTER WHERE WC_MGR = '40'").Rows.Cast<DataRow>().Select(r => r[0].ToString()),
                ((DataTable)wc.DataSource).Rows.Cast<DataRow>().Select(r => r["code"].ToString()));
            Assert.Equal(3, wc.SelectedIndex);
            Assert.Equal(Rows("SELECT UD_MINOR_CD FROM B_USER_DEFINED_MINOR WHERE UD_MAJOR_CD = 'CPK02'").Rows.Cast<DataRow>().Select(r => r[0].ToString()),
                ((DataTable)test.DataSource).Rows.Cast<DataRow>().Select(r => r["code"].ToString()));
            Assert.Equal(0, test.SelectedIndex);
        }

        [Fact]
        public void HostQuery_ShowsCapabilityLimitsGridAndCharts_WorkedOutFromTheMeasurements()
        {
            // The combo values are read before the query, so the recomputation uses the same work
            // centre and test type as the screen.
            string szWc = Field<TCombo>(screen, "cbowc_cd").Value, szTest = Field<TCombo>(screen, "cboTEST_TYPE").Value;
            HostQuery();

            DataRow spec = Rows("SELECT ITEM_CD, MEAN, UPPER_SPEC, LOWER_SPEC FROM MES_KH_HYDROTEST_SPEC WHERE TEST_TYPE = '" + szTest + "'").Rows[0];
            double usl = Convert.ToDouble(spec["UPPER_SPEC"]), lsl = Convert.ToDouble(spec["LOWER_SPEC"]);
            List<Lot> lots = Lots(szWc, szTest);
            List<double> all = lots.SelectMany(l => l.Values).ToList();
            double mean = all.Average();
            // This is the sample standard deviation, with n − 1 as divisor. For the values 1, 2
            // and 3: the mean is 2, the squared deviations sum to 2, and 2 / 2 = 1, so sd is 1.
            double sd = Math.Sqrt(all.Sum(v => (v - mean) * (v - mean)) / (all.Count - 1));
            double cpu = (usl - mean) / (3 * sd), cpl = (mean - lsl) / (3 * sd);
            // Every lot must hold 5 values, because the constants below are the ones for subgroups
            // of 5.
            Assert.All(lots, l => Assert.Equal(5, l.Values.Count));
            double a2 = 0.577, d4 = 2.114;    // X-bar/R chart constants for subgroups of 5
            // xbb is the mean of the subgroup means, and rbar is the mean of the subgroup ranges
            // (max − min). The X-bar limits are xbb ± A2·rbar, and the R upper limit is D4·rbar.
            double xbb = lots.Average(l => l.Values.Average()), rbar = lots.Average(l => l.Values.Max() - l.Values.Min());

            Assert.Equal(spec["ITEM_CD"].ToString(), Label("tItem_cd"));
            Assert.Equal(N3(Convert.ToDouble(spec["MEAN"])), Label("tNorminal"));
            Assert.Equal(N3(usl), Label("tTolUSL"));
            Assert.Equal(N3(lsl), Label("tTolLSL"));
            // Cp = (USL − LSL) / 6σ, Cpu and Cpl measure one side each over 3σ, and Cpk is the
            // smaller of the two.
            Assert.Equal(N3((usl - lsl) / (6 * sd)), Label("tCp"));
            Assert.Equal(N3(cpu), Label("tCpu"));
            Assert.Equal(N3(cpl), Label("tCpl"));
            Assert.Equal(N3(Math.Min(cpu, cpl)), Label("tCpk"));
            Assert.Equal(N3(all.Max()), Label("tA_MAX"));
            Assert.Equal(N3(all.Min()), Label("tA_MIN"));
            Assert.Equal(N3(mean), Label("tA_MEAN"));
            Assert.Equal(N3(sd), Label("tSTDEV"));
            Assert.Equal(N3(xbb + a2 * rbar), Label("tX_Upper"));
            Assert.Equal(N3(xbb), Label("tX_Cl"));
            Assert.Equal(N3(xbb - a2 * rbar), Label("tX_Lower"));
            Assert.Equal(N3(d4 * rbar), Label("tR_UPPER"));
            Assert.Equal(N3(rbar), Label("tR_Cl"));
            Assert.Equal("", Label("tErrorMessage"));

            // grid: ROW_NAME then one column per subgroup, rows X1..X5
            DataGridView grid = Field<DataGridView>(screen, "Grid1");
            // The grid has one ROW_NAME column plus one column per lot. Row i holds the i-th value
            // of each lot.
            Assert.Equal(lots.Count + 1, grid.ColumnCount);
            for (int g = 0; g < lots.Count; g++)
                for (int i = 0; i < 5; i++)
                    Assert.Equal(N3(lots[g].Values[i]), grid.Rows[i].Cells[g + 1].Value);

            // X-bar chart: subgroup means; R chart: subgroup ranges; histogram: 12 bins over min..max
            DataTable x = (DataTable)Field<Infragistics.Win.UltraWinChart.UltraChart>(screen, "ultraChart2").Data.DataSource;
            DataTable r = (DataTable)Field<Infragistics.Win.UltraWinChart.UltraChart>(screen, "ultraChart3").Data.DataSource;
            DataTable h = (DataTable)Field<Infragistics.Win.UltraWinChart.UltraChart>(screen, "ultraChart1").Data.DataSource;
            // Both sides are rounded to 9 places, so tiny floating-point differences between the
            // screen's arithmetic and LINQ's do not fail the comparison. Column 2 of each chart
            // table holds the plotted value.
            Assert.Equal(lots.Select(l => Math.Round(l.Values.Average(), 9)), x.Rows.Cast<DataRow>().Select(row => Math.Round(Convert.ToDouble(row[2]), 9)));
            Assert.Equal(lots.Select(l => Math.Round(l.Values.Max() - l.Values.Min(), 9)), r.Rows.Cast<DataRow>().Select(row => Math.Round(Convert.ToDouble(row[2]), 9)));
            double w = (all.Max() - all.Min()) / 12.0;
            int[] bins = new int[12];
            // Each value goes into bin floor((v − min) / w) + 1, capped at 12, and then shifted to
            // a 0-based index. For min 10, max 22 and w 1: v = 10 lands in index 0, and v = 22
            // would be bin 13, which is capped to index 11.
            foreach (double v in all) bins[Math.Min(12, (int)((v - all.Min()) / w) + 1) - 1]++;
            Assert.Equal(bins.Select(n => (decimal)n), h.Rows.Cast<DataRow>().Select(row => (decimal)row[1]));
        }

        [Fact]
        public void HostQuery_TestTypeWithoutSpec_ShowsTheWarningOnYellow_AndBackAgain()
        {
            TCombo test = Field<TCombo>(screen, "cboTEST_TYPE");
            string szSpecTest = test.Value, szWc = Field<TCombo>(screen, "cbowc_cd").Value;
            // The first test type whose spec has an UPPER_SPEC of 0 is chosen. The screen treats
            // that spec as missing.
            test.Value = Rows("SELECT TEST_TYPE FROM MES_KH_HYDROTEST_SPEC WHERE UPPER_SPEC = 0").Rows[0][0].ToString();
            HostQuery();

            TLabel msg = Field<TLabel>(screen, "tErrorMessage");
            Assert.Equal("품목별 특성시험SPEC 이 없습니다.", msg.Value);
            Assert.Equal(Color.Yellow.ToArgb(), msg.BorderBackColor.ToArgb());
            Assert.Equal(N3(0), Label("tCpk"));
            // the limits follow the subgroup size: R UCL = D4 * R-bar, D4 = 2.282 for subgroups of 4
            List<Lot> lots = Lots(szWc, test.Value);
            Assert.All(lots, l => Assert.Equal(4, l.Values.Count));
            Assert.Equal(N3(2.282 * lots.Average(l => l.Values.Max() - l.Values.Min())), Label("tR_UPPER"));

            // Switching back and querying again clears the message and restores the white
            // background, so the warning does not stay on later queries.
            test.Value = szSpecTest;
            HostQuery();
            Assert.Equal("", msg.Value);
            Assert.Equal(Color.White.ToArgb(), msg.BorderBackColor.ToArgb());
        }

        [Fact]
        public void AFailedQuery_StillResetsTheWaitCursor()
        {
            // A second connection writes 'N/A' into UPPER_SPEC for the selected test type, so the
            // next query fails while it reads the spec.
            DataBase db = new DataBase(Global.szDBConnectStr);
            db.DBOpen();
            Assert.True(db.QueryExec("UPDATE MES_KH_HYDROTEST_SPEC SET UPPER_SPEC = 'N/A' WHERE TEST_TYPE = '" + Field<TCombo>(screen, "cboTEST_TYPE").Value + "'"));
            db.DBClose();
            // OnFncQuery is called directly, so its exception reaches the test. The cursor must
            // still be back to Default afterwards.
            Assert.ThrowsAny<Exception>(() => screen.OnFncQuery());
            Assert.Equal(Cursors.Default, Cursor.Current);
        }

        [Fact]
        public void AutoChecked_TheTimerQueriesAgain()
        {
            DataGridView grid = Field<DataGridView>(screen, "Grid1");
            string szWc = Field<TCombo>(screen, "cbowc_cd").Value, szTest = Field<TCombo>(screen, "cboTEST_TYPE").Value;
            int nCols = grid.ColumnCount;
            TCheckBox chk = Field<TCheckBox>(screen, "chkAuto");
            // The private click handler is invoked by reflection to tick the box as a touch would.
            // That starts the automatic re-query.
            chk.GetType().GetMethod("pictureBox1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chk, new object[] { chk, EventArgs.Empty });
            Assert.True(chk.Checked);

            // a new lot measured after the screen's last query
            DataBase db = new DataBase(Global.szDBConnectStr);
            db.DBOpen();
            // One lot, L2499, is added with five rows valued 35.1 to 35.5. Its date sorts after
            // every seeded row, so it becomes the newest lot.
            for (int i = 1; i <= 5; i++)
                Assert.True(db.QueryExec("INSERT INTO MES_KH_HYDROTEST_DATA VALUES ('" + Global.workinfo.szFactoryCD + "', '" + szWc + "', 'VLV-2050', '"
                    + szTest + "', 'L2499', '2099-01-01 00:00', " + i + ", 35." + i + ")"));
            db.DBClose();
            // Nothing re-queries on insert, so the grid is unchanged until the timer fires.
            Assert.Equal(nCols, grid.ColumnCount);

            Stopwatch sw = Stopwatch.StartNew();
            // Messages are pumped for up to 15 seconds so the Windows Forms timer can tick. The
            // loop ends as soon as the column count changes.
            while (grid.ColumnCount == nCols && sw.Elapsed.TotalSeconds < 15)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // With fewer than 10 lot columns before, the new lot adds one, giving nCols lot
            // columns. At 10, the window of the last 10 lots stays 10 wide.
            Assert.Equal(Math.Min(10, nCols), grid.ColumnCount - 1);
            // Row 4 is the fifth value, 35.5, in the rightmost column, which belongs to the newest
            // lot.
            Assert.Equal("35.500", grid.Rows[4].Cells[grid.ColumnCount - 1].Value);
        }
    }
}
