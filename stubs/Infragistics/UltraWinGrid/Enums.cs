// Stand-in for the Infragistics.Win.UltraWinGrid enumerations the grid's settings and actions take.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	public enum AllowAddNew { No = 1, Yes, TemplateOnBottom }
	public enum AllowColMoving { WithinBand = 1 }
	[Flags] public enum AllowMultiCellOperation { Copy = 2, Cut = 4, Paste = 8, Undo = 16 }
	public enum AutoFitStyle { None }
	public enum ButtonDisplayStyle { Always = 1, OnCellActivate }
	public enum CellClickAction { CellSelect = 1 }
	public enum ColumnStyle
	{
		Default, Edit, EditButton, CheckBox, DropDown, DropDownList, DropDownValidate, Button, DateWithSpin, DateTime,
		Double, Image, MultiLineText, TimeWithSpin
	}
	public enum ErrorType { Data = 1, MultiCellOperation }
	public enum ExcludeFromColumnChooser { True = 1, False }
	public enum FilterUIType { FilterRow = 1 }
	public enum FixedHeaderIndicator { Button = 1 }
	public enum FixedRowIndicator { Button = 1 }
	public enum FixedRowStyle { Top = 1 }
	public enum GroupBySummaryDisplayStyle { SummaryCells = 1 }
	public enum HeaderClickAction { Select = 1, SortMulti }
	public enum HeaderPlacement { OncePerGroupedRowIsland = 1 }
	public enum HeaderStyle { Standard = 1 }
	public enum LabelPosition { LabelOnly = 1 }
	public enum MergedCellContentArea { VirtualRect = 1 }
	public enum MergedCellEvaluationType { MergeSameValue = 1 }
	public enum MergedCellStyle { Always = 1, OnlyWhenSorted }
	public enum MultiCellOperation { Paste = 1 }
	[Flags] public enum PropertyCategories { Columns = 2, Groups = 4, Override = 8, Settings = 16, Style = 32, Summaries = 64, Appearance = 128, ColumnFilters = 256, All = 511 }
	public enum RowSelectorHeaderStyle { ColumnChooserButton = 1 }
	public enum RowSelectorNumberStyle { VisibleIndex = 1 }
	public enum ScrollBounds { ScrollToFill = 1 }
	public enum ScrollStyle { Immediate = 1 }
	public enum SortIndicator { None, Ascending, Descending }
	[Flags] public enum SpecialRowSeparator { FixedRows = 8 }
	[Flags] public enum SummaryDisplayAreas { Top = 2, BottomFixed = 16, InGroupByRows = 32, GroupByRowsFooter = 64 }
	public enum SummaryPosition { UseSummaryPositionColumn = 1 }
	public enum SummaryType { Average = 0, Count, Custom, Formula, Maximum, Minimum, Sum }
	public enum TabNavigation { NextControl = 1 }
	public enum ViewStyleBand { Vertical, OutlookGroupBy }
	[Flags] public enum UltraGridState { None = 0, InEdit = 1, Cell = 2, Row = 4, IsCheckbox = 32 }
	[Flags] public enum SpecialKeys { None = 0, Shift = 1, Ctrl = 2, Alt = 4, All = 7 }
	public enum UltraGridAction
	{
		Click, CommitRow, EnterEditMode, ExitEditMode, NextCell, NextCellByTab, NextCellExtend, NextRow, NextRowExtend,
		Paste, PrevCell, PrevCellByTab, PrevCellExtend, PrevRow, PrevRowExtend, ToggleCheckbox, ToggleDropdown,
		ToggleEditMode, Copy
	}
}
