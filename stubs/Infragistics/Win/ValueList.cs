// Stand-in for Infragistics.Win value lists: the items (data value and display text) of list editors.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
	public class ValueListItem
	{
		public ValueListItem() { }

		public ValueListItem(object dataValue, string displayText)
		{
			DataValue = dataValue;
			DisplayText = displayText;
		}

		public object DataValue { get; set; }

		public string DisplayText { get; set; }

		public ValueList ValueList { get; internal set; }

		public override string ToString()
		{
			return DisplayText ?? (DataValue == null ? "" : DataValue.ToString());
		}
	}

	public class ValueListItemsCollection : IEnumerable
	{
		private readonly List<ValueListItem> _items = new List<ValueListItem>();
		private readonly ValueList _owner;

		public ValueListItemsCollection() { }

		internal ValueListItemsCollection(ValueList owner) { _owner = owner; }

		/// <summary>Raised after the items change.</summary>
		public event EventHandler Changed;

		public int Count { get { return _items.Count; } }

		public ValueListItem this[int index] { get { return _items[index]; } }

		public ValueListItem Add(object dataValue, string displayText)
		{
			return Add(new ValueListItem(dataValue, displayText));
		}

		public ValueListItem Add(ValueListItem item)
		{
			item.ValueList = _owner;
			_items.Add(item);
			OnChanged();
			return item;
		}

		public void RemoveAt(int index)
		{
			_items.RemoveAt(index);
			OnChanged();
		}

		public IEnumerator GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		private void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}

	public class ValueList : IValueList
	{
		private readonly ValueListItemsCollection _items;
		private ValueListChangedEventHandler _listChanged;

		public ValueList()
		{
			_items = new ValueListItemsCollection(this);
		}

		public int ItemHeight { get; set; }

		public ValueListItemsCollection ValueListItems { get { return _items; } }

		public int ItemCount { get { return _items.Count; } }

		public int SelectedItemIndex { get; set; }

		public object GetValue(int index) { return _items[index].DataValue; }

		public string GetText(int index) { return _items[index].ToString(); }

		/// <summary>Raised after the items change.</summary>
		public event ValueListChangedEventHandler ListChanged
		{
			add
			{
				if (_listChanged == null) _items.Changed += OnItemsChanged;
				_listChanged += value;
			}
			remove { _listChanged -= value; }
		}

		private void OnItemsChanged(object sender, EventArgs e)
		{
			if (_listChanged != null) _listChanged(this, new ValueListChangedEventArgs(_items.Count > 0 ? _items[_items.Count - 1] : null));
		}

		/// <summary>The display text of the item holding that data value, or null.</summary>
		public string GetTextOf(object dataValue)
		{
			for (int i = 0; i < _items.Count; i++)
			{
				if (Equals(_items[i].DataValue, dataValue) || (dataValue != null && Convert.ToString(_items[i].DataValue) == dataValue.ToString())) return GetText(i);
			}
			return null;
		}
	}
}
