/*
 * A dial control that turns a touch position into a whole number from 0 to ValueMax - 1.
 * OnMouseDown starts a drag and OnMouseMove follows it, each handing the point to PickValue.
 * PickValue turns the angle into a value, stores it through ValueInt and raises ValueChanged only
 * when the value differs. OnPaint draws the ring, twelve labelled marks, a hand at the current
 * value and the value as large text, all placed inside the square DialRect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BranoVia
{
    /// <summary>
    /// A round dial from 0 to ValueMax, like a clock face with 0 at the top. Touching or dragging
    /// on it picks the value under the finger and raises ValueChanged; a value set from code
    /// raises nothing.
    /// </summary>
    [DefaultProperty("Value"), DefaultEvent("ValueChanged")]
    public class TNumericRound : TBorderControl
    {
        private EventHandler valueChanged;
        private int nValue = 0;
        private int nValueMax = 60;
        /// <summary>
        /// True between a press and its release on this control; a move without it picks nothing.
        /// </summary>
        private bool bMouseDown = false;

        public TNumericRound()
        {
            this.BackColor = Color.White;
            this.Size = new Size(200, 200);
        }

        [Category("작업"), Description("Value 값이 수정 되면 발생합니다.")]
        public event EventHandler ValueChanged
        {
            add { valueChanged += value; }
            remove { valueChanged -= value; }
        }

        #region "Property"
        /// <summary>
        /// The value as text. Empty text, as an empty number field gives, is 0.
        /// </summary>
        public string Value
        {
            get { return nValue.ToString(); }
            // Blank or whitespace text gives 0; other text is trimmed and passed to
            // Convert.ToInt32, so text that is not a whole number throws there.
            set { ValueInt = string.IsNullOrEmpty(value) || value.Trim() == "" ? 0 : Convert.ToInt32(value.Trim()); }
        }
        public int ValueInt
        {
            get { return nValue; }
            // Stored as given and only repainted, with no event. The hand is drawn at
            // value/ValueMax of a turn, so 75 with ValueMax 60 points where 15 does.
            set { nValue = value; this.Invalidate(); }
        }
        public string ValueMax
        {
            get { return nValueMax.ToString(); }
            set { ValueMaxInt = Convert.ToInt32(value); }
        }
        public int ValueMaxInt
        {
            get { return nValueMax; }
            set { nValueMax = value; this.Invalidate(); }
        }
        #endregion

        #region "Mouse Event"
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            bMouseDown = true;
            PickValue(e.X, e.Y);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (bMouseDown) PickValue(e.X, e.Y);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bMouseDown = false;
        }

        /// <summary>
        /// The angle from the dial's centre, clockwise from the top, gives the value: with ValueMax
        /// 60 the right side is 15, the bottom 30. A full turn comes back to 0.
        /// </summary>
        private void PickValue(int pX, int pY)
        {
            // A ValueMax of 0 or less would divide by zero in the modulo below, so touches then do
            // nothing.
            if (nValueMax <= 0) return;
            Rectangle pDial = DialRect();
            double dX = pX - (pDial.X + pDial.Width / 2.0);
            double dY = pY - (pDial.Y + pDial.Height / 2.0);
            // Screen y grows downward, so -dY points up, and passing dX first measures the angle
            // from the top towards the right. A point straight left gives -90, which becomes 270
            // below; with ValueMax 60 that is 45.
            double dAngle = Math.Atan2(dX, -dY) * 180 / Math.PI;
            if (dAngle < 0) dAngle += 360;
            // Rounding picks the nearest step and the modulo folds a full turn back to the start:
            // 359 degrees with ValueMax 60 rounds to 60, which becomes 0.
            int nNew = (int)Math.Round(dAngle / 360 * nValueMax) % nValueMax;
            if (nNew == nValue) return;
            ValueInt = nNew;
            if (valueChanged != null) valueChanged(this, EventArgs.Empty);
        }
        #endregion

        #region "Draw"
        private Rectangle DialRect()
        {
            // The largest square that fits with 8 pixels to spare on each side of the short
            // dimension, centred: a 200x200 control gives (8, 8, 184, 184).
            int nSize = Math.Min(this.Width, this.Height) - 16;
            return new Rectangle((this.Width - nSize) / 2, (this.Height - nSize) / 2, nSize, nSize);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            DrawBorders(g);
            Rectangle pDial = DialRect();
            if (pDial.Width <= 0 || nValueMax <= 0) return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float fCX = pDial.X + pDial.Width / 2f;
            float fCY = pDial.Y + pDial.Height / 2f;
            float fR = pDial.Width / 2f;
            g.DrawEllipse(new Pen(this.BorderColor, 2), pDial);
            // Twelve marks with their values, as on a clock face.
            using (StringFormat pFormat = new StringFormat())
            {
                pFormat.Alignment = StringAlignment.Center;
                pFormat.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < 12; i++)
                {
                    double dRad = i * Math.PI / 6;
                    float fX = fCX + (float)(Math.Sin(dRad) * fR * 0.8);
                    float fY = fCY - (float)(Math.Cos(dRad) * fR * 0.8);
                    // Integer arithmetic: with ValueMax 100 the marks read 0, 8, 16, 25 and so on.
                    g.DrawString((nValueMax * i / 12).ToString(), this.Font, Brushes.Gray, fX, fY, pFormat);
                }
                double dHand = nValue * 2 * Math.PI / nValueMax;
                // The hand stops at 0.62 of the radius, inside the labels drawn at 0.8.
                g.DrawLine(new Pen(Color.OrangeRed, 3), fCX, fCY, fCX + (float)(Math.Sin(dHand) * fR * 0.62), fCY - (float)(Math.Cos(dHand) * fR * 0.62));
                g.FillEllipse(Brushes.OrangeRed, fCX - 4, fCY - 4, 8, 8);
                using (Font pBig = new Font(this.Font.FontFamily, this.Font.Size * 2, FontStyle.Bold))
                    g.DrawString(nValue.ToString(), pBig, new SolidBrush(this.ForeColor), fCX, fCY + fR * 0.35f, pFormat);
            }
        }
        #endregion
    }
}
