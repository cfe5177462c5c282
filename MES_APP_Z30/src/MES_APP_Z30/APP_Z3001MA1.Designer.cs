namespace MES_APP_Z30
{
    partial class APP_Z3001MA1
    {
        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Panel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.Panel_Cmd = new System.Windows.Forms.TableLayoutPanel();
            this.Panel_Condition = new System.Windows.Forms.TableLayoutPanel();
            this.tLabel4 = new BranoVia.TLabel();
            this.cbowc_cd = new BranoVia.TCombo();
            this.tLabel1 = new BranoVia.TLabel();
            this.cboTEST_TYPE = new BranoVia.TCombo();
            this.tErrorMessage = new BranoVia.TLabel();
            this.chkAuto = new BranoVia.TCheckBox();
            this.btn_Query = new BranoVia.TButton();
            this.Panel_Doc = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tLabel2 = new BranoVia.TLabel();
            this.tItem_cd = new BranoVia.TLabel();
            this.tItem_nm = new BranoVia.TLabel();
            this.tCprr = new BranoVia.TLabel();
            this.tCp = new BranoVia.TLabel();
            this.tLabel53 = new BranoVia.TLabel();
            this.tSTDEV = new BranoVia.TLabel();
            this.tLabel47 = new BranoVia.TLabel();
            this.tTOLEARENCE_NAME = new BranoVia.TLabel();
            this.tLabel45 = new BranoVia.TLabel();
            this.tNorminal = new BranoVia.TLabel();
            this.tLabel7 = new BranoVia.TLabel();
            this.tCpk = new BranoVia.TLabel();
            this.tLabel11 = new BranoVia.TLabel();
            this.tA_MAX = new BranoVia.TLabel();
            this.tLabel13 = new BranoVia.TLabel();
            this.tLabel14 = new BranoVia.TLabel();
            this.tX_Upper = new BranoVia.TLabel();
            this.tLabel17 = new BranoVia.TLabel();
            this.tR_UPPER = new BranoVia.TLabel();
            this.tLabel19 = new BranoVia.TLabel();
            this.tTolUSL = new BranoVia.TLabel();
            this.tLabel22 = new BranoVia.TLabel();
            this.tCpu = new BranoVia.TLabel();
            this.tLabel25 = new BranoVia.TLabel();
            this.tA_MIN = new BranoVia.TLabel();
            this.tLabel27 = new BranoVia.TLabel();
            this.tLabel28 = new BranoVia.TLabel();
            this.tX_Cl = new BranoVia.TLabel();
            this.tLabel31 = new BranoVia.TLabel();
            this.tR_Cl = new BranoVia.TLabel();
            this.tLabel33 = new BranoVia.TLabel();
            this.tTolLSL = new BranoVia.TLabel();
            this.tLabel36 = new BranoVia.TLabel();
            this.tCpl = new BranoVia.TLabel();
            this.tLabel39 = new BranoVia.TLabel();
            this.tA_MEAN = new BranoVia.TLabel();
            this.tLabel41 = new BranoVia.TLabel();
            this.tLabel42 = new BranoVia.TLabel();
            this.tX_Lower = new BranoVia.TLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tLabel46 = new BranoVia.TLabel();
            this.ultraChart1 = new Infragistics.Win.UltraWinChart.UltraChart();
            this.tLabel55 = new BranoVia.TLabel();
            this.Grid1 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tLabel3 = new BranoVia.TLabel();
            this.ultraChart2 = new Infragistics.Win.UltraWinChart.UltraChart();
            this.tLabel5 = new BranoVia.TLabel();
            this.ultraChart3 = new Infragistics.Win.UltraWinChart.UltraChart();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Panel_Main.SuspendLayout();
            this.Panel_Cmd.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.Panel_Doc.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Main
            // 
            this.Panel_Main.ColumnCount = 1;
            this.Panel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel_Main.Controls.Add(this.Panel_Cmd, 0, 0);
            this.Panel_Main.Controls.Add(this.Panel_Doc, 0, 1);
            this.Panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Main.Location = new System.Drawing.Point(0, 0);
            this.Panel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_Main.Name = "Panel_Main";
            this.Panel_Main.RowCount = 2;
            this.Panel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Panel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel_Main.Size = new System.Drawing.Size(1264, 720);
            this.Panel_Main.TabIndex = 0;
            // 
            // Panel_Cmd
            // 
            this.Panel_Cmd.BackColor = System.Drawing.Color.Lavender;
            this.Panel_Cmd.ColumnCount = 3;
            this.Panel_Cmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel_Cmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.Panel_Cmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.Panel_Cmd.Controls.Add(this.Panel_Condition, 0, 0);
            this.Panel_Cmd.Controls.Add(this.chkAuto, 1, 0);
            this.Panel_Cmd.Controls.Add(this.btn_Query, 2, 0);
            this.Panel_Cmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Cmd.Location = new System.Drawing.Point(0, 0);
            this.Panel_Cmd.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_Cmd.Name = "Panel_Cmd";
            this.Panel_Cmd.RowCount = 1;
            this.Panel_Cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel_Cmd.Size = new System.Drawing.Size(1264, 50);
            this.Panel_Cmd.TabIndex = 0;
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.ColumnCount = 5;
            this.Panel_Condition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.Panel_Condition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Panel_Condition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.Panel_Condition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Panel_Condition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Panel_Condition.Controls.Add(this.tLabel4, 0, 0);
            this.Panel_Condition.Controls.Add(this.cbowc_cd, 1, 0);
            this.Panel_Condition.Controls.Add(this.tLabel1, 2, 0);
            this.Panel_Condition.Controls.Add(this.cboTEST_TYPE, 3, 0);
            this.Panel_Condition.Controls.Add(this.tErrorMessage, 4, 0);
            this.Panel_Condition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Condition.Location = new System.Drawing.Point(0, 0);
            this.Panel_Condition.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_Condition.Name = "Panel_Condition";
            this.Panel_Condition.RowCount = 1;
            this.Panel_Condition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel_Condition.Size = new System.Drawing.Size(994, 50);
            this.Panel_Condition.TabIndex = 0;
            // 
            // tLabel4
            // 
            this.tLabel4.BackColor = System.Drawing.Color.Lavender;
            this.tLabel4.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel4.BorderBottom = true;
            this.tLabel4.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel4.BorderLeft = true;
            this.tLabel4.BorderRight = true;
            this.tLabel4.BorderTop = true;
            this.tLabel4.Caption = "작업장";
            this.tLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel4.FontSize = 12F;
            this.tLabel4.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel4.Location = new System.Drawing.Point(1, 1);
            this.tLabel4.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel4.Name = "tLabel4";
            this.tLabel4.Size = new System.Drawing.Size(88, 48);
            this.tLabel4.TabIndex = 1;
            this.tLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel4.Value = "작업장";
            // 
            // cbowc_cd
            // 
            this.cbowc_cd.BackColor = System.Drawing.Color.White;
            this.cbowc_cd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbowc_cd.FontSize = 12F;
            this.cbowc_cd.Location = new System.Drawing.Point(91, 1);
            this.cbowc_cd.Margin = new System.Windows.Forms.Padding(1);
            this.cbowc_cd.Name = "cbowc_cd";
            this.cbowc_cd.Size = new System.Drawing.Size(199, 48);
            this.cbowc_cd.TabIndex = 1;
            // 
            // tLabel1
            // 
            this.tLabel1.BackColor = System.Drawing.Color.Lavender;
            this.tLabel1.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel1.BorderBottom = true;
            this.tLabel1.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel1.BorderLeft = true;
            this.tLabel1.BorderRight = true;
            this.tLabel1.BorderTop = true;
            this.tLabel1.Caption = "특성항목";
            this.tLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel1.FontSize = 12F;
            this.tLabel1.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel1.Location = new System.Drawing.Point(292, 1);
            this.tLabel1.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel1.Name = "tLabel1";
            this.tLabel1.Size = new System.Drawing.Size(98, 48);
            this.tLabel1.TabIndex = 2;
            this.tLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel1.Value = "특성항목";
            // 
            // cboTEST_TYPE
            // 
            this.cboTEST_TYPE.BackColor = System.Drawing.Color.White;
            this.cboTEST_TYPE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboTEST_TYPE.FontSize = 12F;
            this.cboTEST_TYPE.Location = new System.Drawing.Point(392, 1);
            this.cboTEST_TYPE.Margin = new System.Windows.Forms.Padding(1);
            this.cboTEST_TYPE.Name = "cboTEST_TYPE";
            this.cboTEST_TYPE.Size = new System.Drawing.Size(199, 48);
            this.cboTEST_TYPE.TabIndex = 3;
            // 
            // tErrorMessage
            // 
            this.tErrorMessage.BackColor = System.Drawing.Color.White;
            this.tErrorMessage.BorderBackColor = System.Drawing.Color.White;
            this.tErrorMessage.BorderBottom = true;
            this.tErrorMessage.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tErrorMessage.BorderLeft = true;
            this.tErrorMessage.BorderRight = true;
            this.tErrorMessage.BorderTop = true;
            this.tErrorMessage.Caption = "";
            this.tErrorMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tErrorMessage.FontSize = 12F;
            this.tErrorMessage.FontStyle = System.Drawing.FontStyle.Bold;
            this.tErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.tErrorMessage.Location = new System.Drawing.Point(593, 1);
            this.tErrorMessage.Margin = new System.Windows.Forms.Padding(1);
            this.tErrorMessage.Name = "tErrorMessage";
            this.tErrorMessage.Size = new System.Drawing.Size(400, 48);
            this.tErrorMessage.TabIndex = 4;
            this.tErrorMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tErrorMessage.Value = "";
            // 
            // chkAuto
            // 
            this.chkAuto.BackColor = System.Drawing.Color.Lavender;
            this.chkAuto.BorderBackColor = System.Drawing.Color.Lavender;
            this.chkAuto.BorderBottom = false;
            this.chkAuto.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.chkAuto.BorderLeft = false;
            this.chkAuto.BorderRight = false;
            this.chkAuto.BorderTop = false;
            this.chkAuto.Caption = "자동조회";
            this.chkAuto.Checked = false;
            this.chkAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto.FontSize = 12F;
            this.chkAuto.FontStyle = System.Drawing.FontStyle.Bold;
            this.chkAuto.Location = new System.Drawing.Point(997, 3);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(134, 44);
            this.chkAuto.TabIndex = 1;
            this.chkAuto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAuto.CheckedChange += new System.EventHandler(this.chkAuto_CheckedChange);
            // 
            // btn_Query
            // 
            this.btn_Query.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Query.BorderBackColor = System.Drawing.SystemColors.Control;
            this.btn_Query.BorderBottom = true;
            this.btn_Query.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_Query.BorderLeft = true;
            this.btn_Query.BorderRight = true;
            this.btn_Query.BorderTop = true;
            this.btn_Query.BorderWidth = 0;
            this.btn_Query.ButtonSelected = false;
            this.btn_Query.Caption = "조회";
            this.btn_Query.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Query.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold);
            this.btn_Query.FontSize = 14.25F;
            this.btn_Query.FontStyle = System.Drawing.FontStyle.Bold;
            this.btn_Query.ForeColor = System.Drawing.Color.Black;
            this.btn_Query.IConImage1 = null;
            this.btn_Query.IConImage2 = null;
            this.btn_Query.IConViewFlag = false;
            this.btn_Query.ImageButton = null;
            this.btn_Query.ImageButtonViewFlag = false;
            this.btn_Query.Location = new System.Drawing.Point(1137, 3);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Padding = new System.Windows.Forms.Padding(1);
            this.btn_Query.SelectedWidth = 3;
            this.btn_Query.Size = new System.Drawing.Size(124, 44);
            this.btn_Query.TabIndex = 2;
            this.btn_Query.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Query.ButtonClick += new System.EventHandler(this.btn_Query_ButtonClick);
            // 
            // Panel_Doc
            // 
            this.Panel_Doc.ColumnCount = 1;
            this.Panel_Doc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel_Doc.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.Panel_Doc.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.Panel_Doc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Doc.Location = new System.Drawing.Point(0, 50);
            this.Panel_Doc.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_Doc.Name = "Panel_Doc";
            this.Panel_Doc.RowCount = 2;
            this.Panel_Doc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.Panel_Doc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel_Doc.Size = new System.Drawing.Size(1264, 670);
            this.Panel_Doc.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 11;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.Controls.Add(this.tLabel2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tItem_cd, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tItem_nm, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.tCprr, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.tCp, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.tLabel53, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.tSTDEV, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.tLabel47, 9, 0);
            this.tableLayoutPanel2.Controls.Add(this.tTOLEARENCE_NAME, 10, 0);
            this.tableLayoutPanel2.Controls.Add(this.tLabel45, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tNorminal, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tLabel7, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.tCpk, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.tLabel11, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.tA_MAX, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.tLabel13, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.tLabel14, 7, 1);
            this.tableLayoutPanel2.Controls.Add(this.tX_Upper, 8, 1);
            this.tableLayoutPanel2.Controls.Add(this.tLabel17, 9, 1);
            this.tableLayoutPanel2.Controls.Add(this.tR_UPPER, 10, 1);
            this.tableLayoutPanel2.Controls.Add(this.tLabel19, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tTolUSL, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.tLabel22, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.tCpu, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.tLabel25, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.tA_MIN, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.tLabel27, 6, 2);
            this.tableLayoutPanel2.Controls.Add(this.tLabel28, 7, 2);
            this.tableLayoutPanel2.Controls.Add(this.tX_Cl, 8, 2);
            this.tableLayoutPanel2.Controls.Add(this.tLabel31, 9, 2);
            this.tableLayoutPanel2.Controls.Add(this.tR_Cl, 10, 2);
            this.tableLayoutPanel2.Controls.Add(this.tLabel33, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tTolLSL, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.tLabel36, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.tCpl, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.tLabel39, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.tA_MEAN, 5, 3);
            this.tableLayoutPanel2.Controls.Add(this.tLabel41, 6, 3);
            this.tableLayoutPanel2.Controls.Add(this.tLabel42, 7, 3);
            this.tableLayoutPanel2.Controls.Add(this.tX_Lower, 8, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1264, 144);
            this.tableLayoutPanel2.TabIndex = 0;
            this.tableLayoutPanel2.SetColumnSpan(this.tItem_nm, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.tLabel53, 2);
            // 
            // tLabel2
            // 
            this.tLabel2.BackColor = System.Drawing.Color.Lavender;
            this.tLabel2.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel2.BorderBottom = true;
            this.tLabel2.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel2.BorderLeft = true;
            this.tLabel2.BorderRight = true;
            this.tLabel2.BorderTop = true;
            this.tLabel2.Caption = "품목";
            this.tLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel2.FontSize = 12F;
            this.tLabel2.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel2.Location = new System.Drawing.Point(1, 1);
            this.tLabel2.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel2.Name = "tLabel2";
            this.tLabel2.Size = new System.Drawing.Size(88, 34);
            this.tLabel2.TabIndex = 100;
            this.tLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel2.Value = "품목";
            // 
            // tItem_cd
            // 
            this.tItem_cd.BackColor = System.Drawing.Color.White;
            this.tItem_cd.BorderBackColor = System.Drawing.Color.White;
            this.tItem_cd.BorderBottom = true;
            this.tItem_cd.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tItem_cd.BorderLeft = true;
            this.tItem_cd.BorderRight = true;
            this.tItem_cd.BorderTop = true;
            this.tItem_cd.Caption = "";
            this.tItem_cd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tItem_cd.FontSize = 12F;
            this.tItem_cd.FontStyle = System.Drawing.FontStyle.Regular;
            this.tItem_cd.Location = new System.Drawing.Point(91, 1);
            this.tItem_cd.Margin = new System.Windows.Forms.Padding(1);
            this.tItem_cd.Name = "tItem_cd";
            this.tItem_cd.Size = new System.Drawing.Size(176, 34);
            this.tItem_cd.TabIndex = 101;
            this.tItem_cd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tItem_cd.Value = "";
            // 
            // tItem_nm
            // 
            this.tItem_nm.BackColor = System.Drawing.Color.White;
            this.tItem_nm.BorderBackColor = System.Drawing.Color.White;
            this.tItem_nm.BorderBottom = true;
            this.tItem_nm.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tItem_nm.BorderLeft = true;
            this.tItem_nm.BorderRight = true;
            this.tItem_nm.BorderTop = true;
            this.tItem_nm.Caption = "";
            this.tItem_nm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tItem_nm.FontSize = 12F;
            this.tItem_nm.FontStyle = System.Drawing.FontStyle.Regular;
            this.tItem_nm.Location = new System.Drawing.Point(269, 1);
            this.tItem_nm.Margin = new System.Windows.Forms.Padding(1);
            this.tItem_nm.Name = "tItem_nm";
            this.tItem_nm.Size = new System.Drawing.Size(236, 34);
            this.tItem_nm.TabIndex = 102;
            this.tItem_nm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tItem_nm.Value = "";
            // 
            // tCprr
            // 
            this.tCprr.BackColor = System.Drawing.Color.Lavender;
            this.tCprr.BorderBackColor = System.Drawing.Color.Lavender;
            this.tCprr.BorderBottom = true;
            this.tCprr.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tCprr.BorderLeft = true;
            this.tCprr.BorderRight = true;
            this.tCprr.BorderTop = true;
            this.tCprr.Caption = "Cp";
            this.tCprr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCprr.FontSize = 12F;
            this.tCprr.FontStyle = System.Drawing.FontStyle.Bold;
            this.tCprr.Location = new System.Drawing.Point(508, 1);
            this.tCprr.Margin = new System.Windows.Forms.Padding(1);
            this.tCprr.Name = "tCprr";
            this.tCprr.Size = new System.Drawing.Size(78, 34);
            this.tCprr.TabIndex = 103;
            this.tCprr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tCprr.Value = "Cp";
            // 
            // tCp
            // 
            this.tCp.BackColor = System.Drawing.Color.White;
            this.tCp.BorderBackColor = System.Drawing.Color.White;
            this.tCp.BorderBottom = true;
            this.tCp.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tCp.BorderLeft = true;
            this.tCp.BorderRight = true;
            this.tCp.BorderTop = true;
            this.tCp.Caption = "";
            this.tCp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCp.FontSize = 12F;
            this.tCp.FontStyle = System.Drawing.FontStyle.Regular;
            this.tCp.Location = new System.Drawing.Point(588, 1);
            this.tCp.Margin = new System.Windows.Forms.Padding(1);
            this.tCp.Name = "tCp";
            this.tCp.Size = new System.Drawing.Size(176, 34);
            this.tCp.TabIndex = 104;
            this.tCp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tCp.Value = "";
            // 
            // tLabel53
            // 
            this.tLabel53.BackColor = System.Drawing.Color.Lavender;
            this.tLabel53.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel53.BorderBottom = true;
            this.tLabel53.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel53.BorderLeft = true;
            this.tLabel53.BorderRight = true;
            this.tLabel53.BorderTop = true;
            this.tLabel53.Caption = "표준편차";
            this.tLabel53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel53.FontSize = 12F;
            this.tLabel53.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel53.Location = new System.Drawing.Point(767, 1);
            this.tLabel53.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel53.Name = "tLabel53";
            this.tLabel53.Size = new System.Drawing.Size(88, 34);
            this.tLabel53.TabIndex = 105;
            this.tLabel53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel53.Value = "표준편차";
            // 
            // tSTDEV
            // 
            this.tSTDEV.BackColor = System.Drawing.Color.White;
            this.tSTDEV.BorderBackColor = System.Drawing.Color.White;
            this.tSTDEV.BorderBottom = true;
            this.tSTDEV.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tSTDEV.BorderLeft = true;
            this.tSTDEV.BorderRight = true;
            this.tSTDEV.BorderTop = true;
            this.tSTDEV.Caption = "";
            this.tSTDEV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tSTDEV.FontSize = 12F;
            this.tSTDEV.FontStyle = System.Drawing.FontStyle.Regular;
            this.tSTDEV.Location = new System.Drawing.Point(857, 1);
            this.tSTDEV.Margin = new System.Windows.Forms.Padding(1);
            this.tSTDEV.Name = "tSTDEV";
            this.tSTDEV.Size = new System.Drawing.Size(176, 34);
            this.tSTDEV.TabIndex = 106;
            this.tSTDEV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tSTDEV.Value = "";
            // 
            // tLabel47
            // 
            this.tLabel47.BackColor = System.Drawing.Color.Lavender;
            this.tLabel47.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel47.BorderBottom = true;
            this.tLabel47.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel47.BorderLeft = true;
            this.tLabel47.BorderRight = true;
            this.tLabel47.BorderTop = true;
            this.tLabel47.Caption = "공차";
            this.tLabel47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel47.FontSize = 12F;
            this.tLabel47.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel47.Location = new System.Drawing.Point(1036, 1);
            this.tLabel47.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel47.Name = "tLabel47";
            this.tLabel47.Size = new System.Drawing.Size(48, 34);
            this.tLabel47.TabIndex = 107;
            this.tLabel47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel47.Value = "공차";
            // 
            // tTOLEARENCE_NAME
            // 
            this.tTOLEARENCE_NAME.BackColor = System.Drawing.Color.White;
            this.tTOLEARENCE_NAME.BorderBackColor = System.Drawing.Color.White;
            this.tTOLEARENCE_NAME.BorderBottom = true;
            this.tTOLEARENCE_NAME.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tTOLEARENCE_NAME.BorderLeft = true;
            this.tTOLEARENCE_NAME.BorderRight = true;
            this.tTOLEARENCE_NAME.BorderTop = true;
            this.tTOLEARENCE_NAME.Caption = "";
            this.tTOLEARENCE_NAME.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tTOLEARENCE_NAME.FontSize = 12F;
            this.tTOLEARENCE_NAME.FontStyle = System.Drawing.FontStyle.Regular;
            this.tTOLEARENCE_NAME.Location = new System.Drawing.Point(1086, 1);
            this.tTOLEARENCE_NAME.Margin = new System.Windows.Forms.Padding(1);
            this.tTOLEARENCE_NAME.Name = "tTOLEARENCE_NAME";
            this.tTOLEARENCE_NAME.Size = new System.Drawing.Size(176, 34);
            this.tTOLEARENCE_NAME.TabIndex = 108;
            this.tTOLEARENCE_NAME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tTOLEARENCE_NAME.Value = "";
            // 
            // tLabel45
            // 
            this.tLabel45.BackColor = System.Drawing.Color.Lavender;
            this.tLabel45.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel45.BorderBottom = true;
            this.tLabel45.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel45.BorderLeft = true;
            this.tLabel45.BorderRight = true;
            this.tLabel45.BorderTop = true;
            this.tLabel45.Caption = "기준치";
            this.tLabel45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel45.FontSize = 12F;
            this.tLabel45.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel45.Location = new System.Drawing.Point(1, 37);
            this.tLabel45.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel45.Name = "tLabel45";
            this.tLabel45.Size = new System.Drawing.Size(88, 34);
            this.tLabel45.TabIndex = 109;
            this.tLabel45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel45.Value = "기준치";
            // 
            // tNorminal
            // 
            this.tNorminal.BackColor = System.Drawing.Color.White;
            this.tNorminal.BorderBackColor = System.Drawing.Color.White;
            this.tNorminal.BorderBottom = true;
            this.tNorminal.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tNorminal.BorderLeft = true;
            this.tNorminal.BorderRight = true;
            this.tNorminal.BorderTop = true;
            this.tNorminal.Caption = "";
            this.tNorminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tNorminal.FontSize = 12F;
            this.tNorminal.FontStyle = System.Drawing.FontStyle.Regular;
            this.tNorminal.Location = new System.Drawing.Point(91, 37);
            this.tNorminal.Margin = new System.Windows.Forms.Padding(1);
            this.tNorminal.Name = "tNorminal";
            this.tNorminal.Size = new System.Drawing.Size(176, 34);
            this.tNorminal.TabIndex = 110;
            this.tNorminal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tNorminal.Value = "";
            // 
            // tLabel7
            // 
            this.tLabel7.BackColor = System.Drawing.Color.Lavender;
            this.tLabel7.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel7.BorderBottom = true;
            this.tLabel7.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel7.BorderLeft = true;
            this.tLabel7.BorderRight = true;
            this.tLabel7.BorderTop = true;
            this.tLabel7.Caption = "Cpk";
            this.tLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel7.FontSize = 12F;
            this.tLabel7.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel7.Location = new System.Drawing.Point(269, 37);
            this.tLabel7.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel7.Name = "tLabel7";
            this.tLabel7.Size = new System.Drawing.Size(58, 34);
            this.tLabel7.TabIndex = 111;
            this.tLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel7.Value = "Cpk";
            // 
            // tCpk
            // 
            this.tCpk.BackColor = System.Drawing.Color.White;
            this.tCpk.BorderBackColor = System.Drawing.Color.White;
            this.tCpk.BorderBottom = true;
            this.tCpk.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tCpk.BorderLeft = true;
            this.tCpk.BorderRight = true;
            this.tCpk.BorderTop = true;
            this.tCpk.Caption = "";
            this.tCpk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCpk.FontSize = 12F;
            this.tCpk.FontStyle = System.Drawing.FontStyle.Regular;
            this.tCpk.Location = new System.Drawing.Point(329, 37);
            this.tCpk.Margin = new System.Windows.Forms.Padding(1);
            this.tCpk.Name = "tCpk";
            this.tCpk.Size = new System.Drawing.Size(176, 34);
            this.tCpk.TabIndex = 112;
            this.tCpk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tCpk.Value = "";
            // 
            // tLabel11
            // 
            this.tLabel11.BackColor = System.Drawing.Color.Lavender;
            this.tLabel11.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel11.BorderBottom = true;
            this.tLabel11.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel11.BorderLeft = true;
            this.tLabel11.BorderRight = true;
            this.tLabel11.BorderTop = true;
            this.tLabel11.Caption = "최대값";
            this.tLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel11.FontSize = 12F;
            this.tLabel11.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel11.Location = new System.Drawing.Point(508, 37);
            this.tLabel11.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel11.Name = "tLabel11";
            this.tLabel11.Size = new System.Drawing.Size(78, 34);
            this.tLabel11.TabIndex = 113;
            this.tLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel11.Value = "최대값";
            // 
            // tA_MAX
            // 
            this.tA_MAX.BackColor = System.Drawing.Color.White;
            this.tA_MAX.BorderBackColor = System.Drawing.Color.White;
            this.tA_MAX.BorderBottom = true;
            this.tA_MAX.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tA_MAX.BorderLeft = true;
            this.tA_MAX.BorderRight = true;
            this.tA_MAX.BorderTop = true;
            this.tA_MAX.Caption = "";
            this.tA_MAX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tA_MAX.FontSize = 12F;
            this.tA_MAX.FontStyle = System.Drawing.FontStyle.Regular;
            this.tA_MAX.Location = new System.Drawing.Point(588, 37);
            this.tA_MAX.Margin = new System.Windows.Forms.Padding(1);
            this.tA_MAX.Name = "tA_MAX";
            this.tA_MAX.Size = new System.Drawing.Size(176, 34);
            this.tA_MAX.TabIndex = 114;
            this.tA_MAX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tA_MAX.Value = "";
            // 
            // tLabel13
            // 
            this.tLabel13.BackColor = System.Drawing.Color.Lavender;
            this.tLabel13.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel13.BorderBottom = true;
            this.tLabel13.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel13.BorderLeft = true;
            this.tLabel13.BorderRight = true;
            this.tLabel13.BorderTop = true;
            this.tLabel13.Caption = "UCL";
            this.tLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel13.FontSize = 12F;
            this.tLabel13.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel13.Location = new System.Drawing.Point(767, 37);
            this.tLabel13.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel13.Name = "tLabel13";
            this.tLabel13.Size = new System.Drawing.Size(48, 34);
            this.tLabel13.TabIndex = 115;
            this.tLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel13.Value = "UCL";
            // 
            // tLabel14
            // 
            this.tLabel14.BackColor = System.Drawing.Color.Lavender;
            this.tLabel14.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel14.BorderBottom = true;
            this.tLabel14.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel14.BorderLeft = true;
            this.tLabel14.BorderRight = true;
            this.tLabel14.BorderTop = true;
            this.tLabel14.Caption = "X̄";
            this.tLabel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel14.FontSize = 12F;
            this.tLabel14.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel14.Location = new System.Drawing.Point(817, 37);
            this.tLabel14.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel14.Name = "tLabel14";
            this.tLabel14.Size = new System.Drawing.Size(38, 34);
            this.tLabel14.TabIndex = 116;
            this.tLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel14.Value = "X̄";
            // 
            // tX_Upper
            // 
            this.tX_Upper.BackColor = System.Drawing.Color.White;
            this.tX_Upper.BorderBackColor = System.Drawing.Color.White;
            this.tX_Upper.BorderBottom = true;
            this.tX_Upper.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tX_Upper.BorderLeft = true;
            this.tX_Upper.BorderRight = true;
            this.tX_Upper.BorderTop = true;
            this.tX_Upper.Caption = "";
            this.tX_Upper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tX_Upper.FontSize = 12F;
            this.tX_Upper.FontStyle = System.Drawing.FontStyle.Regular;
            this.tX_Upper.Location = new System.Drawing.Point(857, 37);
            this.tX_Upper.Margin = new System.Windows.Forms.Padding(1);
            this.tX_Upper.Name = "tX_Upper";
            this.tX_Upper.Size = new System.Drawing.Size(176, 34);
            this.tX_Upper.TabIndex = 117;
            this.tX_Upper.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tX_Upper.Value = "";
            // 
            // tLabel17
            // 
            this.tLabel17.BackColor = System.Drawing.Color.Lavender;
            this.tLabel17.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel17.BorderBottom = true;
            this.tLabel17.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel17.BorderLeft = true;
            this.tLabel17.BorderRight = true;
            this.tLabel17.BorderTop = true;
            this.tLabel17.Caption = "R";
            this.tLabel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel17.FontSize = 12F;
            this.tLabel17.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel17.Location = new System.Drawing.Point(1036, 37);
            this.tLabel17.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel17.Name = "tLabel17";
            this.tLabel17.Size = new System.Drawing.Size(48, 34);
            this.tLabel17.TabIndex = 118;
            this.tLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel17.Value = "R";
            // 
            // tR_UPPER
            // 
            this.tR_UPPER.BackColor = System.Drawing.Color.White;
            this.tR_UPPER.BorderBackColor = System.Drawing.Color.White;
            this.tR_UPPER.BorderBottom = true;
            this.tR_UPPER.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tR_UPPER.BorderLeft = true;
            this.tR_UPPER.BorderRight = true;
            this.tR_UPPER.BorderTop = true;
            this.tR_UPPER.Caption = "";
            this.tR_UPPER.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tR_UPPER.FontSize = 12F;
            this.tR_UPPER.FontStyle = System.Drawing.FontStyle.Regular;
            this.tR_UPPER.Location = new System.Drawing.Point(1086, 37);
            this.tR_UPPER.Margin = new System.Windows.Forms.Padding(1);
            this.tR_UPPER.Name = "tR_UPPER";
            this.tR_UPPER.Size = new System.Drawing.Size(176, 34);
            this.tR_UPPER.TabIndex = 119;
            this.tR_UPPER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tR_UPPER.Value = "";
            // 
            // tLabel19
            // 
            this.tLabel19.BackColor = System.Drawing.Color.Lavender;
            this.tLabel19.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel19.BorderBottom = true;
            this.tLabel19.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel19.BorderLeft = true;
            this.tLabel19.BorderRight = true;
            this.tLabel19.BorderTop = true;
            this.tLabel19.Caption = "상한(USL)";
            this.tLabel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel19.FontSize = 12F;
            this.tLabel19.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel19.Location = new System.Drawing.Point(1, 73);
            this.tLabel19.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel19.Name = "tLabel19";
            this.tLabel19.Size = new System.Drawing.Size(88, 34);
            this.tLabel19.TabIndex = 120;
            this.tLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel19.Value = "상한(USL)";
            // 
            // tTolUSL
            // 
            this.tTolUSL.BackColor = System.Drawing.Color.White;
            this.tTolUSL.BorderBackColor = System.Drawing.Color.White;
            this.tTolUSL.BorderBottom = true;
            this.tTolUSL.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tTolUSL.BorderLeft = true;
            this.tTolUSL.BorderRight = true;
            this.tTolUSL.BorderTop = true;
            this.tTolUSL.Caption = "";
            this.tTolUSL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tTolUSL.FontSize = 12F;
            this.tTolUSL.FontStyle = System.Drawing.FontStyle.Regular;
            this.tTolUSL.Location = new System.Drawing.Point(91, 73);
            this.tTolUSL.Margin = new System.Windows.Forms.Padding(1);
            this.tTolUSL.Name = "tTolUSL";
            this.tTolUSL.Size = new System.Drawing.Size(176, 34);
            this.tTolUSL.TabIndex = 121;
            this.tTolUSL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tTolUSL.Value = "";
            // 
            // tLabel22
            // 
            this.tLabel22.BackColor = System.Drawing.Color.Lavender;
            this.tLabel22.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel22.BorderBottom = true;
            this.tLabel22.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel22.BorderLeft = true;
            this.tLabel22.BorderRight = true;
            this.tLabel22.BorderTop = true;
            this.tLabel22.Caption = "Cpu";
            this.tLabel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel22.FontSize = 12F;
            this.tLabel22.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel22.Location = new System.Drawing.Point(269, 73);
            this.tLabel22.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel22.Name = "tLabel22";
            this.tLabel22.Size = new System.Drawing.Size(58, 34);
            this.tLabel22.TabIndex = 122;
            this.tLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel22.Value = "Cpu";
            // 
            // tCpu
            // 
            this.tCpu.BackColor = System.Drawing.Color.White;
            this.tCpu.BorderBackColor = System.Drawing.Color.White;
            this.tCpu.BorderBottom = true;
            this.tCpu.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tCpu.BorderLeft = true;
            this.tCpu.BorderRight = true;
            this.tCpu.BorderTop = true;
            this.tCpu.Caption = "";
            this.tCpu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCpu.FontSize = 12F;
            this.tCpu.FontStyle = System.Drawing.FontStyle.Regular;
            this.tCpu.Location = new System.Drawing.Point(329, 73);
            this.tCpu.Margin = new System.Windows.Forms.Padding(1);
            this.tCpu.Name = "tCpu";
            this.tCpu.Size = new System.Drawing.Size(176, 34);
            this.tCpu.TabIndex = 123;
            this.tCpu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tCpu.Value = "";
            // 
            // tLabel25
            // 
            this.tLabel25.BackColor = System.Drawing.Color.Lavender;
            this.tLabel25.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel25.BorderBottom = true;
            this.tLabel25.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel25.BorderLeft = true;
            this.tLabel25.BorderRight = true;
            this.tLabel25.BorderTop = true;
            this.tLabel25.Caption = "최소값";
            this.tLabel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel25.FontSize = 12F;
            this.tLabel25.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel25.Location = new System.Drawing.Point(508, 73);
            this.tLabel25.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel25.Name = "tLabel25";
            this.tLabel25.Size = new System.Drawing.Size(78, 34);
            this.tLabel25.TabIndex = 124;
            this.tLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel25.Value = "최소값";
            // 
            // tA_MIN
            // 
            this.tA_MIN.BackColor = System.Drawing.Color.White;
            this.tA_MIN.BorderBackColor = System.Drawing.Color.White;
            this.tA_MIN.BorderBottom = true;
            this.tA_MIN.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tA_MIN.BorderLeft = true;
            this.tA_MIN.BorderRight = true;
            this.tA_MIN.BorderTop = true;
            this.tA_MIN.Caption = "";
            this.tA_MIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tA_MIN.FontSize = 12F;
            this.tA_MIN.FontStyle = System.Drawing.FontStyle.Regular;
            this.tA_MIN.Location = new System.Drawing.Point(588, 73);
            this.tA_MIN.Margin = new System.Windows.Forms.Padding(1);
            this.tA_MIN.Name = "tA_MIN";
            this.tA_MIN.Size = new System.Drawing.Size(176, 34);
            this.tA_MIN.TabIndex = 125;
            this.tA_MIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tA_MIN.Value = "";
            // 
            // tLabel27
            // 
            this.tLabel27.BackColor = System.Drawing.Color.Lavender;
            this.tLabel27.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel27.BorderBottom = true;
            this.tLabel27.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel27.BorderLeft = true;
            this.tLabel27.BorderRight = true;
            this.tLabel27.BorderTop = true;
            this.tLabel27.Caption = "CL";
            this.tLabel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel27.FontSize = 12F;
            this.tLabel27.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel27.Location = new System.Drawing.Point(767, 73);
            this.tLabel27.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel27.Name = "tLabel27";
            this.tLabel27.Size = new System.Drawing.Size(48, 34);
            this.tLabel27.TabIndex = 126;
            this.tLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel27.Value = "CL";
            // 
            // tLabel28
            // 
            this.tLabel28.BackColor = System.Drawing.Color.Lavender;
            this.tLabel28.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel28.BorderBottom = true;
            this.tLabel28.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel28.BorderLeft = true;
            this.tLabel28.BorderRight = true;
            this.tLabel28.BorderTop = true;
            this.tLabel28.Caption = "X̄";
            this.tLabel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel28.FontSize = 12F;
            this.tLabel28.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel28.Location = new System.Drawing.Point(817, 73);
            this.tLabel28.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel28.Name = "tLabel28";
            this.tLabel28.Size = new System.Drawing.Size(38, 34);
            this.tLabel28.TabIndex = 127;
            this.tLabel28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel28.Value = "X̄";
            // 
            // tX_Cl
            // 
            this.tX_Cl.BackColor = System.Drawing.Color.White;
            this.tX_Cl.BorderBackColor = System.Drawing.Color.White;
            this.tX_Cl.BorderBottom = true;
            this.tX_Cl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tX_Cl.BorderLeft = true;
            this.tX_Cl.BorderRight = true;
            this.tX_Cl.BorderTop = true;
            this.tX_Cl.Caption = "";
            this.tX_Cl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tX_Cl.FontSize = 12F;
            this.tX_Cl.FontStyle = System.Drawing.FontStyle.Regular;
            this.tX_Cl.Location = new System.Drawing.Point(857, 73);
            this.tX_Cl.Margin = new System.Windows.Forms.Padding(1);
            this.tX_Cl.Name = "tX_Cl";
            this.tX_Cl.Size = new System.Drawing.Size(176, 34);
            this.tX_Cl.TabIndex = 128;
            this.tX_Cl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tX_Cl.Value = "";
            // 
            // tLabel31
            // 
            this.tLabel31.BackColor = System.Drawing.Color.Lavender;
            this.tLabel31.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel31.BorderBottom = true;
            this.tLabel31.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel31.BorderLeft = true;
            this.tLabel31.BorderRight = true;
            this.tLabel31.BorderTop = true;
            this.tLabel31.Caption = "R";
            this.tLabel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel31.FontSize = 12F;
            this.tLabel31.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel31.Location = new System.Drawing.Point(1036, 73);
            this.tLabel31.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel31.Name = "tLabel31";
            this.tLabel31.Size = new System.Drawing.Size(48, 34);
            this.tLabel31.TabIndex = 129;
            this.tLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel31.Value = "R";
            // 
            // tR_Cl
            // 
            this.tR_Cl.BackColor = System.Drawing.Color.White;
            this.tR_Cl.BorderBackColor = System.Drawing.Color.White;
            this.tR_Cl.BorderBottom = true;
            this.tR_Cl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tR_Cl.BorderLeft = true;
            this.tR_Cl.BorderRight = true;
            this.tR_Cl.BorderTop = true;
            this.tR_Cl.Caption = "";
            this.tR_Cl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tR_Cl.FontSize = 12F;
            this.tR_Cl.FontStyle = System.Drawing.FontStyle.Regular;
            this.tR_Cl.Location = new System.Drawing.Point(1086, 73);
            this.tR_Cl.Margin = new System.Windows.Forms.Padding(1);
            this.tR_Cl.Name = "tR_Cl";
            this.tR_Cl.Size = new System.Drawing.Size(176, 34);
            this.tR_Cl.TabIndex = 130;
            this.tR_Cl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tR_Cl.Value = "";
            // 
            // tLabel33
            // 
            this.tLabel33.BackColor = System.Drawing.Color.Lavender;
            this.tLabel33.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel33.BorderBottom = true;
            this.tLabel33.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel33.BorderLeft = true;
            this.tLabel33.BorderRight = true;
            this.tLabel33.BorderTop = true;
            this.tLabel33.Caption = "하한(LSL)";
            this.tLabel33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel33.FontSize = 12F;
            this.tLabel33.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel33.Location = new System.Drawing.Point(1, 109);
            this.tLabel33.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel33.Name = "tLabel33";
            this.tLabel33.Size = new System.Drawing.Size(88, 34);
            this.tLabel33.TabIndex = 131;
            this.tLabel33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel33.Value = "하한(LSL)";
            // 
            // tTolLSL
            // 
            this.tTolLSL.BackColor = System.Drawing.Color.White;
            this.tTolLSL.BorderBackColor = System.Drawing.Color.White;
            this.tTolLSL.BorderBottom = true;
            this.tTolLSL.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tTolLSL.BorderLeft = true;
            this.tTolLSL.BorderRight = true;
            this.tTolLSL.BorderTop = true;
            this.tTolLSL.Caption = "";
            this.tTolLSL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tTolLSL.FontSize = 12F;
            this.tTolLSL.FontStyle = System.Drawing.FontStyle.Regular;
            this.tTolLSL.Location = new System.Drawing.Point(91, 109);
            this.tTolLSL.Margin = new System.Windows.Forms.Padding(1);
            this.tTolLSL.Name = "tTolLSL";
            this.tTolLSL.Size = new System.Drawing.Size(176, 34);
            this.tTolLSL.TabIndex = 132;
            this.tTolLSL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tTolLSL.Value = "";
            // 
            // tLabel36
            // 
            this.tLabel36.BackColor = System.Drawing.Color.Lavender;
            this.tLabel36.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel36.BorderBottom = true;
            this.tLabel36.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel36.BorderLeft = true;
            this.tLabel36.BorderRight = true;
            this.tLabel36.BorderTop = true;
            this.tLabel36.Caption = "Cpl";
            this.tLabel36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel36.FontSize = 12F;
            this.tLabel36.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel36.Location = new System.Drawing.Point(269, 109);
            this.tLabel36.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel36.Name = "tLabel36";
            this.tLabel36.Size = new System.Drawing.Size(58, 34);
            this.tLabel36.TabIndex = 133;
            this.tLabel36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel36.Value = "Cpl";
            // 
            // tCpl
            // 
            this.tCpl.BackColor = System.Drawing.Color.White;
            this.tCpl.BorderBackColor = System.Drawing.Color.White;
            this.tCpl.BorderBottom = true;
            this.tCpl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tCpl.BorderLeft = true;
            this.tCpl.BorderRight = true;
            this.tCpl.BorderTop = true;
            this.tCpl.Caption = "";
            this.tCpl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCpl.FontSize = 12F;
            this.tCpl.FontStyle = System.Drawing.FontStyle.Regular;
            this.tCpl.Location = new System.Drawing.Point(329, 109);
            this.tCpl.Margin = new System.Windows.Forms.Padding(1);
            this.tCpl.Name = "tCpl";
            this.tCpl.Size = new System.Drawing.Size(176, 34);
            this.tCpl.TabIndex = 134;
            this.tCpl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tCpl.Value = "";
            // 
            // tLabel39
            // 
            this.tLabel39.BackColor = System.Drawing.Color.Lavender;
            this.tLabel39.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel39.BorderBottom = true;
            this.tLabel39.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel39.BorderLeft = true;
            this.tLabel39.BorderRight = true;
            this.tLabel39.BorderTop = true;
            this.tLabel39.Caption = "평균";
            this.tLabel39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel39.FontSize = 12F;
            this.tLabel39.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel39.Location = new System.Drawing.Point(508, 109);
            this.tLabel39.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel39.Name = "tLabel39";
            this.tLabel39.Size = new System.Drawing.Size(78, 34);
            this.tLabel39.TabIndex = 135;
            this.tLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel39.Value = "평균";
            // 
            // tA_MEAN
            // 
            this.tA_MEAN.BackColor = System.Drawing.Color.White;
            this.tA_MEAN.BorderBackColor = System.Drawing.Color.White;
            this.tA_MEAN.BorderBottom = true;
            this.tA_MEAN.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tA_MEAN.BorderLeft = true;
            this.tA_MEAN.BorderRight = true;
            this.tA_MEAN.BorderTop = true;
            this.tA_MEAN.Caption = "";
            this.tA_MEAN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tA_MEAN.FontSize = 12F;
            this.tA_MEAN.FontStyle = System.Drawing.FontStyle.Regular;
            this.tA_MEAN.Location = new System.Drawing.Point(588, 109);
            this.tA_MEAN.Margin = new System.Windows.Forms.Padding(1);
            this.tA_MEAN.Name = "tA_MEAN";
            this.tA_MEAN.Size = new System.Drawing.Size(176, 34);
            this.tA_MEAN.TabIndex = 136;
            this.tA_MEAN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tA_MEAN.Value = "";
            // 
            // tLabel41
            // 
            this.tLabel41.BackColor = System.Drawing.Color.Lavender;
            this.tLabel41.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel41.BorderBottom = true;
            this.tLabel41.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel41.BorderLeft = true;
            this.tLabel41.BorderRight = true;
            this.tLabel41.BorderTop = true;
            this.tLabel41.Caption = "LCL";
            this.tLabel41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel41.FontSize = 12F;
            this.tLabel41.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel41.Location = new System.Drawing.Point(767, 109);
            this.tLabel41.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel41.Name = "tLabel41";
            this.tLabel41.Size = new System.Drawing.Size(48, 34);
            this.tLabel41.TabIndex = 137;
            this.tLabel41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel41.Value = "LCL";
            // 
            // tLabel42
            // 
            this.tLabel42.BackColor = System.Drawing.Color.Lavender;
            this.tLabel42.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel42.BorderBottom = true;
            this.tLabel42.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel42.BorderLeft = true;
            this.tLabel42.BorderRight = true;
            this.tLabel42.BorderTop = true;
            this.tLabel42.Caption = "X̄";
            this.tLabel42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel42.FontSize = 12F;
            this.tLabel42.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel42.Location = new System.Drawing.Point(817, 109);
            this.tLabel42.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel42.Name = "tLabel42";
            this.tLabel42.Size = new System.Drawing.Size(38, 34);
            this.tLabel42.TabIndex = 138;
            this.tLabel42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel42.Value = "X̄";
            // 
            // tX_Lower
            // 
            this.tX_Lower.BackColor = System.Drawing.Color.White;
            this.tX_Lower.BorderBackColor = System.Drawing.Color.White;
            this.tX_Lower.BorderBottom = true;
            this.tX_Lower.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tX_Lower.BorderLeft = true;
            this.tX_Lower.BorderRight = true;
            this.tX_Lower.BorderTop = true;
            this.tX_Lower.Caption = "";
            this.tX_Lower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tX_Lower.FontSize = 12F;
            this.tX_Lower.FontStyle = System.Drawing.FontStyle.Regular;
            this.tX_Lower.Location = new System.Drawing.Point(857, 109);
            this.tX_Lower.Margin = new System.Windows.Forms.Padding(1);
            this.tX_Lower.Name = "tX_Lower";
            this.tX_Lower.Size = new System.Drawing.Size(176, 34);
            this.tX_Lower.TabIndex = 139;
            this.tX_Lower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tX_Lower.Value = "";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 144);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1264, 526);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tLabel46, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.ultraChart1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tLabel55, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.Grid1, 0, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(632, 526);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // tLabel46
            // 
            this.tLabel46.BackColor = System.Drawing.Color.Lavender;
            this.tLabel46.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel46.BorderBottom = true;
            this.tLabel46.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel46.BorderLeft = true;
            this.tLabel46.BorderRight = true;
            this.tLabel46.BorderTop = true;
            this.tLabel46.Caption = "히스토그램";
            this.tLabel46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel46.FontSize = 12F;
            this.tLabel46.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel46.Location = new System.Drawing.Point(1, 1);
            this.tLabel46.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel46.Name = "tLabel46";
            this.tLabel46.Size = new System.Drawing.Size(630, 28);
            this.tLabel46.TabIndex = 0;
            this.tLabel46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel46.Value = "히스토그램";
            // 
            // ultraChart1
            // 
            this.ultraChart1.BackColor = System.Drawing.Color.White;
            this.ultraChart1.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart;
            this.ultraChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraChart1.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.ultraChart1.Location = new System.Drawing.Point(1, 31);
            this.ultraChart1.Margin = new System.Windows.Forms.Padding(1);
            this.ultraChart1.Name = "ultraChart1";
            this.ultraChart1.Size = new System.Drawing.Size(630, 231);
            this.ultraChart1.TabIndex = 1;
            // 
            // tLabel55
            // 
            this.tLabel55.BackColor = System.Drawing.Color.Lavender;
            this.tLabel55.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel55.BorderBottom = true;
            this.tLabel55.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel55.BorderLeft = true;
            this.tLabel55.BorderRight = true;
            this.tLabel55.BorderTop = true;
            this.tLabel55.Caption = "군별 측정값";
            this.tLabel55.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel55.FontSize = 12F;
            this.tLabel55.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel55.Location = new System.Drawing.Point(1, 264);
            this.tLabel55.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel55.Name = "tLabel55";
            this.tLabel55.Size = new System.Drawing.Size(630, 28);
            this.tLabel55.TabIndex = 2;
            this.tLabel55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel55.Value = "군별 측정값";
            // 
            // Grid1
            // 
            this.Grid1.AllowUserToAddRows = false;
            this.Grid1.AllowUserToDeleteRows = false;
            this.Grid1.AllowUserToResizeRows = false;
            this.Grid1.BackgroundColor = System.Drawing.Color.White;
            this.Grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid1.Location = new System.Drawing.Point(1, 294);
            this.Grid1.Margin = new System.Windows.Forms.Padding(1);
            this.Grid1.Name = "Grid1";
            this.Grid1.ReadOnly = true;
            this.Grid1.RowTemplate.Height = 23;
            this.Grid1.Size = new System.Drawing.Size(630, 231);
            this.Grid1.TabIndex = 3;
            this.Grid1.Resize += new System.EventHandler(this.Grid1_Resize);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tLabel3, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.ultraChart2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tLabel5, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.ultraChart3, 0, 3);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(632, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(632, 526);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // tLabel3
            // 
            this.tLabel3.BackColor = System.Drawing.Color.Lavender;
            this.tLabel3.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel3.BorderBottom = true;
            this.tLabel3.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel3.BorderLeft = true;
            this.tLabel3.BorderRight = true;
            this.tLabel3.BorderTop = true;
            this.tLabel3.Caption = "X̄ 관리도";
            this.tLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel3.FontSize = 12F;
            this.tLabel3.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel3.Location = new System.Drawing.Point(1, 1);
            this.tLabel3.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel3.Name = "tLabel3";
            this.tLabel3.Size = new System.Drawing.Size(630, 28);
            this.tLabel3.TabIndex = 0;
            this.tLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel3.Value = "X̄ 관리도";
            // 
            // ultraChart2
            // 
            this.ultraChart2.BackColor = System.Drawing.Color.White;
            this.ultraChart2.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
            this.ultraChart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraChart2.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.ultraChart2.Location = new System.Drawing.Point(1, 31);
            this.ultraChart2.Margin = new System.Windows.Forms.Padding(1);
            this.ultraChart2.Name = "ultraChart2";
            this.ultraChart2.Size = new System.Drawing.Size(630, 231);
            this.ultraChart2.TabIndex = 1;
            // 
            // tLabel5
            // 
            this.tLabel5.BackColor = System.Drawing.Color.Lavender;
            this.tLabel5.BorderBackColor = System.Drawing.Color.Lavender;
            this.tLabel5.BorderBottom = true;
            this.tLabel5.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel5.BorderLeft = true;
            this.tLabel5.BorderRight = true;
            this.tLabel5.BorderTop = true;
            this.tLabel5.Caption = "R 관리도";
            this.tLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel5.FontSize = 12F;
            this.tLabel5.FontStyle = System.Drawing.FontStyle.Bold;
            this.tLabel5.Location = new System.Drawing.Point(1, 264);
            this.tLabel5.Margin = new System.Windows.Forms.Padding(1);
            this.tLabel5.Name = "tLabel5";
            this.tLabel5.Size = new System.Drawing.Size(630, 28);
            this.tLabel5.TabIndex = 2;
            this.tLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel5.Value = "R 관리도";
            // 
            // ultraChart3
            // 
            this.ultraChart3.BackColor = System.Drawing.Color.White;
            this.ultraChart3.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
            this.ultraChart3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraChart3.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.ultraChart3.Location = new System.Drawing.Point(1, 294);
            this.ultraChart3.Margin = new System.Windows.Forms.Padding(1);
            this.ultraChart3.Name = "ultraChart3";
            this.ultraChart3.Size = new System.Drawing.Size(630, 231);
            this.ultraChart3.TabIndex = 3;
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // APP_Z3001MA1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Panel_Main);
            this.Name = "APP_Z3001MA1";
            this.Size = new System.Drawing.Size(1264, 720);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Panel_Main.ResumeLayout(false);
            this.Panel_Cmd.ResumeLayout(false);
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Doc.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
