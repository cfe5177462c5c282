// Stand-in for Infragistics.Win.UltraWinTabControl.UltraTabControl: a tab control.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	public class UltraTabControl : TabControl
	{
		/// <summary>Space inside the control around the tab pages.</summary>
		public new Padding Padding
		{
			get { return ((Control)this).Padding; }
			set { ((Control)this).Padding = value; }
		}

		/// <summary>Space around each tab's caption.</summary>
		public Size TabPadding
		{
			get { return new Size(((TabControl)this).Padding.X, ((TabControl)this).Padding.Y); }
			set { ((TabControl)this).Padding = new Point(value.Width, value.Height); }
		}
	}
}
