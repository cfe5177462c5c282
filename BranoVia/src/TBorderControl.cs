/*
 * A base UserControl for painted controls. Setting any Border* side or BorderColor stores it and
 * calls Invalidate. A subclass's OnPaint calls DrawBorders, which paints a 2-pixel strip for each
 * chosen side and returns the client rectangle left inside them for the subclass to draw in.
 * FontSize and FontStyle each rebuild Font from the current one, changing only that one attribute.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BranoVia
{
    /// <summary>
    /// The painted controls' common part (TLabel, TNumericRound): each side chosen by Border* gets a
    /// 2-pixel line in BorderColor over the background BorderBackColor; FontSize and FontStyle
    /// change the control's Font.
    /// </summary>
    public class TBorderControl : UserControl
    {
        private bool s_BorderBottom = false;
        private bool s_BorderTop = false;
        private bool s_BorderLeft = false;
        private bool s_BorderRight = false;
        private Color s_BorderColor = SystemColors.ActiveBorder;

        public TBorderControl()
        {
            // ResizeRedraw repaints the whole control on every resize, so the right and bottom
            // strips, placed from Width and Height, follow the edge; double buffering keeps that
            // repaint from flickering.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        #region "Property"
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
        [Category("모양"), Description("Border를 표시하는 데 사용되는 색 입니다.")]
        public Color BorderColor
        {
            get { return s_BorderColor; }
            set { s_BorderColor = value; this.Invalidate(); }
        }
        [Category("모양"), Description("구성요소의 배경색 입니다.")]
        public Color BorderBackColor
        {
            get { return this.BackColor; }
            // BackColor repaints the whole control, so a colour set at run time shows at once.
            set { this.BackColor = value; }
        }
        public float FontSize
        {
            get { return this.Font.Size; }
            // A Font cannot be changed in place, so each setter builds a new one that copies
            // family, unit, character set and vertical flag and swaps in only the size or the
            // style.
            set { this.Font = new Font(this.Font.FontFamily, value, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont); }
        }
        public FontStyle FontStyle
        {
            get { return this.Font.Style; }
            set { this.Font = new Font(this.Font.FontFamily, this.Font.Size, value, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont); }
        }
        #endregion

        /// <summary>
        /// Draws the chosen borders and returns the rectangle they leave free.
        /// </summary>
        protected Rectangle DrawBorders(Graphics g)
        {
            Rectangle pInner = this.ClientRectangle;
            // Each strip runs the full width or height, so where two chosen sides meet they
            // overlap in the corner.
            using (Brush pBorder = new SolidBrush(s_BorderColor))
            {
                if (s_BorderLeft) g.FillRectangle(pBorder, 0, 0, 2, this.Height);
                if (s_BorderTop) g.FillRectangle(pBorder, 0, 0, this.Width, 2);
                if (s_BorderRight) g.FillRectangle(pBorder, this.Width - 2, 0, 2, this.Height);
                if (s_BorderBottom) g.FillRectangle(pBorder, 0, this.Height - 2, this.Width, 2);
            }
            // The free rectangle shrinks by 2 for each chosen side: a 110x34 control with all four
            // sides gives (2, 2, 106, 30). A control narrower than 4 pixels with both sides chosen
            // gets a width of zero or less, which TLabel checks for before drawing.
            if (s_BorderLeft) { pInner.X += 2; pInner.Width -= 2; }
            if (s_BorderTop) { pInner.Y += 2; pInner.Height -= 2; }
            if (s_BorderRight) pInner.Width -= 2;
            if (s_BorderBottom) pInner.Height -= 2;
            return pInner;
        }
    }
}
