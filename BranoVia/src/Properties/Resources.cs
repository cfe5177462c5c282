using System.Drawing;
using System.Drawing.Drawing2D;

namespace BranoVia.Properties
{
    /// <summary>
    /// The button tiles and check box pictures. The art is not here, so each is a blank placeholder:
    /// a 3x3 tile of one frame colour per set (plain, o = hover, r = pressed), and a plain box for
    /// the check box states.
    /// </summary>
    internal class Resources
    {
        internal static readonly Bitmap btn00 = Tile(Color.FromArgb(112, 112, 112)),
            btn01 = btn00, btn02 = btn00, btn10 = btn00, btn12 = btn00, btn20 = btn00, btn21 = btn00, btn22 = btn00;
        internal static readonly Bitmap btn00o = Tile(Color.FromArgb(60, 127, 177)),
            btn01o = btn00o, btn02o = btn00o, btn10o = btn00o, btn12o = btn00o, btn20o = btn00o, btn21o = btn00o, btn22o = btn00o;
        internal static readonly Bitmap btn00r = Tile(Color.FromArgb(44, 98, 139)),
            btn01r = btn00r, btn02r = btn00r, btn10r = btn00r, btn12r = btn00r, btn20r = btn00r, btn21r = btn00r, btn22r = btn00r;
        internal static readonly Bitmap CheckBoxUnChecked = Box(0), CheckBoxChecked = Box(1), CheckBoxClear = Box(2);

        private static Bitmap Tile(Color pColor)
        {
            Bitmap pTile = new Bitmap(3, 3);
            using (Graphics g = Graphics.FromImage(pTile))
                g.Clear(pColor);
            return pTile;
        }

        private static Bitmap Box(int pState)
        {
            Bitmap pBox = new Bitmap(24, 24);
            using (Graphics g = Graphics.FromImage(pBox))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillRectangle(pState == 2 ? Brushes.LightGray : Brushes.White, 1, 1, 21, 21);
                g.DrawRectangle(Pens.DimGray, 1, 1, 21, 21);
                if (pState == 1)
                    g.DrawLines(new Pen(Color.Black, 3), new Point[] { new Point(5, 12), new Point(10, 17), new Point(19, 6) });
            }
            return pBox;
        }
    }
}
