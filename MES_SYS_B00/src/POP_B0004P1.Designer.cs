namespace MES_SYS_B00
{
    partial class POP_B0004P1
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POP_B0004P1));
            this.windowsForm1 = new BranoVia.WindowsForm();
            this.Panel_Doc_s1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tButton2 = new BranoVia.TButton();
            this.tButton1 = new BranoVia.TButton();
            this.btn_Cancel = new BranoVia.TButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_STATUS_PROD = new BranoVia.TLabel();
            this.lbl_STATUS_WK_ORD = new BranoVia.TLabel();
            this.tLabel16 = new BranoVia.TLabel();
            this.tLabel13 = new BranoVia.TLabel();
            this.lbl_OPR_NO = new BranoVia.TLabel();
            this.lbl_WK_ORD_UNIT = new BranoVia.TLabel();
            this.tLabel3 = new BranoVia.TLabel();
            this.tLabel2 = new BranoVia.TLabel();
            this.tLabel1 = new BranoVia.TLabel();
            this.tLabel4 = new BranoVia.TLabel();
            this.tLabel5 = new BranoVia.TLabel();
            this.tLabel6 = new BranoVia.TLabel();
            this.lbl_ITEM_NM = new BranoVia.TLabel();
            this.lbl_WK_ORD_NO = new BranoVia.TLabel();
            this.lbl_ITEM_CD = new BranoVia.TLabel();
            this.tLabel9 = new BranoVia.TLabel();
            this.tLabel10 = new BranoVia.TLabel();
            this.lbl_WC_NM = new BranoVia.TLabel();
            this.tLabel12 = new BranoVia.TLabel();
            this.tLabel14 = new BranoVia.TLabel();
            this.lbl_WK_PLAN_DT = new BranoVia.TLabel();
            this.lbl_WK_ORD_QTY = new BranoVia.TLabel();
            this.lbl_GOOD_QTY = new BranoVia.TLabel();
            this.lbl_BAD_QTY = new BranoVia.TLabel();
            this.lbl_PLAN_START_DT = new BranoVia.TLabel();
            this.lbl_PLAN_END_DT = new BranoVia.TLabel();
            this.lbl_REAL_START_DT = new BranoVia.TLabel();
            this.tLabel22 = new BranoVia.TLabel();
            this.lbl_PRODT_ORDER_NO = new BranoVia.TLabel();
            this.tLabel11 = new BranoVia.TLabel();
            this.tLabel23 = new BranoVia.TLabel();
            this.lbl_CYCLE = new BranoVia.TLabel();
            this.tLabel8 = new BranoVia.TLabel();
            this.lbl_REAL_END_DT = new BranoVia.TLabel();
            this.tLabel7 = new BranoVia.TLabel();
            this.tLabel15 = new BranoVia.TLabel();
            this.tButton3 = new BranoVia.TButton();
            this.Panel_Doc_s1.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // windowsForm1
            // 
            this.windowsForm1.BorderColor = System.Drawing.Color.RoyalBlue;
            this.windowsForm1.BorderWidth = 5;
            this.windowsForm1.Caption = "작업지시 정보";
            this.windowsForm1.Close_Visible = true;
            this.windowsForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowsForm1.Font = new System.Drawing.Font("맑은 고딕", 22F, System.Drawing.FontStyle.Bold);
            this.windowsForm1.ForeColor = System.Drawing.Color.White;
            this.windowsForm1.Location = new System.Drawing.Point(0, 0);
            this.windowsForm1.Margin = new System.Windows.Forms.Padding(0);
            this.windowsForm1.Name = "windowsForm1";
            this.windowsForm1.Size = new System.Drawing.Size(812, 554);
            this.windowsForm1.TabIndex = 2;
            this.windowsForm1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.windowsForm1.Title_Height = 50;
            this.windowsForm1.Title_Icon = null;
            this.windowsForm1.Title_Visible = true;
            this.windowsForm1.CloseClick += new System.EventHandler(this.windowsForm1_CloseClick);
            // 
            // Panel_Doc_s1
            // 
            this.Panel_Doc_s1.ColumnCount = 1;
            this.Panel_Doc_s1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel_Doc_s1.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.Panel_Doc_s1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.Panel_Doc_s1.Location = new System.Drawing.Point(6, 50);
            this.Panel_Doc_s1.Name = "Panel_Doc_s1";
            this.Panel_Doc_s1.RowCount = 2;
            this.Panel_Doc_s1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel_Doc_s1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.Panel_Doc_s1.Size = new System.Drawing.Size(800, 500);
            this.Panel_Doc_s1.TabIndex = 3;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.tableLayoutPanel8.ColumnCount = 6;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.Controls.Add(this.tButton3, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.tButton2, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.tButton1, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.btn_Cancel, 5, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 430);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(800, 70);
            this.tableLayoutPanel8.TabIndex = 53;
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.SystemColors.Control;
            this.tButton2.BorderBackColor = System.Drawing.SystemColors.Control;
            this.tButton2.BorderBottom = true;
            this.tButton2.BorderColor = System.Drawing.SystemColors.Control;
            this.tButton2.BorderLeft = true;
            this.tButton2.BorderRight = true;
            this.tButton2.BorderTop = true;
            this.tButton2.BorderWidth = 0;
            this.tButton2.ButtonSelected = false;
            this.tButton2.Caption = "작업지시 마감";
            this.tButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tButton2.Font = new System.Drawing.Font("맑은 고딕", 14.25F);
            this.tButton2.FontSize = 14.25F;
            this.tButton2.FontStyle = System.Drawing.FontStyle.Regular;
            this.tButton2.ForeColor = System.Drawing.Color.Black;
            this.tButton2.IConImage1 = null;
            this.tButton2.IConImage2 = null;
            this.tButton2.IConViewFlag = false;
            this.tButton2.ImageButton = ((System.Drawing.Image)(resources.GetObject("tButton2.ImageButton")));
            this.tButton2.ImageButtonViewFlag = false;
            this.tButton2.Location = new System.Drawing.Point(373, 3);
            this.tButton2.Name = "tButton2";
            this.tButton2.Padding = new System.Windows.Forms.Padding(1);
            this.tButton2.SelectedWidth = 3;
            this.tButton2.Size = new System.Drawing.Size(169, 64);
            this.tButton2.TabIndex = 180;
            this.tButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tButton2.ButtonClick += new System.EventHandler(this.tButton2_ButtonClick);
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.SystemColors.Control;
            this.tButton1.BorderBackColor = System.Drawing.SystemColors.Control;
            this.tButton1.BorderBottom = true;
            this.tButton1.BorderColor = System.Drawing.SystemColors.Control;
            this.tButton1.BorderLeft = true;
            this.tButton1.BorderRight = true;
            this.tButton1.BorderTop = true;
            this.tButton1.BorderWidth = 0;
            this.tButton1.ButtonSelected = false;
            this.tButton1.Caption = "공정진행 조회";
            this.tButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tButton1.Font = new System.Drawing.Font("맑은 고딕", 14.25F);
            this.tButton1.FontSize = 14.25F;
            this.tButton1.FontStyle = System.Drawing.FontStyle.Regular;
            this.tButton1.ForeColor = System.Drawing.Color.Black;
            this.tButton1.IConImage1 = null;
            this.tButton1.IConImage2 = null;
            this.tButton1.IConViewFlag = false;
            this.tButton1.ImageButton = ((System.Drawing.Image)(resources.GetObject("tButton1.ImageButton")));
            this.tButton1.ImageButtonViewFlag = false;
            this.tButton1.Location = new System.Drawing.Point(3, 3);
            this.tButton1.Name = "tButton1";
            this.tButton1.Padding = new System.Windows.Forms.Padding(1);
            this.tButton1.SelectedWidth = 3;
            this.tButton1.Size = new System.Drawing.Size(169, 64);
            this.tButton1.TabIndex = 179;
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tButton1.ButtonClick += new System.EventHandler(this.tButton1_ButtonClick);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.BorderBackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.BorderBottom = true;
            this.btn_Cancel.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.BorderLeft = true;
            this.btn_Cancel.BorderRight = true;
            this.btn_Cancel.BorderTop = true;
            this.btn_Cancel.BorderWidth = 0;
            this.btn_Cancel.ButtonSelected = false;
            this.btn_Cancel.Caption = "닫기";
            this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Cancel.Font = new System.Drawing.Font("맑은 고딕", 14.25F);
            this.btn_Cancel.FontSize = 14.25F;
            this.btn_Cancel.FontStyle = System.Drawing.FontStyle.Regular;
            this.btn_Cancel.ForeColor = System.Drawing.Color.Black;
            this.btn_Cancel.IConImage1 = null;
            this.btn_Cancel.IConImage2 = null;
            this.btn_Cancel.IConViewFlag = false;
            this.btn_Cancel.ImageButton = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.ImageButton")));
            this.btn_Cancel.ImageButtonViewFlag = false;
            this.btn_Cancel.Location = new System.Drawing.Point(628, 3);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Padding = new System.Windows.Forms.Padding(1);
            this.btn_Cancel.SelectedWidth = 3;
            this.btn_Cancel.Size = new System.Drawing.Size(169, 64);
            this.btn_Cancel.TabIndex = 178;
            this.btn_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Cancel.ButtonClick += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel2.Controls.Add(this.lbl_STATUS_PROD, 5, 17);
            this.tableLayoutPanel2.Controls.Add(this.lbl_STATUS_WK_ORD, 2, 17);
            this.tableLayoutPanel2.Controls.Add(this.tLabel16, 4, 17);
            this.tableLayoutPanel2.Controls.Add(this.tLabel13, 1, 17);
            this.tableLayoutPanel2.Controls.Add(this.lbl_OPR_NO, 5, 15);
            this.tableLayoutPanel2.Controls.Add(this.lbl_WK_ORD_UNIT, 2, 13);
            this.tableLayoutPanel2.Controls.Add(this.tLabel3, 1, 9);
            this.tableLayoutPanel2.Controls.Add(this.tLabel2, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.tLabel1, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.tLabel4, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tLabel5, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.tLabel6, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbl_ITEM_NM, 5, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbl_WK_ORD_NO, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_ITEM_CD, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.tLabel9, 4, 5);
            this.tableLayoutPanel2.Controls.Add(this.tLabel10, 4, 7);
            this.tableLayoutPanel2.Controls.Add(this.lbl_WC_NM, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.tLabel12, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.tLabel14, 1, 11);
            this.tableLayoutPanel2.Controls.Add(this.lbl_WK_PLAN_DT, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.lbl_WK_ORD_QTY, 2, 7);
            this.tableLayoutPanel2.Controls.Add(this.lbl_GOOD_QTY, 2, 9);
            this.tableLayoutPanel2.Controls.Add(this.lbl_BAD_QTY, 2, 11);
            this.tableLayoutPanel2.Controls.Add(this.lbl_PLAN_START_DT, 5, 5);
            this.tableLayoutPanel2.Controls.Add(this.lbl_PLAN_END_DT, 5, 7);
            this.tableLayoutPanel2.Controls.Add(this.lbl_REAL_START_DT, 5, 9);
            this.tableLayoutPanel2.Controls.Add(this.tLabel22, 4, 13);
            this.tableLayoutPanel2.Controls.Add(this.lbl_PRODT_ORDER_NO, 5, 13);
            this.tableLayoutPanel2.Controls.Add(this.tLabel11, 1, 13);
            this.tableLayoutPanel2.Controls.Add(this.tLabel23, 4, 9);
            this.tableLayoutPanel2.Controls.Add(this.lbl_CYCLE, 2, 15);
            this.tableLayoutPanel2.Controls.Add(this.tLabel8, 4, 11);
            this.tableLayoutPanel2.Controls.Add(this.lbl_REAL_END_DT, 5, 11);
            this.tableLayoutPanel2.Controls.Add(this.tLabel7, 1, 15);
            this.tableLayoutPanel2.Controls.Add(this.tLabel15, 4, 15);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 19;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(794, 424);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // lbl_STATUS_PROD
            // 
            this.lbl_STATUS_PROD.BackColor = System.Drawing.Color.White;
            this.lbl_STATUS_PROD.BorderBackColor = System.Drawing.Color.White;
            this.lbl_STATUS_PROD.BorderBottom = true;
            this.lbl_STATUS_PROD.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_STATUS_PROD.BorderLeft = true;
            this.lbl_STATUS_PROD.BorderRight = true;
            this.lbl_STATUS_PROD.BorderTop = true;
            this.lbl_STATUS_PROD.Caption = "";
            this.lbl_STATUS_PROD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_STATUS_PROD.FontSize = 14.25F;
            this.lbl_STATUS_PROD.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_STATUS_PROD.Location = new System.Drawing.Point(525, 374);
            this.lbl_STATUS_PROD.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_STATUS_PROD.Name = "lbl_STATUS_PROD";
            this.lbl_STATUS_PROD.Size = new System.Drawing.Size(234, 34);
            this.lbl_STATUS_PROD.TabIndex = 39;
            this.lbl_STATUS_PROD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_STATUS_PROD.Value = "";
            // 
            // lbl_STATUS_WK_ORD
            // 
            this.lbl_STATUS_WK_ORD.BackColor = System.Drawing.Color.White;
            this.lbl_STATUS_WK_ORD.BorderBackColor = System.Drawing.Color.White;
            this.lbl_STATUS_WK_ORD.BorderBottom = true;
            this.lbl_STATUS_WK_ORD.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_STATUS_WK_ORD.BorderLeft = true;
            this.lbl_STATUS_WK_ORD.BorderRight = true;
            this.lbl_STATUS_WK_ORD.BorderTop = true;
            this.lbl_STATUS_WK_ORD.Caption = "";
            this.lbl_STATUS_WK_ORD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_STATUS_WK_ORD.FontSize = 14.25F;
            this.lbl_STATUS_WK_ORD.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_STATUS_WK_ORD.Location = new System.Drawing.Point(134, 374);
            this.lbl_STATUS_WK_ORD.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_STATUS_WK_ORD.Name = "lbl_STATUS_WK_ORD";
            this.lbl_STATUS_WK_ORD.Size = new System.Drawing.Size(234, 34);
            this.lbl_STATUS_WK_ORD.TabIndex = 38;
            this.lbl_STATUS_WK_ORD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_STATUS_WK_ORD.Value = "";
            // 
            // tLabel16
            // 
            this.tLabel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel16.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel16.BorderBottom = true;
            this.tLabel16.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel16.BorderLeft = true;
            this.tLabel16.BorderRight = true;
            this.tLabel16.BorderTop = true;
            this.tLabel16.Caption = "오더상태";
            this.tLabel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel16.FontSize = 14F;
            this.tLabel16.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel16.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel16.Location = new System.Drawing.Point(423, 374);
            this.tLabel16.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel16.Name = "tLabel16";
            this.tLabel16.Size = new System.Drawing.Size(98, 34);
            this.tLabel16.TabIndex = 37;
            this.tLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel16.Value = "오더상태";
            // 
            // tLabel13
            // 
            this.tLabel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel13.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel13.BorderBottom = true;
            this.tLabel13.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel13.BorderLeft = true;
            this.tLabel13.BorderRight = true;
            this.tLabel13.BorderTop = true;
            this.tLabel13.Caption = "지시상태";
            this.tLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel13.FontSize = 14F;
            this.tLabel13.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel13.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel13.Location = new System.Drawing.Point(32, 374);
            this.tLabel13.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel13.Name = "tLabel13";
            this.tLabel13.Size = new System.Drawing.Size(98, 34);
            this.tLabel13.TabIndex = 36;
            this.tLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel13.Value = "지시상태";
            // 
            // lbl_OPR_NO
            // 
            this.lbl_OPR_NO.BackColor = System.Drawing.Color.White;
            this.lbl_OPR_NO.BorderBackColor = System.Drawing.Color.White;
            this.lbl_OPR_NO.BorderBottom = true;
            this.lbl_OPR_NO.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_OPR_NO.BorderLeft = true;
            this.lbl_OPR_NO.BorderRight = true;
            this.lbl_OPR_NO.BorderTop = true;
            this.lbl_OPR_NO.Caption = "010";
            this.lbl_OPR_NO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_OPR_NO.FontSize = 14.25F;
            this.lbl_OPR_NO.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_OPR_NO.Location = new System.Drawing.Point(525, 330);
            this.lbl_OPR_NO.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_OPR_NO.Name = "lbl_OPR_NO";
            this.lbl_OPR_NO.Size = new System.Drawing.Size(234, 34);
            this.lbl_OPR_NO.TabIndex = 35;
            this.lbl_OPR_NO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_OPR_NO.Value = "010";
            // 
            // lbl_WK_ORD_UNIT
            // 
            this.lbl_WK_ORD_UNIT.BackColor = System.Drawing.Color.White;
            this.lbl_WK_ORD_UNIT.BorderBackColor = System.Drawing.Color.White;
            this.lbl_WK_ORD_UNIT.BorderBottom = true;
            this.lbl_WK_ORD_UNIT.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_WK_ORD_UNIT.BorderLeft = true;
            this.lbl_WK_ORD_UNIT.BorderRight = true;
            this.lbl_WK_ORD_UNIT.BorderTop = true;
            this.lbl_WK_ORD_UNIT.Caption = "EA";
            this.lbl_WK_ORD_UNIT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_WK_ORD_UNIT.FontSize = 14.25F;
            this.lbl_WK_ORD_UNIT.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_WK_ORD_UNIT.Location = new System.Drawing.Point(134, 286);
            this.lbl_WK_ORD_UNIT.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_WK_ORD_UNIT.Name = "lbl_WK_ORD_UNIT";
            this.lbl_WK_ORD_UNIT.Size = new System.Drawing.Size(234, 34);
            this.lbl_WK_ORD_UNIT.TabIndex = 33;
            this.lbl_WK_ORD_UNIT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_WK_ORD_UNIT.Value = "EA";
            // 
            // tLabel3
            // 
            this.tLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel3.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel3.BorderBottom = true;
            this.tLabel3.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel3.BorderLeft = true;
            this.tLabel3.BorderRight = true;
            this.tLabel3.BorderTop = true;
            this.tLabel3.Caption = "총생산량";
            this.tLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel3.FontSize = 14F;
            this.tLabel3.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel3.ForeColor = System.Drawing.Color.Black;
            this.tLabel3.Location = new System.Drawing.Point(32, 198);
            this.tLabel3.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel3.Name = "tLabel3";
            this.tLabel3.Size = new System.Drawing.Size(98, 34);
            this.tLabel3.TabIndex = 2;
            this.tLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel3.Value = "총생산량";
            // 
            // tLabel2
            // 
            this.tLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel2.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel2.BorderBottom = true;
            this.tLabel2.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel2.BorderLeft = true;
            this.tLabel2.BorderRight = true;
            this.tLabel2.BorderTop = true;
            this.tLabel2.Caption = "지시수량";
            this.tLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel2.FontSize = 14F;
            this.tLabel2.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel2.ForeColor = System.Drawing.Color.Black;
            this.tLabel2.Location = new System.Drawing.Point(32, 154);
            this.tLabel2.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel2.Name = "tLabel2";
            this.tLabel2.Size = new System.Drawing.Size(98, 34);
            this.tLabel2.TabIndex = 1;
            this.tLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel2.Value = "지시수량";
            // 
            // tLabel1
            // 
            this.tLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel1.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel1.BorderBottom = true;
            this.tLabel1.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel1.BorderLeft = true;
            this.tLabel1.BorderRight = true;
            this.tLabel1.BorderTop = true;
            this.tLabel1.Caption = "지시일자";
            this.tLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel1.FontSize = 14F;
            this.tLabel1.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel1.Location = new System.Drawing.Point(32, 110);
            this.tLabel1.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel1.Name = "tLabel1";
            this.tLabel1.Size = new System.Drawing.Size(98, 34);
            this.tLabel1.TabIndex = 0;
            this.tLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel1.Value = "지시일자";
            // 
            // tLabel4
            // 
            this.tLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel4.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel4.BorderBottom = true;
            this.tLabel4.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel4.BorderLeft = true;
            this.tLabel4.BorderRight = true;
            this.tLabel4.BorderTop = true;
            this.tLabel4.Caption = "지시번호";
            this.tLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel4.FontSize = 14F;
            this.tLabel4.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel4.Location = new System.Drawing.Point(32, 22);
            this.tLabel4.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel4.Name = "tLabel4";
            this.tLabel4.Size = new System.Drawing.Size(98, 34);
            this.tLabel4.TabIndex = 7;
            this.tLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel4.Value = "지시번호";
            // 
            // tLabel5
            // 
            this.tLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel5.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel5.BorderBottom = true;
            this.tLabel5.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel5.BorderLeft = true;
            this.tLabel5.BorderRight = true;
            this.tLabel5.BorderTop = true;
            this.tLabel5.Caption = "품번";
            this.tLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel5.FontSize = 14F;
            this.tLabel5.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel5.Location = new System.Drawing.Point(32, 66);
            this.tLabel5.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel5.Name = "tLabel5";
            this.tLabel5.Size = new System.Drawing.Size(98, 34);
            this.tLabel5.TabIndex = 8;
            this.tLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel5.Value = "품번";
            // 
            // tLabel6
            // 
            this.tLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel6.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel6.BorderBottom = true;
            this.tLabel6.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel6.BorderLeft = true;
            this.tLabel6.BorderRight = true;
            this.tLabel6.BorderTop = true;
            this.tLabel6.Caption = "품명";
            this.tLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel6.FontSize = 14F;
            this.tLabel6.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel6.Location = new System.Drawing.Point(423, 66);
            this.tLabel6.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel6.Name = "tLabel6";
            this.tLabel6.Size = new System.Drawing.Size(98, 34);
            this.tLabel6.TabIndex = 9;
            this.tLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel6.Value = "품명";
            // 
            // lbl_ITEM_NM
            // 
            this.lbl_ITEM_NM.BackColor = System.Drawing.Color.White;
            this.lbl_ITEM_NM.BorderBackColor = System.Drawing.Color.White;
            this.lbl_ITEM_NM.BorderBottom = true;
            this.lbl_ITEM_NM.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_ITEM_NM.BorderLeft = true;
            this.lbl_ITEM_NM.BorderRight = true;
            this.lbl_ITEM_NM.BorderTop = true;
            this.lbl_ITEM_NM.Caption = "";
            this.lbl_ITEM_NM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ITEM_NM.FontSize = 14.25F;
            this.lbl_ITEM_NM.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_ITEM_NM.Location = new System.Drawing.Point(525, 66);
            this.lbl_ITEM_NM.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_ITEM_NM.Name = "lbl_ITEM_NM";
            this.lbl_ITEM_NM.Size = new System.Drawing.Size(234, 34);
            this.lbl_ITEM_NM.TabIndex = 10;
            this.lbl_ITEM_NM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_ITEM_NM.Value = "";
            // 
            // lbl_WK_ORD_NO
            // 
            this.lbl_WK_ORD_NO.BackColor = System.Drawing.Color.White;
            this.lbl_WK_ORD_NO.BorderBackColor = System.Drawing.Color.White;
            this.lbl_WK_ORD_NO.BorderBottom = true;
            this.lbl_WK_ORD_NO.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_WK_ORD_NO.BorderLeft = true;
            this.lbl_WK_ORD_NO.BorderRight = true;
            this.lbl_WK_ORD_NO.BorderTop = true;
            this.lbl_WK_ORD_NO.Caption = "";
            this.lbl_WK_ORD_NO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_WK_ORD_NO.FontSize = 14.25F;
            this.lbl_WK_ORD_NO.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_WK_ORD_NO.Location = new System.Drawing.Point(134, 22);
            this.lbl_WK_ORD_NO.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_WK_ORD_NO.Name = "lbl_WK_ORD_NO";
            this.lbl_WK_ORD_NO.Size = new System.Drawing.Size(234, 34);
            this.lbl_WK_ORD_NO.TabIndex = 11;
            this.lbl_WK_ORD_NO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_WK_ORD_NO.Value = "";
            // 
            // lbl_ITEM_CD
            // 
            this.lbl_ITEM_CD.BackColor = System.Drawing.Color.White;
            this.lbl_ITEM_CD.BorderBackColor = System.Drawing.Color.White;
            this.lbl_ITEM_CD.BorderBottom = true;
            this.lbl_ITEM_CD.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_ITEM_CD.BorderLeft = true;
            this.lbl_ITEM_CD.BorderRight = true;
            this.lbl_ITEM_CD.BorderTop = true;
            this.lbl_ITEM_CD.Caption = "";
            this.lbl_ITEM_CD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ITEM_CD.FontSize = 14.25F;
            this.lbl_ITEM_CD.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_ITEM_CD.Location = new System.Drawing.Point(134, 66);
            this.lbl_ITEM_CD.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_ITEM_CD.Name = "lbl_ITEM_CD";
            this.lbl_ITEM_CD.Size = new System.Drawing.Size(234, 34);
            this.lbl_ITEM_CD.TabIndex = 12;
            this.lbl_ITEM_CD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_ITEM_CD.Value = "";
            // 
            // tLabel9
            // 
            this.tLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel9.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel9.BorderBottom = true;
            this.tLabel9.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel9.BorderLeft = true;
            this.tLabel9.BorderRight = true;
            this.tLabel9.BorderTop = true;
            this.tLabel9.Caption = "착수예정";
            this.tLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel9.FontSize = 14F;
            this.tLabel9.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel9.Location = new System.Drawing.Point(423, 110);
            this.tLabel9.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel9.Name = "tLabel9";
            this.tLabel9.Size = new System.Drawing.Size(98, 34);
            this.tLabel9.TabIndex = 13;
            this.tLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel9.Value = "착수예정";
            // 
            // tLabel10
            // 
            this.tLabel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel10.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel10.BorderBottom = true;
            this.tLabel10.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel10.BorderLeft = true;
            this.tLabel10.BorderRight = true;
            this.tLabel10.BorderTop = true;
            this.tLabel10.Caption = "착수완료";
            this.tLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel10.FontSize = 14F;
            this.tLabel10.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel10.Location = new System.Drawing.Point(423, 154);
            this.tLabel10.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel10.Name = "tLabel10";
            this.tLabel10.Size = new System.Drawing.Size(98, 34);
            this.tLabel10.TabIndex = 14;
            this.tLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel10.Value = "착수완료";
            // 
            // lbl_WC_NM
            // 
            this.lbl_WC_NM.BackColor = System.Drawing.Color.White;
            this.lbl_WC_NM.BorderBackColor = System.Drawing.Color.White;
            this.lbl_WC_NM.BorderBottom = true;
            this.lbl_WC_NM.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_WC_NM.BorderLeft = true;
            this.lbl_WC_NM.BorderRight = true;
            this.lbl_WC_NM.BorderTop = true;
            this.lbl_WC_NM.Caption = "";
            this.lbl_WC_NM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_WC_NM.FontSize = 14.25F;
            this.lbl_WC_NM.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_WC_NM.Location = new System.Drawing.Point(525, 22);
            this.lbl_WC_NM.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_WC_NM.Name = "lbl_WC_NM";
            this.lbl_WC_NM.Size = new System.Drawing.Size(234, 34);
            this.lbl_WC_NM.TabIndex = 17;
            this.lbl_WC_NM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_WC_NM.Value = "";
            // 
            // tLabel12
            // 
            this.tLabel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel12.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel12.BorderBottom = true;
            this.tLabel12.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel12.BorderLeft = true;
            this.tLabel12.BorderRight = true;
            this.tLabel12.BorderTop = true;
            this.tLabel12.Caption = "작업장";
            this.tLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel12.FontSize = 14F;
            this.tLabel12.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel12.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel12.Location = new System.Drawing.Point(423, 22);
            this.tLabel12.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel12.Name = "tLabel12";
            this.tLabel12.Size = new System.Drawing.Size(98, 34);
            this.tLabel12.TabIndex = 16;
            this.tLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel12.Value = "작업장";
            // 
            // tLabel14
            // 
            this.tLabel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel14.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel14.BorderBottom = true;
            this.tLabel14.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel14.BorderLeft = true;
            this.tLabel14.BorderRight = true;
            this.tLabel14.BorderTop = true;
            this.tLabel14.Caption = "총불량";
            this.tLabel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel14.FontSize = 14F;
            this.tLabel14.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel14.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel14.Location = new System.Drawing.Point(32, 242);
            this.tLabel14.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel14.Name = "tLabel14";
            this.tLabel14.Size = new System.Drawing.Size(98, 34);
            this.tLabel14.TabIndex = 18;
            this.tLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel14.Value = "총불량";
            // 
            // lbl_WK_PLAN_DT
            // 
            this.lbl_WK_PLAN_DT.BackColor = System.Drawing.Color.White;
            this.lbl_WK_PLAN_DT.BorderBackColor = System.Drawing.Color.White;
            this.lbl_WK_PLAN_DT.BorderBottom = true;
            this.lbl_WK_PLAN_DT.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_WK_PLAN_DT.BorderLeft = true;
            this.lbl_WK_PLAN_DT.BorderRight = true;
            this.lbl_WK_PLAN_DT.BorderTop = true;
            this.lbl_WK_PLAN_DT.Caption = "";
            this.lbl_WK_PLAN_DT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_WK_PLAN_DT.FontSize = 14.25F;
            this.lbl_WK_PLAN_DT.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_WK_PLAN_DT.Location = new System.Drawing.Point(134, 110);
            this.lbl_WK_PLAN_DT.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_WK_PLAN_DT.Name = "lbl_WK_PLAN_DT";
            this.lbl_WK_PLAN_DT.Size = new System.Drawing.Size(234, 34);
            this.lbl_WK_PLAN_DT.TabIndex = 19;
            this.lbl_WK_PLAN_DT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_WK_PLAN_DT.Value = "";
            // 
            // lbl_WK_ORD_QTY
            // 
            this.lbl_WK_ORD_QTY.BackColor = System.Drawing.Color.White;
            this.lbl_WK_ORD_QTY.BorderBackColor = System.Drawing.Color.White;
            this.lbl_WK_ORD_QTY.BorderBottom = true;
            this.lbl_WK_ORD_QTY.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_WK_ORD_QTY.BorderLeft = true;
            this.lbl_WK_ORD_QTY.BorderRight = true;
            this.lbl_WK_ORD_QTY.BorderTop = true;
            this.lbl_WK_ORD_QTY.Caption = "0";
            this.lbl_WK_ORD_QTY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_WK_ORD_QTY.FontSize = 14.25F;
            this.lbl_WK_ORD_QTY.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_WK_ORD_QTY.Location = new System.Drawing.Point(134, 154);
            this.lbl_WK_ORD_QTY.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_WK_ORD_QTY.Name = "lbl_WK_ORD_QTY";
            this.lbl_WK_ORD_QTY.Size = new System.Drawing.Size(234, 34);
            this.lbl_WK_ORD_QTY.TabIndex = 20;
            this.lbl_WK_ORD_QTY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_WK_ORD_QTY.Value = "0";
            // 
            // lbl_GOOD_QTY
            // 
            this.lbl_GOOD_QTY.BackColor = System.Drawing.Color.White;
            this.lbl_GOOD_QTY.BorderBackColor = System.Drawing.Color.White;
            this.lbl_GOOD_QTY.BorderBottom = true;
            this.lbl_GOOD_QTY.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_GOOD_QTY.BorderLeft = true;
            this.lbl_GOOD_QTY.BorderRight = true;
            this.lbl_GOOD_QTY.BorderTop = true;
            this.lbl_GOOD_QTY.Caption = "0";
            this.lbl_GOOD_QTY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_GOOD_QTY.FontSize = 14.25F;
            this.lbl_GOOD_QTY.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_GOOD_QTY.Location = new System.Drawing.Point(134, 198);
            this.lbl_GOOD_QTY.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_GOOD_QTY.Name = "lbl_GOOD_QTY";
            this.lbl_GOOD_QTY.Size = new System.Drawing.Size(234, 34);
            this.lbl_GOOD_QTY.TabIndex = 21;
            this.lbl_GOOD_QTY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_GOOD_QTY.Value = "0";
            // 
            // lbl_BAD_QTY
            // 
            this.lbl_BAD_QTY.BackColor = System.Drawing.Color.White;
            this.lbl_BAD_QTY.BorderBackColor = System.Drawing.Color.White;
            this.lbl_BAD_QTY.BorderBottom = true;
            this.lbl_BAD_QTY.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_BAD_QTY.BorderLeft = true;
            this.lbl_BAD_QTY.BorderRight = true;
            this.lbl_BAD_QTY.BorderTop = true;
            this.lbl_BAD_QTY.Caption = "0";
            this.lbl_BAD_QTY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BAD_QTY.FontSize = 14.25F;
            this.lbl_BAD_QTY.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_BAD_QTY.Location = new System.Drawing.Point(134, 242);
            this.lbl_BAD_QTY.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_BAD_QTY.Name = "lbl_BAD_QTY";
            this.lbl_BAD_QTY.Size = new System.Drawing.Size(234, 34);
            this.lbl_BAD_QTY.TabIndex = 22;
            this.lbl_BAD_QTY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_BAD_QTY.Value = "0";
            // 
            // lbl_PLAN_START_DT
            // 
            this.lbl_PLAN_START_DT.BackColor = System.Drawing.Color.White;
            this.lbl_PLAN_START_DT.BorderBackColor = System.Drawing.Color.White;
            this.lbl_PLAN_START_DT.BorderBottom = true;
            this.lbl_PLAN_START_DT.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_PLAN_START_DT.BorderLeft = true;
            this.lbl_PLAN_START_DT.BorderRight = true;
            this.lbl_PLAN_START_DT.BorderTop = true;
            this.lbl_PLAN_START_DT.Caption = "";
            this.lbl_PLAN_START_DT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PLAN_START_DT.FontSize = 14.25F;
            this.lbl_PLAN_START_DT.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_PLAN_START_DT.Location = new System.Drawing.Point(525, 110);
            this.lbl_PLAN_START_DT.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_PLAN_START_DT.Name = "lbl_PLAN_START_DT";
            this.lbl_PLAN_START_DT.Size = new System.Drawing.Size(234, 34);
            this.lbl_PLAN_START_DT.TabIndex = 23;
            this.lbl_PLAN_START_DT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_PLAN_START_DT.Value = "";
            // 
            // lbl_PLAN_END_DT
            // 
            this.lbl_PLAN_END_DT.BackColor = System.Drawing.Color.White;
            this.lbl_PLAN_END_DT.BorderBackColor = System.Drawing.Color.White;
            this.lbl_PLAN_END_DT.BorderBottom = true;
            this.lbl_PLAN_END_DT.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_PLAN_END_DT.BorderLeft = true;
            this.lbl_PLAN_END_DT.BorderRight = true;
            this.lbl_PLAN_END_DT.BorderTop = true;
            this.lbl_PLAN_END_DT.Caption = "";
            this.lbl_PLAN_END_DT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PLAN_END_DT.FontSize = 14.25F;
            this.lbl_PLAN_END_DT.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_PLAN_END_DT.Location = new System.Drawing.Point(525, 154);
            this.lbl_PLAN_END_DT.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_PLAN_END_DT.Name = "lbl_PLAN_END_DT";
            this.lbl_PLAN_END_DT.Size = new System.Drawing.Size(234, 34);
            this.lbl_PLAN_END_DT.TabIndex = 24;
            this.lbl_PLAN_END_DT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_PLAN_END_DT.Value = "";
            // 
            // lbl_REAL_START_DT
            // 
            this.lbl_REAL_START_DT.BackColor = System.Drawing.Color.White;
            this.lbl_REAL_START_DT.BorderBackColor = System.Drawing.Color.White;
            this.lbl_REAL_START_DT.BorderBottom = true;
            this.lbl_REAL_START_DT.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_REAL_START_DT.BorderLeft = true;
            this.lbl_REAL_START_DT.BorderRight = true;
            this.lbl_REAL_START_DT.BorderTop = true;
            this.lbl_REAL_START_DT.Caption = "";
            this.lbl_REAL_START_DT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_REAL_START_DT.FontSize = 14.25F;
            this.lbl_REAL_START_DT.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_REAL_START_DT.Location = new System.Drawing.Point(525, 198);
            this.lbl_REAL_START_DT.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_REAL_START_DT.Name = "lbl_REAL_START_DT";
            this.lbl_REAL_START_DT.Size = new System.Drawing.Size(234, 34);
            this.lbl_REAL_START_DT.TabIndex = 25;
            this.lbl_REAL_START_DT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_REAL_START_DT.Value = "";
            // 
            // tLabel22
            // 
            this.tLabel22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel22.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel22.BorderBottom = true;
            this.tLabel22.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel22.BorderLeft = true;
            this.tLabel22.BorderRight = true;
            this.tLabel22.BorderTop = true;
            this.tLabel22.Caption = "제조오더";
            this.tLabel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel22.FontSize = 14F;
            this.tLabel22.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel22.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel22.Location = new System.Drawing.Point(423, 286);
            this.tLabel22.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel22.Name = "tLabel22";
            this.tLabel22.Size = new System.Drawing.Size(98, 34);
            this.tLabel22.TabIndex = 26;
            this.tLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel22.Value = "제조오더";
            // 
            // lbl_PRODT_ORDER_NO
            // 
            this.lbl_PRODT_ORDER_NO.BackColor = System.Drawing.Color.White;
            this.lbl_PRODT_ORDER_NO.BorderBackColor = System.Drawing.Color.White;
            this.lbl_PRODT_ORDER_NO.BorderBottom = true;
            this.lbl_PRODT_ORDER_NO.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_PRODT_ORDER_NO.BorderLeft = true;
            this.lbl_PRODT_ORDER_NO.BorderRight = true;
            this.lbl_PRODT_ORDER_NO.BorderTop = true;
            this.lbl_PRODT_ORDER_NO.Caption = "";
            this.lbl_PRODT_ORDER_NO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PRODT_ORDER_NO.FontSize = 14.25F;
            this.lbl_PRODT_ORDER_NO.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_PRODT_ORDER_NO.Location = new System.Drawing.Point(525, 286);
            this.lbl_PRODT_ORDER_NO.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_PRODT_ORDER_NO.Name = "lbl_PRODT_ORDER_NO";
            this.lbl_PRODT_ORDER_NO.Size = new System.Drawing.Size(234, 34);
            this.lbl_PRODT_ORDER_NO.TabIndex = 28;
            this.lbl_PRODT_ORDER_NO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_PRODT_ORDER_NO.Value = "";
            // 
            // tLabel11
            // 
            this.tLabel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel11.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel11.BorderBottom = true;
            this.tLabel11.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel11.BorderLeft = true;
            this.tLabel11.BorderRight = true;
            this.tLabel11.BorderTop = true;
            this.tLabel11.Caption = "단위";
            this.tLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel11.FontSize = 14F;
            this.tLabel11.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel11.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel11.Location = new System.Drawing.Point(32, 286);
            this.tLabel11.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel11.Name = "tLabel11";
            this.tLabel11.Size = new System.Drawing.Size(98, 34);
            this.tLabel11.TabIndex = 15;
            this.tLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel11.Value = "단위";
            // 
            // tLabel23
            // 
            this.tLabel23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel23.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel23.BorderBottom = true;
            this.tLabel23.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel23.BorderLeft = true;
            this.tLabel23.BorderRight = true;
            this.tLabel23.BorderTop = true;
            this.tLabel23.Caption = "착수일";
            this.tLabel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel23.FontSize = 14F;
            this.tLabel23.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel23.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel23.Location = new System.Drawing.Point(423, 198);
            this.tLabel23.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel23.Name = "tLabel23";
            this.tLabel23.Size = new System.Drawing.Size(98, 34);
            this.tLabel23.TabIndex = 27;
            this.tLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel23.Value = "착수일";
            // 
            // lbl_CYCLE
            // 
            this.lbl_CYCLE.BackColor = System.Drawing.Color.White;
            this.lbl_CYCLE.BorderBackColor = System.Drawing.Color.White;
            this.lbl_CYCLE.BorderBottom = true;
            this.lbl_CYCLE.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_CYCLE.BorderLeft = true;
            this.lbl_CYCLE.BorderRight = true;
            this.lbl_CYCLE.BorderTop = true;
            this.lbl_CYCLE.Caption = "0";
            this.lbl_CYCLE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CYCLE.FontSize = 14.25F;
            this.lbl_CYCLE.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_CYCLE.Location = new System.Drawing.Point(134, 330);
            this.lbl_CYCLE.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_CYCLE.Name = "lbl_CYCLE";
            this.lbl_CYCLE.Size = new System.Drawing.Size(234, 34);
            this.lbl_CYCLE.TabIndex = 29;
            this.lbl_CYCLE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_CYCLE.Value = "0";
            // 
            // tLabel8
            // 
            this.tLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel8.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel8.BorderBottom = true;
            this.tLabel8.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel8.BorderLeft = true;
            this.tLabel8.BorderRight = true;
            this.tLabel8.BorderTop = true;
            this.tLabel8.Caption = "완료일";
            this.tLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLabel8.FontSize = 14F;
            this.tLabel8.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel8.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel8.Location = new System.Drawing.Point(423, 242);
            this.tLabel8.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel8.Name = "tLabel8";
            this.tLabel8.Size = new System.Drawing.Size(98, 34);
            this.tLabel8.TabIndex = 30;
            this.tLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel8.Value = "완료일";
            // 
            // lbl_REAL_END_DT
            // 
            this.lbl_REAL_END_DT.BackColor = System.Drawing.Color.White;
            this.lbl_REAL_END_DT.BorderBackColor = System.Drawing.Color.White;
            this.lbl_REAL_END_DT.BorderBottom = true;
            this.lbl_REAL_END_DT.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.lbl_REAL_END_DT.BorderLeft = true;
            this.lbl_REAL_END_DT.BorderRight = true;
            this.lbl_REAL_END_DT.BorderTop = true;
            this.lbl_REAL_END_DT.Caption = "";
            this.lbl_REAL_END_DT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_REAL_END_DT.FontSize = 14.25F;
            this.lbl_REAL_END_DT.FontStyle = System.Drawing.FontStyle.Regular;
            this.lbl_REAL_END_DT.Location = new System.Drawing.Point(525, 242);
            this.lbl_REAL_END_DT.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_REAL_END_DT.Name = "lbl_REAL_END_DT";
            this.lbl_REAL_END_DT.Size = new System.Drawing.Size(234, 34);
            this.lbl_REAL_END_DT.TabIndex = 31;
            this.lbl_REAL_END_DT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_REAL_END_DT.Value = "";
            // 
            // tLabel7
            // 
            this.tLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel7.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel7.BorderBottom = true;
            this.tLabel7.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel7.BorderLeft = true;
            this.tLabel7.BorderRight = true;
            this.tLabel7.BorderTop = true;
            this.tLabel7.Caption = "Cycle";
            this.tLabel7.FontSize = 14F;
            this.tLabel7.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel7.Location = new System.Drawing.Point(32, 330);
            this.tLabel7.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel7.Name = "tLabel7";
            this.tLabel7.Size = new System.Drawing.Size(98, 34);
            this.tLabel7.TabIndex = 32;
            this.tLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel7.Value = "Cycle";
            // 
            // tLabel15
            // 
            this.tLabel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel15.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
            this.tLabel15.BorderBottom = true;
            this.tLabel15.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tLabel15.BorderLeft = true;
            this.tLabel15.BorderRight = true;
            this.tLabel15.BorderTop = true;
            this.tLabel15.Caption = "공순";
            this.tLabel15.FontSize = 14F;
            this.tLabel15.FontStyle = System.Drawing.FontStyle.Regular;
            this.tLabel15.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tLabel15.Location = new System.Drawing.Point(423, 330);
            this.tLabel15.Margin = new System.Windows.Forms.Padding(2);
            this.tLabel15.Name = "tLabel15";
            this.tLabel15.Size = new System.Drawing.Size(98, 34);
            this.tLabel15.TabIndex = 34;
            this.tLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tLabel15.Value = "공순";
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.SystemColors.Control;
            this.tButton3.BorderBackColor = System.Drawing.SystemColors.Control;
            this.tButton3.BorderBottom = true;
            this.tButton3.BorderColor = System.Drawing.SystemColors.Control;
            this.tButton3.BorderLeft = true;
            this.tButton3.BorderRight = true;
            this.tButton3.BorderTop = true;
            this.tButton3.BorderWidth = 0;
            this.tButton3.ButtonSelected = false;
            this.tButton3.Caption = "공정순서 조회";
            this.tButton3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tButton3.Font = new System.Drawing.Font("맑은 고딕", 14.25F);
            this.tButton3.FontSize = 14.25F;
            this.tButton3.FontStyle = System.Drawing.FontStyle.Regular;
            this.tButton3.ForeColor = System.Drawing.Color.Black;
            this.tButton3.IConImage1 = null;
            this.tButton3.IConImage2 = null;
            this.tButton3.IConViewFlag = false;
            this.tButton3.ImageButton = ((System.Drawing.Image)(resources.GetObject("tButton3.ImageButton")));
            this.tButton3.ImageButtonViewFlag = false;
            this.tButton3.Location = new System.Drawing.Point(178, 3);
            this.tButton3.Name = "tButton3";
            this.tButton3.Padding = new System.Windows.Forms.Padding(1);
            this.tButton3.SelectedWidth = 3;
            this.tButton3.Size = new System.Drawing.Size(169, 64);
            this.tButton3.TabIndex = 181;
            this.tButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tButton3.ButtonClick += new System.EventHandler(this.tButton3_ButtonClick);
            // 
            // POP_B0004P1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 554);
            this.Controls.Add(this.Panel_Doc_s1);
            this.Controls.Add(this.windowsForm1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "POP_B0004P1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "POP_WK_ORDER";
            this.Panel_Doc_s1.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BranoVia.WindowsForm windowsForm1;
        private System.Windows.Forms.TableLayoutPanel Panel_Doc_s1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private BranoVia.TButton btn_Cancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private BranoVia.TLabel tLabel3;
        private BranoVia.TLabel tLabel2;
        private BranoVia.TLabel tLabel1;
        private BranoVia.TLabel tLabel4;
        private BranoVia.TLabel tLabel5;
        private BranoVia.TLabel tLabel6;
        private BranoVia.TLabel lbl_ITEM_NM;
        private BranoVia.TLabel lbl_WK_ORD_NO;
        private BranoVia.TLabel lbl_ITEM_CD;
        private BranoVia.TLabel tLabel9;
        private BranoVia.TLabel tLabel10;
        private BranoVia.TLabel lbl_WC_NM;
        private BranoVia.TLabel tLabel12;
        private BranoVia.TLabel tLabel14;
        private BranoVia.TLabel lbl_WK_PLAN_DT;
        private BranoVia.TLabel lbl_WK_ORD_QTY;
        private BranoVia.TLabel lbl_GOOD_QTY;
        private BranoVia.TLabel lbl_BAD_QTY;
        private BranoVia.TLabel lbl_PLAN_START_DT;
        private BranoVia.TLabel lbl_PLAN_END_DT;
        private BranoVia.TLabel lbl_REAL_START_DT;
        private BranoVia.TLabel tLabel22;
        private BranoVia.TLabel lbl_PRODT_ORDER_NO;
        private BranoVia.TLabel tLabel11;
        private BranoVia.TLabel tLabel23;
        private BranoVia.TLabel lbl_CYCLE;
        private BranoVia.TLabel tLabel8;
        private BranoVia.TLabel lbl_REAL_END_DT;
        private BranoVia.TLabel lbl_OPR_NO;
        private BranoVia.TLabel lbl_WK_ORD_UNIT;
        private BranoVia.TLabel tLabel7;
        private BranoVia.TLabel tLabel15;
        private BranoVia.TButton tButton2;
        private BranoVia.TButton tButton1;
        private BranoVia.TLabel lbl_STATUS_PROD;
        private BranoVia.TLabel lbl_STATUS_WK_ORD;
        private BranoVia.TLabel tLabel16;
        private BranoVia.TLabel tLabel13;
        private BranoVia.TButton tButton3;
    }
}
