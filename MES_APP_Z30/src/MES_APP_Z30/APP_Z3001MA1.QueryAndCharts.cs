/*
 * Loads statistics for one plant, test type and work center from a single stored-procedure call
 * and shows them in three ways: text boxes, a grid with one column per group, and three charts.
 * Start runs initControl, which fills plant and worker defaults from Global.workinfo, binds
 * placeholder tables to the charts, fills the two combos and builds the grid header. InitData then
 * runs the first DBQuery. DBQuery wraps FncGet_list in a wait cursor; FncGet_list reads the
 * combos, calls XUSP_APP_Z3001MA1_GET_ANALYSIS and, when the result has data, fills the text
 * boxes, the grid and, through the three CHART_ methods, the chart tables. The chart tables stay
 * bound to their charts and are only cleared and refilled, never replaced; the query reruns from
 * the query button, OnFncQuery and, while chkAuto is checked, every five seconds from timer1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PririRix.nsGlobal;
using nsUsrFunction;
using PririRix;

namespace MES_APP_Z30
{
    /// <summary>
    /// MES_APP_Z3001MA1에 대한 요약 설명입니다.
    /// </summary>
    public partial class APP_Z3001MA1 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Add and remove pass handlers straight through to the commandRuned delegate, so
        /// subscribers are kept there and not in a compiler-generated field.
        /// </summary>
        public event PririRix.CommandRunEventHandler CommandRuned
        {
            add { commandRuned += value; }
            remove { commandRuned -= value; }
        }
        /// <summary>
        /// Backed by sMainForm. SetLocalDefaultValue fills it from ParentForm when it is still
        /// null, and Fnc_crt_combo passes sMainForm to DataBase.GetDataSql for the combo queries.
        /// </summary>
        public Form MainForm { get { return sMainForm; } set { sMainForm = value; } }

        // --------------------------------------------------------------
        // 멤버 변수 및 프라퍼티 
        // -------------------------------------


        // 프로그램 명
        private string _PG_NM = "프로그램 명";

        //스프레드 폼 그리드에 팝업 및 폼이 넘어갈때 셋팅되는 값 

        private string Msg = string.Empty;
        /// <summary>
        /// Holds the message of the last SqlException caught by CHART_X_Var or CHART_R_Var, just
        /// before it is shown in a message box.
        /// </summary>
        private string msg1 = string.Empty;

        public string sDLV_NO = string.Empty;
        Global global = new Global();

        dslist cqlslist = new dslist();

        // 기초정보.
        private string sPLANT_CD = "";
        /// <summary>
        /// These fields and sPLANT_CD start empty. SetLocalDefaultValue fills each one from
        /// Global.workinfo only while it is still empty, so a value assigned earlier is kept. Of
        /// them, only sPLANT_CD is sent to the analysis query.
        /// </summary>
        private string sWC_MGR = "";
        private string sWC_CD = "";
        private string sFACILITY_CD = "";
        private string sWORKER_CD = "";
        private string sWC_NM = "";

        //LINE형 그래프의 sample Graph
        private System.Data.DataTable _dtHistogram = new System.Data.DataTable("막대");
        /// <summary>
        /// These two tables are bound to ultraChart2 and ultraChart3, as _dtHistogram is to
        /// ultraChart1, in SetLocalDefaultValue. The chart methods only clear and refill their
        /// rows, so each binding made there stays in place across queries.
        /// </summary>
        private System.Data.DataTable _dtXChart = new System.Data.DataTable("점선");
        private System.Data.DataTable _dtRChart = new System.Data.DataTable("점선");

        /// <summary>
        /// Only builds the designer controls. Start must be called before the control can show
        /// anything, because defaults, combos, grid columns, chart bindings and the timer are all
        /// set up from there.
        /// </summary>
        public APP_Z3001MA1()
        {
            // Windows Form 디자이너 지원에 필요합니다.
            InitializeComponent();
        }

        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 
		***************************************************************************************/
        private void Form_Load(object sender, System.EventArgs e)
        {            
        }


        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description:  Form의 각종 리스트 초기화
		***************************************************************************************/
        private void initControl()
        {
            //---------------------------------
            // 각종 Member Variable정의함수.
            //---------------------------------
            InitLocalVariables();
            //---------------------------------
            // Member Variable Default값설정.
            //---------------------------------
            SetLocalDefaultValue();
            //---------------------------------
            // 각종 Form 콤보박스 설정.
            //---------------------------------
            GatheringComboData();
            //---------------------------------
            // Spread 초기화.
            //---------------------------------
            InitSpreadSheet();
            //---------------------------------

            //타이머 5초 설정.
            // The timer is started but then enabled only when chkAuto is checked. Setting Enabled
            // to false after Start stops it again, so with the box unchecked no ticks fire.
            // chkAuto_CheckedChange keeps the two in step afterwards.
            timer1.Interval = 5000;
            timer1.Start();
            timer1.Enabled = chkAuto.Checked;

        }


        #region 프로그램 실행시 기본 함수 "Start"

        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 
		***************************************************************************************/
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Each tick runs the full query and rebuild, the same path as the query button, so the
            // screen refreshes every five seconds while the timer is enabled.
            DBQuery();
        }
      

        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 초기 작성 함수
		***************************************************************************************/
        public void Start()
        {
            //---------------------------------
            // Form의 각종 리스트 초기화.
            //---------------------------------
            initControl();
            //---------------------------------
            // Form이 실행될 때 초기 Data 설정
            //---------------------------------
            InitData();
        }

        #endregion 프로그램 실행시 기본 함수

        
        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 
		***************************************************************************************/
        protected void InitLocalVariables()
        {
        }
        

        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description:
		***************************************************************************************/
        protected void SetLocalDefaultValue()
        {
            //상위화면으로 셋팅하는로직 

            if (MainForm == null)
            {
                // ParentForm is null until the control sits on a form, so if Start runs earlier
                // MainForm and sMainForm stay null when the combos are queried.
                if (this.ParentForm != null) MainForm = this.ParentForm;
            }
            // Each default is taken only when the field is still the empty string, so repeated
            // calls do not overwrite a value already set.
            if (sPLANT_CD == "") sPLANT_CD = PririRix.nsGlobal.Global.workinfo.szFactoryCD;
            if (sFACILITY_CD == "") sFACILITY_CD = PririRix.nsGlobal.Global.workinfo.szFacilityCD;
            if (sWC_MGR == "") sWC_MGR = PririRix.nsGlobal.Global.workinfo.szProcessCD;
            if (sWC_CD == "") sWC_CD = PririRix.nsGlobal.Global.workinfo.szWorkSpaceCD;
            if (sWORKER_CD == "") sWORKER_CD = PririRix.nsGlobal.Global.workinfo.szOperatorCD;
            if (sWC_NM == "") sWC_NM = PririRix.nsGlobal.Global.workinfo.szWorkSpaceNM;
            //---------------------------------
            _dtHistogram.Clear();
            // The columns are cleared before they are added so that calling this again does not
            // stack extra columns. Both columns are added with an empty name, so DataTable gives
            // them its default names (Column1, Column2); the first holds the bar label, the second
            // the decimal height that CHART_HistoGram reads by position.
            _dtHistogram.Columns.Clear();
            _dtHistogram.Columns.Add("", typeof(string));
            _dtHistogram.Columns.Add("", typeof(decimal));
            // The histogram keeps plain X labels, while the X and R charts below use a custom
            // label format.
            ultraChart1.Axis.X.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.None;
            // A single zero row gives the chart something to draw before the first query. The
            // integer 0 in the string column is stored as "0".
            _dtHistogram.Rows.Add(new object[] { 0, 0 });
            ultraChart1.Data.DataSource = _dtHistogram;
            ultraChart1.Data.DataBind();
            // The second Y axis is hidden on all three charts; each uses a single value axis.
            ultraChart1.Axis.Y2.Visible = false;

            // Column order matters: CHART_X_Var writes rows in this order (label, upper line,
            // group average, grand mean, lower line) and reads columns 1 and 2 by position to size
            // the axis.
            _dtXChart.Clear();
            _dtXChart.Columns.Clear();
            _dtXChart.Columns.Add("", typeof(string));
            _dtXChart.Columns.Add("상한", typeof(decimal));
            _dtXChart.Columns.Add("평균(X)", typeof(decimal));
            _dtXChart.Columns.Add("총평균", typeof(decimal));
            _dtXChart.Columns.Add("하한", typeof(decimal));
            ultraChart2.Axis.X.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.Custom;
            _dtXChart.Rows.Add(new object[] { 0, 0, 0, 0, 0 });
            ultraChart2.Data.DataSource = _dtXChart;
            ultraChart2.Data.DataBind();
            ultraChart2.Axis.Y2.Visible = false;

            // The R chart has one column fewer than the X chart: label, upper line, group range
            // and mean line. CHART_R_Var reads column 1 by position.
            _dtRChart.Clear();
            _dtRChart.Columns.Clear();
            _dtRChart.Columns.Add("", typeof(string));
            _dtRChart.Columns.Add("상한", typeof(decimal));
            _dtRChart.Columns.Add("범위(R)", typeof(decimal));
            _dtRChart.Columns.Add("총평균", typeof(decimal));
            // Like the X chart, the R chart uses a custom X label format.
            ultraChart3.Axis.X.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.Custom;
            // A three-value zero row matches the three decimal-typed columns plus the label, so
            // the chart has a placeholder point until the first query.
            _dtRChart.Rows.Add(new object[] { 0, 0, 0 });
            ultraChart3.Data.DataSource = _dtRChart;
            ultraChart3.Data.DataBind();
            ultraChart3.Axis.Y2.Visible = false;
        }
        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 
	    ***************************************************************************************/
        protected void GatheringComboData()
        {
            // The work-center combo uses the WC_CD_OR query, which lists work centers whose WC_MGR
            // is '40', and then selects the fourth entry (index 3).
            Fnc_crt_combo(this.cbowc_cd, "", "WC_CD_OR", 3, "작업장", "작업장명", "작업장 검색");
            // The test-type combo lists the minor codes under user-defined major code CPK02 and
            // selects the first entry.
            Fnc_crt_combo(this.cboTEST_TYPE, "CPK02", "UD_MAJOR_CD", 0, "특성항목", "특성항목명", "특성항목검색");
        }

        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: COMMBOBOX 변경
		***************************************************************************************/
        private void Fnc_crt_combo(BranoVia.TCombo combo, string MAJOR_CD, string FLAG, int idx)
        {
            // Short overload: it fills the same combo with generic captions for the value column,
            // the display column and the combo title.
            Fnc_crt_combo(combo, MAJOR_CD, FLAG, idx, "코드", "코드명", "코드선택");
        }


        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: COMMBOBOX 변경
		***************************************************************************************/
        private void Fnc_crt_combo(BranoVia.TCombo combo, string MAJOR_CD, string FLAG, int idx, string p_ValueCaption, string p_DisplayCaption, string p_Caption)
        {
            // The combo is emptied first, so if the query below throws, it stays empty rather than
            // showing the previous list.
            combo.Clear();

            string combo_code = "code";
            string combo_name = "name";
            System.Data.DataTable dt = null;

            dt = new System.Data.DataTable();

            string sql = "";
            int ret;
            string rst;

            // FLAG picks the query. WC_CD takes the work center of the newest
            // MES_KH_HYDROTEST_DATA row. WC_CD_OR lists P_WORK_CENTER rows for manager '40'.
            // UD_MAJOR_CD lists B_USER_DEFINED_MINOR codes under MAJOR_CD. Any other flag lists
            // B_MINOR codes under MAJOR_CD plus one blank entry. Every branch aliases its columns
            // as code and name, which the binding below relies on.
            switch (FLAG)
            {
                case "WC_CD":
                    sql += @" SELECT TOP 1 A.WC_CD AS code, B.WC_NM AS name  ";
                    sql += @" FROM MES_KH_HYDROTEST_DATA AS A(NOLOCK)  ";
                    sql += @" LEFT OUTER JOIN P_WORK_CENTER AS B (NOLOCK) ON A.WC_CD = B.WC_CD  ";
                    sql += @" ORDER BY WK_DATE DESC ";
                    break;
                case "WC_CD_OR":
                    sql += @" SELECT A.WC_CD AS code, A.WC_NM AS name  ";
                    sql += @" FROM P_WORK_CENTER AS A(NOLOCK)  ";
                    sql += @" WHERE A.WC_MGR = '40' ";
                    break;

                case "UD_MAJOR_CD":
                    sql += @" SELECT RTRIM(AA.UD_MINOR_CD) AS code, RTRIM(AA.UD_MINOR_NM) AS name ";
                    sql += @" FROM B_USER_DEFINED_MINOR AA (NOLOCK) ";
                    // MAJOR_CD goes through QuoteSql before it is spliced into the literal, and
                    // both sides are RTRIMmed, so trailing spaces in the stored code or the
                    // argument still match.
                    sql += @" WHERE RTRIM(AA.UD_MAJOR_CD) = RTRIM('" + QuoteSql(MAJOR_CD) + @"') ";
                    break;
                default:
                    // The '1' row adds an empty code and name to the list. DISTINCT is taken over
                    // code and name only, so that blank entry appears once even if B_MINOR also
                    // has an empty code.
                    sql = " SELECT DISTINCT RTRIM(AA.code) AS code, RTRIM(AA.name) AS name ";
                    sql += @" FROM ( ";
                    sql += @" SELECT  '1' AS LVL, '' AS code, '' AS name ";
                    sql += @" UNION ALL ";
                    sql += @" SELECT '2' AS LVL, RTRIM(AA.MINOR_CD) AS code, RTRIM(AA.MINOR_NM) AS name ";
                    sql += @" FROM B_MINOR AA (NOLOCK) ";
                    sql += " WHERE RTRIM(AA.MAJOR_CD) = RTRIM('" + QuoteSql(MAJOR_CD) + @"')  ) AA ";
                    break;
            }

            // Any exception from GetDataSql is shown in an error box titled for base-data lookup,
            // and the method returns before binding, leaving the combo cleared.
            try
            {
                ret = 0;
                // ret starts at 0 and is passed by reference, while the returned string goes into
                // rst; neither is checked before binding.
                rst = DataBase.GetDataSql(sMainForm, sql, ref dt, ref ret);
            }
            catch (Exception err)
            {
                UsrFunction.MessageBoxErr(err.Message, "기준정보조회");
                return;
            }

            // Binding happens only when dt is still non-null after the call. ValueMember and
            // DisplayMember must match the code and name aliases used in every SQL branch above.
            if (dt != null)
            {
                combo.DataSource = dt;
                combo.ValueMember = combo_code;
                combo.DisplayMember = combo_name;
                combo.DisplayCaption = p_DisplayCaption;
                combo.ValueCaption = p_ValueCaption;
                combo.Caption = p_Caption;
                // A negative idx leaves the selection as the combo sets it after binding; 0 or
                // more selects that entry.
                if (idx >= 0) combo.SelectedIndex = idx;
            }

        }

        /// <summary> 
        /// SQL 문자열 리터럴용 작은따옴표 처리
        /// </summary>
        private static string QuoteSql(string value)
        {
            // Null becomes an empty string, and each single quote is doubled, so a'b becomes a''b
            // and stays inside a T-SQL string literal.
            return value == null ? string.Empty : value.Replace("'", "''");
        }


        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description:기본 Spread	
		***************************************************************************************/
        private void InitSpreadSheet()
        {
            // With no index given, grid 1, the only grid handled, is initialised.
            InitSpreadSheet(1);
        }


        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: Spread Type 설정
	    ***************************************************************************************/
        private void InitSpreadSheet(int p_GridIndex)
        {
            // Only index 1 is handled; any other index does nothing. The header style uses a beige
            // background, bold 11-point font and centred text, and row headers are hidden.
            // ROW_NAME is added here at width 105, but FncGet_list clears the columns and adds it
            // again at width 50 on every query.
            if (p_GridIndex == 1)
            {
                DataGridViewCellStyle style;
                //그리드 헤더 스타일.   
                Grid1.Columns.Clear();
                style = new DataGridViewCellStyle();
                style.BackColor = Color.Beige;
                style.Font = new Font("맑은 고딕", 11f, FontStyle.Bold);
                style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Grid1.ColumnHeadersDefaultCellStyle = style;
                Grid1.RowHeadersVisible = false;
                Grid1.Columns.Add(SetColumnEdit("ROW_NAME", "군(K)", 105));
            }
            if (p_GridIndex == 1)
            {
                // Row labels are left-aligned, unlike the group value columns that FncGet_list
                // adds, which are right-aligned.
                Grid1.Columns["ROW_NAME"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
        }


        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: INIT Data
		***************************************************************************************/
        public void InitData()
        {
            // The initial data is just one run of the normal query, using whatever the combos
            // selected during initControl.
            DBQuery();
        }


        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 
		***************************************************************************************/
        private void SetSpreadColor(int pvStartRow, int pvEndRow)
        {
        }


        /// <summary> 
        /// 조회 Spread 그리드 Edit Column 추가
        /// </summary>
        private DataGridViewColumn SetColumnEdit(string ColumnName, string HeaderText, int Width)
        {
            // A plain DataGridViewColumn gets a text-box cell template, so its cells hold text
            // values. Visibility then follows the width read back from the column: zero hides it,
            // anything else shows it.
            DataGridViewColumn Column = new DataGridViewColumn();

            Column.Name = ColumnName;
            Column.HeaderText = HeaderText;
            Column.Width = Width;

            DataGridViewCell CellTemplate = new DataGridViewTextBoxCell();
            Column.CellTemplate = CellTemplate;

            if (Column.Width == 0)
            {
                Column.Visible = false;
            }
            else
            {
                Column.Visible = true;
            }

            return Column;
        }

        /// <summary> 
        /// 조회 Spread 그리드 Image Column 추가
        /// </summary>
        private DataGridViewColumn SetColumnImage(string ColumnName, string HeaderText, int Width)
        {
            // Same pattern as SetColumnEdit, but it builds an image column with an image-cell
            // template.
            DataGridViewImageColumn Column = new DataGridViewImageColumn();

            Column.Name = ColumnName;
            Column.HeaderText = HeaderText;
            Column.Width = Width;

            DataGridViewCell CellTemplate = new DataGridViewImageCell();
            Column.CellTemplate = CellTemplate;

            if (Column.Width == 0)
            {
                Column.Visible = false;
            }
            else
            {
                Column.Visible = true;
            }

            return Column;
        }

        /// <summary> 
        /// 조회 Spread 그리드 버튼 Column 추가
        /// </summary>
        private DataGridViewColumn SetColumnButton(string ColumnName, string HeaderText, int Width)
        {
            // Same pattern as SetColumnEdit, but it builds a button column with a button-cell
            // template.
            DataGridViewButtonColumn Column = new DataGridViewButtonColumn();

            Column.Name = ColumnName;
            Column.HeaderText = HeaderText;
            Column.Width = Width;

            DataGridViewButtonCell CellTemplate = new DataGridViewButtonCell();
            Column.CellTemplate = CellTemplate;

            if (Column.Width == 0)
            {
                Column.Visible = false;
            }
            else
            {
                Column.Visible = true;
            }

            return Column;
        }
       
        #region 메뉴파트

        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 조회버튼
		***************************************************************************************/
        public bool OnFncQuery()
        {
            // The no-argument form passes an empty command.
            return OnFncQuery("");
        }
        public bool OnFncQuery(string command)
        {
            // The command string is not used; the result is DBQuery's, which is true unless an
            // exception escapes.
            return DBQuery();
        }
        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 저장버튼
	    ***************************************************************************************/
        public bool OnFncSave()
        {
            return DBSave();
        }
        #endregion

        #region COMMAND 단 

        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 
		***************************************************************************************/
        private bool DBQuery()
        {
            // Layout is suspended around the rebuild of grid columns and rows so the control is
            // not laid out once per added column. A failed query still resumes the layout and
            // resets the cursor.
            this.SuspendLayout();
            // The wait cursor is set and pending messages are processed before the query blocks
            // the UI thread.
            LoadingForm(true);
            try
            {
                // The return value of FncGet_list is not used. An exception from it runs the
                // finally block and then reaches whoever called DBQuery: the timer tick, the
                // button handler, InitData or OnFncQuery.
                FncGet_list();
            }
            finally
            {
                LoadingForm(false);
                this.ResumeLayout();
                this.PerformLayout();
            }

            // Reached only when FncGet_list did not throw, so true means "no exception", not "data
            // was found".
            return true;
        }

        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: DBDelete() 
	    ***************************************************************************************/
        private bool DBDelete()
        {
            try
            {
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: DBSave() 
		***************************************************************************************/
        private bool DBSave()
        {
            return true;
        }


        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 
		***************************************************************************************/
        private void LoadingForm(bool bVisible)
        {
            // Cursor.Current changes only the current cursor. Application.DoEvents processes
            // queued window messages so the new cursor appears before the query starts or after it
            // ends.
            Cursor.Current = bVisible ? Cursors.WaitCursor : Cursors.Default;
            Application.DoEvents();
        }

        #endregion

        #region User-defined Method Region

        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 
		***************************************************************************************/
        private bool FncGet_list()
        {
            // The grid is rebuilt from scratch on every query: all group columns and rows are
            // dropped and only the ROW_NAME label column is added back. When the result has no
            // data, the grid is left like this.
            Grid1.Columns.Clear();
            Grid1.Rows.Clear();
            Grid1.Columns.Add(SetColumnEdit("ROW_NAME", "군(K)", 50));

            string sql;

            // Both combos must have a selected value here, because Value is converted with
            // ToString before the query is built.
            string Test_type = this.cboTEST_TYPE.Value.ToString();
            string WC_CD = this.cbowc_cd.Value.ToString();


            //한번에 가져오기
            sql = "";
            // The procedure is called in one statement with named parameters, and every value is
            // escaped through QuoteSql. For example, plant P1, test type T'1 and work center W1
            // give @PLANT_CD ='P1',@TEST_TYPE ='T''1',@WC_CD ='W1'.
            sql += "XUSP_APP_Z3001MA1_GET_ANALYSIS ";
            sql += "@PLANT_CD ='" + QuoteSql(sPLANT_CD) + "',";
            sql += "@TEST_TYPE ='" + QuoteSql(Test_type) + "',";
            sql += "@WC_CD ='" + QuoteSql(WC_CD) + "'";
            
            DataSet TempDs = new DataSet();
            // A fresh connection is opened and closed for each query. QueryOpen fills TempDs with
            // every result set the procedure returns, and the table indexes used below depend on
            // their order.
            DataBase dbConn = new DataBase(Global.szDBConnectStr);
            // The SQL text is also written to the console output.
            System.Console.WriteLine(sql);
            dbConn.DBOpen();
            dbConn.QueryOpen(sql, ref TempDs);
            dbConn.DBClose();

            // ds is a separate copy. The grid is filled from ds.Tables[5], so it is not affected
            // by the rows appended to TempDs.Tables[5] below.
            DataSet ds = TempDs.Copy();

       

            // Text boxes, charts and grid are refreshed only when result set 2 has rows and,
            // further in, result set 0 has rows. Otherwise they keep their earlier values, and the
            // grid keeps only its label column.
            if (ds.Tables[2].Rows.Count > 0)
            {
                //행 바꾸기-----------------------
                int gridRowCount = ds.Tables[5].Rows.Count;
                DataRow[] gridRows = new DataRow[gridRowCount];
                ds.Tables[5].Rows.CopyTo(gridRows, 0);
                if (TempDs.Tables.Count > 0)
                {
                    for (int i = 0; i < gridRowCount; i++)
                    {
                        TempDs.Tables[5].Rows.Add();
                        TempDs.Tables[5].Rows[TempDs.Tables[5].Rows.Count - 1].ItemArray = gridRows[i].ItemArray;
                    }
                    //끝바꾸기-----------------------
                    if (TempDs != null)
                    {
                        if (TempDs.Tables[0].Rows.Count > 0)
                        {
                            // A zero upper spec in row 0 of result set 4 selects the warning
                            // branch. For example, "0.000" converts to 0, so the yellow message
                            // about missing spec is shown. Both branches read row 0 of result sets
                            // 0, 3 and 4, so each must have at least one row.
                            if (Convert.ToDecimal(TempDs.Tables[4].Rows[0]["UPPER_SPEC"].ToString()) == 0)
                            {
                                // The work-center combo is set from the result, so the selection
                                // follows the work center the procedure reports.
                                this.tItem_cd.Value = TempDs.Tables[0].Rows[0]["P_NO"].ToString();
                                this.tItem_nm.Value = TempDs.Tables[0].Rows[0]["P_NM"].ToString();

                                this.cbowc_cd.Value = TempDs.Tables[0].Rows[0]["WC_CD"].ToString();
                                this.tErrorMessage.Value = "품목별 특성시험SPEC 이 없습니다.";
                                this.tErrorMessage.BorderBackColor = Color.Yellow;

                                // The charts are filled before the text boxes, from result sets 3,
                                // 4 and 6 of the same TempDs.
                                this.CHART_HistoGram(TempDs);
                                this.CHART_X_Var(TempDs);
                                this.CHART_R_Var(TempDs);

                                // Every numeric box goes through CovertDataValue, so it shows
                                // three decimals in the current culture, and an unparsable value
                                // shows as 0.000.
                                tNorminal.Value = CovertDataValue(TempDs.Tables[0].Rows[0]["MEAN"].ToString());
                                tTolUSL.Value = CovertDataValue(TempDs.Tables[4].Rows[0]["UPPER_SPEC"].ToString());
                                tTolLSL.Value = CovertDataValue(TempDs.Tables[4].Rows[0]["LOWER_SPEC"].ToString());
                                tTOLEARENCE_NAME.Value = TempDs.Tables[4].Rows[0]["TOLEARENCE_NAME"].ToString();
                                tCpk.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_CPK"].ToString());
                                tCpu.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_CPU"].ToString());
                                tCpl.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_CPL"].ToString());
                                tCp.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_CP"].ToString());
                                tA_MAX.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_MAX"].ToString());
                                tA_MIN.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_MIN"].ToString());
                                tA_MEAN.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_MEAN"].ToString());
                                tSTDEV.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_STDEV"].ToString());
                                tX_Upper.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["X_UPPER"].ToString());
                                tX_Cl.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["X_CL"].ToString());
                                tX_Lower.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["X_LOWER"].ToString());
                                tR_UPPER.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["R_UPPER"].ToString());
                                tR_Cl.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["R_CL"].ToString());

                                string groupName = "";

                                // Result set 7 lists one group per row in GROUP_I. Each group name
                                // becomes a new decimal column on that same table and a
                                // right-aligned grid column. A GROUP_I value that repeats, or that
                                // equals an existing column name of result set 7, makes
                                // Columns.Add throw a DuplicateNameException.
                                int groupCount = TempDs.Tables[7].Rows.Count;

                                for (int i = 0; i < groupCount; i++)
                                {

                                    groupName = TempDs.Tables[7].Rows[i]["GROUP_I"].ToString();
                                    TempDs.Tables[7].Columns.Add(groupName, Type.GetType("System.Decimal"));
                                    Grid1.Columns.Add(SetColumnEdit(groupName, groupName, 50));
                                    Grid1.Columns[groupName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                    Grid1.Columns[groupName].DefaultCellStyle.Format = "N3";
                                }

                                // For each row of result set 5, the label goes into ROW_NAME, and
                                // each group column (from index 1, after ROW_NAME) is read from ds
                                // by the same name. Result set 5 must therefore have a column for
                                // every GROUP_I value. For example, groups 1 and 2 give grid
                                // columns ROW_NAME, 1 and 2.
                                for (int i = 0; i < ds.Tables[5].Rows.Count; i++)
                                {
                                    Grid1.Rows.Add();
                                    Grid1.Rows[i].Cells["ROW_NAME"].Value = ds.Tables[5].Rows[i]["ROW_NAME"].ToString();

                                    for (int j = 1; j < Grid1.ColumnCount; j++)
                                    {
                                        string ColName = Grid1.Columns[j].Name;
                                        Grid1.Rows[i].Cells[ColName].Value = CovertDataValue(ds.Tables[5].Rows[i][ColName].ToString());
                                    }
                                }
                                // 그리드 정렬
                                Util.Grid_Resize(Grid1);

                                // TempDs is released once its values have been copied into the
                                // controls and chart tables.
                                TempDs.Dispose();
                            }
                            else
                            {
                                // This branch runs when an upper spec exists. It does the same
                                // work as the branch above, but it clears the message and resets
                                // its border to white.
                                this.tItem_cd.Value = TempDs.Tables[0].Rows[0]["P_NO"].ToString();
                                this.tItem_nm.Value = TempDs.Tables[0].Rows[0]["P_NM"].ToString();

                                this.cbowc_cd.Value = TempDs.Tables[0].Rows[0]["WC_CD"].ToString();
                                this.tErrorMessage.Value = "";
                                this.tErrorMessage.BorderBackColor = Color.White;

                                this.CHART_HistoGram(TempDs);
                                this.CHART_X_Var(TempDs);
                                this.CHART_R_Var(TempDs);
                                // Dispose is called here before the text boxes read TempDs. Those
                                // reads still work because disposing a DataSet does not clear its
                                // tables.
                                TempDs.Dispose();

                                tNorminal.Value = CovertDataValue(TempDs.Tables[0].Rows[0]["MEAN"].ToString());
                                tTolUSL.Value = CovertDataValue(TempDs.Tables[4].Rows[0]["UPPER_SPEC"].ToString());
                                tTolLSL.Value = CovertDataValue(TempDs.Tables[4].Rows[0]["LOWER_SPEC"].ToString());
                                tTOLEARENCE_NAME.Value = TempDs.Tables[4].Rows[0]["TOLEARENCE_NAME"].ToString();
                                tCpk.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_CPK"].ToString());
                                tCpu.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_CPU"].ToString());
                                tCpl.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_CPL"].ToString());
                                tCp.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_CP"].ToString());
                                tA_MAX.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_MAX"].ToString());
                                tA_MIN.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_MIN"].ToString());
                                tA_MEAN.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_MEAN"].ToString());
                                tSTDEV.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["A_STDEV"].ToString());
                                tX_Upper.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["X_UPPER"].ToString());
                                tX_Cl.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["X_CL"].ToString());
                                tX_Lower.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["X_LOWER"].ToString());
                                tR_UPPER.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["R_UPPER"].ToString());
                                tR_Cl.Value = CovertDataValue(TempDs.Tables[3].Rows[0]["R_CL"].ToString());

                                string groupName = "";

                                // Same group-column build as in the missing-spec branch, with the
                                // same duplicate-name rule for GROUP_I.
                                int groupCount = TempDs.Tables[7].Rows.Count;

                                for (int i = 0; i < groupCount; i++)
                                {

                                    groupName = TempDs.Tables[7].Rows[i]["GROUP_I"].ToString();
                                    TempDs.Tables[7].Columns.Add(groupName, Type.GetType("System.Decimal"));
                                    Grid1.Columns.Add(SetColumnEdit(groupName, groupName, 50));
                                    Grid1.Columns[groupName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                    Grid1.Columns[groupName].DefaultCellStyle.Format = "N3";
                                }

                                // Same row fill as in the missing-spec branch, reading each group
                                // column by name from ds.Tables[5].
                                for (int i = 0; i < ds.Tables[5].Rows.Count; i++)
                                {
                                    Grid1.Rows.Add();
                                    Grid1.Rows[i].Cells["ROW_NAME"].Value = ds.Tables[5].Rows[i]["ROW_NAME"].ToString();

                                    for (int j = 1; j < Grid1.ColumnCount; j++)
                                    {
                                        string ColName = Grid1.Columns[j].Name;
                                        Grid1.Rows[i].Cells[ColName].Value = CovertDataValue(ds.Tables[5].Rows[i][ColName].ToString());
                                    }
                                }
                                // 그리드 정렬
                                Util.Grid_Resize(Grid1);

                                TempDs.Dispose();
                            }

                        }
                    }
                }
            }
            // True whether or not anything was displayed.
            return true;
        }
        /// <summary>
        /// Parses with the current culture, and on failure the out value stays 0. For example,
        /// "12.3456" gives "12.346", "abc" or an empty string gives "0.000", and in en-US "1234.5"
        /// gives "1,234.500".
        /// </summary>
        public string CovertDataValue(string pValue)
        {
            decimal cvtValue = 0;
            decimal.TryParse(pValue, out cvtValue);
            return cvtValue.ToString("N3");
        }


        /***************************************************************************************
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 자작 라인그래프
		***************************************************************************************/
        private Boolean CHART_HistoGram(DataSet rDataSet)
        {
            // Result set 6 is read across, not down. Row 1 supplies the twelve bar labels and row
            // 2 the twelve heights, from columns C01 to C12, while row 0 is not read. Whenever the
            // set has any rows it must have at least three, and exactly twelve bars are drawn.
            _dtHistogram.Rows.Clear();

            int ChartRows = rDataSet.Tables[6].Rows.Count;

            if (ChartRows > 0)
            {

                _dtHistogram.Rows.Add(new object[]
                {
                    rDataSet.Tables[6].Rows[1]["C01"],
                    rDataSet.Tables[6].Rows[2]["C01"]
                });
                _dtHistogram.Rows.Add(new object[]
                {
                    rDataSet.Tables[6].Rows[1]["C02"],
                    rDataSet.Tables[6].Rows[2]["C02"]
                });

                _dtHistogram.Rows.Add(new object[]
                {
                    rDataSet.Tables[6].Rows[1]["C03"],
                    rDataSet.Tables[6].Rows[2]["C03"]
                });


                _dtHistogram.Rows.Add(new object[]
                {
                    rDataSet.Tables[6].Rows[1]["C04"],
                    rDataSet.Tables[6].Rows[2]["C04"]
                });

                _dtHistogram.Rows.Add(new object[]
                {
                    rDataSet.Tables[6].Rows[1]["C05"],
                    rDataSet.Tables[6].Rows[2]["C05"]
                });

                _dtHistogram.Rows.Add(new object[]
                {
                    rDataSet.Tables[6].Rows[1]["C06"],
                    rDataSet.Tables[6].Rows[2]["C06"]
                });

                _dtHistogram.Rows.Add(new object[]
                {
                    rDataSet.Tables[6].Rows[1]["C07"],
                    rDataSet.Tables[6].Rows[2]["C07"]
                });

                _dtHistogram.Rows.Add(new object[]
                {
                    rDataSet.Tables[6].Rows[1]["C08"],
                    rDataSet.Tables[6].Rows[2]["C08"]
                });

                _dtHistogram.Rows.Add(new object[]
                {
                    rDataSet.Tables[6].Rows[1]["C09"],
                    rDataSet.Tables[6].Rows[2]["C09"]
                });

                _dtHistogram.Rows.Add(new object[]
                {
                    rDataSet.Tables[6].Rows[1]["C10"],
                    rDataSet.Tables[6].Rows[2]["C10"]
                });

                _dtHistogram.Rows.Add(new object[]
                {
                    rDataSet.Tables[6].Rows[1]["C11"],
                    rDataSet.Tables[6].Rows[2]["C11"]
                });

                _dtHistogram.Rows.Add(new object[]
                {
                    rDataSet.Tables[6].Rows[1]["C12"],
                    rDataSet.Tables[6].Rows[2]["C12"]
                });
            }
            else
            {
                // With no rows, a single zero bar is added so the chart still has data.
                if (ChartRows == 0)
                {
                    _dtHistogram.Rows.Add(new object[]
                    {
                        0,0
                    });
                }
            }
            

            // The axis bounds are the largest and smallest bar heights. max starts at 0, so it
            // never falls below 0, and min starts at decimal.MaxValue so any height replaces it.
            // Heights 3, 7 and 0 give max 7 and min 0, which go to CHART_Set with "YY2".
            decimal maxValue = 0;
            decimal minValue = decimal.MaxValue;
            decimal yValue = 0;

            for (int i = 0; i < _dtHistogram.Rows.Count; i++)
            {
                yValue = Convert.ToDecimal(_dtHistogram.Rows[i][1].ToString());

                if (maxValue < yValue)
                {
                    maxValue = yValue;
                }
                if (minValue > yValue)
                {
                    minValue = yValue;
                }
            }
            CHART_Set(ultraChart1, maxValue, minValue, "YY2");

            return true;
        }

        /***************************************************************************************
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description: 자작 라인그래프
		***************************************************************************************/
        private Boolean CHART_X_Var(DataSet rDataSet)
        {
            // Plots one point per row of result set 4, which is the same set whose row 0 supplies
            // the spec values in FncGet_list. The group label and X_AVG vary per row, while
            // X_UPPER, X_CL and X_LOWER from row 0 of result set 3 repeat on every row.
            try
            {
                _dtXChart.Rows.Clear();

                int ChartRows = rDataSet.Tables[4].Rows.Count;

                if (ChartRows > 0)
                {

                    for (int i = 0; i < ChartRows; i++)
                    {
                        _dtXChart.Rows.Add(new object[]
                        {
                            rDataSet.Tables[4].Rows[i]["GROUP_I"],
                            rDataSet.Tables[3].Rows[0]["X_UPPER"],
                            rDataSet.Tables[4].Rows[i]["X_AVG"],
                            rDataSet.Tables[3].Rows[0]["X_CL"],
                            rDataSet.Tables[3].Rows[0]["X_LOWER"]
                        });

                    }
                }
                else
                {
                    if (ChartRows == 0)
                    {
                        // With no group rows, a single all-zero row keeps the chart bound to data.
                        _dtXChart.Rows.Add(new object[]
                        {
                            0,0,0,0,0
                        });
                    }
                }
                // The bounds come from the upper line (column 1) when it is positive. When it is
                // 0, they come from the group average plus 5. For example, an upper line of 0 with
                // averages 10.2 and 12.0 gives 15.2 and 17.0, so max is 17.0 and min is 15.2. An
                // upper line of 20 on every row gives max and min of 20.
                decimal maxValue = 0;
                decimal minValue = decimal.MaxValue;
                decimal yValue = 0;
                decimal yAvgValue = 0;
                for (int i = 0; i < _dtXChart.Rows.Count; i++)
                {
                    yValue = Convert.ToDecimal(_dtXChart.Rows[i][1].ToString());
                    yAvgValue = Convert.ToDecimal(_dtXChart.Rows[i][2].ToString()) + 5;

                    // A negative upper line matches neither check, so if every row has one, max
                    // stays 0 and min stays decimal.MaxValue when CHART_Set is called.
                    if (yValue > 0)
                    {
                        if (maxValue < yValue)
                        {
                            maxValue = yValue;
                        }
                        if (minValue > yValue)
                        {
                            minValue = yValue;
                        }
                    }
                    if (yValue == 0)
                    {
                        if (maxValue < yAvgValue)
                        {
                            maxValue = yAvgValue;
                        }
                        if (minValue > yAvgValue)
                        {
                            minValue = yAvgValue;
                        }
                    }
                }
                CHART_Set(ultraChart2, maxValue, minValue, "YY2");


            }
            catch (System.Data.SqlClient.SqlException SQLExcept)
            {
                msg1 = SQLExcept.Message;
                System.Windows.Forms.MessageBox.Show(msg1);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Like CHART_X_Var, but it plots CPK_RANGE for each row of result set 4, with R_UPPER and
        /// R_CL from row 0 of result set 3 repeated on every row.
        /// </summary>
        private Boolean CHART_R_Var(DataSet rDataSet)
        {
            try
            {
                _dtRChart.Rows.Clear();

                int ChartRows = rDataSet.Tables[4].Rows.Count;

                if (ChartRows > 0)
                {

                    for (int i = 0; i < ChartRows; i++)
                    {
                        _dtRChart.Rows.Add(new object[]
                        {
                            rDataSet.Tables[4].Rows[i]["GROUP_I"],
                            rDataSet.Tables[3].Rows[0]["R_UPPER"],
                            rDataSet.Tables[4].Rows[i]["CPK_RANGE"],
                            rDataSet.Tables[3].Rows[0]["R_CL"]
                        });
                    }
                }
                else
                {
                    if (ChartRows == 0)
                    {
                        _dtRChart.Rows.Add(new object[]
                        {
                            0,0,0
                        });
                    }
                }
                // max starts at 0 and min at decimal.MaxValue. Because every row repeats the same
                // R_UPPER, both normally end at that value; for example, 4.5 on every row gives
                // max and min of 4.5. With the zero placeholder row both are 0.
                decimal maxValue = 0;
                decimal minValue = decimal.MaxValue;
                decimal yValue = 0;

                for (int i = 0; i < _dtRChart.Rows.Count; i++)
                {
                    // Column 1 is the upper range limit, which sets the range of the R chart.
                    yValue = Convert.ToDecimal(_dtRChart.Rows[i][1].ToString());
                    if (maxValue < yValue)
                    {
                        maxValue = yValue;
                    }
                    if (minValue > yValue)
                    {
                        minValue = yValue;
                    }
                }
                CHART_Set(ultraChart3, maxValue, minValue, "YY2");


            }

            catch (System.Data.SqlClient.SqlException SQLExcept)
            {
                msg1 = SQLExcept.Message;
                System.Windows.Forms.MessageBox.Show(msg1);
                return false;
            }
            return true;
        }


        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0
		* Description:  조회 버튼
		***************************************************************************************/
        private void btn_Query_ButtonClick(object sender, EventArgs e)
        {
            // Runs the same query as the timer, so it picks up any combo changes made since the
            // last run.
            DBQuery();
        }

        /***************************************************************************************
		* Operator   : Convert MIVODEX V2.0
		* Update By  : 
		* Update Date: 
		* Vaersion   : 1.0/
		***************************************************************************************/
        private void chkAuto_CheckedChange(object sender, EventArgs e)
        {
            // The checkbox is the only thing that turns automatic refresh on or off after Start.
            timer1.Enabled = chkAuto.Checked;
        }


        #endregion
    }
}
