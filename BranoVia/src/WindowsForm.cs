/*
 * Draws a custom window frame as a user control: a coloured title band, left, right and bottom
 * borders, a client area in BackColor, a caption and an "X" close mark. Every appearance property
 * stores its value in a backing field and calls Refresh, and the Paint handler hands the Graphics
 * to ShowWindow, which lays out the rectangles and calls DrawLabel for the caption and the X. A
 * left click (or double click) inside the top-right hit area raises CloseClick. Dragging with the
 * mouse moves the Parent control, using mouseDown and lastLocation, which MouseDown, MouseMove and
 * MouseUp share in that order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace BranoVia
{
    [DefaultEvent("CloseClick"), DefaultProperty("Caption")]
    public partial class WindowsForm : UserControl
    {

        /// <summary>
        /// Backing delegate for CloseClick; it stays null until a handler is added, which is why
        /// the click handlers check it before invoking.
        /// </summary>
        EventHandler closeclick = null; // 종료버튼 클릭 이벤트
        /// <summary>
        /// Set by MouseDown and cleared by MouseUp; while it is true, every MouseMove drags the
        /// Parent.
        /// </summary>
        bool mouseDown;
        /// <summary>
        /// Press point in this control's own coordinates, which serves as the fixed grab offset for
        /// the drag.
        /// </summary>
        private Point lastLocation;

        // 확장된 속성값을 저장하기 위한 변수들
        string s_Title_Caption = "Title";
        Icon s_Title_Icon = null;
        Color s_BorderColor = Color.DarkOrange;
        bool s_Title_Visible = true;
        bool s_Close_Visible = true;
        /// <summary>
        /// Nominal title band height; ShowWindow replaces it with the border width when both the
        /// title and the close mark are hidden.
        /// </summary>
        int s_Title_Height = 50;
        int s_Border_Width = 5;
        ContentAlignment s_TextAlign = ContentAlignment.MiddleLeft;
        public WindowsForm()
        {
            InitializeComponent();
        }
        #region 사용자 정의 속성

        [Category("속성"), Description("창닫기X를 클릭할 때 발생한다.")] //창닫기X를 클릭할 때 발생한다.
        public event EventHandler CloseClick
        {
            // Handlers are combined into the private closeclick field rather than a
            // compiler-generated event field, so the mouse handlers can raise the event directly.
            add { closeclick += value; }
            remove { closeclick -= value; }
        }
        [Category("모양"), Description("타이틀명을 입력한다.")] 
        public string Caption
        {
            get { return s_Title_Caption; }
            // Each setter in this region follows the same pattern: it stores the value and calls
            // Refresh, which repaints at once. There is no range check, so the painting code
            // receives whatever value is assigned.
            set { s_Title_Caption = value; Refresh(); }
        }
        [Category("모양"), Description("레이블 내에서 텍스트 위치를 결정합니다.")] 
        public ContentAlignment TextAlign
        {
            get { return s_TextAlign; }
            set { s_TextAlign = value; Refresh(); }
        }

        [Category("모양"), Description("타이틀 아이콘을 설정한다.")] 
        public Icon Title_Icon
        {
            get { return s_Title_Icon; }
            set { s_Title_Icon = value; Refresh(); }
        }

        [Category("모양"), Description("Border를 표시하는 데 사용되는 색 입니다.")] 
        public Color BorderColor
        {
            get { return s_BorderColor; }
            set { s_BorderColor = value; Refresh(); }
        }
        [Category("모양"), Description("종료버튼을 표시한다.")] 
        public bool Close_Visible
        {
            get { return s_Close_Visible; }
            set { s_Close_Visible = value; Refresh(); }
        }
        [Category("모양"), Description("종료버튼을 표시한다.")] 
        public bool Title_Visible
        {
            get { return s_Title_Visible; }
            set { s_Title_Visible = value; Refresh(); }
        }
        [Category("모양"), Description("타이틀 바의 높이를 설정합니다.")] 
        public int Title_Height
        {
            get { return s_Title_Height; }
            set { s_Title_Height = value; Refresh(); }
        }
        [Category("모양"), Description("보드영역 테두리 두께를 설정합니다.")] 
        public int BorderWidth
        {
            get { return s_Border_Width; }
            set { s_Border_Width = value; Refresh(); }
        }

        #endregion

        // 창모양을 그리는 메서드
        private void WindowsForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            ShowWindow(g);
        }
        //레이블 문자열 그리기
        private void DrawLabel(Graphics g, string pStr, Font pFont,
              Rectangle pRect, ContentAlignment pAlign, Brush pForeBrush)
        {
            // Always zero, so every aligned position is measured from pRect's own X and Y.
            int l_Offset = 0;
            RectangleF textRectangle = new RectangleF();

            SizeF l_Size = new SizeF();
            int l_AlignX = 0;
            int l_AlignY = 0;
            // Each case shifts the rectangle's origin but keeps pRect's full width and height, so
            // DrawString can wrap within that width. Truncation to int rounds toward zero, so a
            // negative shift, which occurs when the text is larger than pRect, moves the text up
            // or left.
            switch (pAlign)
            {
                case ContentAlignment.TopLeft:
                    textRectangle = new RectangleF(pRect.X + l_Offset, pRect.Y + l_Offset, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.TopCenter:
                    l_Size = g.MeasureString(pStr, pFont);
                    // pRect.Width / 2 is integer division. With a width of 193 and a measured
                    // width of 100, the shift is 96 - 50 = 46.
                    l_AlignX = (int)((pRect.Width / 2) - (l_Size.Width / 2));
                    textRectangle = new RectangleF(pRect.X + l_Offset + l_AlignX, pRect.Y + l_Offset, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.TopRight:
                    l_Size = g.MeasureString(pStr, pFont);
                    l_AlignX = (int)(pRect.Width - l_Size.Width);
                    textRectangle = new RectangleF(pRect.X + l_Offset + l_AlignX, pRect.Y + l_Offset, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.MiddleLeft:
                    l_Size = g.MeasureString(pStr, pFont);
                    // With a height of 50 and a measured height of 40, the text starts 5 pixels
                    // below pRect.Y.
                    l_AlignY = (int)((pRect.Height - l_Size.Height) / 2);
                    textRectangle = new RectangleF(pRect.X + l_Offset, pRect.Y + l_Offset + l_AlignY, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.MiddleCenter:
                    l_Size = g.MeasureString(pStr, pFont);
                    l_AlignX = (int)((pRect.Width / 2) - (l_Size.Width / 2));
                    // When the text is wider than the rectangle, DrawString wraps it, so the text
                    // starts at the left edge and is centred vertically as if it took two lines,
                    // clamped to the top.
                    if (l_AlignX < 0)
                    {
                        l_AlignX = 0;
                        l_AlignY = (int)((pRect.Height - (l_Size.Height * 2)) / 2);
                        if (l_AlignY < 0) l_AlignY = 0;
                    }
                    else l_AlignY = (int)((pRect.Height - l_Size.Height) / 2);

                    textRectangle = new RectangleF(pRect.X + l_Offset + l_AlignX, pRect.Y + l_Offset + l_AlignY, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.MiddleRight:
                    l_Size = g.MeasureString(pStr, pFont);
                    l_AlignX = (int)(pRect.Width - l_Size.Width);
                    l_AlignY = (int)((pRect.Height - l_Size.Height) / 2);
                    textRectangle = new RectangleF(pRect.X + l_Offset + l_AlignX, pRect.Y + l_Offset + l_AlignY, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.BottomLeft:
                    l_Size = g.MeasureString(pStr, pFont);
                    l_AlignY = (int)(pRect.Height - l_Size.Height);
                    textRectangle = new RectangleF(pRect.X + l_Offset, pRect.Y + l_Offset + l_AlignY, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.BottomCenter:
                    l_Size = g.MeasureString(pStr, pFont);
                    l_AlignX = (int)((pRect.Width / 2) - (l_Size.Width / 2));
                    if (l_AlignX < 0)
                    {
                        l_AlignX = 0;
                        // Same two-line assumption as the MiddleCenter case, but the text is
                        // anchored to the bottom and clamped at zero.
                        l_AlignY = (int)(pRect.Height - (l_Size.Height * 2));
                        if (l_AlignY < 0) l_AlignY = 0;
                    }
                    else l_AlignY = (int)(pRect.Height - l_Size.Height);

                    textRectangle = new RectangleF(pRect.X + l_Offset + l_AlignX, pRect.Y + l_Offset + l_AlignY, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.BottomRight:
                    l_Size = g.MeasureString(pStr, pFont);
                    l_AlignX = (int)(pRect.Width - l_Size.Width);
                    l_AlignY = (int)(pRect.Height - l_Size.Height);
                    textRectangle = new RectangleF(pRect.X + l_Offset + l_AlignX, pRect.Y + l_Offset + l_AlignY, pRect.Width, pRect.Height);
                    break;
            }

            // An unmatched alignment value leaves textRectangle empty at 0,0.
            g.DrawString(pStr, pFont, pForeBrush, textRectangle);

        }


        /// <summary>
        /// 윈도우 프로파이너를 화면에 그려넣는다.
        ///</summary>
        private void ShowWindow(Graphics g)
        {
            LinearGradientBrush l_TopBoarderBackBrush = null;
            LinearGradientBrush l_LeftBoarderBackBrush = null;
            LinearGradientBrush l_RightBoarderBackBrush = null;
            LinearGradientBrush l_BottomBoarderBackBrush = null;
            LinearGradientBrush l_ForeBrush = null;
            LinearGradientBrush l_CloseForeBrush = null;

            int x = 0;
            int y = 0;
            int nWidth = this.Width;
            int nHeight = this.Height;
            // The value 50 is always overwritten by the following if/else.
            int l_Title_Height = 50;
            
            // With nothing to show in the title band, the band shrinks to the border width, so the
            // top edge matches the other three borders.
            if (s_Title_Visible == false && s_Close_Visible == false)
            {
                l_Title_Height = s_Border_Width;
            }
            else
            {
                l_Title_Height = s_Title_Height;
            }
            // The icon is drawn before the title band is filled, so the band's fill is painted
            // over it.
            if (s_Title_Icon != null)
                g.DrawIcon(s_Title_Icon, x + s_Border_Width, y + s_Border_Width);//아이콘 표시


            // Title배경
            Rectangle l_PaintRect = new Rectangle(x + 1, y + 1, nWidth - 2, l_Title_Height);
            // The title band spans the full inner width starting at 1,1. For example, at the
            // default size of 283x227 it is 1,1 to 281x50. Each fill below is skipped when its
            // rectangle has no positive area.
            if (l_PaintRect.Width > 0 && l_PaintRect.Height > 0)
            {
                l_TopBoarderBackBrush = new LinearGradientBrush(l_PaintRect, s_BorderColor, s_BorderColor, 0.0F, true);
                g.FillRectangle(l_TopBoarderBackBrush, l_PaintRect);
            }

            //좌측 border
            l_PaintRect = new Rectangle(x + 1, y + 1 + l_Title_Height, s_Border_Width, nHeight);
            // The left border starts just below the title band but extends the full control
            // height, so its bottom lies outside the control and is clipped.
            if (l_PaintRect.Width > 0 && l_PaintRect.Height > 0)
            {
                l_LeftBoarderBackBrush = new LinearGradientBrush(l_PaintRect, s_BorderColor, s_BorderColor, 0.0F, false);
                g.FillRectangle(l_LeftBoarderBackBrush, l_PaintRect);
            }
            //우측 border
            l_PaintRect = new Rectangle(nWidth - s_Border_Width - 1, y + 1 + l_Title_Height, s_Border_Width, nHeight);
            // At the default size this border starts at x = 283 - 5 - 1 = 277, leaving one pixel
            // for the outline.
            if (l_PaintRect.Width > 0 && l_PaintRect.Height > 0)
            {
                l_RightBoarderBackBrush = new LinearGradientBrush(l_PaintRect, s_BorderColor, s_BorderColor, 0.0F, false);
                g.FillRectangle(l_RightBoarderBackBrush, l_PaintRect);
            }
            // 아래 border
            l_PaintRect = new Rectangle(x + 1 + s_Border_Width, nHeight - s_Border_Width, nWidth - 2 - (s_Border_Width * 2), s_Border_Width);
            // The bottom strip sits between the side borders: at the default size it is at 6,222
            // and measures 271x5.
            if (l_PaintRect.Width > 0 && l_PaintRect.Height > 0)
            {
                l_BottomBoarderBackBrush = new LinearGradientBrush(l_PaintRect, s_BorderColor, s_BorderColor, 0.0F, false);
                g.FillRectangle(l_BottomBoarderBackBrush, l_PaintRect);
            }

            //client 영역
            l_PaintRect = new Rectangle(x + 1 + (s_Border_Width) - 1, y + 1 + l_Title_Height, nWidth - 2 - (s_Border_Width * 2), nHeight - 2 - l_Title_Height - s_Border_Width);
            // The client area is filled with BackColor without a size check. At the default size
            // it is at 5,51 and measures 271x170.
            l_TopBoarderBackBrush = new LinearGradientBrush(l_PaintRect, this.BackColor, this.BackColor, 0.0F, false);
            g.FillRectangle(l_TopBoarderBackBrush, l_PaintRect);

            //최종 boarder
            g.DrawRectangle(new Pen(Color.DimGray, 1), x, y, nWidth - 1, nHeight - 1);

            // 명칭 표시
            Rectangle l_TextRect = new Rectangle(x + 45, y + 1, nWidth - 90, l_Title_Height);
            // The caption is kept 45 pixels away from each side, leaving space for the icon on the
            // left and the X on the right. At the default width it is 193 pixels wide.
            if (l_TextRect.Width > 0 && l_TextRect.Height > 0)
            {
                l_ForeBrush = new LinearGradientBrush(l_TextRect, this.ForeColor, this.ForeColor, 0.0F, true);
                DrawLabel(g, s_Title_Caption, this.Font, l_TextRect, s_TextAlign, l_ForeBrush);
            }
            //close버튼 표시
            Rectangle l_CloseRect = new Rectangle(nWidth - 45, y + 1, 44, l_Title_Height);
            if (l_CloseRect.Width > 0 && l_CloseRect.Height > 0)
            {
                l_CloseForeBrush = new LinearGradientBrush(l_CloseRect, this.ForeColor, this.ForeColor, 0.0F, true);

                // The X is aligned with the same TextAlign value as the caption, inside a
                // 44-pixel-wide cell at the right edge.
                DrawLabel(g, "X", this.Font, l_CloseRect, s_TextAlign, l_CloseForeBrush);
            }

        }  
        
        private void WindowsForm_Resize(object sender, EventArgs e)
        {
            // This handler and the three below repaint immediately, because the frame's layout and
            // colours depend on Width, Height, Font, ForeColor and BackColor.
            this.Refresh();
        }

        private void WindowsForm_ForeColorChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void WindowsForm_FontChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void WindowsForm_BackColorChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void WindowsForm_MouseClick(object sender, MouseEventArgs e)
        {
            if (s_Close_Visible == true)
            {
                // The hit area is the top-right region: x at least Width - 49 (234 at the default
                // width) and y up to s_Title_Height. It uses the stored title height, not the
                // shrunken height ShowWindow may use.
                if (e.X >= this.Width - 49 && e.Y <= s_Title_Height)
                    if (closeclick != null) closeclick(sender, e);
            }
        }

        private void WindowsForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (s_Close_Visible == true)
            {
                // This repeats the MouseClick test, so a second quick click, which arrives as a
                // double click, also raises CloseClick.
                if (e.X >= this.Width - 49 && e.Y <= s_Title_Height)
                    if (closeclick != null) closeclick(sender, e);
            }
        }

        private void WindowsForm_MouseDown(object sender, MouseEventArgs e)
        {
            // The press point is recorded in this control's coordinates before any movement
            // happens.
            mouseDown = true;
            lastLocation = e.Location;
        }

        private void WindowsForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown == true) {
                // Because this control moves together with the Parent, e stays relative to the
                // control and lastLocation stays valid as the grab offset. For example, with the
                // Parent at 100,100, a press at 20,10 and a move to 25,12, the Parent moves to
                // 105,102.
                this.Parent.Location = new Point(
                    (this.Parent.Location.X - lastLocation.X) + e.X, (this.Parent.Location.Y - lastLocation.Y) + e.Y);
                this.Parent.Update();
            } 
        }

        private void WindowsForm_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the flag ends the drag, so later moves without a button press do nothing.
            mouseDown = false;
        }
    }
}
