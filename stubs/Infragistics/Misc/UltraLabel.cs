// Stand-in for Infragistics.Win.Misc.UltraLabel: a label drawn from its Appearance.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public class UltraLabel : Label
	{
		private Appearance _appearance = new Appearance();

		public string StyleSetName { get; set; }

		public bool UseAppStyling { get; set; }

		public AppearanceBase Appearance
		{
			get { return _appearance; }
			set { _appearance = value as Appearance ?? new Appearance(); Invalidate(); }
		}

		/// <summary>
		/// Stored only; unlike Infragistics, this stub never shows it on hover.
		/// </summary>
		public AppearanceBase HotTrackAppearance { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			TextAlign = _appearance.ContentAlignment;
			if (!_appearance.BackColor.IsEmpty) BackColor = _appearance.BackColor;
			if (!_appearance.ForeColor.IsEmpty) ForeColor = _appearance.ForeColor;
			base.OnPaint(e);
		}
	}
}
