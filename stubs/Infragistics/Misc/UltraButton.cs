// Stand-in for Infragistics.Win.Misc.UltraButton: a push button with a style set.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public class UltraButton : Button
	{
		public string StyleSetName { get; set; }

		public bool UseAppStyling { get; set; }
	}
}
