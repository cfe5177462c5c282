using System.Drawing;

namespace BranoVia
{
    /// <summary>
    /// One key of TKeyboard: its label (also its action name), the label's size and colour, and the
    /// rectangle it takes in the keyboard.
    /// </summary>
    public class CKey
    {
        private string s_Key = "";
        private int s_FontSize = 0;
        private Color s_ForeColor = Color.Black;
        private Point s_Location = new Point(0, 0);
        private Size s_Size = new Size(0, 0);

        public CKey(string pKey, int pFontSize, Color pForeColor, int pX, int pY, int pWidth, int pHeight)
        {
            s_Key = pKey;
            s_FontSize = pFontSize;
            s_ForeColor = pForeColor;
            SetLocation(pX, pY, pWidth, pHeight);
        }

        public string Key
        {
            get { return s_Key; }
        }
        public int FontSize
        {
            get { return s_FontSize; }
        }
        public Color ForeColor
        {
            get { return s_ForeColor; }
        }
        public Point Location
        {
            get { return s_Location; }
        }
        public Size Size
        {
            get { return s_Size; }
        }

        public void SetLocation(int pX, int pY, int pWidth, int pHeight)
        {
            s_Location = new Point(pX, pY);
            s_Size = new Size(pWidth, pHeight);
        }

        /// <summary>
        /// True when the point (pX, pY) of the keyboard lies on this key.
        /// </summary>
        public bool CheckClick(int pX, int pY)
        {
            return new Rectangle(s_Location, s_Size).Contains(pX, pY);
        }
    }
}
