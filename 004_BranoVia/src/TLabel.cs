using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BranoVia
{
    [DefaultProperty("Value")]
    public class TLabel : UserControl
    {
        /// <summary>
        /// A painted label: the background is BorderBackColor, each side chosen by Border* gets a
        /// 2-pixel line in BorderColor, and the text is drawn in ForeColor at TextAlign.
        /// </summary>
        public TLabel()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            // Its own Font, never the parent's: TCheckBox.Font returns this label's Font, so an
            // inherited font would ask the TCheckBox again, without end.
            this.Font = new Font("맑은 고딕", 14.25F);
            this.Size = new Size(110, 34);
        }

        #region "Property"
        private bool s_BorderBottom = false;
        private bool s_BorderTop = false;
        private bool s_BorderLeft = false;
        private bool s_BorderRight = false;
        private Color s_BorderColor = SystemColors.ActiveBorder;
        private ContentAlignment s_TextAlign = ContentAlignment.MiddleLeft;
        private string s_Text = "";

        /// <summary>
        /// Caption, Value and Text are one shown text; designers set Caption and Value alike.
        /// </summary>
        public string Caption
        {
            get { return s_Text; }
            set
            {
                s_Text = Convert.ToString(value);
                this.Invalidate();
            }
        }
        [Category("속성"), Description("표시할 값을 설정하거나 반환합니다.")]
        public string Value
        {
            get { return s_Text; }
            set
            {
                s_Text = Convert.ToString(value);
                this.Invalidate();
            }
        }
        public override string Text
        {
            get { return s_Text; }
            set
            {
                s_Text = Convert.ToString(value);
                this.Invalidate();
            }
        }
        [Category("보드"), Description("보드영역 하단 표시 여부를 선택합니다.")]
        public bool BorderBottom
        {
            get { return s_BorderBottom; }
            set { s_BorderBottom = value; this.Invalidate(); }
        }
        [Category("보드"), Description("보드영역 왼쪽 표시 여부를 선택합니다.")]
        public bool BorderLeft
        {
            get { return s_BorderLeft; }
            set { s_BorderLeft = value; this.Invalidate(); }
        }
        [Category("보드"), Description("보드영역 오른쪽 표시 여부를 선택합니다.")]
        public bool BorderRight
        {
            get { return s_BorderRight; }
            set { s_BorderRight = value; this.Invalidate(); }
        }
        [Category("보드"), Description("보드영역 상단 표시 여부를 선택합니다.")]
        public bool BorderTop
        {
            get { return s_BorderTop; }
            set { s_BorderTop = value; this.Invalidate(); }
        }
        public float FontSize
        {
            get { return this.Font.Size; }
            set
            {
                this.Font = new Font(this.Font.FontFamily, value, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
                this.Invalidate();
            }
        }
        public FontStyle FontStyle
        {
            get { return this.Font.Style; }
            set
            {
                this.Font = new Font(this.Font.FontFamily, this.Font.Size, value, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
                this.Invalidate();
            }
        }
        [Category("모양"), Description("레이블 내에서 텍스트 위치를 결정합니다.")]
        public ContentAlignment TextAlign
        {
            get { return s_TextAlign; }
            set { s_TextAlign = value; this.Invalidate(); }
        }
        [Category("모양"), Description("구성요소의 배경색 입니다.")]
        public Color BorderBackColor
        {
            get { return this.BackColor; }
            // BackColor repaints the whole label, so a colour set at run time shows at once.
            set { this.BackColor = value; }
        }
        [Category("모양"), Description("Border를 표시하는 데 사용되는 색 입니다.")]
        public Color BorderColor
        {
            get { return s_BorderColor; }
            set { s_BorderColor = value; this.Invalidate(); }
        }
        #endregion

        #region "Draw"
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int _x = 0, _y = 0;
            int _Width = this.Width;
            int _height = this.Height;
            using (Brush pBorder = new SolidBrush(s_BorderColor))
            {
                if (s_BorderLeft)
                {
                    g.FillRectangle(pBorder, 0, 0, 2, this.Height);
                    _x += 2;
                    _Width -= 2;
                }
                if (s_BorderTop)
                {
                    g.FillRectangle(pBorder, 0, 0, this.Width, 2);
                    _y += 2;
                    _height -= 2;
                }
                if (s_BorderRight)
                {
                    g.FillRectangle(pBorder, this.Width - 2, 0, 2, this.Height);
                    _Width -= 2;
                }
                if (s_BorderBottom)
                {
                    g.FillRectangle(pBorder, 0, this.Height - 2, this.Width, 2);
                    _height -= 2;
                }
            }
            // The text keeps 3 pixels off the borders and is cut at the label's edge.
            Rectangle pRectText = new Rectangle(_x + 3, _y, _Width - 6, _height);
            if (pRectText.Width <= 0 || pRectText.Height <= 0) return;
            using (StringFormat pFormat = new StringFormat())
            using (Brush pFore = new SolidBrush(this.ForeColor))
            {
                int nAlign = (int)s_TextAlign;
                // ContentAlignment holds three bits per row (Top, Middle, Bottom), each Left,
                // Center, Right.
                int nColumn = (nAlign & 0x111) != 0 ? 0 : ((nAlign & 0x222) != 0 ? 1 : 2);
                int nRow = nAlign < 0x10 ? 0 : (nAlign < 0x100 ? 1 : 2);
                pFormat.Alignment = (StringAlignment)nColumn;
                pFormat.LineAlignment = (StringAlignment)nRow;
                pFormat.Trimming = StringTrimming.None;
                g.DrawString(s_Text, this.Font, pFore, pRectText, pFormat);
            }
        }
        #endregion
    }
}
