using System.Windows.Forms;
using System.ComponentModel;
using System;
using System.Drawing;

namespace BranoVia {
	/// <summary>
	/// A check box built from a PictureBox and a TLabel caption. g_checked holds the state: 0
	/// unchecked, 1 checked, and 2 shown with the clear image, in which clicks do nothing.
	/// </summary>
	[DefaultProperty("Value"), DefaultEvent("CheckedChange")]
	public class TCheckBox : System.Windows.Forms.UserControl {
		
		[Category("속성"),
		Description("구성요소를 클릭할 때 발생합니다.")]
		public event EventHandler CheckedChange {
			add {
				this.checkchange += value;
			}
			remove {
				this.checkchange -= value;
			}
		}
		
		[Category("속성"),
		Description("체크 값을 (0 = unCheck 1 = Check) 반환 및 설정합니다.")]
		public int Value {
			get {
				return this.g_checked;
			}
			set {
				// Any int is stored. Setting Value never raises CheckedChange; only a click on the
				// box does. A value other than 0, 1 or 2 keeps whatever image was shown before.
				g_checked = value;
				this.ShowChecked();
			}
		}
		
		[Category("속성"),
		Description("체크 값에 따른 문자값을 반환 및 설정합니다.")]
		public string ValueChar {
			get {
				// Every state but 0 reads as the checked text, so state 2 returns g_check_value.
				if ((this.g_checked == 0)) {
					return this.g_uncheck_value;
				}
				else {
					return this.g_check_value;
				}
			}
			set {
				// A string matching neither text leaves the state unchanged. If both texts are
				// equal, the second test runs last and the state ends at 0.
				if ((value == this.g_check_value)) {
					this.Value = 1;
				}
				
				if ((value == this.g_uncheck_value)) {
					this.Value = 0;
				}
			}
		}
		
		[Category("속성"),
		Description("체크하였을때 문자값을 반환 및 설정합니다.")]
		public string ValueChar_Check {
			get {
				return this.g_check_value;
			}
			set {
				this.g_check_value = value;
			}
		}
		
		[Category("속성"),
		Description("체크하지 않았을때 문자값을 반환 및 설정합니다.")]
		public string ValueChar_unCheck {
			get {
				return this.g_uncheck_value;
			}
			set {
				this.g_uncheck_value = value;
			}
		}
		
		public bool Checked {
			get {
				// State 2 reads as false, and assigning Checked can only give 0 or 1.
				if ((this.g_checked == 1)) {
					return true;
				}
				else {
					return false;
				}
			}
			set {
				if (value) {
					this.g_checked = 1;
				}
				else {
					this.g_checked = 0;
				}
				
				this.ShowChecked();
			}
		}
		
		public string Caption {
			get {
				return this.tLabel1.Caption;
			}
			set {
				// A null value throws NullReferenceException.
				this.tLabel1.Caption = value.ToString();
			}
		}
		
		public override string Text {
			get {
				return this.tLabel1.Text;
			}
			set {
				// A null value throws NullReferenceException.
				this.tLabel1.Text = value.ToString();
			}
		}
		
		private void ShowChecked() {
			if ((this.g_checked == 0)) {
				this.pictureBox1.BackgroundImage = BranoVia.Properties.Resources.CheckBoxUnChecked;
			}
			
			if ((this.g_checked == 1)) {
				this.pictureBox1.BackgroundImage = BranoVia.Properties.Resources.CheckBoxChecked;
			}
			
			if ((this.g_checked == 2)) {
				this.pictureBox1.BackgroundImage = BranoVia.Properties.Resources.CheckBoxClear;
			}
		}
		
		[Category("보드"),
		Description("보드영역 하단 표시 여부를 선택합니다.")]
		public bool BorderBottom {
			get {
				// Each Border getter reads the PanelMargin margin, not the caption's border flag.
				if ((this.PanelMargin.Margin.Bottom == 0)) {
					return false;
				}
				else {
					return true;
				}
			}
			set {
				// Padding is a struct, so the copy is edited and assigned back; changing a side of
				// PanelMargin.Margin in place would not compile.
				Padding tmp =  this.PanelMargin.Margin;
				if (value) {
					// The 2-pixel margin uncovers tableLayoutPanel1, whose BackColor is
					// BorderColor, as a line along that side of the box.
					tmp.Bottom = 2;
				}
				else {
					tmp.Bottom = 0;
				}
				this.PanelMargin.Margin = tmp;
				this.tLabel1.BorderBottom = value;
			}
		}
		
		[Category("보드"),
		Description("보드영역 왼쪽 표시 여부를 선택합니다.")]
		public bool BorderLeft {
			get {
				if ((this.PanelMargin.Margin.Left == 0)) {
					return false;
				}
				else {
					return true;
				}
			}
			set {
				Padding tmp =  this.PanelMargin.Margin;
				if (value) {
					tmp.Left = 2;
				}
				else {
					tmp.Left = 0;
				}
				this.PanelMargin.Margin = tmp;

				// Only the left side also shifts the caption's margin, by the same 2 pixels.
				tmp =  this.tLabel1.Margin;
				if (value) {
					tmp.Left = 2;
				}
				else {
					tmp.Left = 0;
				}
				this.tLabel1.Margin = tmp;
				this.tLabel1.BorderLeft = value;
			}
		}
		
		[Category("보드"),
		Description("보드영역 오른쪽 표시 여부를 선택합니다.")]
		public bool BorderRight {
			get {
				if ((this.PanelMargin.Margin.Right == 0)) {
					return false;
				}
				else {
					return true;
				}
			}
			set {
				Padding tmp = this.PanelMargin.Margin;
				if (value) {
					tmp.Right = 2;
				}
				else {
					tmp.Right = 0;
				}
				this.PanelMargin.Margin = tmp;
				this.tLabel1.BorderRight = value;
			}
		}
		
		[Category("보드"),
		Description("보드영역 상단 표시 여부를 선택합니다.")]
		public bool BorderTop {
			get {
				if ((this.PanelMargin.Margin.Top == 0)) {
					return false;
				}
				else {
					return true;
				}
			}
			set {
				Padding tmp =  this.PanelMargin.Margin;
				if (value) {
					tmp.Top = 2;
				}
				else {
					tmp.Top = 0;
				}
				this.PanelMargin.Margin = tmp;
				this.tLabel1.BorderTop = value;
			}
		}
		
		public float FontSize {
			get {
				return this.tLabel1.Font.Size;
			}
			set {
				Font oldFont = this.tLabel1.Font ;
				Font tmp = new Font(oldFont.FontFamily, value, 
				                    oldFont.Style, oldFont.Unit,
				                    oldFont.GdiCharSet, oldFont.GdiVerticalFont);
				this.tLabel1.Font = tmp;
			}
		}
		
		public System.Drawing.FontStyle FontStyle {
			get {
				return this.tLabel1.Font.Style;
			}
			set {
				Font oldFont = this.tLabel1.Font ;
				Font tmp = new Font(oldFont.FontFamily, oldFont.Size, 
				                    value, oldFont.Unit,
				                    oldFont.GdiCharSet, oldFont.GdiVerticalFont);
				this.tLabel1.Font = tmp;
			}
		}
		
		[Category("모양"),
		Description("레이블 내에서 텍스트 위치를 결정합니다.")]
		public System.Drawing.ContentAlignment TextAlign {
			get {
				return this.tLabel1.TextAlign;
			}
			set {
				this.tLabel1.TextAlign = value;
			}
		}
		
		[Category("모양"),
		Description("컨트롤에 사용되는 글꼴 입니다.")]
		public override System.Drawing.Font Font {
			get {
				return this.tLabel1.Font;
			}
			set {
				this.tLabel1.Font = value;
			}
		}
		
		[Category("모양"),
		Description("구성요소의 배경색 입니다.")]
		public System.Drawing.Color BorderBackColor {
			get {
				return this.tLabel1.BorderBackColor;
			}
			set {
				this.tLabel1.BorderBackColor = value;
				// The box copies the caption's colour, so both halves share one background.
				this.pictureBox1.BackColor = this.tLabel1.BorderBackColor;
			}
		}
		
		[Category("모양"),
		Description("Border를 표시하는 데 사용되는 색 입니다.")]
		public System.Drawing.Color BorderColor {
			get {
				return this.tableLayoutPanel1.BackColor;
			}
			set {
				this.tableLayoutPanel1.BackColor = value;
			}
		}
		
		private void pictureBox1_Click(object sender, System.EventArgs e) {
			// State 2 ignores clicks and raises no event. Any other non-zero state toggles to 0.
			if ((this.g_checked != 2)) {
				if ((this.g_checked == 0)) {
					this.g_checked = 1;
				}
				else {
					this.g_checked = 0;
				}
				
				this.ShowChecked();
				if ((this.checkchange != null)) {
					// Handlers receive the PictureBox as sender, not this control.
					this.checkchange(sender, e);
				}
			}
		}
		
		private TableLayoutPanel tableLayoutPanel1;
		
		private TableLayoutPanel PanelMargin;
		
		private PictureBox pictureBox1;
		
		private TLabel tLabel1;
		
		private EventHandler checkchange;
		
		private int g_checked = 0;
		
		private string g_check_value = "Y";
		
		private string g_uncheck_value = "N";
		private System.ComponentModel.IContainer components = null;
		
		public TCheckBox() {
			this.InitializeComponent();
			this.ShowChecked();
			// This and the zero margins below override the designer settings. Every border starts
			// hidden, and all four Border properties read false.
			this.tLabel1.BackColor = System.Drawing.SystemColors.Control;
			Padding tmp = new Padding();
			tmp = this.PanelMargin.Margin;
			tmp.Top = 0;
			tmp.Left = 0;
			tmp.Right = 0;
			tmp.Bottom = 0;
			this.PanelMargin.Margin = tmp;
			this.tLabel1.BorderTop = false;
			this.tLabel1.BorderLeft = false;
			this.tLabel1.BorderRight = false;
			this.tLabel1.BorderBottom = false;
		}
		
		protected override void Dispose(bool disposing) {
			if ((disposing && (this.components != null))) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent() {
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.PanelMargin = new System.Windows.Forms.TableLayoutPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tLabel1 = new BranoVia.TLabel();
			this.tableLayoutPanel1.SuspendLayout();
			this.PanelMargin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.PanelMargin, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tLabel1, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(155, 37);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// PanelMargin
			// 
			this.PanelMargin.BackColor = System.Drawing.SystemColors.Control;
			this.PanelMargin.ColumnCount = 1;
			this.PanelMargin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.PanelMargin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.PanelMargin.Controls.Add(this.pictureBox1, 0, 0);
			this.PanelMargin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelMargin.Location = new System.Drawing.Point(2, 2);
			this.PanelMargin.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.PanelMargin.Name = "PanelMargin";
			this.PanelMargin.RowCount = 1;
			this.PanelMargin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.PanelMargin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.PanelMargin.Size = new System.Drawing.Size(38, 33);
			this.PanelMargin.TabIndex = 1;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(38, 33);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// tLabel1
			// 
			this.tLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
			this.tLabel1.BorderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(229)))));
			this.tLabel1.BorderBottom = true;
			this.tLabel1.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.tLabel1.BorderLeft = false;
			this.tLabel1.BorderRight = true;
			this.tLabel1.BorderTop = true;
			this.tLabel1.Caption = "CheckBox";
			this.tLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tLabel1.FontSize = 14.25F;
			this.tLabel1.FontStyle = System.Drawing.FontStyle.Regular;
			this.tLabel1.Location = new System.Drawing.Point(40, 0);
			this.tLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.tLabel1.Name = "tLabel1";
			this.tLabel1.Size = new System.Drawing.Size(115, 37);
			this.tLabel1.TabIndex = 2;
			this.tLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tLabel1.Value = "CheckBox";
			// 
			// TCheckBox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "TCheckBox";
			this.Size = new System.Drawing.Size(155, 37);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.PanelMargin.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
