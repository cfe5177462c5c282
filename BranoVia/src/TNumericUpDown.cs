/*
 * A numeric entry box built from a masked text box beside a plus and a minus button, inside a
 * two-column table whose padding, coloured by BorderColor, draws the border. The buttons parse the
 * text, step it by Increment and clamp it to the maximum and minimum fields. Typed text is clamped
 * only by CheckValue, when Enter is pressed or the box loses focus. Every text change, whether
 * typed, stepped or clamped, raises ValueChanged. Font and size changes re-centre the text box
 * through the Resize handler, and the control's colour and font properties are forwarded to the
 * inner text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BranoVia
{
    [DefaultProperty("Value")]
    [DefaultEvent("EnterKeyDown")]
    public partial class TNumericUpDown : UserControl
    {
        /// <summary>
        /// Backing delegate for EnterKeyDown; it stays null until a handler is added, which the key
        /// handler checks before invoking it.
        /// </summary>
        private EventHandler enterKeyDown;
        /// <summary>
        /// Backing delegate for ValueChanged, invoked from the text box's TextChanged handler only
        /// when at least one handler is attached.
        /// </summary>
        private EventHandler valueChanged;
        /// <summary>
        /// Clamp bounds and step used by the buttons and CheckValue; the defaults give a range of 0
        /// to 100 stepped by 1.
        /// </summary>
        private int nMax = 100;
        private int nMin = 0;
        private int nInc = 1;

        public TNumericUpDown()
        {
            InitializeComponent();
            // Assigning the text box's own font and back colour runs the overridden Font setter
            // and the BackColorChanged handler, so the inner panel colour and the vertical layout
            // start in step with the control.
            this.Font = this.textBox1.Font;
            this.BackColor = this.textBox1.BackColor;
        }

        #region =============================================  이벤트, 속성, 이벤트 헨들러 선언
        [Category("작업")]
        [Description("Text 입력 창에서 Enter 버튼를 입력할 때 발생합니다.")]
        public event EventHandler EnterKeyDown
        {
            add { enterKeyDown += value; }
            remove { enterKeyDown -= value; }
        }

        [Category("작업")]
        [Description("Text 입력 창이 수정 되면 발생합니다.")]
        public event EventHandler ValueChanged
        {
            add { valueChanged += value; }
            remove { valueChanged -= value; }
        }
        #region 작업
        [Category("작업")]
        [Description("최대값 설정")]
        public int Maximum
        {
            get { return this.nMax; }
            set
            {
                // Lowering the maximum below the minimum drags the minimum down to it, and that
                // setter also rewrites the text. Example: minimum 10 and maximum set to 5 give
                // minimum 5 and text "5"; the call back stops because 5 is not greater than 5.
                this.nMax = value;
                if (this.nMax < this.nMin)
                {
                    this.Minimum = this.nMax;
                }
            }
        }

        [Category("작업")]
        [Description("최소값 설정")]
        public int Minimum
        {
            get { return this.nMin; }
            set
            {
                this.nMin = value;
                // Every Minimum assignment, including one from the designer or from the Maximum
                // setter, resets the displayed text to the new minimum.
                this.textBox1.Text = this.nMin.ToString();
                // Raising the minimum above the maximum lifts the maximum to match; the two
                // setters call each other at most once, since afterwards both fields are equal.
                if (this.nMin > this.nMax)
                {
                    this.Maximum = this.nMin;
                }
            }
        }

        #endregion

        [Category("작업")]
        [Description("증가량/감소량 설정")]
        public int Increment
        {
            get { return nInc; }
            // No range check is made; a step of zero makes the buttons leave the value unchanged,
            // and a negative step reverses their direction.
            set { nInc = value; }
        }

        public string Value
        {
            // The digits typed, without the spaces of a gap; under Mono the text read while
            // TextChanged runs still holds the mask's prompt characters, so they go too.
            get { return this.textBox1.Text.Replace(this.textBox1.PromptChar, ' ').Replace(" ", ""); }
            // A null or empty value clears the text.
            set { this.textBox1.Text = string.IsNullOrEmpty(value) ? string.Empty : value.ToString(); }
        }

        public int ValueInt
        {
            // Empty text reads as 0; otherwise the digits without gaps are parsed, so text "4 2"
            // gives Value "42" and 42.
            get { return Convert.ToInt32(string.IsNullOrEmpty(this.Value) ? "0" : this.Value); }
            // The number is written straight to the text, so no clamping happens until CheckValue
            // runs.
            set { this.textBox1.Text = value.ToString(); }
        }

        #endregion

        #region ======================================================== 보드 테두리 표시

        [Category("보드")]
        [Description("보드영역 하단 표시 여부를 선택합니다.")]
        public bool BorderBottom
        {
            // A side counts as shown when PanelMargin has any padding on it, since only then does
            // its BorderColor background show past the cells.
            get { if (this.PanelMargin.Padding.Bottom == 0) return false; else return true; }
            set
            {
                Padding nPadding = new Padding();
                // Padding is a value type, so one side cannot be set in place; the current padding
                // is copied, changed and assigned back, keeping the other three sides.
                nPadding = this.PanelMargin.Padding;
                if (value) nPadding.Bottom = 2;
                else nPadding.Bottom = 0;
                this.PanelMargin.Padding = nPadding;

            }
        }

        [Category("보드")]
        [Description("보드영역 왼쪽 표시 여부를 선택합니다.")]
        public bool BorderLeft
        {
            get { if (this.PanelMargin.Padding.Left == 0) return false; else return true; }
            set
            {
                Padding nPadding = new Padding();
                nPadding = this.PanelMargin.Padding;
                // Same copy, change and assign steps as BorderBottom, applied to the left side
                // with the same 2-pixel width.
                if (value) nPadding.Left = 2;
                else nPadding.Left = 0;
                this.PanelMargin.Padding = nPadding;

            }
        }
        [Category("보드")]
        [Description("보드영역 오른쪽 표시 여부를 선택합니다.")]
        public bool BorderRight
        {
            get { if (this.PanelMargin.Padding.Right == 0) return false; else return true; }
            set
            {
                Padding nPadding = new Padding();
                nPadding = this.PanelMargin.Padding;
                if (value) nPadding.Right = 2;
                else nPadding.Right = 0;
                this.PanelMargin.Padding = nPadding;
            }
        }
        [Category("보드")]
        [Description("보드영역 상단 표시 여부를 선택합니다.")]
        public bool BorderTop
        {
            get { if (this.PanelMargin.Padding.Top == 0) return false; else return true; }
            set
            {
                Padding nPadding = new Padding();
                nPadding = this.PanelMargin.Padding;
                if (value) nPadding.Top = 2;
                else nPadding.Top = 0;
                this.PanelMargin.Padding = nPadding;
            }
        }


        #endregion

        #region ================================================================ 모양
        public float FontSize
        {
            get { return this.textBox1.Font.Size; }
            set
            {
                // A new Font is built because Font objects are immutable; only the size changes,
                // while family, style, unit and character set are kept.
                this.textBox1.Font = new Font(this.textBox1.Font.FontFamily, value, this.textBox1.Font.Style, this.textBox1.Font.Unit, this.textBox1.Font.GdiCharSet, this.textBox1.Font.GdiVerticalFont);
                // Pending messages are processed so the text box takes its new height before the
                // Resize handler, called with null arguments, re-centres it.
                Application.DoEvents();
                TNumericUpDown_Resize(null, null);
            }
        }

        public FontStyle FontStyle
        {
            get { return this.textBox1.Font.Style; }
            set
            {
                // Unlike FontSize, this setter does not recompute the layout, so the vertical
                // centring is refreshed only at the next resize or font change.
                this.textBox1.Font = new Font(this.textBox1.Font.FontFamily, this.textBox1.Font.Size, value, this.textBox1.Font.Unit, this.textBox1.Font.GdiCharSet, this.textBox1.Font.GdiVerticalFont);
            }
        }

        [Category("모양")]
        [Description("레이블 내에서 텍스트 위치를 결정합니다.")]
        public HorizontalAlignment TextAlign
        {
            get { return this.textBox1.TextAlign; }
            set { this.textBox1.TextAlign = value; }
        }

        [Category("모양")]
        [Description("이 컨트롤에 허용된 입력과 관련된 문자열을 설정합니다.")]
        public string Mask
        {
            get { return this.textBox1.Mask; }
            set { this.textBox1.Mask = value; }
        }

        [Category("모양")]
        [Description("컨트롤에 사용되는 글꼴 입니다.")]
        public override Font Font
        {
            get { return this.textBox1.Font; }
            set
            {
                // The control's font is the text box's font; setting it re-centres the box the
                // same way FontSize does.
                this.textBox1.Font = value;
                Application.DoEvents();
                TNumericUpDown_Resize(null, null);
            }
        }

        [Category("모양")]
        [Description("Border를 표시하는 데 사용되는 색 입니다.")]
        public Color BorderColor
        {
            // The border is the table panel's background showing through its padding.
            get { return this.PanelMargin.BackColor; }
            set { this.PanelMargin.BackColor = value; }
        }

        [Category("모양")]
        [Description("구성요소의 배경색 입니다.")]
        public Color BorderBackColor
        {
            get { return this.textBox1.BackColor; }
            // Assigning this.BackColor also fires the BackColorChanged handler, which colours the
            // inner panel too.
            set { this.textBox1.BackColor = value; this.BackColor = value; }
        }
        #endregion

        #region ========================================================== 이벤트 핸들러

        /// <summary>
        /// 컨트롤 리사이즈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TNumericUpDown_Resize(object sender, EventArgs e)
        {
            int nTop = 0;
            // The text box is centred vertically: a table 49 high and a box 26 high leave 23,
            // halved by integer division to a top of 11. When the box is taller, the negative
            // difference is used unhalved.
            nTop = this.PanelMargin.Height - this.textBox1.Height;
            if (nTop > 0) nTop = nTop / 2;
            this.textBox1.Top = nTop;
            // Left follows the table's left padding and width follows the inner panel.
            this.textBox1.Left = this.PanelMargin.Padding.Left;
            this.textBox1.Width = this.panel1.Width;

            this.Refresh();
        }

        /// <summary>
        /// 키 다운 이벤트 핸들러
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter first clamps the typed value, then raises EnterKeyDown with the text box
                // as sender and the original key arguments.
                this.CheckValue();
                if (this.enterKeyDown != null) this.enterKeyDown.Invoke(sender, e);
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Raised for every text change, including those made by the buttons, by clamping and
            // by the Minimum setter.
            if (this.valueChanged != null) this.valueChanged.Invoke(sender, e);
        }
       

        private void TNumericUpDown_ForeColorChanged(object sender, EventArgs e)
        {
            this.textBox1.ForeColor = this.ForeColor;
        }

        private void TNumericUpDown_FontChanged(object sender, EventArgs e)
        {
            // Forwards the control's font to the text box and re-centres it, as the Font setter
            // does.
            this.textBox1.Font = this.Font;
            Application.DoEvents();
            TNumericUpDown_Resize(null, null);
        }

        private void TNumericUpDown_BackColorChanged(object sender, EventArgs e)
        {
            this.textBox1.BackColor = this.BackColor;
            this.panel1.BackColor = this.BackColor;
            this.BackColor = this.BackColor;
        }

        private void TNumericUpDown_Enter(object sender, EventArgs e)
        {
            // Entering the control passes focus to the text box and selects its whole text, so
            // typing replaces the value.
            this.textBox1.Focus();
            this.textBox1.SelectAll();
            this.textBox1.SelectionStart = 0;
            this.textBox1.SelectionLength = this.textBox1.Text.Length;
        }

        private void tButton1_ButtonClick(object sender, EventArgs e)
        {
            int nValue = 0;
            // Empty text is treated as 0, and spaces left by the mask are removed before parsing;
            // each step writes the text back, so each can raise ValueChanged.
            if (this.textBox1.Text == "") this.textBox1.Text = "0";
            this.textBox1.Text = this.textBox1.Text.Replace(" ", "");
            nValue = Convert.ToInt32(this.textBox1.Text);
            // Example: text 99, Increment 5 and Maximum 100 give 104, capped to 100.
            nValue += this.Increment;
            if (nValue > this.nMax) nValue = this.nMax;
            this.textBox1.Text = nValue.ToString();
        }

        private void tButton2_ButtonClick(object sender, EventArgs e)
        {
            int nValue = 0;
            if (this.textBox1.Text == "") this.textBox1.Text = "0";
            this.textBox1.Text = this.textBox1.Text.Replace(" ", "");
            nValue = Convert.ToInt32(this.textBox1.Text);
            // Example: text 3, Increment 5 and Minimum 0 give -2, raised to 0.
            nValue -= this.Increment;
            if (nValue < this.nMin) nValue =this.nMin;
            this.textBox1.Text = nValue.ToString();
        }       

        private void textBox1_Click(object sender, EventArgs e)
        {
            // The text box covers this control, so a tap on it is this control's Click.
            this.OnClick(e);
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            // Leaving the box clamps it as the Enter key does.
            this.CheckValue();
        }

        private void CheckValue()
        {
            // Empty text is left unclamped. Like the buttons, the digits are read without the
            // spaces of a gap.
            if (string.IsNullOrEmpty(this.Value)) return;
            // Example: Maximum 100 and text 250 rewrite the text to 100; a value within range is
            // left unchanged.
            if (this.ValueInt > this.nMax)
            {
                this.textBox1.Text = this.nMax.ToString();
            }
            else if (this.ValueInt < this.nMin)
            {
                this.textBox1.Text = this.nMin.ToString();
            }
        }
        #endregion

    }
}
