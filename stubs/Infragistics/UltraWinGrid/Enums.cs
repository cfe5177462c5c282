// Stand-in for the Infragistics.Win.UltraWinGrid enumerations the grid's settings and actions take.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	public enum AllowAddNew { Default = 0, No, Yes, TemplateOnBottom, TemplateOnTop }
	public enum AllowColMoving { Default = 0, NotAllowed, WithinBand, WithinGroup }
	[Flags] public enum AllowMultiCellOperation { Default = 0, None = 1, Copy = 2, Cut = 4, Paste = 8, Undo = 16, Redo = 32, Delete = 64 }
	public enum AutoFitStyle { None = 0, ResizeAllColumns, ExtendLastColumn }
	public enum ButtonDisplayStyle { OnMouseEnter = 0, Always, OnCellActivate, OnRowActivate }
	public enum CellClickAction { Default = 0, Edit, RowSelect, CellSelect, EditAndSelectText }
	public enum ColumnStyle
	{
		Default = 0, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownValidate, Button,
		DropDownCalendar, Date, DateWithoutDropDown, DateWithSpin, DateTime, DateTimeWithoutDropDown, DateTimeWithSpin,
		Color, Currency, Double, DoubleNonNegative, Integer, IntegerNonNegative, Image, MultiLineText, Time, TimeWithSpin, URL
	}
	public enum ErrorType { Generic = 0, Data, MultiCellOperation, Printing }
	public enum ExcludeFromColumnChooser { Default = 0, True, False }
	public enum FilterUIType { Default = 0, HeaderIcons, FilterRow }
	public enum FixedHeaderIndicator { Default = 0, Button, None, InSwapDropDown }
	public enum FixedRowIndicator { Default = 0, None, Button }
	public enum FixedRowStyle { Default = 0, Top, Bottom }
	public enum GroupBySummaryDisplayStyle { Default = 0, Text, SummaryCells, SummaryCellsAlwaysBelowDescription }
	public enum HeaderClickAction { Default = 0, Select, SortSingle, SortMulti }
	public enum HeaderPlacement { Default = 0, RepeatOnBreak, FixedOnTop, OncePerRowIsland, OncePerGroupedRowIsland }
	public enum HeaderStyle { Default = 0, Standard, WindowsXPCommand, XPThemed }
	public enum LabelPosition { Default = 0, None, Top, Bottom, Left, Right, LabelOnly }
	public enum MergedCellContentArea { Default = 0, VirtualRect, VisibleRect }
	public enum MergedCellEvaluationType { Default = 0, MergeSameValue, MergeSameText }
	public enum MergedCellStyle { Default = 0, Never, Always, OnlyWhenSorted }
	public enum MultiCellOperation { Copy = 0, Cut, Delete, Paste, Undo, Redo }
	[Flags] public enum PropertyCategories { Bands = 1, Columns = 2, Groups = 4, Override = 8, Settings = 16, Style = 32, Summaries = 64, Appearance = 128, ColumnFilters = 256, All = 511 }
	public enum RowSelectorHeaderStyle { Default = 0, None, ExtendFirstColumn, SeparateElement, ColumnChooserButton }
	public enum RowSelectorNumberStyle { Default = 0, None, RowIndex, ListIndex, VisibleIndex }
	public enum ScrollBounds { Default = 0, ScrollToLastItem, ScrollToFill }
	public enum ScrollStyle { Default = 0, Immediate, Deferred }
	public enum SortIndicator { None = 0, Ascending, Descending, Disabled }
	[Flags] public enum SpecialRowSeparator { Default = 0, None = 1, FilterRow = 2, TemplateAddRow = 4, FixedRows = 8, SummaryRow = 16, All = 30 }
	[Flags] public enum SummaryDisplayAreas { Default = 0, None = 1, Top = 2, TopFixed = 4, Bottom = 8, BottomFixed = 16, InGroupByRows = 32, GroupByRowsFooter = 64, HideDataRowFooters = 128, RootRowsFootersOnly = 256 }
	public enum SummaryPosition { Left = 0, Center, Right, UseSummaryPositionColumn }
	public enum SummaryType { Average = 0, Count, Custom, Formula, Maximum, Minimum, Sum }
	public enum TabNavigation { NextCell = 0, NextControl, NextControlOnLastCell }
	public enum ViewStyleBand { Vertical = 0, Horizontal, OutlookGroupBy }
	[Flags] public enum UltraGridState { None = 0, InEdit = 1, Cell = 2, Row = 4, CellFirst = 8, CellLast = 16, IsCheckbox = 32, IsDroppedDown = 64 }
	[Flags] public enum SpecialKeys { None = 0, Shift = 1, Ctrl = 2, Alt = 4, All = 7 }
	public enum UltraGridAction
	{
		Click = 0, CommitRow, EnterEditMode, ExitEditMode, NextCell, NextCellByTab, NextCellExtend, NextRow, NextRowExtend,
		Paste, PrevCell, PrevCellByTab, PrevCellExtend, PrevRow, PrevRowExtend, ToggleCheckbox, ToggleDropdown, ToggleEditMode,
		Copy, Cut, Undo, DeleteRows, FirstRowInGrid, LastRowInGrid
	}
}
