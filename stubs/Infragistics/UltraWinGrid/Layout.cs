// Stand-in for the Infragistics.Win.UltraWinGrid layout: bands, columns, headers, overrides and summaries, saved to and loaded from XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Settings shared by the grid's bands.</summary>
	public class UltraGridOverride
	{
		private Appearance _rowAlternateAppearance = new Appearance();

		public UltraGridOverride()
		{
			ActiveRowAppearance = new Appearance();
			HeaderAppearance = new Appearance();
			RowSelectorAppearance = new Appearance();
			GroupBySummaryValueAppearance = new Appearance();
		}

		public Appearance ActiveRowAppearance { get; private set; }
		public Appearance HeaderAppearance { get; private set; }
		public Appearance RowSelectorAppearance { get; private set; }
		public Appearance GroupBySummaryValueAppearance { get; private set; }
		/// <summary>Alternate rows' colours; null (set) means none, and reading then gives a new empty one.</summary>
		public Appearance RowAlternateAppearance
		{
			get { return _rowAlternateAppearance ?? (_rowAlternateAppearance = new Appearance()); }
			set { _rowAlternateAppearance = value; }
		}
		public AllowAddNew AllowAddNew { get; set; }
		public AllowColMoving AllowColMoving { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public UIElementBorderStyle BorderStyleSummaryValue { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public FilterUIType FilterUIType { get; set; }
		public Color FixedCellSeparatorColor { get; set; }
		public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
		public FixedRowIndicator FixedRowIndicator { get; set; }
		public FixedRowStyle FixedRowStyle { get; set; }
		public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyle { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public HeaderPlacement HeaderPlacement { get; set; }
		public HeaderStyle HeaderStyle { get; set; }
		public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
		public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
		public int RowSelectorWidth { get; set; }
		public SpecialRowSeparator SpecialRowSeparator { get; set; }
		public int SpecialRowSeparatorHeight { get; set; }
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
		public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
	}

	public class EmptyRowSettings
	{
		public bool ShowEmptyRows { get; set; }
	}

	public class ColumnFilters
	{
		public void ClearAllFilters() { }
	}

	public class RowLayoutColumnInfo
	{
		public LabelPosition LabelPosition { get; set; }
		public int OriginX { get; set; }
		public int OriginY { get; set; }
		public int SpanX { get; set; }
		public int SpanY { get; set; }
	}

	public class HeaderBase
	{
		private readonly Appearance _appearance = new Appearance();

		public string Caption { get; set; }
		public Appearance Appearance { get { return _appearance; } }
		public UltraGridColumn Column { get; internal set; }
		public bool Fixed { get; set; }
		public object Tag { get; set; }

		private int _visiblePosition;

		/// <summary>The column's slot among its band's columns: setting it moves the column there, the others making room.</summary>
		public int VisiblePosition
		{
			get { return _visiblePosition; }
			set
			{
				UltraGridBand band = Column == null ? null : Column.Band;
				if (band == null)
				{
					_visiblePosition = value;
					return;
				}
				List<UltraGridColumn> order = new List<UltraGridColumn>();
				foreach (UltraGridColumn c in band.Columns) if (c != Column) order.Add(c);
				order.Sort(delegate(UltraGridColumn a, UltraGridColumn b)
				{
					int d = a.Header._visiblePosition.CompareTo(b.Header._visiblePosition);
					return d != 0 ? d : a.Index.CompareTo(b.Index);
				});
				order.Insert(Math.Max(0, Math.Min(value, order.Count)), Column);
				for (int i = 0; i < order.Count; i++) order[i].Header._visiblePosition = i;
			}
		}
	}

	public class ColumnHeader : HeaderBase
	{
	}

	/// <summary>One column of a band: its key, header, editor settings and (when bound) the data field it shows.</summary>
	public class UltraGridColumn
	{
		private readonly ColumnHeader _header = new ColumnHeader();
		private readonly Appearance _cellAppearance = new Appearance();
		private readonly Appearance _mergedCellAppearance = new Appearance();
		private readonly RowLayoutColumnInfo _rowLayoutColumnInfo = new RowLayoutColumnInfo();

		public UltraGridColumn(string key)
		{
			Key = key;
			_header.Column = this;
			_header.Caption = key;
			Width = 100;
			CellActivation = Activation.AllowEdit;
		}

		public string Key { get; private set; }
		public UltraGridBand Band { get; internal set; }
		/// <summary>The data field bound to this column, or null for an unbound column.</summary>
		public PropertyDescriptor PropertyDescriptor { get; internal set; }
		public ColumnHeader Header { get { return _header; } }
		public Appearance CellAppearance { get { return _cellAppearance; } }
		public Appearance MergedCellAppearance { get { return _mergedCellAppearance; } }
		public RowLayoutColumnInfo RowLayoutColumnInfo { get { return _rowLayoutColumnInfo; } }
		public int Index { get { return Band == null ? -1 : Band.Columns.IndexOf(this); } }
		public Type DataType { get { return PropertyDescriptor == null ? typeof(string) : PropertyDescriptor.PropertyType; } }
		public bool IsReadOnly { get { return PropertyDescriptor != null && PropertyDescriptor.IsReadOnly; } }
		public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
		public Activation CellActivation { get; set; }
		public CharacterCasing CharacterCasing { get; set; }
		public string ColumnChooserCaption { get; set; }
		public object DefaultCellValue { get; set; }
		public Control EditorControl { get; set; }
		public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
		public string Format { get; set; }
		public bool Hidden { get; set; }
		public bool IsGroupByColumn { get; internal set; }
		public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskClipMode { get; set; }
		public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDataMode { get; set; }
		public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
		public string MaskInput { get; set; }
		public int MaxLength { get; set; }
		public MergedCellContentArea MergedCellContentArea { get; set; }
		public MergedCellEvaluationType MergedCellEvaluationType { get; set; }
		public MergedCellStyle MergedCellStyle { get; set; }
		public string NullText { get; set; }
		public SortIndicator SortIndicator { get; set; }
		public ColumnStyle Style { get; set; }
		public object Tag { get; set; }
		public IValueList ValueList { get; set; }
		public int Width { get; set; }

		/// <summary>The editor of the grid's active cell in this column: its value read from the text being edited.</summary>
		public EmbeddableEditorBase Editor
		{
			get { return new EditorWithText(Band == null ? null : Band.Layout.Grid, this); }
		}

		/// <summary>Widens or narrows the column to its longest text (header included).</summary>
		public void PerformAutoResize()
		{
			UltraGrid grid = Band == null ? null : Band.Layout.Grid;
			Font font = grid == null ? Control.DefaultFont : grid.Font;
			int width = TextRenderer.MeasureText(Header.Caption ?? "", font).Width;
			if (grid != null)
			{
				foreach (UltraGridRow row in grid.Rows) width = Math.Max(width, TextRenderer.MeasureText(row.Cells[this].Text, font).Width);
			}
			Width = width + 8;
		}
	}

	/// <summary>Editor of a text cell: its value is the edited text turned into the column's data type.</summary>
	public class EditorWithText : EmbeddableEditorBase
	{
		private readonly UltraGrid _grid;
		private readonly UltraGridColumn _column;

		public EditorWithText(UltraGrid grid, UltraGridColumn column)
		{
			_grid = grid;
			_column = column;
		}

		public override object Value
		{
			get
			{
				UltraGridCell cell = _grid == null ? null : _grid.ActiveCell;
				if (cell == null || cell.Column != _column) return null;
				return UltraGridCell.Parse(cell.Text, _column.DataType);
			}
			set
			{
				if (_grid != null && _grid.ActiveCell != null && _grid.ActiveCell.Column == _column) _grid.ActiveCell.Value = value;
			}
		}
	}

	public class ColumnsCollection : IEnumerable
	{
		private readonly List<UltraGridColumn> _list = new List<UltraGridColumn>();
		private readonly UltraGridBand _band;

		internal ColumnsCollection(UltraGridBand band) { _band = band; }

		public int Count { get { return _list.Count; } }

		public UltraGridColumn this[int index] { get { return _list[index]; } }

		public UltraGridColumn this[string key]
		{
			get
			{
				UltraGridColumn column = Find(key);
				if (column == null) throw new ArgumentException("Key not found: " + key, "key");
				return column;
			}
		}

		public UltraGridColumn Add(UltraGridColumn column)
		{
			column.Band = _band;
			_list.Add(column);
			return column;
		}

		public bool Exists(string key) { return Find(key) != null; }

		public bool Contains(string key) { return Find(key) != null; }

		public int IndexOf(UltraGridColumn column) { return _list.IndexOf(column); }

		internal void Remove(UltraGridColumn column) { _list.Remove(column); }

		internal UltraGridColumn Find(string key)
		{
			return _list.Find(delegate(UltraGridColumn c) { return string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase); });
		}

		public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }
	}

	public interface ICustomSummaryCalculator
	{
		void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows);
		void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row);
		object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows);
	}

	/// <summary>A summary of one column: its type (or calculator), display format and where it is shown.</summary>
	public class SummarySettings
	{
		private readonly Appearance _appearance = new Appearance();

		internal SummarySettings(string key, SummaryType type, ICustomSummaryCalculator calculator, UltraGridColumn sourceColumn)
		{
			Key = key;
			SummaryType = type;
			CustomSummaryCalculator = calculator;
			SourceColumn = sourceColumn;
			DisplayFormat = "{0}";
		}

		public string Key { get; private set; }
		public SummaryType SummaryType { get; private set; }
		public ICustomSummaryCalculator CustomSummaryCalculator { get; private set; }
		public UltraGridColumn SourceColumn { get; private set; }
		public UltraGridColumn SummaryPositionColumn { get; internal set; }
		public string DisplayFormat { get; set; }
		public Appearance Appearance { get { return _appearance; } }
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }

		/// <summary>The summary over the rows: the calculator's result, or the built-in one of the type.</summary>
		internal object Calculate(RowsCollection rows)
		{
			if (CustomSummaryCalculator != null)
			{
				CustomSummaryCalculator.BeginCustomSummary(this, rows);
				foreach (UltraGridRow row in rows) CustomSummaryCalculator.AggregateCustomSummary(this, row);
				return CustomSummaryCalculator.EndCustomSummary(this, rows);
			}
			decimal total = 0, count = 0;
			decimal? min = null, max = null;
			foreach (UltraGridRow row in rows)
			{
				object value = row.GetCellValue(SourceColumn);
				if (value == null || value == DBNull.Value) continue;
				count++;
				if (SummaryType == SummaryType.Count) continue;
				decimal d = Convert.ToDecimal(value);
				total += d;
				if (min == null || d < min) min = d;
				if (max == null || d > max) max = d;
			}
			switch (SummaryType)
			{
				case SummaryType.Count: return (int)count;
				case SummaryType.Average: return count == 0 ? (object)null : total / count;
				case SummaryType.Maximum: return max;
				case SummaryType.Minimum: return min;
				default: return total;
			}
		}
	}

	public class SummarySettingsCollection : IEnumerable
	{
		private readonly List<SummarySettings> _list = new List<SummarySettings>();

		public int Count { get { return _list.Count; } }

		public SummarySettings this[int index] { get { return _list[index]; } }

		public SummarySettings this[string key]
		{
			get
			{
				SummarySettings s = _list.Find(delegate(SummarySettings x) { return x.Key == key; });
				if (s == null) throw new ArgumentException("Key not found: " + key, "key");
				return s;
			}
		}

		public SummarySettings Add(string key, SummaryType summaryType, ICustomSummaryCalculator customSummaryCalculator, UltraGridColumn sourceColumn, SummaryPosition summaryPosition, UltraGridColumn summaryPositionColumn)
		{
			if (Exists(key)) throw new ArgumentException("Key already exists: " + key, "key");
			if (sourceColumn == null) throw new ArgumentNullException("sourceColumn");
			SummarySettings s = new SummarySettings(key, summaryType, customSummaryCalculator, sourceColumn);
			s.SummaryPositionColumn = summaryPositionColumn ?? sourceColumn;
			_list.Add(s);
			return s;
		}

		public bool Exists(string key) { return _list.Exists(delegate(SummarySettings x) { return x.Key == key; }); }

		public void Remove(SummarySettings summary) { _list.Remove(summary); }

		public void Clear() { _list.Clear(); }

		public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }
	}

	/// <summary>The band's sort and group-by columns.</summary>
	public class SortedColumnsCollection : IEnumerable
	{
		private readonly UltraGridBand _band;
		private readonly List<UltraGridColumn> _list = new List<UltraGridColumn>();

		internal SortedColumnsCollection(UltraGridBand band) { _band = band; }

		public void Add(string key, bool descending, bool groupBy)
		{
			UltraGridColumn column = _band.Columns[key];
			column.SortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
			column.IsGroupByColumn = groupBy;
			if (!_list.Contains(column)) _list.Add(column);
		}

		internal void ClearGroupBy()
		{
			foreach (UltraGridColumn column in _list) column.IsGroupByColumn = false;
		}

		public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }
	}

	public class UltraGridBand
	{
		private readonly ColumnsCollection _columns;
		private readonly UltraGridOverride _override = new UltraGridOverride();
		private readonly SummarySettingsCollection _summaries = new SummarySettingsCollection();
		private readonly SortedColumnsCollection _sortedColumns;
		private readonly ColumnFilters _columnFilters = new ColumnFilters();

		public UltraGridBand(string key, int parentIndex)
		{
			Key = key;
			_columns = new ColumnsCollection(this);
			_sortedColumns = new SortedColumnsCollection(this);
		}

		public string Key { get; private set; }
		public UltraGridLayout Layout { get; internal set; }
		public ColumnsCollection Columns { get { return _columns; } }
		public UltraGridOverride Override { get { return _override; } }
		public SummarySettingsCollection Summaries { get { return _summaries; } }
		public SortedColumnsCollection SortedColumns { get { return _sortedColumns; } }
		public ColumnFilters ColumnFilters { get { return _columnFilters; } }
		public bool UseRowLayout { get; set; }
		public int CardWidthResolved { get { return 200; } }

		/// <summary>Adds a new row to the bound list and makes it the active row.</summary>
		public UltraGridRow AddNew()
		{
			return Layout == null || Layout.Grid == null ? null : Layout.Grid.AddNewRow();
		}
	}

	public class BandsCollection : IEnumerable
	{
		internal readonly List<UltraGridBand> List = new List<UltraGridBand>();

		public int Count { get { return List.Count; } }

		public UltraGridBand this[int index] { get { return List[index]; } }

		public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
	}

	/// <summary>Takes a band laid out ahead of binding: it becomes band 0, and binding matches its columns by key.</summary>
	public class BandsSerializer
	{
		private readonly UltraGridLayout _layout;

		internal BandsSerializer(UltraGridLayout layout) { _layout = layout; }

		public void Add(UltraGridBand band)
		{
			band.Layout = _layout;
			_layout.Bands.List[0] = band;
		}
	}

	/// <summary>The grid's whole layout. A layout made on its own (new UltraGridLayout()) holds what is loaded into it.</summary>
	public class UltraGridLayout : IDisposable
	{
		private readonly BandsCollection _bands = new BandsCollection();
		private readonly Appearance _appearance = new Appearance();
		private readonly EmptyRowSettings _emptyRowSettings = new EmptyRowSettings();
		private readonly ValueListsCollection _valueLists = new ValueListsCollection();
		private UltraGridOverride _override = new UltraGridOverride();

		public UltraGridLayout()
		{
			UltraGridBand band = new UltraGridBand("Band 0", -1);
			band.Layout = this;
			_bands.List.Add(band);
			BandsSerializer = new BandsSerializer(this);
		}

		public UltraGrid Grid { get; internal set; }
		public BandsCollection Bands { get { return _bands; } }
		public BandsSerializer BandsSerializer { get; private set; }
		public Appearance Appearance { get { return _appearance; } }
		public EmptyRowSettings EmptyRowSettings { get { return _emptyRowSettings; } }
		public ValueListsCollection ValueLists { get { return _valueLists; } }
		public UltraGridOverride Override { get { return _override; } set { _override = value ?? new UltraGridOverride(); } }
		public AutoFitStyle AutoFitStyle { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public int MaxBandDepth { get; set; }
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public TabNavigation TabNavigation { get; set; }
		public bool UseFixedHeaders { get; set; }
		public ViewStyleBand ViewStyleBand { get; set; }

		/// <summary>The grid's element tree as drawn now.</summary>
		public UIElement UIElement { get { return Grid == null ? null : Grid.BuildElements(); } }

		public void ClearGroupByColumns()
		{
			foreach (UltraGridBand band in _bands) band.SortedColumns.ClearGroupBy();
		}

		public void SaveAsXml(Stream stream, PropertyCategories categories)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter w = XmlWriter.Create(stream, settings))
			{
				w.WriteStartElement("UltraGridLayout");
				foreach (UltraGridBand band in _bands)
				{
					w.WriteStartElement("Band");
					w.WriteAttributeString("Key", band.Key);
					if ((categories & PropertyCategories.Columns) != 0)
					{
						foreach (UltraGridColumn c in band.Columns)
						{
							w.WriteStartElement("Column");
							w.WriteAttributeString("Key", c.Key);
							w.WriteAttributeString("Caption", c.Header.Caption ?? "");
							w.WriteAttributeString("Width", c.Width.ToString());
							w.WriteAttributeString("Hidden", c.Hidden.ToString());
							w.WriteAttributeString("VisiblePosition", c.Header.VisiblePosition.ToString());
							w.WriteAttributeString("Fixed", c.Header.Fixed.ToString());
							w.WriteAttributeString("MaxLength", c.MaxLength.ToString());
							if (c.Format != null) w.WriteAttributeString("Format", c.Format);
							w.WriteEndElement();
						}
					}
					if ((categories & PropertyCategories.Summaries) != 0)
					{
						foreach (SummarySettings s in band.Summaries)
						{
							w.WriteStartElement("Summary");
							w.WriteAttributeString("Key", s.Key);
							w.WriteAttributeString("Type", s.SummaryType.ToString());
							w.WriteAttributeString("Column", s.SourceColumn.Key);
							w.WriteAttributeString("DisplayFormat", s.DisplayFormat ?? "");
							w.WriteEndElement();
						}
					}
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
		}

		public void SaveAsXml(string fileName, PropertyCategories categories)
		{
			using (FileStream fs = File.Create(fileName)) SaveAsXml(fs, categories);
		}

		/// <summary>Saves the layout to a file (the same content as SaveAsXml).</summary>
		public void Save(string fileName, PropertyCategories categories)
		{
			SaveAsXml(fileName, categories);
		}

		public void LoadFromXml(string fileName, PropertyCategories categories)
		{
			using (FileStream fs = File.OpenRead(fileName)) LoadFromXml(fs, categories);
		}

		/// <summary>
		/// Columns: those of the saved layout that this layout holds take the saved header, width, hidden state and
		/// position; a layout made on its own takes every saved column. Summaries: a layout made on its own takes them.
		/// </summary>
		public void LoadFromXml(Stream stream, PropertyCategories categories)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(stream);
			int bandIndex = 0;
			foreach (XmlElement b in doc.DocumentElement.SelectNodes("Band"))
			{
				if (bandIndex >= _bands.Count) break;
				UltraGridBand band = _bands[bandIndex++];
				if ((categories & PropertyCategories.Columns) != 0)
				{
					List<XmlElement> saved = new List<XmlElement>();
					foreach (XmlElement x in b.SelectNodes("Column")) saved.Add(x);
					saved.Sort(delegate(XmlElement x1, XmlElement x2) { return int.Parse(x1.GetAttribute("VisiblePosition")).CompareTo(int.Parse(x2.GetAttribute("VisiblePosition"))); });
					foreach (XmlElement x in saved)
					{
						UltraGridColumn c = band.Columns.Find(x.GetAttribute("Key"));
						if (c == null)
						{
							if (Grid != null) continue;
							c = band.Columns.Add(new UltraGridColumn(x.GetAttribute("Key")));
						}
						c.Header.Caption = x.GetAttribute("Caption");
						c.Width = int.Parse(x.GetAttribute("Width"));
						c.Hidden = bool.Parse(x.GetAttribute("Hidden"));
						c.Header.VisiblePosition = int.Parse(x.GetAttribute("VisiblePosition"));
						c.Header.Fixed = bool.Parse(x.GetAttribute("Fixed"));
						c.MaxLength = int.Parse(x.GetAttribute("MaxLength"));
						if (x.HasAttribute("Format")) c.Format = x.GetAttribute("Format");
					}
				}
				if ((categories & PropertyCategories.Summaries) != 0 && Grid == null)
				{
					band.Summaries.Clear();
					foreach (XmlElement x in b.SelectNodes("Summary"))
					{
						UltraGridColumn c = band.Columns.Find(x.GetAttribute("Column"));
						if (c == null) continue;
						SummaryType type = (SummaryType)Enum.Parse(typeof(SummaryType), x.GetAttribute("Type"));
						band.Summaries.Add(x.GetAttribute("Key"), type, null, c, SummaryPosition.UseSummaryPositionColumn, null).DisplayFormat = x.GetAttribute("DisplayFormat");
					}
				}
			}
			if (Grid != null) Grid.Invalidate();
		}

		/// <summary>Takes the given categories of another layout.</summary>
		public void Load(UltraGridLayout layout, PropertyCategories categories)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				layout.SaveAsXml(ms, categories);
				ms.Position = 0;
				LoadFromXml(ms, categories);
			}
		}

		public void Dispose() { }
	}

	/// <summary>The grid's shared UI strings.</summary>
	public static class Resources
	{
		private static readonly Infragistics.Shared.ResourceCustomizer _customizer = new Infragistics.Shared.ResourceCustomizer();

		public static Infragistics.Shared.ResourceCustomizer Customizer { get { return _customizer; } }
	}
}
