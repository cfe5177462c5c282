// Stand-in for Infragistics.Win.UltraWinEditors.UltraNumericEditor, the number editor a grid column uses.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public enum NumericType { Integer, Double }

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
}
