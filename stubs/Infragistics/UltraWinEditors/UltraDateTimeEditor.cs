// Stand-in for Infragistics.Win.UltraWinEditors.UltraDateTimeEditor: a date picker whose Value may also be empty (null).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
	{
		private readonly Appearance _appearance = new Appearance();
		private object _value;
		private string _formatString = "yyyy-MM-dd";
		private bool _syncing;

		public UltraDateTimeEditor()
		{
			Format = DateTimePickerFormat.Custom;
			Value = base.Value.Date;
		}

		public string StyleSetName { get; set; }
		public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
		public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
		public string MaskInput { get; set; }
		public IEditorDataFilter DataFilter { get; set; }

		/// <summary>A read-only editor keeps its value against the user's changes.</summary>
		public bool ReadOnly { get; set; }

		public AppearanceBase Appearance
		{
			get { return _appearance; }
			set
			{
				if (value == null) return;
				_appearance.TextHAlign = value.TextHAlign;
				_appearance.TextVAlign = value.TextVAlign;
				if (!value.BackColor.IsEmpty) CalendarMonthBackground = _appearance.BackColor = value.BackColor;
				if (!value.ForeColor.IsEmpty) CalendarForeColor = _appearance.ForeColor = value.ForeColor;
			}
		}

		/// <summary>How the date is shown (a .NET date format, "yyyy-MM-dd" by default).</summary>
		public string FormatString
		{
			get { return _formatString; }
			set { _formatString = value; ShowValue(); }
		}

		/// <summary>The date, or null when the editor is empty (DBNull empties it too).</summary>
		public new object Value
		{
			get { return _value; }
			set
			{
				object newValue = value == null || value == DBNull.Value ? null : (object)Convert.ToDateTime(value);
				if (Equals(newValue, _value)) return;
				_value = newValue;
				ShowValue();
				base.OnValueChanged(EventArgs.Empty);
			}
		}

		/// <summary>The date held (DateTime.MinValue while empty).</summary>
		public System.DateTime DateTime
		{
			get { return _value == null ? System.DateTime.MinValue : (System.DateTime)_value; }
			set { Value = value; }
		}

		private void ShowValue()
		{
			_syncing = true;
			try
			{
				CustomFormat = _value == null ? " " : _formatString;
				if (_value != null)
				{
					System.DateTime shown = (System.DateTime)_value;
					if (shown < MinDate) shown = MinDate;
					if (shown > MaxDate) shown = MaxDate;
					base.Value = shown;
				}
			}
			finally
			{
				_syncing = false;
			}
		}

		/// <summary>The user picked or typed a date: it becomes the value (unless read-only).</summary>
		protected override void OnValueChanged(EventArgs eventargs)
		{
			if (_syncing) return;
			if (ReadOnly)
			{
				ShowValue();
				return;
			}
			Value = base.Value;
		}

		public void BeginInit() { SuspendLayout(); }

		public void EndInit() { ResumeLayout(false); }
	}
}
