// Stand-in for Infragistics.Win.UltraWinEditors.UltraTextEditor: a text box with Value, style set and edit-mode events.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		private readonly Appearance _appearance = new Appearance();

		public UltraTextEditor()
		{
			Multiline = false;
		}

		/// <summary>Name of the application style set the control is drawn with ("Default", "Required", "Lock" ...).</summary>
		public string StyleSetName { get; set; }


		public AppearanceBase Appearance
		{
			get { return _appearance; }
			set
			{
				if (value == null) return;
				_appearance.TextHAlign = value.TextHAlign;
				_appearance.TextVAlign = value.TextVAlign;
				if (!value.BackColor.IsEmpty) BackColor = _appearance.BackColor = value.BackColor;
				if (!value.ForeColor.IsEmpty) ForeColor = _appearance.ForeColor = value.ForeColor;
			}
		}

		/// <summary>The edited value: the text.</summary>
		public object Value
		{
			get { return Text; }
			set { Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value); }
		}

		/// <summary>True between entering edit mode (focus) and leaving it.</summary>
		public bool IsInEditMode { get; private set; }

		public event EventHandler AfterEnterEditMode;
		public event BeforeExitEditModeEventHandler BeforeExitEditMode;
		public event EventHandler AfterExitEditMode;

		protected virtual void OnAfterEnterEditMode(EventArgs args)
		{
			if (AfterEnterEditMode != null) AfterEnterEditMode(this, args);
		}

		protected virtual void OnBeforeExitEditMode(BeforeExitEditModeEventArgs args)
		{
			if (BeforeExitEditMode != null) BeforeExitEditMode(this, args);
		}

		protected virtual void OnAfterExitEditMode(EventArgs args)
		{
			if (AfterExitEditMode != null) AfterExitEditMode(this, args);
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			IsInEditMode = true;
			OnAfterEnterEditMode(EventArgs.Empty);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			if (!IsInEditMode || e.Cancel) return;
			BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs(false, true);
			OnBeforeExitEditMode(args);
			if (args.Cancel)
			{
				e.Cancel = true;
				return;
			}
			IsInEditMode = false;
			OnAfterExitEditMode(EventArgs.Empty);
		}

		public void BeginInit() { SuspendLayout(); }

		public void EndInit() { ResumeLayout(false); }
	}

	public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
}
