using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BranoVia
{
    [DefaultProperty("Value")]
    public class TLabel : TBorderControl
    {
        /// <summary>
        /// A painted label (borders as TBorderControl draws them): the text is drawn in ForeColor
        /// at TextAlign.
        /// </summary>
        public TLabel()
        {
            // Its own Font, never the parent's: TCheckBox.Font returns this label's Font, so an
            // inherited font would ask the TCheckBox again, without end.
            this.Font = new Font("맑은 고딕", 14.25F);
            this.Size = new Size(110, 34);
        }

        #region "Property"
        private ContentAlignment s_TextAlign = ContentAlignment.MiddleLeft;
        private string s_Text = "";

        /// <summary>
        /// Caption, Value and Text are one shown text; designers set Caption and Value alike.
        /// </summary>
        public string Caption
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
        [Category("속성"), Description("표시할 값을 설정하거나 반환합니다.")]
        public string Value
        {
            get { return this.Text; }
            set { this.Text = value; }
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
        [Category("모양"), Description("레이블 내에서 텍스트 위치를 결정합니다.")]
        public ContentAlignment TextAlign
        {
            get { return s_TextAlign; }
            set { s_TextAlign = value; this.Invalidate(); }
        }
        #endregion

        #region "Draw"
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle pInner = DrawBorders(g);
            // The text keeps 3 pixels off the borders and is cut at the label's edge.
            Rectangle pRectText = new Rectangle(pInner.X + 3, pInner.Y, pInner.Width - 6, pInner.Height);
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
