// Stand-in for Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit: a masked text box with Value and a style set.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinMaskedEdit
{
	public class UltraMaskedEdit : MaskedTextBox
	{
		public string StyleSetName { get; set; }

		/// <summary>The edited value: the text.</summary>
		public object Value
		{
			get { return Text; }
			set { Text = value == null || value == System.DBNull.Value ? "" : System.Convert.ToString(value); }
		}
	}
}
