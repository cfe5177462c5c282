/*
 * A two-button control (Preview and Print) that builds a request URL for a report server and shows
 * the result in a web browser inside a modal dialog. Either click handler builds a document path
 * from Language, EasyBaseDocType and UsingDB, gets the document file name from a database query in
 * AskEBDocumentName, and passes the URL to WebBrowserShow. WebBrowserShow sizes the dialog from a
 * second query. The handlers read the control's properties when clicked, so those properties must
 * already be set, for example by PassEasyBaseEnvironment, which fills them from a file name and
 * global settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows;
using System.ComponentModel;
using System.Windows.Forms;

using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.DataAuthentication;
using miraVio.AppFramework.ScriptService;

namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    /// Summary description for EasyBase.
    /// </summary>
    public class uniEasyBase : System.Windows.Forms.UserControl
    {
        /// <summary> Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region class 변수 정의...

        /// <summary>
        /// Used both as a path segment and, through ToString, as the fallback file extension in
        /// AskEBDocumentName.
        /// </summary>
        private enumDef.EasyBaseDocType EasyBaseDefaultType;
        private EasyBase_Module _EasyBase_Module;

        private string EasyBaseDefaultID = string.Empty;
        /// <summary>
        /// Only reported through the read-only EasyBaseIDMaxLength; the control itself never checks
        /// EasyBaseID against it.
        /// </summary>
        private int EasyBaseDefaultMaxLength = 8;

        private string ActionType = string.Empty;
        private string RunVariables = string.Empty;
        private string EBServerIP = string.Empty;

        /// <summary>
        /// Both values go into every request URL as the id and pw query values.
        /// </summary>
        private string EBAdminID = "admin";
        private string EBAdminPWD = "<EB_ADMIN_PASSWORD>";
        /// <summary>
        /// ActualEBName and EBDocLocation are recomputed on every click and keep only the last
        /// request's values.
        /// </summary>
        private string ActualEBName = string.Empty;

        private string EBLanguage = string.Empty;
        private string EBUsingDB = string.Empty;
        private string EBDocLocation = string.Empty;

        #endregion

        private miraVio.AppFramework.UI.Controls.uniButton btnPreview;
        private miraVio.AppFramework.UI.Controls.uniButton btnPrint;

        #region Public Properties

        public uniEasyBase()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        [Category("miraVio"), Description("")]
        public EasyBase_Module UseModule
        {
            get { return _EasyBase_Module; }
            set { _EasyBase_Module = value; }
        }

        [Category("miraVio"), Description("")]
        public string EasyBaseID
        {
            get { return this.EasyBaseDefaultID; }
            set { this.EasyBaseDefaultID = value; }
        }

        [Browsable(false), Category("miraVio"), Description("")]
        public int EasyBaseIDMaxLength
        {
            get { return this.EasyBaseDefaultMaxLength; }
        }

        [Category("miraVio"), Description("")]
        public enumDef.EasyBaseDocType EasyBaseDocType
        {
            get { return this.EasyBaseDefaultType; }
            set { this.EasyBaseDefaultType = value; }
        }


        [Category("miraVio"), Browsable(false), Description("")]
        public string ViewAction
        {
            // The getter sets Tag and then returns it, so it always yields "view"; WebBrowserShow
            // uses this to choose the queried dialog size.
            get { this.btnPreview.Tag = "view"; return btnPreview.Tag.ToString(); }
        }

        [Category("miraVio"), Browsable(false), Description("")]
        public string PrintAction
        {
            // Always yields "print", which makes WebBrowserShow use its fixed 300x100 dialog.
            get { btnPrint.Tag = "print"; return btnPrint.Tag.ToString(); }
        }

        [Category("miraVio"), Browsable(false), Description("")]
        public string PritViewText
        {
            get { return btnPreview.Text; }
        }

        [Category("miraVio"), Browsable(false), Description("")]
        public string PrintText
        {
            get { return btnPrint.Text; }
        }

        [Category("miraVio"), Description("")]
        public string RunVar
        {
            get { return RunVariables; }
            set { RunVariables = value; }
        }

        [Category("miraVio"), Description("")]
        public string EBServer_IP
        {
            get { return EBServerIP; }
            set { EBServerIP = value; }
        }

        [Category("miraVio"), Description("")]
        public string UsingDB
        {
            get { return EBUsingDB; }
            set { EBUsingDB = value; }
        }

        [Category("miraVio"), Description("")]
        public string Language
        {
            get { return EBLanguage; }
            set { EBLanguage = value; }
        }

        #endregion

        #region Event Action 함수들...

        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            // For example, Language "EN", type R and UsingDB "DB1" give "/REPORT/EN/R/DB1".
            EBDocLocation = "/REPORT/" + Language + "/" + this.EasyBaseDefaultType + "/" + this.UsingDB;
            ActualEBName = miraVio.AppFramework.UI.Controls.uniEasyBase.AskEBDocumentName(this.EasyBaseID.ToString(), this.EasyBaseDocType.ToString());
            string t_Url = "http://" + EBServer_IP.ToString() + "/reqube/bin/rqisapi.dll?"
                            + this.ViewAction.ToString() + "?doc=" + EBDocLocation + "/" + this.ActualEBName
                            + "&runvar=" + RunVar.ToString() + "&id=" + EBAdminID.ToString() + "&pw=" + this.EBAdminPWD.ToString();

            // A new browser is created on each click and becomes a child of the new form in
            // WebBrowserShow.
            uniEasyBaseBrowser EBB = new uniEasyBaseBrowser();
			miraVio.AppFramework.UI.Controls.uniEasyBase.WebBrowserShow(EBB, this.EasyBaseID, this.EasyBaseDocType.ToString(), this.ViewAction.ToString(), t_Url);
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Same path and name lookup as the preview handler; only the action string differs.
            EBDocLocation = "/REPORT/" + Language + "/" + this.EasyBaseDefaultType + "/" + this.UsingDB;
            ActualEBName = miraVio.AppFramework.UI.Controls.uniEasyBase.AskEBDocumentName(this.EasyBaseID.ToString(), this.EasyBaseDocType.ToString());
            string t_Url = "http://" + EBServer_IP.ToString() + "/reqube/bin/rqisapi.dll?"
                            + this.PrintAction.ToString() + "?doc=" + EBDocLocation + "/" + ActualEBName
                            + "&runvar=" + RunVar.ToString() + "&id=" + EBAdminID.ToString() + "&pw=" + this.EBAdminPWD.ToString();

            uniEasyBaseBrowser EBB = new uniEasyBaseBrowser();
			miraVio.AppFramework.UI.Controls.uniEasyBase.WebBrowserShow(EBB, this.EasyBaseID, this.EasyBaseDocType.ToString(), this.PrintAction.ToString(), t_Url);

        }
        #endregion

        #region EasyBase보기 관련 함수...


        /// <summary>
        /// Navigation starts before the form exists, then the size is queried and the form is built
        /// around the browser. ShowDialog blocks until the user closes it.
        /// </summary>
        public static void WebBrowserShow(uniEasyBaseBrowser EBB, string pEB_ID, string pEB_Type, string pAction, string t_Url)
        {
            // These starting values never survive, because AskEBDocumentName2 assigns both outputs
            // on every path.
            int prWidth2 = 200;
			int prHeight2 = 150;

            EBB.Navigate(t_Url);

            miraVio.AppFramework.UI.Controls.uniEasyBase.AskEBDocumentName2(pEB_ID, ref prWidth2, ref prHeight2);

            Form BrowserForm = new Form();

            BrowserForm.SuspendLayout();

			// The queried size is ignored for the "print" action.
			if (pAction=="print" )
			{
				BrowserForm.Width = 300;
				BrowserForm.Height = 100;
			} else 
			{
				BrowserForm.Width = prWidth2;
				BrowserForm.Height = prHeight2;
			}

			BrowserForm.AutoScroll = false;
			BrowserForm.MinimizeBox = false;
			BrowserForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            BrowserForm.Dock = System.Windows.Forms.DockStyle.Fill;
			BrowserForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            // Fill docking makes the browser take the form's whole client area.
            BrowserForm.Controls.Add(EBB);
            EBB.Dock = System.Windows.Forms.DockStyle.Fill;
            BrowserForm.ResumeLayout(false);
            BrowserForm.ShowDialog();
        }

        /// <summary>
        /// Returns the first column of the first row plus ".RQD" when that value is not blank.
        /// Otherwise it returns pEbId plus "." plus pType. For example, "A100" with type "R" and no
        /// row gives "A100.R". The query uses the global language and Unicode setting.
        /// </summary>
        public static string AskEBDocumentName(string pEbId, string pType)
        {

            string prEBName = string.Empty;

            DataSet dsEBReport = miraVio.AppFramework.UI.Providers.GeneralDataAccessControler.CommonQuerySQL(ModuleScriptor.GetBiz_ReportID(pEbId, CommonVariable.gLang, CommonVariable.gUseUniCode));

            // The blank test trims the value, but the name built below uses the untrimmed value.
            if (dsEBReport != null && dsEBReport.Tables.Count > 0 && dsEBReport.Tables[0].Rows.Count > 0
                && !string.IsNullOrEmpty(dsEBReport.Tables[0].Rows[0][0].ToString().Trim()))
            {
                prEBName = dsEBReport.Tables[0].Rows[0][0].ToString() + ".RQD";
            }
            else
            {
                prEBName = pEbId + "." + pType;
            }

            return prEBName;
        }

        /// <summary>
        /// Starts from 1024x768 and, if a row exists, takes form_width2 and form_heigth2 from the
        /// first row. The dataset and its first table are used without a null check, and int.Parse
        /// throws on an empty or non-numeric value.
        /// </summary>
        public static void AskEBDocumentName2(string pEbId, ref int prWidth2, ref int prHeight2)
        {
            DataSet dsEBReport = miraVio.AppFramework.UI.Providers.GeneralDataAccessControler.CommonQuerySQL(ControlScriptor.GetBiz_EasyBaseReportInfo(pEbId, CommonVariable.gUseUniCode));

            //default form_width, form_height
            prWidth2 = 1024;
            prHeight2 = 768;

            if (dsEBReport.Tables[0].Rows.Count > 0)
            {
                prWidth2 = int.Parse(dsEBReport.Tables[0].Rows[0]["form_width2"].ToString());
                // Column names must match those returned by the query exactly as spelled.
                prHeight2 = int.Parse(dsEBReport.Tables[0].Rows[0]["form_heigth2"].ToString());
            }

            // A zero width resets both dimensions. For example, a row with 0 and 600 gives
            // 1015x715.
            if (prWidth2 == 0)
            {
                prWidth2 = 1015;
                prHeight2 = 715;
            }
        }

        /// <summary>
        /// Splits the file name on '.'. The first part becomes the ID and the second part chooses
        /// the type. For example, "A100.ebr" gives ID "A100" and type R. A name without a dot
        /// throws at strArray[1], and parts after the second are ignored. The server, database and
        /// language come from the global settings.
        /// </summary>
        public static void PassEasyBaseEnvironment(miraVio.AppFramework.UI.Controls.uniEasyBase uniEasyBase1, string EasyBaseFileName, string RunVariable)
        {
            string temp_EasyBaseID = string.Empty;
            string[] strArray = EasyBaseFileName.Split('.');

            temp_EasyBaseID = strArray[0];
            uniEasyBase1.EasyBaseID = temp_EasyBaseID;

            // The match is case-sensitive, so "EBR" or any other extension falls through to type
            // D.
            switch (strArray[1])
            {
                case "ebr":
                    uniEasyBase1.EasyBaseDocType = enumDef.EasyBaseDocType.R;
                    break;
                default:
                    uniEasyBase1.EasyBaseDocType = enumDef.EasyBaseDocType.D;
                    break;
            }

            uniEasyBase1.RunVar = RunVariable;
            uniEasyBase1.EBServer_IP = CommonVariable.gAPServer;
            uniEasyBase1.UsingDB = CommonVariable.gDatabase;
            uniEasyBase1.Language = miraVio.AppFramework.UI.Variables.CommonVariable.gLang;
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns the two buttons created in InitializeComponent, so disposing it
            // releases them.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnPrint = new miraVio.AppFramework.UI.Controls.uniButton(this.components);
            this.btnPreview = new miraVio.AppFramework.UI.Controls.uniButton(this.components);
            this.SuspendLayout();

            // btnPrint
            // 
            this.btnPrint.ButtonText = miraVio.AppFramework.UI.Variables.enumDef.ButtonText.Print;
            this.btnPrint.Location = new System.Drawing.Point(114, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(98, 26);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Print";
            this.btnPrint.UserDefinedText = null;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);

            // btnPreview
            // 
            this.btnPreview.ButtonText = miraVio.AppFramework.UI.Variables.enumDef.ButtonText.Preview;
            this.btnPreview.Location = new System.Drawing.Point(3, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(105, 26);
            this.btnPreview.TabIndex = 0;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UserDefinedText = null;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);

            // Framework
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPreview);
            this.Name = "uniEasyBase";
            this.Size = new System.Drawing.Size(216, 36);

            this.ResumeLayout(false);
        }
        #endregion

    }
}
