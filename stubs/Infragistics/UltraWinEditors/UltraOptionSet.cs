// Stand-in for Infragistics.Win.UltraWinEditors.UltraOptionSet: a set of option buttons drawn in one control.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraOptionSet : Control
	{
		private readonly ValueListItemsCollection _items = new ValueListItemsCollection();
		private int _checkedIndex = -1;

		public UltraOptionSet()
		{
			SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			_items.Changed += delegate { if (_checkedIndex >= _items.Count) CheckedIndex = -1; Invalidate(); };
		}

		public string StyleSetName { get; set; }

		public ValueListItemsCollection Items { get { return _items; } }

		public UIElementBorderStyle BorderStyle { get; set; }

		public int ItemSpacingHorizontal { get; set; }

		public int ItemSpacingVertical { get; set; }

		public event EventHandler ValueChanged;

		/// <summary>Index of the checked item, -1 for none. Setting it raises ValueChanged.</summary>
		public int CheckedIndex
		{
			get { return _checkedIndex; }
			set
			{
				if (value < -1 || value >= _items.Count) throw new ArgumentOutOfRangeException("value");
				if (value == _checkedIndex) return;
				_checkedIndex = value;
				Invalidate();
				OnValueChanged(EventArgs.Empty);
			}
		}

		public ValueListItem CheckedItem { get { return _checkedIndex < 0 ? null : _items[_checkedIndex]; } }

		/// <summary>The data value of the checked item; setting it checks the item holding that value.</summary>
		public object Value
		{
			get { return CheckedItem == null ? null : CheckedItem.DataValue; }
			set
			{
				for (int i = 0; i < _items.Count; i++)
				{
					if (Equals(_items[i].DataValue, value) || (value != null && _items[i].DataValue != null && _items[i].DataValue.ToString() == value.ToString()))
					{
						CheckedIndex = i;
						return;
					}
				}
				CheckedIndex = -1;
			}
		}

		public override string Text
		{
			get { return CheckedItem == null ? "" : CheckedItem.ToString(); }
			set
			{
				for (int i = 0; i < _items.Count; i++)
				{
					if (_items[i].ToString() == value) { CheckedIndex = i; return; }
				}
			}
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null) ValueChanged(this, e);
		}

		private Rectangle ItemBounds(int index)
		{
			int x = 2;
			for (int i = 0; i < index; i++)
			{
				x += 20 + TextRenderer.MeasureText(_items[i].ToString(), Font).Width + Math.Max(ItemSpacingHorizontal, 4);
			}
			return new Rectangle(x, 0, 20 + TextRenderer.MeasureText(_items[index].ToString(), Font).Width, Height);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			for (int i = 0; i < _items.Count; i++)
			{
				if (ItemBounds(i).Contains(e.Location)) CheckedIndex = i;
			}
			base.OnMouseDown(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Right || e.KeyCode == Keys.Down) && _checkedIndex < _items.Count - 1) CheckedIndex = _checkedIndex + 1;
			if ((e.KeyCode == Keys.Left || e.KeyCode == Keys.Up) && _checkedIndex > 0) CheckedIndex = _checkedIndex - 1;
			base.OnKeyDown(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < _items.Count; i++)
			{
				Rectangle r = ItemBounds(i);
				RadioButtonRenderer.DrawRadioButton(e.Graphics, new Point(r.X, (Height - 13) / 2),
					i == _checkedIndex ? RadioButtonState.CheckedNormal : RadioButtonState.UncheckedNormal);
				TextRenderer.DrawText(e.Graphics, _items[i].ToString(), Font, new Rectangle(r.X + 16, 0, r.Width - 16, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
			if (BorderStyle == UIElementBorderStyle.Solid) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ForeColor, ButtonBorderStyle.Solid);
		}
	}
}
