/*
 * Shows the result of one stored procedure call in a read-only grid, keyed by a plant code and one
 * key value. Subclass constructors pass the procedure, key column and captions to the protected
 * constructor, then add grid columns with SetColumn. The caller sets ResultData and MainForm, then
 * calls Start, which reads PLANT_CD and the key from the first PassData row before running the
 * query. Both close paths only set DialogResult to Cancel.
 */
using System;
using System.Windows.Forms;
using System.Data;

using PririRix;
namespace MES_SYS_B00
{
    /// <summary>
    /// 조회 팝업 공통 (POP_B0007P1 공정진행 조회, POP_B0008P1 공정순서 조회): PassData의 PLANT_CD와
    /// 키 값으로 프로시저를 조회해 그리드에 보여줍니다.
    /// </summary>
    public partial class POP_ProcList : Form
    {
        /// <summary>
        /// Handed to PririRix.DataBase.GetDataSql on each query; nothing else here uses it.
        /// </summary>
        private Form sMainForm;
        private string sPLANT_CD = "";
        private string sKEY = "";
        /// <summary>
        /// Names both the PassData column read in SetLocalDefaultValue and the procedure parameter
        /// in DBQuery, so the two must match.
        /// </summary>
        private string sKEY_COLUMN = "";
        private string sPROC = "";
        /// <summary>
        /// Start needs this to hold a PassData table with at least one row.
        /// </summary>
        private DataSet sResultData = new DataSet();

        #region DLL 노출 부모창전우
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
        [System.ComponentModel.Category("시작변수")]
        [System.ComponentModel.Description("파라메터 전달 및 결과값 반환을 위해 사용합니다.")]
        public DataSet ResultData
        {
            get { return sResultData; }
            set { sResultData = value; }
        }
        #endregion

        /// pCaption: 창 제목, pText: 폼 Text, pKeyColumn: PassData의 키 열 (프로시저 파라메터 이름),
        /// pKeyCaption: 키 라벨, pProc: 조회 프로시저
        protected POP_ProcList(string pCaption, string pText, string pKeyColumn, string pKeyCaption, string pProc)
        {
            InitializeComponent();
            // Taken from the runtime type, so each subclass instance is named after its own class,
            // e.g. POP_B0007P1.
            this.Name = this.GetType().Name;
            this.Text = pText;
            windowsForm1.Caption = pCaption;
            tLabel4.Value = pKeyCaption;
            sKEY_COLUMN = pKeyColumn;
            sPROC = pProc;
            // Only columns added by SetColumn appear, not one per result column.
            grid1.AutoGenerateColumns = false;
        }
        public void Start()
        {
            SetLocalDefaultValue();
            DBQuery();
        }
        /// -------- DLL 호출시 파라메터 값 SETTING  ---------
        protected void SetLocalDefaultValue()
        {
            // When ResultData is null, both values keep their earlier contents, which are empty on
            // the first call.
            if (sResultData != null)
            {
                sPLANT_CD = sResultData.Tables["PassData"].Rows[0]["PLANT_CD"].ToString();
                sKEY = sResultData.Tables["PassData"].Rows[0][sKEY_COLUMN].ToString();
            }
            lbl_KEY.Value = sKEY;
        }
        /// --------------- Spread 열 추가 ------------------
        protected void SetColumn(string pName, string pHeader, int pWidth, string pFormat)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = pName;
            col.DataPropertyName = pName;
            col.HeaderText = pHeader;
            // The grid fills its width, so widths act as shares: in POP_B0007P1, OPR_NO gets 60 of
            // 960, about 6%.
            col.FillWeight = pWidth;
            // Any non-empty format is treated as numeric and right-aligned.
            if (pFormat != "")
            {
                col.DefaultCellStyle.Format = pFormat;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            grid1.Columns.Add(col);
        }
        #region DBQuery : 디비 조회시 사용
        private bool DBQuery()
        {
            int iRowAffected = 0;
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                string strSql = "";
                // Builds e.g. EXEC DBO.XUSP_MES_B0007P1_GET @PLANT_CD='P1',@WK_ORD_NO='W1'; quotes
                // in values are doubled to stay inside the literal.
                strSql += "EXEC DBO." + sPROC + " ";
                strSql += "@PLANT_CD='" + sPLANT_CD.Replace("'", "''") + "',";
                strSql += "@" + sKEY_COLUMN + "='" + sKEY.Replace("'", "''") + "'";

                //DB에서 데이터를 가져옴
                DataTable dt = new DataTable();
                string Result = PririRix.DataBase.GetDataSql(this.sMainForm, strSql, ref dt, ref iRowAffected);
                // Any result other than exactly "OK" is an error text whose first two characters
                // are dropped before display.
                if (!Result.Equals("OK"))
                {
                    nsUsrFunction.UsrFunction.MessageBoxErr(Result.Substring(2), windowsForm1.Caption);
                    return false;
                }
                // Columns bind by DataPropertyName, so result columns with no matching SetColumn
                // name stay hidden.
                grid1.DataSource = dt;
                return true;
            }
            catch (System.Exception ex)
            {
                nsUsrFunction.UsrFunction.MessageBoxErr(ex.Message, windowsForm1.Caption);
                return false;
            }
            finally
            {
                // Runs on success, error and exception alike, so the wait cursor is reset.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion
        //닫기 버튼 클릭시
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }
        private void windowsForm1_CloseClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
