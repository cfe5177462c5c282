// Stand-in for the Infragistics.Win.UltraWinEditors editors a grid column uses: the number editor, and the settings of the date/time and check editors.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public enum NumericType { Integer, Double }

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

	/// <summary>The date/time editor's settings a grid column gives it: input mask and data filter.</summary>
	public partial class UltraDateTimeEditor
	{
		public string MaskInput { get; set; }
		public IEditorDataFilter DataFilter { get; set; }
	}
}
