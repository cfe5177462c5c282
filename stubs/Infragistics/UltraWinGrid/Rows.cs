// Stand-in for the Infragistics.Win.UltraWinGrid rows and cells: each row shows one item of the bound list, each cell one field of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The grid's rows in display order.</summary>
	public class RowsCollection : IEnumerable
	{
		private readonly UltraGrid _grid;
		internal readonly List<UltraGridRow> List = new List<UltraGridRow>();

		internal RowsCollection(UltraGrid grid)
		{
			_grid = grid;
			SummaryValues = new SummaryValuesCollection(this);
		}

		public UltraGridBand Band { get { return _grid.DisplayLayout.Bands[0]; } }

		public int Count { get { return List.Count; } }

		public UltraGridRow this[int index] { get { return List[index]; } }

		/// <summary>The summaries of the band worked out over these rows.</summary>
		public SummaryValuesCollection SummaryValues { get; private set; }

		/// <summary>Moves the row to that display position.</summary>
		public void Move(UltraGridRow row, int index)
		{
			List.Remove(row);
			List.Insert(Math.Max(0, Math.Min(index, List.Count)), row);
			_grid.Invalidate();
		}

		public IEnumerator GetEnumerator() { return List.ToArray().GetEnumerator(); }
	}

	public class SummaryValue
	{
		internal SummaryValue(SummarySettings settings, RowsCollection rows)
		{
			SummarySettings = settings;
			Value = settings.Calculate(rows);
		}

		public SummarySettings SummarySettings { get; private set; }

		public object Value { get; private set; }

		/// <summary>The value shown through the summary's DisplayFormat.</summary>
		public string SummaryText
		{
			get
			{
				try { return string.Format(SummarySettings.DisplayFormat ?? "{0}", Value); }
				catch (FormatException) { return Convert.ToString(Value); }
			}
		}
	}

	public class SummaryValuesCollection
	{
		private readonly RowsCollection _rows;

		internal SummaryValuesCollection(RowsCollection rows) { _rows = rows; }

		public SummaryValue this[string key] { get { return new SummaryValue(_rows.Band.Summaries[key], _rows); } }
	}

	public class UltraGridRow
	{
		private readonly Dictionary<UltraGridColumn, UltraGridCell> _cells = new Dictionary<UltraGridColumn, UltraGridCell>();
		private readonly Appearance _rowSelectorAppearance = new Appearance();

		internal UltraGridRow(UltraGrid grid, object listObject)
		{
			Grid = grid;
			ListObject = listObject;
		}

		internal UltraGrid Grid { get; private set; }

		/// <summary>The item of the bound list this row shows (a DataRowView for a DataTable or DataView).</summary>
		public object ListObject { get; internal set; }

		public UltraGridBand Band { get { return Grid.DisplayLayout.Bands[0]; } }

		public CellsCollection Cells { get { return new CellsCollection(this); } }

		public int Index { get { return Grid.Rows.List.IndexOf(this); } }

		public bool IsDataRow { get { return true; } }

		public bool IsGroupByRow { get { return false; } }

		public bool HiddenResolved { get { return false; } }

		public int RowSelectorNumber { get { return Index + 1; } }

		public Appearance RowSelectorAppearance { get { return _rowSelectorAppearance; } }

		public bool Selected
		{
			get { return Grid.Selected.Rows.Contains(this); }
			set
			{
				if (value && !Selected) Grid.Selected.Rows.Add(this);
				else if (!value) Grid.Selected.Rows.Remove(this);
				Grid.Invalidate();
			}
		}

		public bool Activated
		{
			get { return Grid.ActiveRow == this; }
			set { if (value) Activate(); }
		}

		public void Activate() { Grid.ActiveRow = this; }

		public object GetCellValue(UltraGridColumn column) { return Cells[column].Value; }

		/// <summary>Deletes the row from the bound list (BeforeRowsDeleted first).</summary>
		public bool Delete() { return Grid.DeleteRows(new UltraGridRow[] { this }); }

		/// <summary>Commits the row's pending edit to the bound list.</summary>
		public bool Update()
		{
			IEditableObject edit = ListObject as IEditableObject;
			if (edit != null) edit.EndEdit();
			return true;
		}

		internal UltraGridCell CellOf(UltraGridColumn column)
		{
			UltraGridCell cell;
			if (!_cells.TryGetValue(column, out cell))
			{
				cell = new UltraGridCell(this, column);
				_cells.Add(column, cell);
			}
			return cell;
		}
	}

	/// <summary>The cells of a row, one per column of its band.</summary>
	public class CellsCollection : IEnumerable
	{
		private readonly UltraGridRow _row;

		public CellsCollection(UltraGridRow row) { _row = row; }

		public int Count { get { return _row.Band.Columns.Count; } }

		public UltraGridCell this[int index] { get { return _row.CellOf(_row.Band.Columns[index]); } }

		public UltraGridCell this[string key] { get { return _row.CellOf(_row.Band.Columns[key]); } }

		public UltraGridCell this[UltraGridColumn column] { get { return _row.CellOf(column); } }

		public bool HasCell(string key) { return _row.Band.Columns.Exists(key); }

		public IEnumerator GetEnumerator()
		{
			List<UltraGridCell> cells = new List<UltraGridCell>();
			foreach (UltraGridColumn column in _row.Band.Columns) cells.Add(_row.CellOf(column));
			return cells.GetEnumerator();
		}
	}

	public class UltraGridCell
	{
		private readonly Appearance _appearance = new Appearance();
		private object _value = DBNull.Value;

		internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
		{
			Row = row;
			Column = column;
			Activation = Activation.AllowEdit;
		}

		public UltraGridRow Row { get; private set; }
		public UltraGridColumn Column { get; private set; }
		public Appearance Appearance { get { return _appearance; } }
		public Activation Activation { get; set; }
		/// <summary>True: the cell's own Activation counts, not its row's and column's.</summary>
		public bool IgnoreRowColActivation { get; set; }
		public Control EditorControl { get; set; }
		public bool IsDataCell { get { return true; } }
		public bool IsFilterRowCell { get { return false; } }
		public bool DroppedDown { get; set; }
		public int Width { get { return Column.Width; } }
		public IValueList ValueListResolved { get { return Column.ValueList; } }
		public bool IsInEditMode { get { return Row.Grid.EditCell == this; } }

		public Activation ActivationResolved
		{
			get { return IgnoreRowColActivation ? Activation : (Activation)Math.Max((int)Activation, (int)Column.CellActivation); }
		}

		public bool CanEnterEditMode
		{
			get { return ActivationResolved == Activation.AllowEdit && !Column.IsReadOnly; }
		}

		public bool Selected
		{
			get { return Row.Grid.Selected.Cells.Contains(this); }
			set
			{
				if (value && !Selected) Row.Grid.Selected.Cells.Add(this);
				else if (!value) Row.Grid.Selected.Cells.Remove(this);
				Row.Grid.Invalidate();
			}
		}

		/// <summary>The field's value in the row's list item (or the cell's own value in an unbound column).</summary>
		public object Value
		{
			get
			{
				PropertyDescriptor pd = Column.PropertyDescriptor;
				if (pd == null) return _value;
				object value = pd.GetValue(Row.ListObject);
				return value ?? DBNull.Value;
			}
			set { Row.Grid.SetCellValue(this, value); }
		}

		internal void Store(object value)
		{
			PropertyDescriptor pd = Column.PropertyDescriptor;
			if (pd == null)
			{
				_value = value ?? DBNull.Value;
				return;
			}
			pd.SetValue(Row.ListObject, value ?? DBNull.Value);
			IEditableObject edit = Row.ListObject as IEditableObject;
			if (edit != null) edit.EndEdit();
		}

		/// <summary>The text shown: the value list's text, or the value through the column's format; empty for no value.</summary>
		public string Text
		{
			get
			{
				if (IsInEditMode && Row.Grid.EditorText != null) return Row.Grid.EditorText;
				object value = Value;
				if (value == null || value == DBNull.Value) return "";
				ValueList list = Column.ValueList as ValueList;
				if (list != null)
				{
					string text = list.GetTextOf(value);
					if (text != null) return text;
				}
				UltraNumberFormat(ref value);
				IFormattable f = value as IFormattable;
				if (f != null && !string.IsNullOrEmpty(Column.Format)) return f.ToString(Column.Format, CultureInfo.CurrentCulture);
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			}
		}

		private void UltraNumberFormat(ref object value)
		{
			Infragistics.Win.UltraWinEditors.UltraNumericEditor editor = (EditorControl ?? Column.EditorControl) as Infragistics.Win.UltraWinEditors.UltraNumericEditor;
			if (editor != null && !string.IsNullOrEmpty(editor.FormatString) && value is IFormattable && !(value is DateTime))
			{
				value = ((IFormattable)value).ToString(editor.FormatString, CultureInfo.CurrentCulture);
			}
		}

		/// <summary>The editor the cell uses: a check editor for check-box cells, else a text editor.</summary>
		public EmbeddableEditorBase EditorResolved
		{
			get
			{
				if (Column.Style == ColumnStyle.CheckBox)
				{
					Infragistics.Win.UltraWinEditors.UltraCheckEditor check = (EditorControl ?? Column.EditorControl) as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
					return new CheckEditor(delegate { return Value; }, delegate(object v) { Value = v; }, check == null ? null : check.DataFilter, this);
				}
				return new EditorWithText(Row.Grid, Column);
			}
		}

		/// <summary>Replaces the selected text of the cell being edited.</summary>
		public string SelText
		{
			get { return Row.Grid.Editor == null || !IsInEditMode ? "" : Row.Grid.Editor.SelectedText; }
			set { if (IsInEditMode && Row.Grid.Editor != null) Row.Grid.Editor.SelectedText = value; }
		}

		public void Activate() { Row.Grid.ActiveCell = this; }

		public UIElement GetUIElement()
		{
			return FindElement(Row.Grid.BuildElements());
		}

		private UIElement FindElement(UIElement parent)
		{
			foreach (UIElement e in parent.ChildElements)
			{
				if (e is CellUIElement && e.GetContext(typeof(UltraGridCell)) == this) return e;
			}
			return null;
		}

		/// <summary>Text turned into a value of that type; empty text gives DBNull.</summary>
		internal static object Parse(string text, Type type)
		{
			if (string.IsNullOrEmpty(text)) return DBNull.Value;
			Type t = Nullable.GetUnderlyingType(type) ?? type;
			if (t == typeof(string) || t == typeof(object)) return text;
			if (t == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.CurrentCulture);
			if (t == typeof(bool)) return bool.Parse(text);
			return Convert.ChangeType(text.Replace(NumberFormatInfo.CurrentInfo.NumberGroupSeparator, ""), t, CultureInfo.CurrentCulture);
		}
	}

	public class SelectedRowsCollection : IEnumerable
	{
		private readonly List<UltraGridRow> _list = new List<UltraGridRow>();

		public int Count { get { return _list.Count; } }
		public UltraGridRow this[int index] { get { return _list[index]; } }
		public bool Contains(UltraGridRow row) { return _list.Contains(row); }
		public void Clear() { _list.Clear(); }
		internal void Add(UltraGridRow row) { _list.Add(row); }
		internal void Remove(UltraGridRow row) { _list.Remove(row); }
		public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }
	}

	public class SelectedCellsCollection : IEnumerable
	{
		private readonly List<UltraGridCell> _list = new List<UltraGridCell>();

		public int Count { get { return _list.Count; } }
		public UltraGridCell this[int index] { get { return _list[index]; } }
		public bool Contains(UltraGridCell cell) { return _list.Contains(cell); }
		public void Clear() { _list.Clear(); }
		internal void Add(UltraGridCell cell) { _list.Add(cell); }
		internal void Remove(UltraGridCell cell) { _list.Remove(cell); }
		internal void RemoveAll(Predicate<UltraGridCell> match) { _list.RemoveAll(match); }
		public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }
	}

	public class Selected
	{
		private readonly SelectedRowsCollection _rows = new SelectedRowsCollection();
		private readonly SelectedCellsCollection _cells = new SelectedCellsCollection();

		public SelectedRowsCollection Rows { get { return _rows; } }
		public SelectedCellsCollection Cells { get { return _cells; } }
	}
}
