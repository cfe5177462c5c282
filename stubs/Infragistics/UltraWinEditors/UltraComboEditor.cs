// Stand-in for Infragistics.Win.UltraWinEditors.UltraComboEditor: a list editor over its value list items or a bound table.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum DropDownStyle { DropDown = 1, DropDownList }
}

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraComboEditor : ComboBox, ISupportInitialize
	{
		private readonly ValueList _valueList = new ValueList();
		private readonly List<ValueListItem> _boundItems = new List<ValueListItem>();
		private object _dataSource;
		private string _dataMember = "";
		private DataView _boundView;
		private DropDownStyle _dropDownStyle;
		private int _dropDownListWidth;

		public UltraComboEditor()
		{
			base.DropDownStyle = ComboBoxStyle.DropDownList;
			_valueList.ValueListItems.Changed += delegate { Fill(); };
		}

		public string StyleSetName { get; set; }

		/// <summary>A read-only editor keeps its value: it neither drops down nor takes keys.</summary>
		public bool ReadOnly { get; set; }

		public ValueList ValueList { get { return _valueList; } }

		/// <summary>The items of the value list (the list shown when no DataSource is set).</summary>
		public new ValueListItemsCollection Items { get { return _valueList.ValueListItems; } }

		/// <summary>A DataTable, DataView or DataSet (with DataMember): its rows are the list, ValueMember/DisplayMember
		/// naming the columns (else the first and the second).</summary>
		public new object DataSource
		{
			get { return _dataSource; }
			set { _dataSource = value; Bind(); }
		}

		public string DataMember
		{
			get { return _dataMember; }
			set { _dataMember = value ?? ""; Bind(); }
		}

		public new DropDownStyle DropDownStyle
		{
			get { return _dropDownStyle; }
			set
			{
				_dropDownStyle = value;
				base.DropDownStyle = value == DropDownStyle.DropDown ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			}
		}

		/// <summary>Width of the dropped list; 0 or less fits the editor.</summary>
		public int DropDownListWidth
		{
			get { return _dropDownListWidth; }
			set
			{
				_dropDownListWidth = value;
				if (value > 0) DropDownWidth = value;
			}
		}

		public new ValueListItem SelectedItem
		{
			get { return SelectedIndex < 0 ? null : (ValueListItem)base.Items[SelectedIndex]; }
		}

		/// <summary>The data value of the selected item; setting it selects the item holding that value.</summary>
		public object Value
		{
			get { return SelectedItem == null ? null : SelectedItem.DataValue; }
			set { SelectedIndex = Find(delegate(ValueListItem item) { return SameValue(item.DataValue, value); }); }
		}

		/// <summary>The text of the selected item; setting it selects the item showing that text.</summary>
		public new string SelectedText
		{
			get { return SelectedItem == null ? "" : SelectedItem.DisplayText; }
			set { SelectedIndex = Find(delegate(ValueListItem item) { return item.DisplayText == value; }); }
		}

		public event CancelEventHandler BeforeDropDown;
		public event EventHandler AfterDropDown;

		protected virtual void OnBeforeDropDown(CancelEventArgs args)
		{
			if (BeforeDropDown != null) BeforeDropDown(this, args);
		}

		protected virtual void OnAfterDropDown(EventArgs args)
		{
			if (AfterDropDown != null) AfterDropDown(this, args);
		}

		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			CancelEventArgs args = new CancelEventArgs(ReadOnly);
			if (!ReadOnly) OnBeforeDropDown(args);
			if (args.Cancel)
			{
				DroppedDown = false;
				return;
			}
			OnAfterDropDown(EventArgs.Empty);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (ReadOnly && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Enter) e.SuppressKeyPress = e.Handled = true;
			base.OnKeyDown(e);
		}

		private int Find(Predicate<ValueListItem> match)
		{
			for (int i = 0; i < base.Items.Count; i++)
			{
				if (match((ValueListItem)base.Items[i])) return i;
			}
			return -1;
		}

		private static bool SameValue(object a, object b)
		{
			if (a == null || a == DBNull.Value || b == null || b == DBNull.Value) return (a == null || a == DBNull.Value) && (b == null || b == DBNull.Value);
			return a.Equals(b) || Convert.ToString(a) == Convert.ToString(b);
		}

		private void Bind()
		{
			if (_boundView != null) _boundView.ListChanged -= BoundListChanged;
			_boundView = null;
			if (_dataSource is DataView) _boundView = (DataView)_dataSource;
			else if (_dataSource is DataTable) _boundView = ((DataTable)_dataSource).DefaultView;
			else if (_dataSource is DataSet)
			{
				DataSet ds = (DataSet)_dataSource;
				DataTable table = _dataMember != "" ? ds.Tables[_dataMember] : ds.Tables.Count > 0 ? ds.Tables[0] : null;
				if (table != null) _boundView = table.DefaultView;
			}
			if (_boundView != null) _boundView.ListChanged += BoundListChanged;
			Fill();
		}

		protected override void OnDisplayMemberChanged(EventArgs e)
		{
			base.OnDisplayMemberChanged(e);
			Fill();
		}

		protected override void OnValueMemberChanged(EventArgs e)
		{
			base.OnValueMemberChanged(e);
			Fill();
		}

		private void BoundListChanged(object sender, ListChangedEventArgs e)
		{
			Fill();
		}

		/// <summary>Shows the bound rows (or the value list items) again, keeping the selected value.</summary>
		private void Fill()
		{
			object selected = Value;
			bool hadSelection = SelectedIndex >= 0;
			_boundItems.Clear();
			if (_boundView != null)
			{
				DataColumnCollection columns = _boundView.Table.Columns;
				string valueColumn = columns.Contains(ValueMember) ? ValueMember : columns.Count > 0 ? columns[0].ColumnName : null;
				string textColumn = columns.Contains(DisplayMember) ? DisplayMember : columns.Count > 1 ? columns[1].ColumnName : valueColumn;
				if (valueColumn != null)
				{
					foreach (DataRowView row in _boundView)
					{
						_boundItems.Add(new ValueListItem(row[valueColumn], Convert.ToString(row[textColumn])));
					}
				}
			}
			BeginUpdate();
			base.Items.Clear();
			if (_dataSource != null)
			{
				foreach (ValueListItem item in _boundItems) base.Items.Add(item);
			}
			else
			{
				foreach (ValueListItem item in _valueList.ValueListItems) base.Items.Add(item);
			}
			EndUpdate();
			if (hadSelection) Value = selected;
		}

		public void BeginInit() { SuspendLayout(); }

		public void EndInit() { ResumeLayout(false); }
	}
}
