/*
 * Combines a round numeric picker with two numeric fields into one control whose Value is the two
 * field values joined by a colon. The picker always edits one field at a time, and sTimeIndex
 * records which. Clicking a field selects it and loads its value into the picker. Pressing Enter
 * in the first field moves the selection to the second. Each picker change is copied into the
 * selected field and raised outward as ValueChanged. The border is drawn by the outer panel's back
 * colour showing through its padding, so the Border* properties only switch a 2-pixel padding on
 * each side.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BranoVia
{
    public class TTimeRound : UserControl
    {
        /// <summary>
        /// The outer panel whose BackColor shows through its Padding around the inner table;
        /// BorderColor and the four Border* properties all act on it.
        /// </summary>
        private TableLayoutPanel PanelMargin;
        private TableLayoutPanel tableLayoutPanel1;
        private TNumericUpDown tNumericUpDown2;
        private TNumericRound tNumericRound1;
        private TNumericUpDown tNumericUpDown1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Selects which field the picker edits: 0 means tNumericUpDown1 and 1 means
        /// tNumericUpDown2. It is set by the click handlers and by Enter in the first field.
        /// </summary>
        int sTimeIndex = 0;

        bool sMouseClick = false;


        #region 사용자 이벤트

        /// <summary>
        /// Backing delegate for EnterKeyDown; inside this control it is raised only from
        /// tNumericRound1_ValueChanged while the second field is selected.
        /// </summary>
        private EventHandler enterKeyDown;
        [System.ComponentModel.Category("작업")]
        [System.ComponentModel.Description("Value 입력 창에서 Enter 버튼를 입력할 때 발생합니다.")]
        public event System.EventHandler EnterKeyDown
        {
            add
            {
                enterKeyDown += value;
            }
            remove
            {
                enterKeyDown -= value;
            }
        }

        private EventHandler valueChanged;
        [System.ComponentModel.Category("작업")]
        [System.ComponentModel.Description("Value 값이 수정 되면 발생합니다.")]
        public event System.EventHandler ValueChanged
        {
            add
            {
                valueChanged += value;
            }
            remove
            {
                valueChanged -= value;
            }
        }
        #endregion

        #region 사용자 이벤트 프로퍼티

        public string Value
        {
            get
            {
                // Joins the fields' text, so "12" and "30" give "12:30". Empty fields give ":".
                return tNumericUpDown1.Value + ":" + tNumericUpDown2.Value;
            }
            set
            {
                // The input must contain a colon: with none, IndexOf returns -1 and Substring(0,
                // -1) throws ArgumentOutOfRangeException. For "7:05" the index is 1, so the fields
                // get "7" and "05". Only the first colon splits the string.
                int sColonIndex = value.IndexOf(":");

                tNumericUpDown1.Value = value.Substring(0, sColonIndex);
                tNumericUpDown2.Value = value.Substring(sColonIndex + 1);
            }
        }
        #endregion

        [System.ComponentModel.Category("보드")]
        [System.ComponentModel.Description("보드영역 하단 표시 여부를 선택합니다.")]
        public bool BorderBottom
        {
            get
            {
                // Any nonzero bottom padding reads as true, not only the 2 pixels the setter
                // writes.
                if (PanelMargin.Padding.Bottom == 0) return false;
                else return true;
            }
            set
            {
                Padding sPadding;

                sPadding = new Padding();

                // Padding is a struct, so a copy is changed and assigned back whole; setting
                // PanelMargin.Padding.Bottom in place would not compile. The new Padding() above
                // is overwritten here.
                sPadding = PanelMargin.Padding;
                if (value == true) sPadding.Bottom = 2; else sPadding.Bottom = 0;
                PanelMargin.Padding = sPadding;
            }
        }
        [System.ComponentModel.Category("보드")]
        [System.ComponentModel.Description("보드영역 왼쪽 표시 여부를 선택합니다.")]
        public bool BorderLeft
        {
            get
            {
                if (PanelMargin.Padding.Left == 0) return false;
                else return true;
            }
            set
            {
                Padding sPadding;

                sPadding = new Padding();

                sPadding = PanelMargin.Padding;
                if (value == true) sPadding.Left = 2; else sPadding.Left = 0;
                PanelMargin.Padding = sPadding;
            }
        }
        [System.ComponentModel.Category("보드")]
        [System.ComponentModel.Description("보드영역 오른쪽 표시 여부를 선택합니다.")]
        public bool BorderRight
        {
            get
            {
                if (PanelMargin.Padding.Right == 0) return false;
                else return true;
            }
            set
            {
                Padding sPadding;

                sPadding = new Padding();

                sPadding = PanelMargin.Padding;
                if (value == true) sPadding.Right = 2; else sPadding.Right = 0;
                PanelMargin.Padding = sPadding;
            }
        }
        [System.ComponentModel.Category("보드")]
        [System.ComponentModel.Description("보드영역 상단 표시 여부를 선택합니다.")]
        public bool BorderTop
        {
            get
            {
                if (PanelMargin.Padding.Top == 0) return false;
                else return true;
            }
            set
            {
                Padding sPadding;

                sPadding = new Padding();

                sPadding = PanelMargin.Padding;
                if (value == true) sPadding.Top = 2; else sPadding.Top = 0;
                PanelMargin.Padding = sPadding;
            }
        }

        public float FontSize
        {
            get
            {
                return base.Font.Size;
            }
            set
            {
                // Keeps every font attribute except size, and gives the same Font instance to the
                // control and its three children so they all render at one size.
                Font sFont = new Font(base.Font.FontFamily, value, base.Font.Style, base.Font.Unit, base.Font.GdiCharSet, base.Font.GdiVerticalFont);
                base.Font = sFont;
                tNumericRound1.Font = sFont;
                tNumericUpDown1.Font = sFont;
                tNumericUpDown2.Font = sFont;
                Application.DoEvents();
            }
        }

        public FontStyle FontStyle
        {
            get
            {
                return base.Font.Style;
            }
            set
            {
                Font sFont = new Font(base.Font.FontFamily, base.Font.Size, value, base.Font.Unit, base.Font.GdiCharSet, base.Font.GdiVerticalFont);
                base.Font = sFont;
                tNumericRound1.Font = sFont;
                tNumericUpDown1.Font = sFont;
                tNumericUpDown2.Font = sFont;
            }
        }

        /// <summary>
        /// Overridden so that setting Font, for example from the designer, reaches all three child
        /// controls as well as the base control.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                Application.DoEvents();
                tNumericRound1.Font = value;
                tNumericUpDown1.Font = value;
                tNumericUpDown2.Font = value;
            }
        }

        /// <summary>
        /// The colour is visible only on the sides whose Border* property is true, since only there
        /// does the outer panel's padding leave it uncovered.
        /// </summary>
        [System.ComponentModel.Category("모양")]
        [System.ComponentModel.Description("Border를 표시하는 데 사용되는 색 입니다.")]
        public Color BorderColor
        {
            get
            {
                return PanelMargin.BackColor;
            }
            set
            {
                PanelMargin.BackColor = value;
            }
        }
        [System.ComponentModel.Category("모양")]
        [System.ComponentModel.Description("구성요소의 배경색 입니다.")]
        public Color BorderBackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                base.BackColor = value;
            }
        }

        public TTimeRound()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The sender passed on is the picker, not a field. While the second field is selected,
        /// each picker change also raises EnterKeyDown. A pick for the second part is therefore
        /// treated as completing entry, while a pick for the first part is not.
        /// </summary>
        private void tNumericRound1_ValueChanged(object sender, EventArgs e)
        {
            if (sTimeIndex == 0)
            {
                tNumericUpDown1.Value = tNumericRound1.Value;
                if (valueChanged != null) valueChanged.Invoke(sender, e);
            }
            else
            {
                tNumericUpDown2.Value = tNumericRound1.Value;
                if (valueChanged != null) valueChanged.Invoke(sender, e);
                if (enterKeyDown != null) enterKeyDown.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Selects the first field and moves the picker to its value, so later picker changes write
        /// back into this field.
        /// </summary>
        private void tNumericUpDown1_Click(object sender, EventArgs e)
        {
            sTimeIndex = 0;
            tNumericRound1.Value = tNumericUpDown1.Value;
        }

        private void tNumericUpDown2_Click(object sender, EventArgs e)
        {
            sTimeIndex = 1;
            tNumericRound1.Value = tNumericUpDown2.Value;
        }


        /// <summary>
        /// Enter in the first field moves editing to the second field, loads that field's value
        /// into the picker and marks the field GreenYellow. Nothing in this control sets that
        /// colour back.
        /// </summary>
        private void tNumericUpDown1_EnterKeyDown(object sender, EventArgs e)
        {
            sTimeIndex = 1;
            tNumericRound1.Value = tNumericUpDown2.Value;
            tNumericUpDown2.BackColor = Color.GreenYellow;
        }

        /// <summary>
        /// Forwards typed changes in the first field outward, with the field itself as sender.
        /// </summary>
        private void tNumericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (valueChanged != null) valueChanged.Invoke(sender, e);
        }

        private void tNumericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            // A change typed in either field raises ValueChanged, with that field as sender.
            if (valueChanged != null) valueChanged.Invoke(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The 1x1 outer panel, with 2-pixel padding, holds a 2x2 table. The
        /// picker spans both columns of the top row, which takes 80% of the height. The first field
        /// sits bottom-left and the second bottom-right. The picker starts at 0 with a maximum of
        /// 60, and both fields start empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelMargin = new TableLayoutPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tNumericUpDown2 = new TNumericUpDown();
            this.tNumericRound1 = new TNumericRound();
            this.tNumericUpDown1 = new TNumericUpDown();
            this.PanelMargin.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMargin
            // 
            this.PanelMargin.BackColor = SystemColors.ActiveBorder;
            this.PanelMargin.ColumnCount = 1;
            this.PanelMargin.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.PanelMargin.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.PanelMargin.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.PanelMargin.Dock = DockStyle.Fill;
            this.PanelMargin.Location = new Point(0, 0);
            this.PanelMargin.Margin = new Padding(0);
            this.PanelMargin.Name = "PanelMargin";
            this.PanelMargin.Padding = new Padding(2);
            this.PanelMargin.RowCount = 1;
            this.PanelMargin.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.PanelMargin.RowStyles.Add(new RowStyle(SizeType.Absolute, 278F));
            this.PanelMargin.Size = new Size(257, 282);
            this.PanelMargin.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.White;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tNumericUpDown2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tNumericRound1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tNumericUpDown1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(2, 2);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new Size(253, 278);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tNumericUpDown2
            // 
            this.tNumericUpDown2.BackColor = Color.White;
            this.tNumericUpDown2.BorderBackColor = Color.White;
            this.tNumericUpDown2.BorderBottom = false;
            this.tNumericUpDown2.BorderColor = SystemColors.ActiveBorder;
            this.tNumericUpDown2.BorderLeft = false;
            this.tNumericUpDown2.BorderRight = false;
            this.tNumericUpDown2.BorderTop = false;
            this.tNumericUpDown2.Dock = DockStyle.Fill;
            this.tNumericUpDown2.FontSize = 14.25F;
            this.tNumericUpDown2.FontStyle = FontStyle.Regular;
            this.tNumericUpDown2.Location = new Point(129, 225);
            this.tNumericUpDown2.Mask = "999999";
            this.tNumericUpDown2.Name = "tNumericUpDown2";
            this.tNumericUpDown2.Size = new Size(121, 50);
            this.tNumericUpDown2.TabIndex = 2;
            this.tNumericUpDown2.TextAlign = HorizontalAlignment.Center;
            this.tNumericUpDown2.Value = "";
            this.tNumericUpDown2.ValueChanged += new EventHandler(this.tNumericUpDown2_ValueChanged);
            this.tNumericUpDown2.Click += new EventHandler(this.tNumericUpDown2_Click);
            // 
            // tNumericRound1
            // 
            this.tNumericRound1.BackColor = Color.White;
            this.tNumericRound1.BorderBackColor = Color.White;
            this.tNumericRound1.BorderBottom = true;
            this.tNumericRound1.BorderColor = SystemColors.ActiveBorder;
            this.tNumericRound1.BorderLeft = true;
            this.tNumericRound1.BorderRight = true;
            this.tNumericRound1.BorderTop = true;
            this.tableLayoutPanel1.SetColumnSpan(this.tNumericRound1, 2);
            this.tNumericRound1.Dock = DockStyle.Fill;
            this.tNumericRound1.Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.tNumericRound1.FontSize = 9F;
            this.tNumericRound1.FontStyle = FontStyle.Regular;
            this.tNumericRound1.Location = new Point(0, 0);
            this.tNumericRound1.Margin = new Padding(0);
            this.tNumericRound1.Name = "tNumericRound1";
            this.tNumericRound1.Size = new Size(253, 222);
            this.tNumericRound1.TabIndex = 0;
            this.tNumericRound1.Value = "0";
            this.tNumericRound1.ValueInt = 0;
            this.tNumericRound1.ValueMax = "60";
            this.tNumericRound1.ValueMaxInt = 60;
            this.tNumericRound1.ValueChanged += new EventHandler(this.tNumericRound1_ValueChanged);
            // 
            // tNumericUpDown1
            // 
            this.tNumericUpDown1.BackColor = SystemColors.Window;
            this.tNumericUpDown1.BorderBackColor = SystemColors.Window;
            this.tNumericUpDown1.BorderBottom = false;
            this.tNumericUpDown1.BorderColor = SystemColors.ActiveBorder;
            this.tNumericUpDown1.BorderLeft = false;
            this.tNumericUpDown1.BorderRight = false;
            this.tNumericUpDown1.BorderTop = false;
            this.tNumericUpDown1.Dock = DockStyle.Fill;
            this.tNumericUpDown1.FontSize = 14.25F;
            this.tNumericUpDown1.FontStyle = FontStyle.Regular;
            this.tNumericUpDown1.Location = new Point(3, 225);
            this.tNumericUpDown1.Mask = "999999";
            this.tNumericUpDown1.Name = "tNumericUpDown1";
            this.tNumericUpDown1.Size = new Size(120, 50);
            this.tNumericUpDown1.TabIndex = 1;
            this.tNumericUpDown1.TextAlign = HorizontalAlignment.Center;
            this.tNumericUpDown1.Value = "";
            this.tNumericUpDown1.EnterKeyDown += new EventHandler(this.tNumericUpDown1_EnterKeyDown);
            this.tNumericUpDown1.ValueChanged += new EventHandler(this.tNumericUpDown1_ValueChanged);
            this.tNumericUpDown1.Click += new EventHandler(this.tNumericUpDown1_Click);
            // 
            // TTimeRound
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.PanelMargin);
            this.Name = "TTimeRound";
            this.Size = new Size(257, 282);
            this.PanelMargin.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
