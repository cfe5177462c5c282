// Stand-in for Infragistics.Win value lists as grids use them: the lists a layout holds and the list interface of a column.
using System;
using System.Collections.Generic;

namespace Infragistics.Win
{
	public interface IValueList
	{
		int ItemCount { get; }
		int SelectedItemIndex { get; set; }
		object GetValue(int index);
		string GetText(int index);
		event ValueListChangedEventHandler ListChanged;
	}

	public delegate void ValueListChangedEventHandler(object sender, ValueListChangedEventArgs e);

	public class ValueListChangedEventArgs : EventArgs
	{
		public ValueListChangedEventArgs(ValueListItem item) { ValueListItem = item; }

		/// <summary>The item last added, or null.</summary>
		public ValueListItem ValueListItem { get; private set; }
	}

	public partial class ValueList : IValueList
	{
		private ValueListChangedEventHandler _listChanged;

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

	public class ValueListsCollection : List<ValueList>
	{
		public ValueList Add(string key)
		{
			ValueList list = new ValueList(key);
			Add(list);
			return list;
		}
	}
}
