// Stand-in for Infragistics.Win.Misc.UltraGroupBox: a framed group of controls.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public class UltraGroupBox : GroupBox
	{
	}
}
