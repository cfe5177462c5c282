using System;
using System.Data;
using System.Windows.Forms;
using PririRix.nsGlobal;

namespace MesHost
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads Config&lt;szSubCd&gt;.ini in szHomeDir (ending with a separator) as the MES main program
        /// does: [SERVER] names the plant server, [WORK INFORMATION] the plant, [LOGIN] USER_ID the
        /// user, [DATABASE] DBConnectStr the database. An empty DBConnectStr sends every query
        /// through the plant server.
        /// </summary>
        public static void LoadConfig(string szHomeDir, string szSubCd)
        {
            Global global = new Global();
            Global.szHomeDir = szHomeDir;
            global.ConfigFileReadAll(szSubCd);
            Global.USER_ID = global.ConfigReadData("LOGIN", "USER_ID", "");
            Global.szDBConnectStr = global.ConfigReadData("DATABASE", "DBConnectStr", "");
        }

        /// <summary>
        /// POP_B0004P1 for one work order of the configured plant, started and ready for ShowDialog.
        /// </summary>
        public MES_SYS_B00.POP_B0004P1 OpenWorkOrder(string szWkOrdNo)
        {
            MES_SYS_B00.POP_B0004P1 pop = new MES_SYS_B00.POP_B0004P1();
            DataTable Param = new DataTable("PassData");
            Param.Columns.Add("PLANT_CD");
            Param.Columns.Add("WK_ORD_NO");
            Param.Rows.Add(Global.workinfo.szFactoryCD, szWkOrdNo);
            pop.ResultData.Tables.Add(Param);
            pop.MainForm = this;
            pop.Start();
            return pop;
        }

        private void btn_WorkOrder_Click(object sender, EventArgs e)
        {
            using (MES_SYS_B00.POP_B0004P1 pop = OpenWorkOrder(txt_WK_ORD_NO.Text.Trim()))
            {
                DialogResult result = pop.ShowDialog(this);
                lbl_Result.Text = "DialogResult: " + result.ToString();
            }
        }
    }
}
