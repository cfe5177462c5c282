/*
 * Draws a custom button control entirely by hand and turns mouse and selection state into
 * repaints. Every property setter and mouse handler updates private state and then calls Refresh,
 * which synchronously raises Paint; TButton_Paint hands the Graphics to ShowButton. ShowButton
 * works out the area left after the optional borders, then draws in this order: a frame of 3×3
 * tile images, the optional icon column on the right, the optional image on the left, a two-band
 * gradient fill, the selection rectangle and the label. DrawLabel places the label. Clicks and
 * double clicks are passed on as the control's own ButtonClick and ButtonDoubleClick events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BranoVia
{
    [DefaultEvent("ButtonClick")]
    public partial class TButton : UserControl
    {
        public TButton()
        {
            // Wires every handler in this class, including Paint, the mouse events and Resize;
            // without this call nothing is drawn and no events are raised.
            InitializeComponent();
        }

        #region "Event"
        /// <summary>
        /// The explicit add and remove store subscribers in the private buttonClick field, which
        /// TButton_Click invokes; DefaultEvent on the class makes this the event the designer picks
        /// by default.
        /// </summary>
        [Category("작업"), Description("버튼를 클릭할 때 발생합니다.")]
        public event EventHandler ButtonClick
        {
            add
            {
                buttonClick += value;
            }
            remove
            {
                buttonClick -= value;
            }
        }
        /// <summary>
        /// Stays null until the first subscriber is added, which is why TButton_Click checks for
        /// null before invoking it.
        /// </summary>
        private EventHandler buttonClick = null;
        /// <summary>
        /// Stored in buttonDoubleClick and raised from TButton_DoubleClick, in the same way as
        /// ButtonClick.
        /// </summary>
        [Category("작업"), Description("버튼를 더블 클릭할 때 발생합니다.")]
        public event EventHandler ButtonDoubleClick
        {
            add
            {
                buttonDoubleClick += value;
            }
            remove
            {
                buttonDoubleClick -= value;
            }
        }
        private EventHandler buttonDoubleClick = null;
        #endregion
        #region "Property"
        /// <summary>
        /// Hover state: true while the pointer is over the control or a button is held; it picks
        /// the hover tile set and the hover gradient in ShowButton.
        /// </summary>
        private bool s_mousemove_flag = false;
        /// <summary>
        /// Only ever assigned true, so the test s_mousemove_flag != s_mousemove_flag2 in the mouse
        /// handlers amounts to "not yet marked as hovered".
        /// </summary>
        private bool s_mousemove_flag2 = true;
        /// <summary>
        /// Pressed state, set on MouseDown and cleared on MouseUp; it takes precedence over hover
        /// when painting.
        /// </summary>
        private bool s_mouseClick_flag = false;
        /// <summary>
        /// When true, ShowButton draws the selection rectangle and paints the label with
        /// s_ForeColorSelect.
        /// </summary>
        private bool s_ButtonSelected = false;
        private bool s_IConViewFlag = false;
        private bool s_ImageButtonViewFlag = false;
        /// <summary>
        /// Image drawn at the left of the button, only when s_ImageButtonViewFlag is set.
        /// </summary>
        private Image img_iCon = null;
        /// <summary>
        /// Upper icon of the right-hand icon column, drawn only when s_IConViewFlag is set.
        /// </summary>
        private Image img_iCon1 = null; //System.Drawing.Image
        /// <summary>
        /// Lower icon of the right-hand icon column, directly below img_iCon1.
        /// </summary>
        private Image img_iCon2 = null; //System.Drawing.Image

        private bool s_BorderBottom = false;
        private bool s_BorderTop = false;
        private bool s_BorderLeft = false;
        private bool s_BorderRight = false;
        /// <summary>
        /// Used both as the inset for each enabled border side and as the pen width for its line;
        /// at 0 the sides are flagged but nothing is inset or drawn.
        /// </summary>
        private int s_BorderWidth = 0;
        /// <summary>
        /// Pen width of the rectangle drawn around the fill when the button is selected.
        /// </summary>
        private int s_SelectedWidth = 3;
        private Color s_BorderColor = Color.Gray;
        private Color s_ForeColorSelect = Color.Red;
        private Color s_BorderColorSelect = Color.Blue;
        private ContentAlignment s_TextAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// Single storage for the label, shared by Caption and Text, so setting either one changes
        /// both.
        /// </summary>
        private string s_Text = "Button";
        public string Caption
        {
            get
            {
                return s_Text;
            }
            set
            {
                // The value must not be null, because ToString is called on it.
                s_Text = value.ToString();
                this.Refresh();
            }
        }
        /// <summary>
        /// Returns and stores s_Text rather than the base control's text, so the painted label
        /// follows this property.
        /// </summary>
        public override string Text
        {
            get
            {
                return s_Text;
            }
            set
            {
                s_Text = value.ToString();
                this.Refresh();
            }
        }
        [Category("기타"), Description("버튼이 선택되었는지 여부를 설정 및 반환한다.")]
        public bool ButtonSelected
        {
            get
            {
                return s_ButtonSelected;
            }
            set
            {
                // The ForeColor assignment raises ForeColorChanged, which already repaints. The
                // selected label is painted with s_ForeColorSelect anyway, so the Red assigned
                // here only shows through ForeColor; deselecting resets ForeColor to Black.
                s_ButtonSelected = value;
                if (s_ButtonSelected)
                    this.ForeColor = Color.Red;
                else
                    this.ForeColor = Color.Black;
                this.Refresh();
            }
        }
        [Category("기타"), Description("아이콘을 표시할 지 여부를 설정한다.")]
        public bool IConViewFlag
        {
            get
            {
                return s_IConViewFlag;
            }
            set
            {
                // Turning the column on reserves (_height - 6) / 2 pixels on the right even when
                // both icon images are null.
                s_IConViewFlag = value;
                this.Refresh();
            }
        }
        [Category("기타"), Description("상단아이콘의 이미지를 설정한다.")]
        public Image IConImage1
        {
            get
            {
                return img_iCon1;
            }
            set
            {
                // Painted in the upper slot of the icon column; a null value simply leaves that
                // slot empty.
                img_iCon1 = value;
                this.Refresh();
            }
        }
        [Category("기타"), Description("하단아이콘의 이미지를 설정한다.")]
        public Image IConImage2
        {
            get
            {
                return img_iCon2;
            }
            set
            {
                img_iCon2 = value;
                this.Refresh();
            }
        }
        [Category("기타"), Description("버튼의 이미지를 설정한다.")]
        public Image ImageButton
        {
            get
            {
                return img_iCon;
            }
            set
            {
                // Painted only while ImageButtonViewFlag is true; a null image still reserves its
                // column in the layout.
                img_iCon = value;
                this.Refresh();
            }
        }
        [Category("기타"), Description("아이콘을 표시할 지 여부를 설정한다.")]
        public bool ImageButtonViewFlag
        {
            get
            {
                return s_ImageButtonViewFlag;
            }
            set
            {
                // When on, the left image column is square (_height - 6) if the label has text, or
                // takes the whole interior apart from the icon column if the label is empty.
                s_ImageButtonViewFlag = value;
                this.Refresh();
            }
        }
        [Category("기타"), Description("선택 시 테두리 두께를 설정합니다.")]
        public int SelectedWidth
        {
            get
            {
                return s_SelectedWidth;
            }
            set
            {
                s_SelectedWidth = value;
                this.Refresh();
            }
        }
        [Category("보드"), Description("보드영역 하단 표시 여부를 선택합니다.")]
        public bool BorderBottom
        {
            get
            {
                return s_BorderBottom;
            }
            set
            {
                s_BorderBottom = value;
                this.Refresh();
            }
        }
        [Category("보드"), Description("보드영역 왼쪽 표시 여부를 선택합니다.")]
        public bool BorderLeft
        {
            get
            {
                return s_BorderLeft;
            }
            set
            {
                s_BorderLeft = value;
                this.Refresh();
            }
        }
        [Category("보드"), Description("보드영역 오른쪽 표시 여부를 선택합니다.")]
        public bool BorderRight
        {
            get
            {
                return s_BorderRight;
            }
            set
            {
                s_BorderRight = value;
                this.Refresh();
            }
        }
        [Category("보드"), Description("보드영역 상단 표시 여부를 선택합니다.")]
        public bool BorderTop
        {
            get
            {
                return s_BorderTop;
            }
            set
            {
                s_BorderTop = value;
                this.Refresh();
            }
        }
        [Category("보드"), Description("보드영역 테두리 두께를 설정합니다.")]
        public int BorderWidth
        {
            get
            {
                return s_BorderWidth;
            }
            set
            {
                // Changes the inset of every enabled side at once, which shrinks the tiled frame
                // and everything inside it.
                s_BorderWidth = value;
                this.Refresh();
            }
        }
        public float FontSize
        {
            get
            {
                return this.Font.Size;
            }
            set
            {
                // Font objects are immutable, so a new Font is built that copies family, style,
                // unit and GDI settings and changes only the size.
                this.Font = new Font(this.Font.FontFamily, value, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
                this.Refresh();
            }
        }
        public FontStyle FontStyle
        {
            get
            {
                return this.Font.Style;
            }
            set
            {
                // Same pattern as FontSize: only the style changes and the other font attributes
                // are copied.
                this.Font = new Font(this.Font.FontFamily, this.Font.Size, value, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
                this.Refresh();
            }
        }
        [Category("모양"), Description("레이블 내에서 텍스트 위치를 결정합니다.")]
        public ContentAlignment TextAlign
        {
            get
            {
                return s_TextAlign;
            }
            set
            {
                s_TextAlign = value;
                this.Refresh();
            }
        }
        [Category("모양"), Description("구성요소의 배경색 입니다.")]
        public Color BorderBackColor
        {
            get
            {
                // Exposes BackColor under another name. ShowButton paints the frame tiles and
                // gradient over most of the surface, so this colour shows mainly where they do not
                // reach.
                return this.BackColor;
            }
            set
            {
                this.BackColor = value;
                this.Refresh();
            }
        }
        [Category("모양"), Description("Border를 표시하는 데 사용되는 색 입니다.")]
        public Color BorderColor
        {
            get
            {
                return s_BorderColor;
            }
            set
            {
                s_BorderColor = value;
                this.Refresh();
            }
        }
        [Category("모양"), Description("선택된 버튼의 글자색입니다.")]
        public Color ForeColorSelect
        {
            get
            {
                return s_ForeColorSelect;
            }
            set
            {
                // No Refresh here, so a new colour appears only on the next repaint.
                s_ForeColorSelect = value;
            }
        }
        [Category("모양"), Description("선택된 버튼 선택색입니다..")]
        public Color BorderColorSelect
        {
            get
            {
                return s_BorderColorSelect;
            }
            set
            {
                // Like ForeColorSelect, this takes effect on the next repaint because the setter
                // does not call Refresh.
                s_BorderColorSelect = value;
            }
        }
        #endregion
        #region "Mouse Event"
        private void TButton_Click(object sender, EventArgs e)
        {
            // Forwards the base Click with the original sender and arguments, so subscribers see
            // this control as the sender.
            if (buttonClick != null)
                buttonClick(sender, e);
        }

        private void TButton_DoubleClick(object sender, EventArgs e)
        {
            if (buttonDoubleClick != null)
                buttonDoubleClick(sender, e);
        }

        private void TButton_MouseLeave(object sender, EventArgs e)
        {
            // Clears hover and restores the "not hovered" comparison, so the next MouseEnter or
            // MouseMove repaints once again.
            s_mousemove_flag = false;
            s_mousemove_flag2 = true;
            this.Refresh();
        }

        private void TButton_MouseMove(object sender, MouseEventArgs e)
        {
            // Repaints only on the first move after leaving, not on every mouse move, because the
            // flag is then true and equal to s_mousemove_flag2.
            if (s_mousemove_flag != s_mousemove_flag2)
            {
                s_mousemove_flag = true;
                this.Refresh();
            }
        }

        private void TButton_MouseEnter(object sender, EventArgs e)
        {
            // Same single-repaint check as MouseMove; either handler may be the first to mark the
            // hover.
            if (s_mousemove_flag != s_mousemove_flag2)
            {
                s_mousemove_flag = true;
                this.Refresh();
            }
        }

        private void TButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Hover is set as well, so releasing the button inside the control goes straight back
            // to the hover look.
            s_mouseClick_flag = true;
            s_mousemove_flag = true;
            this.Refresh();
        }

        private void TButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Hover stays true after release until MouseLeave clears it.
            s_mousemove_flag = true;
            s_mouseClick_flag = false;
            this.Refresh();
        }

        private void TButton_ForeColorChanged(object sender, EventArgs e)
        {
            // Repaints so that the label picks up the new ForeColor, including the change made by
            // the ButtonSelected setter.
            this.Refresh();
        }
        #endregion
        #region "Draw"
        private void TButton_Paint(object sender, PaintEventArgs e)
        {
            // All drawing goes through ShowButton, using the Graphics supplied by the paint event.
            Graphics g = e.Graphics;
            ShowButton(g);
        }
        /// <summary>
        /// Draws pStr inside pRect according to pAlign. It measures the string, offsets the
        /// rectangle's origin by the computed _x and _y, keeps the full width and height, and lets
        /// DrawString lay the text out from that origin.
        /// </summary>
        private void DrawLabel(Graphics g, string pStr, Font pFont, Rectangle pRect, ContentAlignment pAlign, Brush pForeBrush)
        {
            // Always 0, so it adds no offset to any case.
            int pShadow = 0;
            RectangleF pF = new RectangleF();
            SizeF pSz = new SizeF();
            int _x = 0;
            int _y = 0;
            switch (pAlign)
            {
                // TopLeft needs no measuring, because the text starts at the rectangle's own
                // origin.
                case ContentAlignment.TopLeft:
                    pF = new RectangleF(pRect.X + pShadow, pRect.Y + pShadow, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.TopCenter:
                    pSz = g.MeasureString(pStr, pFont);
                    // pRect.Width / 2 is integer division before the float subtraction; for
                    // example, width 110 and text width 60.4 give 55 - 30.2 = 24.8, which
                    // truncates to 24.
                    _x = (int)((pRect.Width / 2) - (pSz.Width / 2));
                    pF = new RectangleF(pRect.X + pShadow + _x, pRect.Y + pShadow, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.TopRight:
                    pSz = g.MeasureString(pStr, pFont);
                    // Right alignment puts the measured text against the right edge; this offset
                    // is not clamped.
                    _x = (int)(pRect.Width - pSz.Width);
                    pF = new RectangleF(pRect.X + pShadow + _x, pRect.Y + pShadow, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.MiddleLeft:
                    pSz = g.MeasureString(pStr, pFont);
                    // Vertical centring: height 51 and text height 25 give (51 - 25) / 2 = 13.
                    _y = (int)((pRect.Height - pSz.Height) / 2);
                    pF = new RectangleF(pRect.X + pShadow, pRect.Y + pShadow + _y, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.MiddleCenter:
                    pSz = g.MeasureString(pStr, pFont);
                    // Centring example: rect 110×51 and text 60×25 give _x = 55 - 30 = 25 and _y =
                    // 13.
                    _x = (int)(pRect.Width / 2 - pSz.Width / 2);
                    // Text wider than the rectangle wraps within the full-width rectangle, so the
                    // origin is pinned to the left and two lines are assumed when centring
                    // vertically.
                    if (_x < 0)
                    {
                        _x = 0;
                        // For example, text 130×25 in 110×51 gives _x = -10, which becomes 0, and
                        // _y = (51 - 50) / 2 = 0; a taller pair of lines would go negative and is
                        // clamped to 0.
                        _y = (int)((pRect.Height - pSz.Height * 2) / 2);
                        if (_y < 0)
                            _y = 0;
                    }
                    else
                        _y = (int)((pRect.Height - pSz.Height) / 2);
                    pF = new RectangleF(pRect.X + pShadow + _x, pRect.Y + pShadow + _y, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.MiddleRight:
                    pSz = g.MeasureString(pStr, pFont);
                    _x = (int)(pRect.Width - pSz.Width);
                    _y = (int)((pRect.Height - pSz.Height) / 2);
                    pF = new RectangleF(pRect.X + pShadow + _x, pRect.Y + pShadow + _y, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.BottomLeft:
                    pSz = g.MeasureString(pStr, pFont);
                    _y = (int)(pRect.Height - pSz.Height);
                    pF = new RectangleF(pRect.X + pShadow, pRect.Y + pShadow + _y, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.BottomCenter:
                    pSz = g.MeasureString(pStr, pFont);
                    // Same horizontal centring as MiddleCenter, but measured from the bottom.
                    _x = (int)(pRect.Width / 2 - pSz.Width / 2);
                    if (_x < 0)
                    {
                        _x = 0;
                        // A wrapped label is assumed to take two lines and sits against the
                        // bottom; for example, height 51 and text height 25 give 51 - 50 = 1.
                        _y = (int)(pRect.Height - pSz.Height * 2);
                        if (_y < 0)
                            _y = 0;
                    }
                    else
                        _y = (int)(pRect.Height - pSz.Height);
                    pF = new RectangleF(pRect.X + pShadow + _x, pRect.Y + pShadow + _y, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.BottomRight:
                    pSz = g.MeasureString(pStr, pFont);
                    _x = (int)(pRect.Width - pSz.Width);
                    _y = (int)(pRect.Height - pSz.Height);
                    pF = new RectangleF(pRect.X + pShadow + _x, pRect.Y + pShadow + _y, pRect.Width, pRect.Height);
                    break;
            }
            // pF keeps pRect's full size from the shifted origin, so text that does not fit the
            // width wraps onto further lines.
            g.DrawString(pStr, pFont, pForeBrush, pF);
        }
        /// <summary>
        /// Computes the interior (_x, _y, _Width, _height) left after the enabled borders, then
        /// draws every layer inside it; the layer order matters because later fills and the label
        /// paint over earlier ones.
        /// </summary>
        private void ShowButton(Graphics g)
        {
            Pen p_Pen = new Pen(Color.Gray, 1);
            int _x = 0, _y = 0;
            // Example: size 110×51 with left and top borders of width 2 gives an interior at (2,
            // 2) of 108×49.
            int _Width = this.Width;
            int _height = this.Height;
            if (s_BorderLeft)
            {
                // A left border shifts the interior right and narrows it; a right border narrows
                // it without shifting.
                _x += s_BorderWidth;
                _Width -= s_BorderWidth;
                // Border lines are drawn near the control edge at coordinate 1 or Width/Height -
                // 1, with the pen centred on that line, whatever the interior inset is.
                if (s_BorderWidth > 0)
                    g.DrawLine(new Pen(s_BorderColor, (float)s_BorderWidth), 1, 1, 1, this.Height);
            }
            if (s_BorderTop)
            {
                _y += s_BorderWidth;
                _height -= s_BorderWidth;
                if (s_BorderWidth > 0)
                    g.DrawLine(new Pen(s_BorderColor, (float)s_BorderWidth), 1, 1, this.Width, 1);
            }
            if (s_BorderRight)
            {
                // Only the width shrinks, since the right border lies past the interior.
                _Width -= s_BorderWidth;
                if (s_BorderWidth > 0)
                    g.DrawLine(new Pen(s_BorderColor, (float)s_BorderWidth), this.Width - 1, 1, this.Width - 1, this.Height);
            }
            if (s_BorderBottom)
            {
                // Only the height shrinks, since the bottom border lies below the interior.
                _height -= s_BorderWidth;
                if (s_BorderWidth > 0)
                    g.DrawLine(new Pen(s_BorderColor, (float)s_BorderWidth), 1, this.Height - 1, this.Width, this.Height - 1);
            }
            // Pressed look: the tile images ending in r are drawn as four corners and edges, each
            // 3×3.
            if (s_mouseClick_flag)
            {
                g.DrawImage(BranoVia.Properties.Resources.btn00r, _x, _y, 3, 3);
                // Edge tiles are repeated every 3 px between the corners. For example, an interior
                // width of 110 from x = 0 places tiles at 3, 6, …, 105 and the right corner at
                // 107, so the last tile and the corner overlap by one pixel.
                for (int i = _x + 3; i < _x + _Width - 3; i += 3)
                {
                    g.DrawImage(BranoVia.Properties.Resources.btn10r, i, _y, 3, 3);
                    g.DrawImage(BranoVia.Properties.Resources.btn12r, i, _y + _height - 3, 3, 3);
                }
                for (int i = _y + 3; i < _y + _height - 3; i += 3)
                {
                    g.DrawImage(BranoVia.Properties.Resources.btn01r, _x, i, 3, 3);
                    g.DrawImage(BranoVia.Properties.Resources.btn21r, _x + _Width - 3, i, 3, 3);
                }
                g.DrawImage(BranoVia.Properties.Resources.btn20r, _x + _Width - 3, _y, 3, 3);
                g.DrawImage(BranoVia.Properties.Resources.btn02r, _x, _y + _height - 3, 3, 3);
                g.DrawImage(BranoVia.Properties.Resources.btn22r, _x + _Width - 3, _y + _height - 3, 3, 3);
            }
            else
            {
                // Hover look: the same layout, using the tile images ending in o.
                if (s_mousemove_flag)
                {
                    g.DrawImage(BranoVia.Properties.Resources.btn00o, _x, _y, 3, 3);
                    for (int i = _x + 3; i < _x + _Width - 3; i += 3)
                    {
                        g.DrawImage(BranoVia.Properties.Resources.btn10o, i, _y, 3, 3);
                        g.DrawImage(BranoVia.Properties.Resources.btn12o, i, _y + _height - 3, 3, 3);
                    }
                    for (int i = _y + 3; i < _y + _height - 3; i += 3)
                    {
                        g.DrawImage(BranoVia.Properties.Resources.btn01o, _x, i, 3, 3);
                        g.DrawImage(BranoVia.Properties.Resources.btn21o, _x + _Width - 3, i, 3, 3);
                    }
                    g.DrawImage(BranoVia.Properties.Resources.btn20o, _x + _Width - 3, _y, 3, 3);
                    g.DrawImage(BranoVia.Properties.Resources.btn02o, _x, _y + _height - 3, 3, 3);
                    g.DrawImage(BranoVia.Properties.Resources.btn22o, _x + _Width - 3, _y + _height - 3, 3, 3);
                }
                else
                {
                    // Normal look: the same layout, using the tile images without a suffix.
                    g.DrawImage(BranoVia.Properties.Resources.btn00, _x, _y, 3, 3);
                    for (int i = _x + 3; i < _x + _Width - 3; i += 3)
                    {
                        g.DrawImage(BranoVia.Properties.Resources.btn10, i, _y, 3, 3);
                        g.DrawImage(BranoVia.Properties.Resources.btn12, i, _y + _height - 3, 3, 3);
                    }
                    for (int i = _y + 3; i < _y + _height - 3; i += 3)
                    {
                        g.DrawImage(BranoVia.Properties.Resources.btn01, _x, i, 3, 3);
                        g.DrawImage(BranoVia.Properties.Resources.btn21, _x + _Width - 3, i, 3, 3);
                    }
                    g.DrawImage(BranoVia.Properties.Resources.btn20, _x + _Width - 3, _y, 3, 3);
                    g.DrawImage(BranoVia.Properties.Resources.btn02, _x, _y + _height - 3, 3, 3);
                    g.DrawImage(BranoVia.Properties.Resources.btn22, _x + _Width - 3, _y + _height - 3, 3, 3);
                }
            }

            // Stays 0 when icons are off, so the later subtractions that make room for the icon
            // column have no effect.
            int iCon_Width = 0;
            if (s_IConViewFlag)
            {
                // The column is half the interior height less the 3 px frame on each side. For
                // example, _height 51 gives (51 - 6) / 2 = 22; with _Width 110 both icons sit at x
                // = 85, at y = 4 and y = 26, each drawn 21×21.
                iCon_Width = (_height - 6) / 2;
                if (img_iCon1 != null)
                    g.DrawImage(img_iCon1, _x + _Width - 3 - iCon_Width, (_y + _height - 3) - iCon_Width - iCon_Width, iCon_Width - 1, iCon_Width - 1);
                if (img_iCon2 != null)
                    g.DrawImage(img_iCon2, _x + _Width - 3 - iCon_Width, (_y + _height - 3) - iCon_Width, iCon_Width - 1, iCon_Width - 1);
            }

            int img_iCon_Width = 0;
            if (s_ImageButtonViewFlag)
            {
                // The image fills the interior height less the frame; its width depends on whether
                // the label has text.
                int img_Height = _height - 6;
                // An empty label lets the image take the whole width between the frame and the
                // icon column; otherwise it is square.
                if (s_Text == "")
                    img_iCon_Width = _Width - 6 - iCon_Width;
                else
                    img_iCon_Width = _height - 6;
                if (img_iCon != null)
                    g.DrawImage(img_iCon, _x + 3, _y + 3, img_iCon_Width - 1, img_Height - 1);
            }

            Rectangle pFrame1, pFrame2;

            // The fill between the image and icon columns is split into an upper and a lower
            // gradient band; pressed uses a 60/40 split.
            if (s_mouseClick_flag)
            {
                // Integer division runs before the multiply. For example, _height 51 gives 45 / 10
                // * 6 = 24 for the upper band and 21 for the lower one.
                int _height1 = (_height - 6) / 10 * 6;
                int _height2 = _height - 6 - _height1;
                pFrame1 = new Rectangle(_x + img_iCon_Width + 3, _y + 3, _Width - img_iCon_Width - iCon_Width - 6, _height1);
                pFrame2 = new Rectangle(_x + img_iCon_Width + 3, _y + _height1 + 3, _Width - img_iCon_Width - iCon_Width - 6, _height2);
                // LinearGradientBrush rejects an empty rectangle, so bands with no width or height
                // are skipped; this happens when the image and icon columns use up the interior.
                if (pFrame1.Width > 0 && pFrame1.Height > 0)
                {
                    LinearGradientBrush pFrame1Br = new LinearGradientBrush(pFrame1, Color.FromArgb(229, 244, 252), Color.FromArgb(196, 229, 246), 90, true);
                    g.FillRectangle(pFrame1Br, pFrame1);
                }
                if (pFrame2.Width > 0 && pFrame2.Height > 0)
                {
                    LinearGradientBrush pFrame2Br = new LinearGradientBrush(pFrame2, Color.FromArgb(152, 209, 239), Color.FromArgb(104, 179, 219), 90, true);
                    g.FillRectangle(pFrame2Br, pFrame2);
                }
            }
            else
            {
                // Unpressed bands split the fill height in half. For example, _height 51 gives 22
                // for the upper band and 23 for the lower one.
                int _height1 = (_height - 6) / 2;
                int _height2 = _height - 6 - _height1;
                pFrame1 = new Rectangle(_x + img_iCon_Width + 3, _y + 3, _Width - img_iCon_Width - iCon_Width - 6, _height1);
                pFrame2 = new Rectangle(_x + img_iCon_Width + 3, _y + _height1 + 3, _Width - img_iCon_Width - iCon_Width - 6, _height2);
                if (s_mousemove_flag)
                {
                    if (pFrame1.Width > 0 && pFrame1.Height > 0)
                    {
                        LinearGradientBrush pFrame1Br = new LinearGradientBrush(pFrame1, Color.FromArgb(232, 246, 253), Color.FromArgb(217, 240, 252), 90, true);
                        g.FillRectangle(pFrame1Br, pFrame1);
                    }
                    if (pFrame2.Width > 0 && pFrame2.Height > 0)
                    {
                        LinearGradientBrush pFrame2Br = new LinearGradientBrush(pFrame2, Color.FromArgb(190, 230, 253), Color.FromArgb(172, 220, 247), 90, true);
                        g.FillRectangle(pFrame2Br, pFrame2);
                    }
                }
                else
                {
                    if (pFrame1.Width > 0 && pFrame1.Height > 0)
                    {
                        LinearGradientBrush pFrame1Br = new LinearGradientBrush(pFrame1, Color.FromArgb(242, 242, 242), Color.FromArgb(235, 235, 235), 90, true);
                        g.FillRectangle(pFrame1Br, pFrame1);
                    }
                    if (pFrame2.Width > 0 && pFrame2.Height > 0)
                    {
                        LinearGradientBrush pFrame2Br = new LinearGradientBrush(pFrame2, Color.FromArgb(221, 221, 221), Color.FromArgb(207, 207, 207), 90, true);
                        g.FillRectangle(pFrame2Br, pFrame2);
                    }
                }
            }
            // The selection rectangle is inset 4 px from the interior and spans only the fill area
            // between the image and icon columns.
            if (s_ButtonSelected)
            {
                g.DrawRectangle(new Pen(s_BorderColorSelect, s_SelectedWidth), _x + 4 + img_iCon_Width, _y + 4, _Width - 10 - img_iCon_Width - iCon_Width, _height - 10);
            }
            // The label area runs from the end of the image column to the start of the icon column
            // over the full interior height; the size check is there because the gradient brushes
            // below reject an empty rectangle.
            Rectangle pRectText = new Rectangle(_x + img_iCon_Width, _y, _Width - img_iCon_Width - iCon_Width, _height);
            if (pRectText.Width > 0 && pRectText.Height > 0)
            {
                // Gradients with the same start and end colour paint a solid colour.
                Brush Foreground_select = new LinearGradientBrush(pRectText, s_ForeColorSelect, s_ForeColorSelect, 0f, true);
                Brush Foreground = new LinearGradientBrush(pRectText, this.ForeColor, this.ForeColor, 0f, true);
                // A selected button always uses s_ForeColorSelect, whatever ForeColor is.
                if (s_ButtonSelected)
                    DrawLabel(g, s_Text, this.Font, pRectText, s_TextAlign, Foreground_select);
                else
                    DrawLabel(g, s_Text, this.Font, pRectText, s_TextAlign, Foreground);
            }
        }

        /// <summary>
        /// Redraws at the new size, since every part of the layout is computed from Width and
        /// Height.
        /// </summary>
        private void TButton_Resize(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void TButton_MarginChanged(object sender, EventArgs e)
        {
            // Repaints on a margin change, although ShowButton does not itself read Margin.
            this.Refresh();
        }

        private void TButton_PaddingChanged(object sender, EventArgs e)
        {
            // Repaints on a padding change, although ShowButton does not itself read Padding.
            this.Refresh();
        }
        #endregion
    }
}
