// Stand-in for Infragistics.Win value lists: the items (data value and display text) of list editors.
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
		public event System.EventHandler Changed;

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
			if (Changed != null) Changed(this, System.EventArgs.Empty);
		}
	}

	public partial class ValueList
	{
		private readonly ValueListItemsCollection _items;

		public ValueList()
		{
			_items = new ValueListItemsCollection(this);
		}

		public ValueList(string key) : this() { Key = key; }

		public string Key { get; set; }

		public int ItemHeight { get; set; }

		public ValueListItemsCollection ValueListItems { get { return _items; } }
	}
}
