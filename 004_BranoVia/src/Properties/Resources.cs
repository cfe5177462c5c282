using System.Drawing;
using System.Drawing.Drawing2D;

namespace BranoVia.Properties
{
    /// <summary>
    /// The button tiles and check box pictures. The art is not here, so each is a blank placeholder
    /// drawn once: a 3x3 tile of one frame colour per set (plain, o = hover, r = pressed), and a
    /// plain box for the check box states.
    /// </summary>
    internal class Resources
    {
        private static Bitmap s_Plain, s_Over, s_Press;
        private static Bitmap s_Checked, s_UnChecked, s_Clear;

        private static Bitmap Tile(ref Bitmap pTile, Color pColor)
        {
            if (pTile == null)
            {
                pTile = new Bitmap(3, 3);
                using (Graphics g = Graphics.FromImage(pTile))
                    g.Clear(pColor);
            }
            return pTile;
        }

        private static Bitmap Box(ref Bitmap pBox, int pState)
        {
            if (pBox == null)
            {
                pBox = new Bitmap(24, 24);
                using (Graphics g = Graphics.FromImage(pBox))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.FillRectangle(pState == 2 ? Brushes.LightGray : Brushes.White, 1, 1, 21, 21);
                    g.DrawRectangle(Pens.DimGray, 1, 1, 21, 21);
                    if (pState == 1)
                        g.DrawLines(new Pen(Color.Black, 3), new Point[] { new Point(5, 12), new Point(10, 17), new Point(19, 6) });
                }
            }
            return pBox;
        }

        internal static Bitmap btn00 { get { return Tile(ref s_Plain, Color.FromArgb(112, 112, 112)); } }
        internal static Bitmap btn01 { get { return btn00; } }
        internal static Bitmap btn02 { get { return btn00; } }
        internal static Bitmap btn10 { get { return btn00; } }
        internal static Bitmap btn12 { get { return btn00; } }
        internal static Bitmap btn20 { get { return btn00; } }
        internal static Bitmap btn21 { get { return btn00; } }
        internal static Bitmap btn22 { get { return btn00; } }

        internal static Bitmap btn00o { get { return Tile(ref s_Over, Color.FromArgb(60, 127, 177)); } }
        internal static Bitmap btn01o { get { return btn00o; } }
        internal static Bitmap btn02o { get { return btn00o; } }
        internal static Bitmap btn10o { get { return btn00o; } }
        internal static Bitmap btn12o { get { return btn00o; } }
        internal static Bitmap btn20o { get { return btn00o; } }
        internal static Bitmap btn21o { get { return btn00o; } }
        internal static Bitmap btn22o { get { return btn00o; } }

        internal static Bitmap btn00r { get { return Tile(ref s_Press, Color.FromArgb(44, 98, 139)); } }
        internal static Bitmap btn01r { get { return btn00r; } }
        internal static Bitmap btn02r { get { return btn00r; } }
        internal static Bitmap btn10r { get { return btn00r; } }
        internal static Bitmap btn12r { get { return btn00r; } }
        internal static Bitmap btn20r { get { return btn00r; } }
        internal static Bitmap btn21r { get { return btn00r; } }
        internal static Bitmap btn22r { get { return btn00r; } }

        internal static Bitmap CheckBoxUnChecked { get { return Box(ref s_UnChecked, 0); } }
        internal static Bitmap CheckBoxChecked { get { return Box(ref s_Checked, 1); } }
        internal static Bitmap CheckBoxClear { get { return Box(ref s_Clear, 2); } }
    }
}
