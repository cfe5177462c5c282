/*
 * A text box with a button beside it that keeps a value apart from the text it shows. The value
 * lives in the inner text box's Tag: every text change copies the text into it, and ValueName
 * writes a display name and then puts the earlier value back. The button opens a modal numeric or
 * text editor chosen by DefaultPopup, writes the result back, raises EnterKeyDown and then raises
 * OpenPopup. Borders are the outer table panel's color showing through a 2-pixel margin around the
 * inner panel, and most appearance properties forward to the inner text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BranoVia {
    [DefaultProperty("Value")]
    [DefaultEvent("EnterKeyDown")]
    public partial class TOpenCombo : UserControl {
        /// <summary>
        /// The allowed DefaultPopup strings; DefaultPopup_Open matches them exactly and
        /// case-sensitively in its switch, so NONE or any other string opens nothing.
        /// </summary>
        public struct DefaultPopupType {
            public const string NONE = "";
            public const string NUMERIC = "NUMERIC";
            public const string TEXT = "TEXT";
        }

        public TOpenCombo() {
            InitializeComponent();
            // Because this differs from the designer's Control color, BackColorChanged fires
            // through the handler InitializeComponent already wired, and the text box and inner
            // panel take the same window color.
            this.BackColor = PanelMargin.BackColor;
            Padding p = new Padding();
            // Starts from the outer panel's zero margin and gives the inner panel 2 pixels on top,
            // left and bottom but none on the right, so the border color shows on three sides and
            // not on the side next to the button.
            p = Panel1.Margin;
            p.Top = 2;
            p.Left = 2;
            p.Right = 0;
            p.Bottom = 2;
            PanelMargin.Margin = p;
        }

        /// <summary>
        /// Backing delegates for the three public events; the accessors below only add to or remove
        /// from them, and each is raised only after a null check.
        /// </summary>
        EventHandler enterKeyDown;
        EventHandler openpopup;
        EventHandler valueChanged;

        [Category("작업"), Description("Text 입력 창에서 Enter 버튼를 입력할 때 발생합니다.")]
        public event EventHandler EnterKeyDown {
            add {
                enterKeyDown += value;
            }
            remove {
                enterKeyDown -= value;
            }
        }

        [Category("작업"), Description("구성요소를 클릭할 때 발생합니다.")]
        public event EventHandler OpenPopup {
            add {
                openpopup += value;
            }
            remove {
                openpopup -= value;
            }
        }

        [Category("작업"), Description("값이 수정 되면 발생합니다.")]
        public event EventHandler ValueChanged {
            add {
                valueChanged += value;
            }
            remove {
                valueChanged -= value;
            }
        }

        private void button1_Click(object sender, EventArgs e) {

        }

        string sDefaultPopup = "";
        string sCaption = "";

        [Category("기타"), Description("기본 팝업타입의 타이틀 명을 입력합니다.")]
        public string Caption {
            get { return sCaption; }
            set { sCaption = value.ToString(); }
        }

        [Category("기타"), Description("값을 설정하거나 반환 합니다.")]
        public string Value {
            get {
                // A Tag never set reads as empty, and the empty string is stored so later reads
                // skip this step.
                if (textBox1.Tag == null) textBox1.Tag = "";
                return textBox1.Tag.ToString();
            }
            set {
                // Tag is set before Text because TextChanged does not fire when the text is
                // already equal; then Tag still gets the new value, and otherwise the handler
                // copies the same text into Tag again.
                textBox1.Tag = value.ToString();
                textBox1.Text = value.ToString();
            }
        }

        [Category("기타"), Description("값의 명칭을 설정하거나 반환 합니다.")]
        public string ValueName {
            get {
                return textBox1.Text;
            }
            set {
                // The name is shown in place of the value, which Tag keeps.
                string sValue = Value;
                // Assigning Text fires textBox1_TextChanged, which overwrites Tag with the name
                // and raises ValueChanged; the next line then restores the saved value. Example:
                // with Value "07", setting ValueName to "Seoul" leaves Text "Seoul" and Value
                // "07".
                textBox1.Text = value.ToString();
                textBox1.Tag = sValue;
            }
        }

        [Category("기타"), Description("값의 명칭을 설정하거나 반환 합니다.")]
        public override string Text {
            get {
                return textBox1.Text;
            }
            set {
                // Unlike ValueName, this goes only through TextChanged, so the value in Tag ends
                // up equal to the new text.
                textBox1.Text = value.ToString();
            }
        }

        public int SelectionStart {
            get { return textBox1.SelectionStart; }
            set { textBox1.SelectionStart = value; }
        }
        public int SelectionLength {
            get { return textBox1.SelectionLength; }
            set { textBox1.SelectionLength = value; }
        }
        public string SelectedText {
            get { return textBox1.SelectedText; }
            set { textBox1.SelectedText = value; }
        }


        [Category("기타"), Description("기본 팝업타입('NUMERIC', 'TEXT', '')을 입력합니다.")]
        public string DefaultPopup {
            get { return sDefaultPopup; }
            set { sDefaultPopup = value; }
        }

        public void Clear() {
            // Clearing Text already empties Tag through TextChanged; the next line covers text
            // that was already empty, when no event fires.
            textBox1.Text = "";
            textBox1.Tag = "";
        }

        [Category("동작"), Description("단일 행 편집 컨트롤의 암호 입력에 표시할 문자를 나타냅니다.")]
        public char PasswordChar {
            get {
                return textBox1.PasswordChar;
            }
            set {
                textBox1.PasswordChar = value;
            }
        }

        [Category("보드"), Description("보드영역 하단 표시 여부를 선택합니다.")]
        public bool BorderBottom {
            get {
                if (PanelMargin.Margin.Bottom == 0) return false;
                else return true;
            }
            set {
                // A side counts as shown when the inner panel's margin there is nonzero; turning
                // it on always uses 2 pixels, through which BorderColor shows. The whole Padding
                // is read, changed and written back because Margin returns a struct copy.
                Padding p = new Padding();
                p = PanelMargin.Margin;
                if (value == true) p.Bottom = 2;
                else p.Bottom = 0;
                PanelMargin.Margin = p;
            }
        }

        [Category("보드"), Description("보드영역 왼쪽 표시 여부를 선택합니다.")]
        public bool BorderLeft {
            get {
                if (PanelMargin.Margin.Left == 0) return false;
                else return true;
            }
            set {
                Padding p = new Padding();
                p = PanelMargin.Margin;
                if (value == true) p.Left = 2;
                else p.Left = 0;
                PanelMargin.Margin = p;
            }
        }

        [Category("보드"), Description("보드영역 오른쪽 표시 여부를 선택합니다.")]
        public bool BorderRight {
            get {
                if (PanelMargin.Margin.Right == 0) return false;
                else return true;
            }
            set {
                Padding p = new Padding();
                p = PanelMargin.Margin;
                if (value == true) p.Right = 2;
                else p.Right = 0;
                PanelMargin.Margin = p;
            }
        }

        [Category("보드"), Description("보드영역 상단 표시 여부를 선택합니다.")]
        public bool BorderTop {
            get {
                if (PanelMargin.Margin.Top == 0) return false;
                else return true;
            }
            set {
                Padding p = new Padding();
                p = PanelMargin.Margin;
                if (value == true) p.Top = 2;
                else p.Top = 0;
                PanelMargin.Margin = p;
            }
        }

        public float FontSize {
            get { return textBox1.Font.Size; }
            set {
                // Font objects cannot be changed in place, so a new one is built copying family,
                // style, unit, charset and vertical flag from the current font, changing only the
                // size.
                Font f = new Font(
                    textBox1.Font.FontFamily,
                    value,
                    textBox1.Font.Style,
                    textBox1.Font.Unit,
                    textBox1.Font.GdiCharSet,
                    textBox1.Font.GdiVerticalFont);
                textBox1.Font = f;
            }
        }

        public FontStyle FontStyle {
            get { return textBox1.Font.Style; }
            set {
                // Same rebuild as FontSize, here changing only the style.
                Font f = new Font(
                    textBox1.Font.FontFamily,
                    textBox1.Font.Size,
                    value,
                    textBox1.Font.Unit,
                    textBox1.Font.GdiCharSet,
                    textBox1.Font.GdiVerticalFont);
                textBox1.Font = f;
            }
        }

        [Category("모양"), Description("레이블 내에서 텍스트 위치를 결정합니다.")]
        public HorizontalAlignment TextAlign {
            get {
                return textBox1.TextAlign;
            }
            set {
                textBox1.TextAlign = value;
            }
        }

        [Category("모양"), Description("컨트롤에 사용되는 글꼴 입니다.")]
        public override Font Font {
            get {
                return textBox1.Font;
            }
            set {
                textBox1.Font = value;
            }
        }

        [Category("모양"), Description("텍스트를 표시하는 데 사용되는 이 구성 요소의 전경색 입니다.")]
        public Color TextColor {
            get {
                return textBox1.ForeColor;
            }
            set {
                // Sets only the text box; a later change to this control's ForeColor overwrites it
                // through TOpenCombo_ForeColorChanged.
                textBox1.ForeColor = value;
            }
        }

        [Category("모양"), Description("Border를 표시하는 데 사용되는 색 입니다.")]
        public Color BorderColor {
            get {
                return Panel1.BackColor;
            }
            set {
                Panel1.BackColor = value;
            }
        }

        [Category("모양"), Description("구성요소의 배경색 입니다.")]
        public Color BorderBackColor {
            get {
                return textBox1.BackColor;
            }
            set {
                // Assigning this.BackColor raises BackColorChanged when the color differs, which
                // repaints the inner panel as well; the getter reads the text box color.
                textBox1.BackColor = value;
                this.BackColor = value;
            }
        }



        private void button1_ButtonClick(object sender, EventArgs e) {
            // The default popup runs modally and finishes, including any EnterKeyDown it raises,
            // before OpenPopup subscribers are called; with DefaultPopup empty only OpenPopup does
            // anything.
            DefaultPopup_Open();
            if (openpopup != null) openpopup.Invoke(this, e);
        }

        public void DefaultPopup_Open() {
            SuspendLayout();
            switch (sDefaultPopup) {
                case DefaultPopupType.NUMERIC:
                    frmEditNumeric f1 = new frmEditNumeric();
                    f1.Caption = sCaption;
                    // The editor starts from the displayed text, not Value, so after ValueName was
                    // set it receives the name.
                    f1.Value = textBox1.Text;
                    DialogResult r1 = f1.ShowDialog();

                    if (r1 == DialogResult.OK) {
                        // Setting Text fires TextChanged first, raising ValueChanged when the text
                        // differs, so listeners see ValueChanged before EnterKeyDown; here
                        // EnterKeyDown's sender is this control, while from textBox1_KeyDown it is
                        // the inner text box.
                        textBox1.Text = f1.Value;
                        textBox1.Tag = f1.Value;
                        EventArgs e1 = new EventArgs();
                        if (enterKeyDown != null) enterKeyDown.Invoke(this, e1);
                    }
                    // The dialog is disposed on any result; when it was not OK the text and value
                    // stay as they were.
                    f1.Dispose();
                    break;
                case DefaultPopupType.TEXT:
                    frmEditText f = new frmEditText();
                    f.Caption = sCaption;
                    f.Value = textBox1.Text;
                    DialogResult r = f.ShowDialog();
                    if (r == DialogResult.OK) {
                        textBox1.Text = f.Value;
                        textBox1.Tag = f.Value;
                        EventArgs e = new EventArgs();
                        if (enterKeyDown != null) enterKeyDown.Invoke(this, e);
                    }
                    f.Dispose();
                    break;
                default:
                    break;
            }
            ResumeLayout(true);
            this.PerformLayout();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e) {
            // Keys.Return is the Enter key; the KeyEventArgs are passed on as they are, so
            // EnterKeyDown handlers may get KeyEventArgs here or a plain EventArgs from the popup.
            if (e.KeyCode == Keys.Return) if (enterKeyDown != null) enterKeyDown.Invoke(sender, e);
        }


        private void TOpenCombo_ForeColorChanged(object sender, EventArgs e) {
            textBox1.ForeColor = this.ForeColor;
        }


        private void textBox1_TextChanged(object sender, EventArgs e) {
            // Every text change, whether typed, set in code or coming from a popup, copies the
            // text into Tag and raises ValueChanged; only the ValueName setter puts the value back
            // after it. The sender is the inner TextBox, not this control.
            textBox1.Tag = textBox1.Text;
            if (valueChanged != null) valueChanged.Invoke(sender, e);
        }

        private void TOpenCombo_BackColorChanged(object sender, EventArgs e) {
            // The inner panel is recolored too so the area around the text box matches; the outer
            // panel keeps BorderColor.
            textBox1.BackColor = this.BackColor;
            PanelMargin.BackColor = this.BackColor;
        }

        private void TOpenCombo_Enter(object sender, EventArgs e) {
            // Focus moves into the text box whenever the control is entered, so typing goes
            // straight into the field.
            textBox1.Focus();
        }

        private void TOpenCombo_Leave(object sender, EventArgs e) {
        }

        private void TOpenCombo_Resize(object sender, EventArgs e) {
            int top = 0;
            // Centers the text box vertically in the inner panel. Example: panel 31 high and text
            // box 26 gives 5, halved by integer division to 2; if the text box is taller, the
            // negative difference is used unhalved, shifting it up by the whole overflow.
            top = PanelMargin.Height - textBox1.Height;
            if (top > 0) top = top / 2;
            textBox1.Top = top;
            // Left follows the inner panel's left margin, 2 or 0, and the width is the full inner
            // panel width.
            textBox1.Left = PanelMargin.Margin.Left;
            textBox1.Width = PanelMargin.Width;
            Refresh();
        }
    }
}
