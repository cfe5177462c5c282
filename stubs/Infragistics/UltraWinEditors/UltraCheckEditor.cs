// Stand-in for Infragistics.Win.UltraWinEditors.UltraCheckEditor: a check box with a style set (a click toggles Checked).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraCheckEditor : CheckBox
	{
		public string StyleSetName { get; set; }

		public bool UseAppStyling { get; set; }
	}
}
