// Stand-in for the Infragistics.Win.UltraWinGrid event arguments and handlers the grid raises.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	public delegate void CellEventHandler(object sender, CellEventArgs e);
	public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
	public delegate void BeforeUltraGridPerformActionEventHandler(object sender, BeforeUltraGridPerformActionEventArgs e);
	public delegate void AfterUltraGridPerformActionEventHandler(object sender, AfterUltraGridPerformActionEventArgs e);

	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; private set; }
	}

	public class DoubleClickCellEventArgs : CellEventArgs
	{
		public DoubleClickCellEventArgs(UltraGridCell cell) : base(cell) { }
	}

	public class BeforeCellUpdateEventArgs : CancelEventArgs { }

	public class InitializeRowEventArgs : EventArgs
	{
		public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
		public UltraGridRow Row { get; private set; }
		public bool ReInitialize { get; private set; }
	}

	public class BeforeUltraGridPerformActionEventArgs : CancelEventArgs
	{
		public BeforeUltraGridPerformActionEventArgs(UltraGridAction action) { UltraGridAction = action; }
		public UltraGridAction UltraGridAction { get; private set; }
	}

	public class AfterUltraGridPerformActionEventArgs : EventArgs
	{
		public AfterUltraGridPerformActionEventArgs(UltraGridAction action) { UltraGridAction = action; }
		public UltraGridAction UltraGridAction { get; private set; }
	}

	public class BeforeExitEditModeEventArgs : CancelEventArgs { }

	public class BeforeRowsDeletedEventArgs : CancelEventArgs
	{
		public bool DisplayPromptMsg { get; set; }
	}

	public class AfterSelectChangeEventArgs : EventArgs { }
	public class BandEventArgs : EventArgs { }

	public class RowScrollRegionEventArgs : EventArgs { }
	public class ColScrollRegionEventArgs : EventArgs { }
	public class BeforeRowRegionScrollEventArgs : CancelEventArgs { }
	public class BeforeColumnChooserDisplayedEventArgs : CancelEventArgs { }

	public class BeforeColPosChangedEventArgs : CancelEventArgs
	{
		public BeforeColPosChangedEventArgs(ColumnHeader[] headers) { ColumnHeaders = headers; }
		public ColumnHeader[] ColumnHeaders { get; private set; }
	}

	public class AfterColPosChangedEventArgs : EventArgs
	{
		public AfterColPosChangedEventArgs(ColumnHeader[] headers) { ColumnHeaders = headers; }
		public ColumnHeader[] ColumnHeaders { get; private set; }
	}

	public class MultiCellOperationErrorInfo
	{
		public MultiCellOperationErrorInfo(MultiCellOperation operation) { Operation = operation; }
		public MultiCellOperation Operation { get; private set; }
	}

	public class ErrorEventArgs : CancelEventArgs
	{
		public ErrorEventArgs(ErrorType errorType, MultiCellOperationErrorInfo info) { ErrorType = errorType; MultiCellOperationErrorInfo = info; }
		public ErrorType ErrorType { get; private set; }
		public MultiCellOperationErrorInfo MultiCellOperationErrorInfo { get; private set; }
	}

	/// <summary>Which action a key runs in which grid state.</summary>
	public class GridKeyActionMapping
	{
		public GridKeyActionMapping(System.Windows.Forms.Keys keyCode, UltraGridAction actionCode, UltraGridState stateDisallowed, UltraGridState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
		{
			KeyCode = keyCode;
			ActionCode = actionCode;
			StateDisallowed = stateDisallowed;
			StateRequired = stateRequired;
			SpecialKeysDisallowed = specialKeysDisallowed;
			SpecialKeysRequired = specialKeysRequired;
		}

		public System.Windows.Forms.Keys KeyCode { get; private set; }
		public UltraGridAction ActionCode { get; private set; }
		public UltraGridState StateDisallowed { get; private set; }
		public UltraGridState StateRequired { get; private set; }
		public SpecialKeys SpecialKeysDisallowed { get; private set; }
		public SpecialKeys SpecialKeysRequired { get; private set; }
	}

	public class GridKeyActionMappings : System.Collections.Generic.List<GridKeyActionMapping>
	{
	}
}
