using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using PririRix;
namespace MES_SYS_B00
{
    /// <summary>
    /// 공정진행 조회: 작업지시가 속한 제조오더의 공정별 작업지시 진행 현황을 보여줍니다.
    /// </summary>
    public partial class POP_B0007P1 : Form
    {
        private Form sMainForm;
        public struct grid1_COLUMN
        {
            public const string OPR_NO = "OPR_NO";
            public const string WC_NM = "WC_NM";
            public const string WK_ORD_NO = "WK_ORD_NO";
            public const string WK_ORD_QTY = "WK_ORD_QTY";
            public const string GOOD_QTY = "GOOD_QTY";
            public const string BAD_QTY = "BAD_QTY";
            public const string PROG_RATE = "PROG_RATE";
            public const string REAL_START_DT = "REAL_START_DT";
            public const string REAL_END_DT = "REAL_END_DT";
            public const string STATUS_NM = "STATUS_NM";
        }
        private string sPLANT_CD = "";
        private string sWK_ORD_NO = "";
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

        public POP_B0007P1()
        {
            InitializeComponent();
        }
        public void Start()
        {
            SetLocalDefaultValue();
            InitSpreadSheet();
            DBQuery();
        }
        /// -------- DLL 호출시 파라메터 값 SETTING  ---------
        protected void SetLocalDefaultValue()
        {
            if (sResultData != null)
            {
                sPLANT_CD = sResultData.Tables["PassData"].Rows[0]["PLANT_CD"].ToString();
                sWK_ORD_NO = sResultData.Tables["PassData"].Rows[0]["WK_ORD_NO"].ToString();
            }
            lbl_WK_ORD_NO.Value = sWK_ORD_NO;
        }
        /// --------------- Spread 초기화 ------------------
        private void InitSpreadSheet()
        {
            grid1.AutoGenerateColumns = false;
            grid1.Columns.Clear();
            SetColumn(grid1_COLUMN.OPR_NO, "공순", 60, "");
            SetColumn(grid1_COLUMN.WC_NM, "작업장", 120, "");
            SetColumn(grid1_COLUMN.WK_ORD_NO, "지시번호", 120, "");
            SetColumn(grid1_COLUMN.WK_ORD_QTY, "지시수량", 80, "#,##0.##");
            SetColumn(grid1_COLUMN.GOOD_QTY, "양품수량", 80, "#,##0.##");
            SetColumn(grid1_COLUMN.BAD_QTY, "불량수량", 80, "#,##0.##");
            SetColumn(grid1_COLUMN.PROG_RATE, "진행율(%)", 80, "0.0");
            SetColumn(grid1_COLUMN.REAL_START_DT, "실적시작", 130, "");
            SetColumn(grid1_COLUMN.REAL_END_DT, "실적종료", 130, "");
            SetColumn(grid1_COLUMN.STATUS_NM, "상태", 80, "");
        }
        private void SetColumn(string pName, string pHeader, int pWidth, string pFormat)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = pName;
            col.DataPropertyName = pName;
            col.HeaderText = pHeader;
            col.FillWeight = pWidth;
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
                strSql += "EXEC DBO.XUSP_MES_B0007P1_GET ";
                strSql += "@PLANT_CD='" + sPLANT_CD.Replace("'", "''") + "',";
                strSql += "@WK_ORD_NO='" + sWK_ORD_NO.Replace("'", "''") + "'";

                //DB에서 데이터를 가져옴
                DataTable dt = new DataTable();
                string Result = PririRix.DataBase.GetDataSql(this.sMainForm, strSql, ref dt, ref iRowAffected);
                if (!Result.Equals("OK"))
                {
                    nsUsrFunction.UsrFunction.MessageBoxErr(Result.Substring(2), "공정진행 조회");
                    return false;
                }
                grid1.DataSource = dt;
                return true;
            }
            catch (System.Exception ex)
            {
                nsUsrFunction.UsrFunction.MessageBoxErr(ex.Message, "공정진행 조회");
                return false;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion
        //닫기 버튼 클릭시
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        private void windowsForm1_CloseClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
