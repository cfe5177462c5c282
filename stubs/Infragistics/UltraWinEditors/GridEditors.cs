// Stand-in for the Infragistics.Win.UltraWinEditors editors a grid column uses: number and date/time editors, and the check editor's settings.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public enum NumericType { Integer = 0, Double, Decimal }

	public partial class UltraCheckEditor
	{
		public bool ThreeState { get; set; }

		public ContentAlignment CheckAlign { get; set; }

		/// <summary>Converts between the cell's data and the check state.</summary>
		public IEditorDataFilter DataFilter { get; set; }
	}

	/// <summary>A number editor: its type, limits, display format and input mask.</summary>
	public class UltraNumericEditor : TextBox
	{
		public NumericType NumericType { get; set; }
		public string FormatString { get; set; }
		public string MaskInput { get; set; }
		public object MinValue { get; set; }
		public object MaxValue { get; set; }

		public object Value
		{
			get { return Text; }
			set { Text = value == null ? "" : Convert.ToString(value); }
		}
	}

	/// <summary>A date/time editor: display format, input mask and the buttons it shows.</summary>
	public class UltraDateTimeEditor : TextBox
	{
		public string FormatString { get; set; }
		public string MaskInput { get; set; }
		public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
		public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
		public IEditorDataFilter DataFilter { get; set; }
	}
}
