/*
 * Each test calls Open first, which writes Config.ini into its own folder, loads it through
 * MesHost.MainForm.LoadConfig and creates the host whose OpenWorkOrder gives the popup. Dispose
 * then disposes the host, kills any server process and deletes the folder. Buttons are pressed by
 * invoking private handlers by reflection, and labels are read from private fields. Answering
 * closes and records the modal boxes a click opens. DbStatus and DbExec point
 * Global.szDBConnectStr at the database file for a moment to check or change rows behind the
 * popup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MES_SYS_B00;
using global::PririRix.nsGlobal;
using Xunit;

namespace Tests.MesScreens
{
    /// <summary>
    /// POP_B0004P1 as MesHost opens it (Config.ini read through Global, PassData, MainForm, Start),
    /// on a fresh MesDb file: "local" through Global.szDBConnectStr, "server" through the plant
    /// server stand-in on 127.0.0.1. Modal boxes are answered by a timer, as a user would.
    /// </summary>
    [Collection("MesScreens")]
    public class Pop_B0004P1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, database
        /// file and Config.ini.
        /// </summary>
        readonly string szDir = Path.Combine(Path.GetTempPath(), "pop0004_" + Guid.NewGuid().ToString("N"));
        Process server;
        MesHost.MainForm host;

        void Open(string szPath)
        {
            Directory.CreateDirectory(szDir);
            string szDb = Path.Combine(szDir, "mes.db");
            string szConn = "Provider=SQLOLEDB;Data Source=" + szDb + ";Initial Catalog=MES;";
            int nPort = 0;
            // Server mode starts PlantServer with the database file as its third argument, so
            // CM98/CM99 requests run on the same file that the test reads. Up to 100 probes 100 ms
            // apart wait for it.
            if (szPath == "server")
            {
                nPort = Tests.BelviZo.PlantServerFixture.FreePort();
                server = Tests.BelviZo.PlantServerFixture.Mono(Path.Combine(Tests.BelviZo.PlantServerFixture.szBinDir, "PlantServer.exe"),
                    nPort + " \"" + szDir + "\" \"" + szDb + "\"", szDir);
                for (int i = 0; i < 100; i++)
                {
                    try { new TcpClient("127.0.0.1", nPort).Close(); break; } catch (SocketException) { Thread.Sleep(100); }
                }
            }
            // Server mode writes the real port and an empty DBConnectStr; local mode writes port 0
            // and the connection string whose Data Source is the database file.
            File.WriteAllText(Path.Combine(szDir, "Config.ini"), "[SERVER]\nServerIP=127.0.0.1\nPortNo=" + nPort
                + "\n[WORK INFORMATION]\nFactoryCD=P01\n[LOGIN]\nUSER_ID=tester\n[DATABASE]\nDBConnectStr=" + (szPath == "server" ? "" : szConn) + "\n");
            MesHost.MainForm.LoadConfig(szDir + Path.DirectorySeparatorChar, "");
            host = new MesHost.MainForm();
            // Kept in both modes, because DbStatus and DbExec always go to the file directly,
            // whichever path the popup uses.
            dbConn = szConn;
        }
        string dbConn;

        public void Dispose()
        {
            if (host != null) host.Dispose();
            if (server != null)
            {
                if (!server.HasExited) server.Kill();
                server.WaitForExit();
            }
            try { Directory.Delete(szDir, true); } catch (IOException) { }
        }

        static T Field<T>(object o, string szName)
        {
            // A field name that does not exist gives null from GetField and then a
            // NullReferenceException here.
            return (T)o.GetType().GetField(szName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
        static string Label(Form f, string szName) { return Field<global::BranoVia.TLabel>(f, szName).Value.ToString(); }
        static void Click(Form f, string szHandler)
        {
            // Calls the handler directly with the form as sender, as its event would.
            f.GetType().GetMethod(szHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
        }

        /// Runs act while a timer answers each modal form that opens: message boxes get answer,
        /// other dialogs are handed to onDialog and closed. Returns "caption:message" of each box
        /// (Mono's message box keeps its text in msgbox_text) and "type:caption" of other forms.
        static List<string> Answering(DialogResult answer, Action act, Action<Form> onDialog = null)
        {
            List<string> seen = new List<string>();
            // A Windows Forms timer ticks through the message loop, which ShowDialog's modal loop
            // keeps running, so it can close the boxes that block act. If act opens nothing modal,
            // the list stays empty.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += delegate
            {
                // Copied first, because closing forms changes Application.OpenForms during the
                // loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(text == null ? f.GetType().Name + ":" + f.Text : f.Text + ":" + text.GetValue(f));
                    if (f.GetType().Name != "MessageBoxForm" && onDialog != null) onDialog(f);
                    // Setting DialogResult closes a modal form. Message boxes get the chosen
                    // answer and other dialogs get Cancel, so a dialog's content must be read
                    // inside onDialog.
                    f.DialogResult = f.GetType().Name == "MessageBoxForm" ? answer : DialogResult.Cancel;
                }
            };
            t.Start();
            try { act(); } finally { t.Stop(); t.Dispose(); }
            return seen;
        }

        /// Reads the order's status straight from the database file.
        string DbStatus(string szTable, string szKey, string szValue)
        {
            // Restored in finally so the popup's own setting, which is empty in server mode,
            // survives a failing assertion.
            string szSave = Global.szDBConnectStr;
            Global.szDBConnectStr = dbConn;
            try
            {
                DataTable dt = new DataTable();
                int n = 0;
                Assert.Equal("OK", global::PririRix.DataBase.GetDataSql(null, "SELECT * FROM " + szTable + " WHERE " + szKey + "='" + szValue + "'", ref dt, ref n));
                // Work orders keep their status in STATUS and other tables in ORDER_STATUS; a
                // missing row throws at Rows[0].
                return dt.Rows[0][szTable == "MES_P_WORK_ORDER" ? "STATUS" : "ORDER_STATUS"].ToString();
            }
            finally { Global.szDBConnectStr = szSave; }
        }
        void DbExec(string szSql)
        {
            string szSave = Global.szDBConnectStr;
            Global.szDBConnectStr = dbConn;
            try { DataTable dt = new DataTable(); int n = 0; Assert.Equal("OK", global::PririRix.DataBase.GetDataSql(null, szSql, ref dt, ref n)); }
            finally { Global.szDBConnectStr = szSave; }
        }

        [Theory, InlineData("local"), InlineData("server")]
        public void Start_ShowsTheReleasedOrder(string szPath)
        {
            Open(szPath);
            using (POP_B0004P1 pop = host.OpenWorkOrder("WO24120002"))
            {
                Assert.Equal("WO24120002", Label(pop, "lbl_WK_ORD_NO"));
                Assert.Equal("용접 라인", Label(pop, "lbl_WC_NM"));
                Assert.Equal("브라켓 조립품 A", Label(pop, "lbl_ITEM_NM"));
                // Expected texts are formatted with the current culture, so the check does not
                // hard-code a group separator.
                Assert.Equal(1000m.ToString("N0"), Label(pop, "lbl_WK_ORD_QTY"));
                Assert.Equal(640m.ToString("N0"), Label(pop, "lbl_GOOD_QTY"));
                Assert.Equal(30.25m.ToString("N4"), Label(pop, "lbl_CYCLE"));
                Assert.Equal("PD24120001", Label(pop, "lbl_PRODT_ORDER_NO"));
                Assert.Equal("RL", Field<global::BranoVia.TLabel>(pop, "lbl_STATUS_WK_ORD").Tag);
                global::BranoVia.TButton btn = Field<global::BranoVia.TButton>(pop, "tButton2");
                Assert.Equal("작업지시 마감", btn.Caption);
                Assert.True(btn.Enabled);
            }
        }

        [Fact]
        public void Start_KgOrderOfClosedProductionOrder_TwoDecimalsAndNoReopen()
        {
            Open("local");
            using (POP_B0004P1 pop = host.OpenWorkOrder("WO24120004"))
            {
                // This kg order shows two decimals, where WO24120002 shows none for quantities and
                // four for its cycle.
                Assert.Equal(1250.5m.ToString("N2"), Label(pop, "lbl_WK_ORD_QTY"));
                Assert.Equal(1.75m.ToString("N2"), Label(pop, "lbl_BAD_QTY"));
                Assert.Equal(System.Drawing.Color.Red, Field<global::BranoVia.TLabel>(pop, "lbl_STATUS_PROD").ForeColor);
                global::BranoVia.TButton btn = Field<global::BranoVia.TButton>(pop, "tButton2");
                Assert.Equal("작업지시 마감취소", btn.Caption);
                Assert.False(btn.Enabled);
            }
        }

        [Theory, InlineData("local"), InlineData("server")]
        public void Close_ReleasedOrder_ClosedInTheDatabaseAndResultOK(string szPath)
        {
            Open(szPath);
            using (POP_B0004P1 pop = host.OpenWorkOrder("WO24120002"))
            {
                // Exactly one box, the confirmation, answered Yes; afterwards the order is CL both
                // in the file and on the label's Tag.
                List<string> seen = Answering(DialogResult.Yes, () => Click(pop, "tButton2_ButtonClick"));
                Assert.Equal(new[] { "작업지시 마감:작업지시를 마감 하시겠습니까." }, seen);
                Assert.Equal("CL", DbStatus("MES_P_WORK_ORDER", "WK_ORD_NO", "WO24120002"));
                Assert.Equal("CL", Field<global::BranoVia.TLabel>(pop, "lbl_STATUS_WK_ORD").Tag);
                Assert.Equal("작업지시 마감취소", Field<global::BranoVia.TButton>(pop, "tButton2").Caption);
                // After a change, even the cancel button gives OK.
                Click(pop, "btn_Cancel_Click");
                Assert.Equal(DialogResult.OK, pop.DialogResult);
            }
        }

        [Fact]
        public void Close_AnsweredNo_ChangesNothingAndResultCancel()
        {
            Open("local");
            using (POP_B0004P1 pop = host.OpenWorkOrder("WO24120002"))
            {
                Answering(DialogResult.No, () => Click(pop, "tButton2_ButtonClick"));
                Assert.Equal("RL", DbStatus("MES_P_WORK_ORDER", "WK_ORD_NO", "WO24120002"));
                Click(pop, "windowsForm1_CloseClick");
                Assert.Equal(DialogResult.Cancel, pop.DialogResult);
            }
        }

        [Theory, InlineData("local"), InlineData("server")]
        public void Reopen_ClosedOrderOfOpenProductionOrder_ReleasedAndResultOK(string szPath)
        {
            Open(szPath);
            using (POP_B0004P1 pop = host.OpenWorkOrder("WO24120005"))
            {
                List<string> seen = Answering(DialogResult.Yes, () => Click(pop, "tButton2_ButtonClick"));
                Assert.Equal(new[] { "작업지시 마감취소:작업지시를 마감취소 하시겠습니까." }, seen);
                Assert.Equal("RL", DbStatus("MES_P_WORK_ORDER", "WK_ORD_NO", "WO24120005"));
                Assert.Equal("작업지시 마감", Field<global::BranoVia.TButton>(pop, "tButton2").Caption);
                Click(pop, "windowsForm1_CloseClick");
                Assert.Equal(DialogResult.OK, pop.DialogResult);
            }
        }

        [Theory, InlineData("local"), InlineData("server")]
        public void Reopen_ProductionOrderClosedMeanwhile_RefusedByTheProcedure(string szPath)
        {
            Open(szPath);
            using (POP_B0004P1 pop = host.OpenWorkOrder("WO24120005"))
            {
                // Closes production order PD24120003 in the file after the popup has loaded, so
                // only the procedure sees the change; its refusal arrives as a second box, and the
                // result stays Cancel.
                DbExec("UPDATE MES_P_PRODT_ORDER SET ORDER_STATUS='CL' WHERE PRODT_ORDER_NO='PD24120003'");
                List<string> seen = Answering(DialogResult.Yes, () => Click(pop, "tButton2_ButtonClick"));
                Assert.Equal(new[] { "작업지시 마감취소:작업지시를 마감취소 하시겠습니까.", "작업지시 마감:제조오더(PD24120003)가 마감되어 마감취소 할 수 없습니다." }, seen);
                Assert.Equal("CL", DbStatus("MES_P_WORK_ORDER", "WK_ORD_NO", "WO24120005"));
                Click(pop, "btn_Cancel_Click");
                Assert.Equal(DialogResult.Cancel, pop.DialogResult);
            }
        }

        [Theory, InlineData("local"), InlineData("server")]
        public void Start_OrderNotThere_BlankAndNothingToClose(string szPath)
        {
            Open(szPath);
            using (POP_B0004P1 pop = host.OpenWorkOrder("WO99999999"))
            {
                Assert.Equal("", Label(pop, "lbl_WK_ORD_NO"));
                // A missing order leaves the order number empty and the quantity "0"; calling the
                // disabled button's handler directly still opens no box.
                Assert.Equal("0", Label(pop, "lbl_WK_ORD_QTY"));
                Assert.False(Field<global::BranoVia.TButton>(pop, "tButton2").Enabled);
                Assert.Empty(Answering(DialogResult.Yes, () => Click(pop, "tButton2_ButtonClick")));
            }
        }

        static List<string> Rows(Form f, string szCol1, string szCol2)
        {
            // Takes the dialog's first control named grid1 and gives each row as two cell values
            // joined by a space.
            return ((DataGridView)f.Controls.Find("grid1", true)[0]).Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[szCol1].Value + " " + r.Cells[szCol2].Value).ToList();
        }

        [Theory, InlineData("local"), InlineData("server")]
        public void ProgressButton_ShowsTheProductionOrdersOperations(string szPath)
        {
            Open(szPath);
            using (POP_B0004P1 pop = host.OpenWorkOrder("WO24120002"))
            {
                List<string> rows = null;
                // The rows must be read inside onDialog, before the dialog is closed with Cancel;
                // seen holds the dialog's type and caption.
                List<string> seen = Answering(DialogResult.OK, () => Click(pop, "tButton1_ButtonClick"), f => rows = Rows(f, "OPR_NO", "WK_ORD_NO"));
                Assert.Equal(new[] { "POP_B0007P1:POP_OPR_PROGRESS" }, seen);
                Assert.Equal(new[] { "010 WO24120001", "020 WO24120002", "030 WO24120003" }, rows);
            }
        }

        [Theory, InlineData("local"), InlineData("server")]
        public void RoutingButton_ShowsTheItemsRouting(string szPath)
        {
            Open(szPath);
            using (POP_B0004P1 pop = host.OpenWorkOrder("WO24120006"))
            {
                List<string> rows = null;
                List<string> seen = Answering(DialogResult.OK, () => Click(pop, "tButton3_ButtonClick"), f => rows = Rows(f, "OPR_NO", "JOB_NM"));
                Assert.Equal(new[] { "POP_B0008P1:POP_ROUTING" }, seen);
                Assert.Equal(new[] { "010 성형", "020 조립" }, rows);
            }
        }
    }
}
