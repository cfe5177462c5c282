using System;
using System.Drawing;
using System.Windows.Forms;

namespace MesHost
{
    /// <summary>
    /// The SPC screen APP_Z3001MA1 (003) in a tab of the main window, as the MES main program embeds
    /// its screens: MainForm set, Start() called, and the host's 조회 / 저장 buttons routed to the
    /// screen's OnFncQuery / OnFncSave.
    /// </summary>
    public partial class MainForm
    {
        private TabPage tab_Z3001;
        private MES_APP_Z30.APP_Z3001MA1 app_Z3001MA1;
        private Button btn_Query;
        private Button btn_Save;

        /// <summary>
        /// APP_Z3001MA1 reads its analysis on a direct connection (FncGet_list), never through the
        /// plant server, so the host shows it only when Config.ini gives a database.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (PririRix.nsGlobal.Global.szDBConnectStr != "") OpenSpcScreen();
            base.OnLoad(e);
        }

        private void OpenSpcScreen()
        {
            btn_Query = new Button();
            btn_Query.Name = "btn_Query";
            btn_Query.Size = new Size(90, 32);
            btn_Query.Text = "조회";
            btn_Query.Click += new EventHandler(this.btn_Query_Click);
            btn_Save = new Button();
            btn_Save.Name = "btn_Save";
            btn_Save.Size = new Size(90, 32);
            btn_Save.Text = "저장";
            btn_Save.Click += new EventHandler(this.btn_Save_Click);
            pnl_Tool.Controls.Add(btn_Query);
            pnl_Tool.Controls.Add(btn_Save);

            app_Z3001MA1 = new MES_APP_Z30.APP_Z3001MA1();
            app_Z3001MA1.Dock = DockStyle.Fill;
            tab_Z3001 = new TabPage("특성시험 공정능력");
            tab_Z3001.Name = "tab_Z3001";
            tab_Z3001.Controls.Add(app_Z3001MA1);
            tab_Screens.TabPages.Add(tab_Z3001);
            app_Z3001MA1.MainForm = this;
            app_Z3001MA1.Start();
        }

        private void btn_Query_Click(object sender, EventArgs e)
        {
            lbl_Result.Text = "조회: " + app_Z3001MA1.OnFncQuery();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            lbl_Result.Text = "저장: " + app_Z3001MA1.OnFncSave();
        }
    }
}
