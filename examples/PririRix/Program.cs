/*
 * Runs one section after another, each printing a heading and then exercising one library area
 * with files in the given folder. Data passes from section to section: the CSV lot rows fill
 * oGrid, the grid is resized and exported, and the newest export found is the file uploaded to
 * FTP. The static szFolder and bYes are shared with AnswerDialogs, which presses dialog buttons on
 * a timer while the export and upload run. Global settings are assigned before the calls that
 * follow them.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using PririRix;
using PririRix.nsGlobal;
using PririRix.nsWorkCode;

namespace PririRixExample
{
    /// <summary>
    /// PririRix.Example.exe FOLDER [--yes] [FTPHOST:PORT USER PASSWORD]
    /// Runs each job on the files in FOLDER (Client.mdb, lots.csv, scan.sdf; made when missing) and
    /// prints the results. --yes answers the save dialog and message boxes itself (runs without a person).
    /// </summary>
    static class Program
    {
        static string szFolder;
        static bool bYes;

        [STAThread]
        static int Main(string[] args)
        {
            // The folder argument is required; without it the program prints usage and exits with
            // code 1.
            if (args.Length < 1)
            {
                Console.WriteLine("usage: PririRix.Example.exe FOLDER [--yes] [FTPHOST:PORT USER PASSWORD]");
                return 1;
            }
            // CreateDirectory also returns an existing directory, so szFolder is the full path
            // either way.
            szFolder = Directory.CreateDirectory(args[0]).FullName;
            bYes = Array.IndexOf(args, "--yes") >= 0;
            // For "out --yes host:2121 u p" this gives {"host:2121", "u", "p"}; any argument equal
            // to the folder text is dropped too.
            string[] arrFtp = Array.FindAll(args, a => a != "--yes" && a != args[0]);

            Console.WriteLine("== 사전 (DD, Client.mdb) ==");
            Global.szDBUserConnectStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Path.Combine(szFolder, "Client.mdb") + "; User ID=;Password=;";
            Global.LANG_CD = "EN";
            Form oForm = new Form();
            oForm.Text = "작업지시";
            Label oLabel = new Label();
            oLabel.Text = "품목";
            Button oButton = new Button();
            oButton.Text = "조회";
            DataGridView oGrid = new DataGridView();
            oGrid.AllowUserToAddRows = false;
            oGrid.Size = new System.Drawing.Size(520, 200);
            oGrid.Columns.Add("ITEM_CD", "품목");
            oGrid.Columns.Add("QTY", "수량");
            oForm.Controls.AddRange(new Control[] { oLabel, oButton, oGrid });
            // Captions are printed after PrgChange_Form so its effect on the form, label, button
            // and grid headers shows.
            DD.PrgChange_Form(oForm, "POP_B0004P1");
            Console.WriteLine("EN, POP_B0004P1: form '" + oForm.Text + "', label '" + oLabel.Text + "', button '" + oButton.Text + "', grid '" + oGrid.Columns[0].HeaderText + "', '" + oGrid.Columns[1].HeaderText + "'");
            Console.WriteLine("message '저장 완료.' -> '" + DD.MsgChange_String("저장 완료.") + "', check date " + DD.Pub_GetCheckDT());

            Console.WriteLine("== CSV (CSVReader) ==");
            string szCsv = Path.Combine(szFolder, "lots.csv");
            if (!File.Exists(szCsv))
            {
                // The sample is written only when lots.csv is missing, so an existing file is read
                // as it is; the "[LOT]" line sits between a leading line and the header row.
                File.WriteAllText(szCsv, "SCAN LOG\n[LOT]\nITEM_CD,LOT_NO,QTY\nA1001,]C1LOT 2026-12-001,12\nA1002,]C1LOT 2026-12-002,7\n");
            }
            DataTable dtLots = new CSVReader(szCsv).getDataFromHeaderTitle("[LOT]", true);
            foreach (DataRow r in dtLots.Rows)
            {
                Console.WriteLine(string.Join(" | ", Array.ConvertAll(r.ItemArray, Convert.ToString)));
                // Only columns 0 and 2 (item and quantity) go into the grid; these are the rows
                // later resized and exported.
                oGrid.Rows.Add(r[0], r[2]);
            }
            DataTable dtLast = new CSVReader(szCsv).LastDataLine();
            if (dtLast.Rows.Count > 0) Console.WriteLine("last line: " + string.Join(" | ", Array.ConvertAll(dtLast.Rows[0].ItemArray, Convert.ToString)));

            Console.WriteLine("== 라벨 (Util.ScanLotReplace, PrintItem) ==");
            for (int i = 0; i < dtLots.Rows.Count; i++)
            {
                PrintItem oItem = new PrintItem();
                oItem.Idx = i + 1;
                oItem.Item_CD = dtLots.Rows[i][0].ToString();
                oItem.Lot_No = Util.ScanLotReplace(dtLots.Rows[i][1].ToString());
                oItem.Good_Qty = dtLots.Rows[i][2].ToString();
                // The barcode text joins item code and converted lot with "/", for example
                // "A1001/" followed by the lot.
                oItem.Barcode = oItem.Item_CD + "/" + oItem.Lot_No;
                Console.WriteLine(oItem.Idx + ". " + oItem.Item_CD + " lot " + oItem.Lot_No + " qty " + oItem.Good_Qty + " barcode " + oItem.Barcode);
            }

            Console.WriteLine("== 그리드 크기 (Util.Grid_Resize, Grid_Resize_Height) ==");
            Util.Grid_Resize(oGrid);
            // The next line reads Rows[0], so at least one lot must have come from the CSV.
            Util.Grid_Resize_Height(oGrid, 5);
            Console.WriteLine("widths " + oGrid.Columns[0].Width + ", " + oGrid.Columns[1].Width + "; row height " + oGrid.Rows[0].Height);

            Console.WriteLine("== 엑셀 (Export.ExportToExcel) ==");
            // A using block accepts null, so the timer exists only with --yes and is disposed,
            // which stops it, once the export returns. Its ticks are delivered by the message loop
            // that modal dialogs run.
            using (Timer oTimer = bYes ? AnswerDialogs() : null)
            {
                Export.ExportToExcel(oGrid, "Lot");
            }
            // The last name in sorted order is taken as the export; szXlsx is null when no file
            // matched.
            string[] arrXlsx = Directory.GetFiles(szFolder, "Lot_*.xlsx");
            Array.Sort(arrXlsx);
            string szXlsx = arrXlsx.Length > 0 ? arrXlsx[arrXlsx.Length - 1] : null;
            Console.WriteLine(szXlsx == null ? "not saved" : "saved " + szXlsx + " (" + new FileInfo(szXlsx).Length + " bytes)");

            Console.WriteLine("== SQL CE (SqlCeHelper, scan.sdf) ==");
            string szSdf = Path.Combine(szFolder, "scan.sdf");
            SqlCeHelper oCe = new SqlCeHelper("Data Source=" + szSdf);
            // The table is created only when scan.sdf did not exist before this run.
            if (!File.Exists(szSdf)) Console.WriteLine(oCe.DBSave("CREATE TABLE SCAN_LOT (LOT_NO NVARCHAR(30), SCAN_DT DATETIME)"));
            // Each run adds another row, so the counts printed below grow by one per run.
            Console.WriteLine(oCe.DBSave("INSERT INTO SCAN_LOT VALUES ('" + Util.ScanLotReplace("]C1LOT 2026-12-001") + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')"));
            DataTable dtScan = oCe.DBQuery("SELECT LOT_NO, COUNT(*) AS CNT FROM SCAN_LOT GROUP BY LOT_NO");
            foreach (DataRow r in dtScan.Rows) Console.WriteLine(r["LOT_NO"] + " scanned " + r["CNT"] + " time(s)");

            Console.WriteLine("== 서버 확인, FTP (TcpHelper, FileUpload) ==");
            if (arrFtp.Length >= 3)
            {
                string[] arrHost = arrFtp[0].Split(':');
                // The port follows the colon and defaults to 21, so "host" alone means port 21; a
                // non-numeric port throws FormatException.
                int nPort = arrHost.Length > 1 ? int.Parse(arrHost[1]) : 21;
                Console.WriteLine(arrFtp[0] + " reachable: " + TcpHelper.CheckingConnectionDBServer(arrHost[0], nPort));
                using (Timer oTimer = bYes ? AnswerDialogs() : null)
                {
                    // Upload is attempted only when an export file was found.
                    if (szXlsx != null)
                        Console.WriteLine("upload " + Path.GetFileName(szXlsx) + ": " + new FileUpload(arrFtp[0], arrFtp[1], arrFtp[2]).UploadFile(szXlsx, Path.GetFileName(szXlsx), ""));
                }
            }
            else
            {
                // Without FTP arguments, only a local port 21 is checked and nothing is uploaded.
                Console.WriteLine("127.0.0.1:21 reachable: " + TcpHelper.CheckingConnectionDBServer("127.0.0.1", 21) + " (no FTP server given: upload skipped)");
            }

            Console.WriteLine("== 전역 설정 (CommonVariable, WorkCode) ==");
            // Set before gStrGlobalCollection is read, so the collection reflects this connection
            // string.
            Global.szDBConnectStr = "Provider=SQLOLEDB;Data Source=127.0.0.1;Initial Catalog=MES_P01;User ID=sa;";
            string[] arrGlobal = CommonVariable.gStrGlobalCollection();
            Console.WriteLine("DB " + arrGlobal[0] + ", language " + arrGlobal[10] + ", date format " + arrGlobal[14] + ", culture " + arrGlobal[35]);
            Console.WriteLine("request codes: SQL " + WorkCode.WorkCd.SQLQUERY + ", procedure " + WorkCode.WorkCd.SQLPROCEDURE + ", file version " + WorkCode.WorkCd.FILEVERSION);
            return 0;
        }

        /// <summary>Presses the default button of each dialog shown; the save dialog saves into the folder.</summary>
        static Timer AnswerDialogs()
        {
            Timer oTimer = new Timer();
            // A WinForms timer ticking every 300 ms on the UI thread.
            oTimer.Interval = 300;
            oTimer.Tick += delegate
            {
                foreach (Form oForm in Application.OpenForms)
                {
                    // Hidden forms and forms without an AcceptButton are skipped; the return after
                    // one click means at most one form is answered per tick.
                    if (!oForm.Visible || oForm.AcceptButton == null) continue;
                    foreach (Control c in AllControls(oForm))
                    {
                        // A combo box whose text starts with "Lot_" gets szFolder put in front, so
                        // the file is written where the later GetFiles search looks.
                        if (c is ComboBox && c.Text.StartsWith("Lot_")) c.Text = Path.Combine(szFolder, c.Text);
                    }
                    oForm.AcceptButton.PerformClick();
                    return;
                }
            };
            oTimer.Start();
            return oTimer;
        }

        /// <summary>
        /// Depth first, each parent before its children, through every level of nesting.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> AllControls(Control pParent)
        {
            foreach (Control c in pParent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }
    }
}
