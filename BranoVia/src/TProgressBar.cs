/*
 * A progress bar drawn entirely in the Paint handler. Value and ValueMax give a fill fraction,
 * capped at 1, and ShowValue paints the filled and empty parts plus a percentage label,
 * horizontally or vertically. The setters of Value, ValueMax, ValueMinRate and Vertical call
 * Refresh, so the bar repaints at once. ValueMinRate decides whether the label sits inside the
 * fill or just beyond its edge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BranoVia
{
    public partial class TProgressBar : UserControl
    {
        private decimal sValueMax = 100;
        private decimal sValue = 0;
        /// <summary>
        /// Fraction of the bar that is filled, derived in the Value setter; ShowValue reads only
        /// this, not Value itself.
        /// </summary>
        private decimal sValueRate = 0;
        /// <summary>
        /// Fill fraction at and above which the label is drawn inside the fill rather than past its
        /// edge.
        /// </summary>
        private decimal sValueMinRate = 0.2M;
        private bool sVertical = false;
        private Color sProgressColor = Color.Lime;

        public TProgressBar()
        {
            InitializeComponent();
        }

        #region ================================================================== 속성
        [Category("기타"), Description("프로그래스 바 최대 값을 설정하거나 반환합니다.")]
        public decimal ValueMax
        {
            get { return this.sValueMax; }
            set
            {
                this.sValueMax = value;
                // The rate is recomputed, capped and repainted as for Value.
                this.Value = this.sValue;
            }
        }

        [Category("기타"), Description("진행 값을 설정하거나 반환합니다.")]
        public decimal Value
        {
            get { return this.sValue; }
            set
            {
                this.sValue = value;

                // Example: 150 / 100 = 1.5, capped to 1 so the fill never exceeds the control.
                // Values below zero are not raised. A zero maximum gives an empty bar.
                this.sValueRate = this.sValueMax == 0 ? 0 : this.sValue / this.sValueMax;
                if (this.sValueRate > 1) this.sValueRate = 1;
                this.Refresh();
            }
        }

        [Category("기타"), Description("프로그래스 바 진행율을 반환합니다.")]
        public decimal ValueRate { get { return this.sValueRate; } }

        [Category("기타"), Description("비율값을 표시 위치를 입력합니다. 입력한 비율 이상일때 프로그래스바 우측(또는 위)에 표시됩니다.")]
        public decimal ValueMinRate { get { return this.sValueMinRate; } set { this.sValueMinRate = value; if (this.sValueMinRate > 1) { this.sValueMinRate = this.sValueMinRate / 100; } this.Refresh(); }
        }

        [Category("모양"), Description("true일 때 세로방향 으로 표시됩니다. false일때 가로방향 입니다.")]
        public bool Vertical { get { return this.sVertical; } set { this.sVertical = value; this.Refresh(); } }

        [Category("모양"), Description("Progress를 표시하는 데 사용되는 색 입니다.")]
        public Color BorderColor { get { return this.sProgressColor; } set { this.sProgressColor = value; } }


        #endregion

        #region ================================================================== 내부 함수들
        private void ShowValue(Graphics g)
        {
            // Any exception while drawing is swallowed, leaving whatever was drawn so far.
            try
            {
                if (sVertical)
                {
                    int sPointX = 0;
                    // The fill grows upward from the bottom: height 100 and rate 0.3 give a top
                    // edge at 70, so rows 0 to 70 are background and 70 to 100 are fill.
                    int sPointY = Convert.ToInt32(Convert.ToDecimal(this.Height) - (Convert.ToDecimal(this.Height) * this.sValueRate));

                    int sWidth = this.Width;
                    int sHeight = this.Height - sPointY;

                    SolidBrush aPanelBrush = new SolidBrush(this.BackColor);
                    g.FillRectangle(aPanelBrush, sPointX, 0, sWidth, sPointY);
                    aPanelBrush = new SolidBrush(this.sProgressColor);
                    g.FillRectangle(aPanelBrush, sPointX, sPointY, sWidth, sHeight);

                    string sPercent = (sValueRate * 100).ToString("N0") + "%";

                    SizeF aValueSize = g.MeasureString(sPercent, this.Font);
                    int sValueY = 0;
                    // At or above the threshold the label sits just inside the top of the fill;
                    // below it, the label sits one line above the fill edge. In both cases it is
                    // centred across the width.
                    if (sValueRate >= this.sValueMinRate)
                    {
                        sValueY = sPointY + Convert.ToInt32(this.Font.Height * 0.1);
                    }
                    else
                    {
                        sValueY = sPointY - Convert.ToInt32(this.Font.Height * 1.1);
                    }
                    sPointX = Convert.ToInt32((Convert.ToDouble(this.Width - aValueSize.Width)) / 2);

                    RectangleF aValueRectangle = new RectangleF(sPointX, sValueY, aValueSize.Width, aValueSize.Height);
                    aPanelBrush = new SolidBrush(this.ForeColor);

                    g.DrawString((sValueRate * 100).ToString("N0") + "%", this.Font, aPanelBrush, aValueRectangle);
                }
                else
                {
                    int sPointX = 0;
                    int sPointY = 0;

                    // Example: width 237 and rate 0.5 give 118.5, which Convert.ToInt32 rounds to
                    // the even 118.
                    int sWidth = Convert.ToInt32(Convert.ToDecimal(this.Width) * this.sValueRate);
                    int sHeight = this.Height;

                    SolidBrush aPanelBrush = new SolidBrush(this.BackColor);
                    // The background covers only the part to the right of the fill.
                    g.FillRectangle(aPanelBrush, sWidth, sPointY, this.Width - sWidth, sHeight);
                    aPanelBrush = new SolidBrush(this.sProgressColor);
                    g.FillRectangle(aPanelBrush, sPointX, sPointY, sWidth, sHeight);

                    string sPercent = (sValueRate * 100).ToString("N0") + "%";

                    SizeF aValueSize = g.MeasureString(sPercent, this.Font);
                    int sValueY = 0;
                    // At or above the threshold the label ends inside the fill, a tenth of its
                    // width short of the edge; below it, the label starts a tenth of its width
                    // past the edge. It is centred vertically.
                    if (sValueRate >= this.sValueMinRate)
                    {
                        sPointX = sWidth - Convert.ToInt32((Convert.ToDecimal(aValueSize.Width) * Convert.ToDecimal(1.1)));
                    }
                    else
                    {
                        sPointX = sWidth + Convert.ToInt32((Convert.ToDecimal(aValueSize.Width) * Convert.ToDecimal(0.1)));
                    }

                    sValueY = Convert.ToInt32(Convert.ToDouble(this.Height - aValueSize.Height) / 2);

                    RectangleF aValueRectangle = new RectangleF(sPointX, sValueY, aValueSize.Width, aValueSize.Height);
                    aPanelBrush = new SolidBrush(this.ForeColor);

                    g.DrawString(sPercent, this.Font, aPanelBrush, aValueRectangle);
                }                
            }
            catch
            {
            }
            finally
            {
            }
        }
       #endregion

        #region ==================================================================== 이벤트 핸들러

        /// <summary>
        /// Progressbar 그리기 함수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TProgressBar_Paint(object sender, PaintEventArgs e)
        {            
            // Every repaint, including those forced by the setters' Refresh calls, redraws the
            // whole bar.
            this.ShowValue(e.Graphics);            
        }

        #endregion

    }
}
