/*
 * Shows the details of one work order in a modal dialog and lets the user close the order or
 * cancel its closing. The caller puts a "PassData" table with PLANT_CD and WK_ORD_NO into
 * ResultData, sets MainForm, calls Start, and only then shows the form. Start copies those two
 * parameters into fields and runs a stored procedure. The first row it returns fills the labels
 * and sets the caption and enabled state of tButton2. Pressing tButton2 runs a second procedure
 * with a Y/N flag and then queries again; a successful change sets sCHANGE_FLAG, so the dialog
 * returns OK instead of Cancel, and the other two buttons open child dialogs fed the same way.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using PririRix;
namespace MES_SYS_B00
{
    public partial class POP_B0004P1 : Form
    {
        /// <summary>
        /// Passed as the first argument of every GetDataSql call and handed on to child dialogs;
        /// set through MainForm before Start.
        /// </summary>
        private Form sMainForm;
        /// <summary>
        /// Set to true only after DBSave_WorkOrderClose succeeds; both close handlers read it to
        /// choose between DialogResult OK and Cancel.
        /// </summary>
        private bool sCHANGE_FLAG = false;       //등록/수정이 된경우 TRUE
        /// <summary>
        /// Names of the columns returned by the query; DBQuery_WK_ORDER_NO indexes rows with string
        /// literals of the same text, so renaming a column means changing both places.
        /// </summary>
        public struct grid1_COLUMN
        {
            public const string WK_ORD_NO = "WK_ORD_NO";
            public const string PRODT_ORDER_NO = "PRODT_ORDER_NO";
            public const string OPR_NO = "OPR_NO";
            public const string WC_NM = "WC_NM";
            public const string ITEM_CD = "ITEM_CD";
            public const string ITEM_NM = "ITEM_NM";
            public const string WK_ORD_QTY = "WK_ORD_QTY";
            public const string WK_ORD_UNIT = "WK_ORD_UNIT";
            public const string GOOD_QTY = "GOOD_QTY";
            public const string BAD_QTY = "BAD_QTY";
            public const string WK_PLAN_DT = "WK_PLAN_DT";
            public const string PLAN_START_DT = "PLAN_START_DT";
            public const string PLAN_END_DT = "PLAN_END_DT";
            public const string REAL_START_DT = "REAL_START_DT";
            public const string REAL_END_DT = "REAL_END_DT";
            public const string ST = "ST";
            public const string STATUS = "STATUS";
            public const string STATUS_NM = "STATUS_NM";
            public const string ORDER_STATUS = "ORDER_STATUS";
            public const string ORDER_STATUS_NM = "ORDER_STATUS_NM";
        }
        PririRix.nsGlobal.Global global = new PririRix.nsGlobal.Global();
        /// <summary>
        /// Empty until SetLocalDefaultValue runs; sent to both stored procedures and passed to both
        /// child dialogs.
        /// </summary>
        private string sPLANT_CD = "";
        /// <summary>
        /// Also the guard for tButton1 and tButton3: while it is empty, those buttons do nothing.
        /// </summary>
        private string sWK_ORD_NO = "";
        /// <summary>
        /// Starts as an empty DataSet rather than null, so SetLocalDefaultValue goes on to index
        /// its "PassData" table; the caller must add that table before Start.
        /// </summary>
        private DataSet sResultData = new DataSet();

        #region DLL 노출 부모창전우
        /// <summary>
        /// Owner form reference; it must be assigned before Start because the query passes it to
        /// GetDataSql.
        /// </summary>
        public System.Windows.Forms.Form MainForm
        {
            get
            {
                return this.sMainForm;
            }
            set
            {
                sMainForm = value;
            }
        }
        #endregion

        #region DLL 노출 파라메터
        /// <summary>
        /// Input carrier: callers add a table named "PassData" whose first row holds PLANT_CD and
        /// WK_ORD_NO.
        /// </summary>
        [System.ComponentModel.Category("시작변수")]
        [System.ComponentModel.Description("파라메터 전달 및 결과값 반환을 위해 사용합니다.")]
        public DataSet ResultData
        {
            get { return sResultData; }
            set { sResultData = value; }
        }
        #endregion

        /// <summary>
        /// Only builds the controls; labels keep their designer defaults until Start is called.
        /// </summary>
        public POP_B0004P1()
        {
            InitializeComponent();
        }
        /// --------------- 폼로드 ------------------
        private void Form_Load(object sender, EventArgs e)
        {
        }
        /// --------------- Tool Bar 시작 버튼 ------------------
        private void initControl()
        {
            InitLocalVariables();
            SetLocalDefaultValue();
            GatheringComboData();
            InitSpreadSheet();
        }
        public void Start()
        {
            // The order matters: initControl fills sPLANT_CD and sWK_ORD_NO through
            // SetLocalDefaultValue, and DBQuery needs them for its procedure call.
            initControl();
            InitData();
            DBQuery();
        }
        //--------- 폼 LOCAL 변수 초기화 ---------
        protected void InitLocalVariables()
        {
        }
        /// -------- DLL 호출시 파라메터 값 SETTING  ---------
        protected void SetLocalDefaultValue()
        {
            // Only a null DataSet is skipped; the "PassData" table and its first row must exist,
            // with both columns present.
            if (sResultData != null)
            {
                 sPLANT_CD = sResultData.Tables["PassData"].Rows[0]["PLANT_CD"].ToString();
                 sWK_ORD_NO = sResultData.Tables["PassData"].Rows[0]["WK_ORD_NO"].ToString();
            }
        }
        /// -------- 콤보 박스 찾기 --------
        protected void GatheringComboData()
        {
            
        }
        /// -------- Spread 칼럼 색상 지정 --------
        private void SetSpreadColor(int pvStartRow, int pvEndRow)
        {
            
        }
        /// --------------- Spread 초기화 ------------------
        private void InitSpreadSheet()
        {
           
        }
        /// --------------- 폼내에 디비를 초기화 ------------------
        private void InitData()
        {
            
        }
        #region Dispose
        /// <summary>
        /// 사용되는 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region DBQuery : 디비 조회시 사용
        //그리드에 관련 정보 조회2
        private bool DBQuery()
        {
            DBQuery_WK_ORDER_NO();
            return true;
        }
        /// <summary>
        /// Loads one work order and either fills every label from row 0 or clears them when nothing
        /// comes back, then sets tButton2 from the two status codes.
        /// </summary>
        private void DBQuery_WK_ORDER_NO()
        {
            int iRowAffected = 0;
            try
            {
                LoadingForm(true);
                string strSql = "";
                // Values are embedded in the SQL text with single quotes doubled, so a value O'1
                // is sent as 'O''1'.
                strSql += "EXEC DBO.XUSP_MES_B0004P1_GET ";
                strSql += "@PLANT_CD='" + sPLANT_CD.Replace("'", "''") + "',";
				strSql += "@WK_ORD_NO='" + sWK_ORD_NO.Replace("'", "''") + "'";
                

                //DB에서 데이터를 가져옴
                DataTable dt = null;
                dt = new DataTable();
                // GetDataSql returns "OK" on success; any other result is treated as an error, and
                // its text from the third character onward is shown.
                string Result = PririRix.DataBase.GetDataSql(this.sMainForm, strSql, ref dt, ref iRowAffected);
                if (!Result.Equals("OK"))
                {
                    nsUsrFunction.UsrFunction.MessageBoxErr(Result.Substring(2), "작업지시 조회");
                    return;
                }
                if (dt != null)
                {
                    if (dt.Rows.Count>0)
                    {
                        lbl_WK_ORD_NO.Value = dt.Rows[0]["WK_ORD_NO"].ToString();
                        lbl_WC_NM.Value = dt.Rows[0]["WC_NM"].ToString();
                        lbl_ITEM_CD.Value = dt.Rows[0]["ITEM_CD"].ToString();
                        lbl_ITEM_NM.Value = dt.Rows[0]["ITEM_NM"].ToString();
                        // The unit is compared case-insensitively; KG or G shows quantities with
                        // two decimals (12.5 becomes 12.50), and any other unit rounds to whole
                        // numbers (1250.4 becomes 1,250), using the current culture's separators.
                        if ((dt.Rows[0]["WK_ORD_UNIT"].ToString().ToUpper() == "KG") || (dt.Rows[0]["WK_ORD_UNIT"].ToString().ToUpper()=="G"))
                        {
                            lbl_WK_ORD_QTY.Value = Convert.ToDecimal(dt.Rows[0]["WK_ORD_QTY"].ToString()).ToString("N2");
                            lbl_GOOD_QTY.Value = Convert.ToDecimal(dt.Rows[0]["GOOD_QTY"].ToString()).ToString("N2");
                            lbl_BAD_QTY.Value = Convert.ToDecimal(dt.Rows[0]["BAD_QTY"].ToString()).ToString("N2");
                        }
                        else
                        {
                            lbl_WK_ORD_QTY.Value = Convert.ToDecimal(dt.Rows[0]["WK_ORD_QTY"].ToString()).ToString("N0");
                            lbl_GOOD_QTY.Value = Convert.ToDecimal(dt.Rows[0]["GOOD_QTY"].ToString()).ToString("N0");
                            lbl_BAD_QTY.Value = Convert.ToDecimal(dt.Rows[0]["BAD_QTY"].ToString()).ToString("N0");
                        }
                        lbl_WK_PLAN_DT.Value = dt.Rows[0]["WK_PLAN_DT"].ToString();
                        lbl_PLAN_START_DT.Value = dt.Rows[0]["PLAN_START_DT"].ToString();
                        lbl_PLAN_END_DT.Value = dt.Rows[0]["PLAN_END_DT"].ToString();
                        lbl_REAL_START_DT.Value = dt.Rows[0]["REAL_START_DT"].ToString();
                        lbl_REAL_END_DT.Value = dt.Rows[0]["REAL_END_DT"].ToString();
                        lbl_WK_ORD_UNIT.Value = dt.Rows[0]["WK_ORD_UNIT"].ToString();
                        lbl_PRODT_ORDER_NO.Value = dt.Rows[0]["PRODT_ORDER_NO"].ToString();
                        lbl_OPR_NO.Value = dt.Rows[0]["OPR_NO"].ToString();
                        // The ST column is shown in the Cycle field with four decimals, so 3.5
                        // becomes 3.5000.
                        lbl_CYCLE.Value = Convert.ToDecimal(dt.Rows[0]["ST"].ToString()).ToString("N4");

                        // Tag keeps the raw status code and Value shows its display name;
                        // tButton2_ButtonClick decides from the Tags, not from the shown text.
                        lbl_STATUS_WK_ORD.Tag = dt.Rows[0]["STATUS"].ToString();
                        lbl_STATUS_WK_ORD.Value = dt.Rows[0]["STATUS_NM"].ToString();
                        lbl_STATUS_PROD.Tag = dt.Rows[0]["ORDER_STATUS"].ToString();
                        lbl_STATUS_PROD.Value = dt.Rows[0]["ORDER_STATUS_NM"].ToString();
                        // When the work order status is "CL", the button offers to cancel the
                        // close, but it is disabled if the production order status is also "CL".
                        // Any other status offers closing and enables the button.
                        if (lbl_STATUS_WK_ORD.Tag.ToString().ToUpper() == "CL")
                        {
                            lbl_STATUS_WK_ORD.ForeColor = System.Drawing.Color.Red;
                            tButton2.Caption = "작업지시 마감취소";
                            if (lbl_STATUS_PROD.Tag.ToString().ToUpper() == "CL")
                            {
                                tButton2.Enabled = false;
                            }
                            else
                            {
                                tButton2.Enabled = true;
                            }
                        }
                        else
                        {
                            lbl_STATUS_WK_ORD.ForeColor = System.Drawing.Color.Blue;
                            tButton2.Caption = "작업지시 마감";
                            tButton2.Enabled = true;
                        }
                        // The production status colour is set on its own, whatever the work order
                        // status is.
                        if (lbl_STATUS_PROD.Tag.ToString().ToUpper() == "CL")
                        {
                            lbl_STATUS_PROD.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            lbl_STATUS_PROD.ForeColor = System.Drawing.Color.Blue;
                        }
                    }
                    else
                    {
                        // No matching row: clear the fields, reset the quantities to "0", empty
                        // both Tags so tButton2_ButtonClick finds no status, and disable the
                        // button.
                        lbl_WK_ORD_NO.Value = "";
                        lbl_WC_NM.Value = "";
                        lbl_ITEM_CD.Value = "";
                        lbl_ITEM_NM.Value = "";
                        lbl_WK_ORD_QTY.Value = "0";
                        lbl_GOOD_QTY.Value = "0";
                        lbl_BAD_QTY.Value = "0";
                        lbl_WK_PLAN_DT.Value = "";
                        lbl_PLAN_START_DT.Value = "";
                        lbl_PLAN_END_DT.Value = "";
                        lbl_REAL_START_DT.Value = "";
                        lbl_REAL_END_DT.Value = "";
                        lbl_WK_ORD_UNIT.Value = "";
                        lbl_PRODT_ORDER_NO.Value = "";
                        lbl_OPR_NO.Value = "";
                        lbl_STATUS_WK_ORD.Tag = "";
                        lbl_STATUS_WK_ORD.Value = "";
                        lbl_STATUS_PROD.Tag = "";
                        lbl_STATUS_PROD.Value = "";
                        tButton2.Enabled = false;
                    }

                    
                }
                #region 데이터 건수 체크
                else
                {
                    // A null table is handled the same way as an empty result.
                    lbl_WK_ORD_NO.Value = "";
                    lbl_WC_NM.Value = "";
                    lbl_ITEM_CD.Value = "";
                    lbl_ITEM_NM.Value = "";
                    lbl_WK_ORD_QTY.Value = "0";
                    lbl_GOOD_QTY.Value = "0";
                    lbl_BAD_QTY.Value = "0";
                    lbl_WK_PLAN_DT.Value = "";
                    lbl_PLAN_START_DT.Value = "";
                    lbl_PLAN_END_DT.Value = "";
                    lbl_REAL_START_DT.Value = "";
                    lbl_REAL_END_DT.Value = "";
                    lbl_WK_ORD_UNIT.Value = "";
                    lbl_PRODT_ORDER_NO.Value = "";
                    lbl_OPR_NO.Value = "";
                    lbl_STATUS_WK_ORD.Tag = "";
                    lbl_STATUS_WK_ORD.Value = "";
                    lbl_STATUS_PROD.Tag = "";
                    lbl_STATUS_PROD.Value = "";
                    tButton2.Enabled = false;
                }
                #endregion 
            }
            catch (System.Exception ex)
            {
                // Exceptions, such as a quantity that Convert.ToDecimal cannot parse, are only
                // shown; the finally block restores the cursor on every path, including the early
                // return above.
                nsUsrFunction.UsrFunction.MessageBoxErr(ex.Message, "작업지시 조회");
            }
            finally
            {
                LoadingForm(false);
            }
        }
        //---------------------------------------
        #endregion DBQUERY : 그리드에 관련 정보 조회2
        #region DBDelete : 서버에 저장된 해당 해당 정보 삭제
        private bool DBDelete()
        {
            return true;
        }
        #endregion DBDELETE 
        #region DBSave : 디비에 정보를 저장시
        private bool DBSave()
        {
            return true;
        }
        private bool DBSave_WorkOrderClose(bool pCLOSE_FLAG)
        {
            int iRowAffected = 0;
            try
            {
                string sCLOSE_FLAG = "";
                if (pCLOSE_FLAG == true)
                {
                    sCLOSE_FLAG = "Y";
                }
                else
                {
                    sCLOSE_FLAG = "N";
                }
                string sQuery = "";
                sQuery += "DECLARE @RTN_MSG NVARCHAR(200) ";
                sQuery += "EXEC DBO.XUSP_MES_P_WORK_CLOSE_SET ";
                sQuery += "@PLANT_CD='" + sPLANT_CD.Replace("'", "''") + "', ";
                sQuery += "@WK_ORD_NO='" + sWK_ORD_NO.Replace("'", "''") + "',";
                // USER_ID comes from a static member of Global and is not quote-escaped like the
                // two fields above.
                sQuery += "@USER_ID='" + PririRix.nsGlobal.Global.USER_ID + "',";
                sQuery += "@CLOSE_FLAG='" + sCLOSE_FLAG + "',";
                // The output parameter is captured in a variable and then selected, so it comes
                // back as a one-row result set named RTN_MSG.
                sQuery += "@rtn_msg=@RTN_MSG OUTPUT ";
                sQuery += "SELECT @RTN_MSG AS RTN_MSG ";
                //DB에서 데이터를 가져옴
                DataTable dt = null;
                dt = new DataTable();
                string Result = PririRix.DataBase.GetDataSql(this.sMainForm, sQuery, ref dt, ref iRowAffected);
                if (!Result.Equals("OK"))
                {
                    nsUsrFunction.UsrFunction.MessageBoxErr(Result.Substring(2),"작업지시 마감");
                    return false;
                }
                if (dt != null)
                {
                    // Reads the first row of the result without checking the row count.
                    string sRTN_MSG = dt.Rows[0]["RTN_MSG"].ToString();
                    if (sRTN_MSG == "")
                    {
                        return true;
                    }
                    else
                    {
                        nsUsrFunction.UsrFunction.MessageBoxErr(sRTN_MSG, "작업지시 마감");
                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                nsUsrFunction.UsrFunction.MessageBoxErr(ex.Message, "작업지시 마감");
                return false;
            }
            return true;
        }
        #endregion DBSave : 디비에 정보를 저장시
        /// -------- 조회 중일시 테이블 숨김 ---------
        private void LoadingForm(bool bVisible)
        {
            // Shows the wait cursor during a query; DoEvents lets the cursor change paint before
            // the blocking database call.
            if (bVisible == true)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            }
            else
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it; OK tells the caller that
        /// a close or cancel-close was saved during this session.
        /// </summary>
        private void windowsForm1_CloseClick(object sender, EventArgs e)
        {
           
            if (sCHANGE_FLAG == true)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        //닫기 버튼 클릭시
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (sCHANGE_FLAG == true)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        private void Form_Resize(object sender, EventArgs e)
        {
            // Keeps the panel inset by its Left offset on both sides and at the bottom: with an
            // 812x554 frame, Left 6 and Top 50, the panel becomes 812-6-6=800 wide and
            // 554-50-6=498 high.
            this.Panel_Doc_s1.Width = this.windowsForm1.Width - this.Panel_Doc_s1.Left - this.Panel_Doc_s1.Left;
            this.Panel_Doc_s1.Height = this.windowsForm1.Height - this.Panel_Doc_s1.Top - this.Panel_Doc_s1.Left;
        }

        /// <summary>
        /// Acts only when a work order is loaded. Status "RL" asks to close it, and status "CL"
        /// with a production status other than "CL" asks to cancel the close. Any other status does
        /// nothing. After a successful save, the query runs again, which refreshes the labels and
        /// the button's caption and enabled state.
        /// </summary>
        private void tButton2_ButtonClick(object sender, EventArgs e)
        {
            string sSTATUS = "";
            string sORDER_STATUS = "";
            if (lbl_STATUS_WK_ORD.Tag != null)
            {
                sSTATUS = lbl_STATUS_WK_ORD.Tag.ToString();
            }
            if (lbl_STATUS_PROD.Tag != null)
            {
                sORDER_STATUS = lbl_STATUS_PROD.Tag.ToString();
            }
            if (lbl_WK_ORD_NO.Value.ToString() != "")
            {
                if (sSTATUS=="RL")
                {
                    if (nsUsrFunction.UsrFunction.MessageBoxYesNo("작업지시를 마감 하시겠습니까.", "작업지시 마감") == (DialogResult.Yes)) 
                    { 
                        if (DBSave_WorkOrderClose(true) == true)
                        {
                            sCHANGE_FLAG = true;
                            DBQuery();
                        }
                    }
                }
                else if ((sSTATUS == "CL") && (sORDER_STATUS != "CL"))
                {
                    if (nsUsrFunction.UsrFunction.MessageBoxYesNo("작업지시를 마감취소 하시겠습니까.", "작업지시 마감취소") == (DialogResult.Yes))
                    {
                        if (DBSave_WorkOrderClose(false) == true)
                        {
                            sCHANGE_FLAG = true;
                            DBQuery();
                        }
                    }
                }
                else if ((sSTATUS == "CL") && (sORDER_STATUS == ""))
                {
                    if (nsUsrFunction.UsrFunction.MessageBoxYesNo("작업지시를 마감취소 하시겠습니까.", "작업지시 마감취소") == (DialogResult.Yes))
                    {
                        if (DBSave_WorkOrderClose(false) == true)
                        {
                            sCHANGE_FLAG = true;
                            DBQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens POP_B0007P1 with the same plant and work order number. It follows the same
        /// contract as this form: a PassData table in ResultData, MainForm set, Start, then
        /// ShowDialog.
        /// </summary>
        private void tButton1_ButtonClick(object sender, EventArgs e)
        {
            if (sWK_ORD_NO != "")
            {
                POP_B0007P1 P_MES_B0007P1 = new POP_B0007P1();
                // The table is named "PassData", the same name this form's own
                // SetLocalDefaultValue reads.
                DataTable Param = new DataTable("PassData");
                Param.Columns.Add("PLANT_CD");
                Param.Columns.Add("WK_ORD_NO");
                Param.Rows.Add();
                Param.Rows[0]["PLANT_CD"] = sPLANT_CD;
                Param.Rows[0]["WK_ORD_NO"] = sWK_ORD_NO;
                P_MES_B0007P1.ResultData.Tables.Add(Param);
                P_MES_B0007P1.MainForm = this.MainForm;
                P_MES_B0007P1.Start();
                P_MES_B0007P1.ShowDialog();
            }
        }

        /// <summary>
        /// Opens POP_B0008P1 for the item shown on screen. The guard checks sWK_ORD_NO, but the
        /// item code comes from lbl_ITEM_CD, which only the query fills.
        /// </summary>
        private void tButton3_ButtonClick(object sender, EventArgs e)
        {
            if (sWK_ORD_NO != "")
            {
                POP_B0008P1 P_MES_B0008P1 = new POP_B0008P1();
                DataTable Param = new DataTable("PassData");
                Param.Columns.Add("PLANT_CD");
                Param.Columns.Add("ITEM_CD");
                Param.Rows.Add();
                Param.Rows[0]["PLANT_CD"] = sPLANT_CD;
                Param.Rows[0]["ITEM_CD"] = lbl_ITEM_CD.Value;
                P_MES_B0008P1.ResultData.Tables.Add(Param);
                P_MES_B0008P1.MainForm = this.MainForm;
                P_MES_B0008P1.Start();
                P_MES_B0008P1.ShowDialog();
            }
        }
    }
}
