// Stand-in for Infragistics.Win.UltraWinEditors.UltraCheckEditor: a check box drawn in one control; a click or Space toggles Checked.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraCheckEditor : Control
	{
		private bool _checked;

		public UltraCheckEditor()
		{
			SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public string StyleSetName { get; set; }

		public bool ThreeState { get; set; }

		public System.Drawing.ContentAlignment CheckAlign { get; set; }

		/// <summary>Converts between the cell's data and the check state (in a grid column).</summary>
		public IEditorDataFilter DataFilter { get; set; }

		public event EventHandler CheckedChanged;

		public bool Checked
		{
			get { return _checked; }
			set
			{
				if (_checked == value) return;
				_checked = value;
				Invalidate();
				if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>A click (raised before MouseUp) toggles the value, then raises Click.</summary>
		protected override void OnClick(EventArgs e)
		{
			Checked = !Checked;
			base.OnClick(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space) Checked = !Checked;
			base.OnKeyUp(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(1, (Height - 13) / 2), _checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
			TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(17, 0, Width - 17, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}
	}
}
