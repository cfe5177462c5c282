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

	public class ValueListsCollection : List<ValueList>
	{
		public ValueList Add(string key)
		{
			ValueList list = new ValueList();
			Add(list);
			return list;
		}
	}
}
