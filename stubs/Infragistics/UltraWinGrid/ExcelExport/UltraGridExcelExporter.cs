// Stand-in for Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter: writes a grid's headers and rows into a worksheet or an .xlsx file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Excel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	public class UltraGridExcelExporter : Component
	{
		/// <summary>Writes the grid into a new workbook file with one sheet.</summary>
		public Workbook Export(UltraGrid grid, string fileName)
		{
			Workbook workbook = new Workbook();
			Export(grid, workbook.Worksheets.Add("Sheet1"), 0, 0);
			workbook.Save(fileName);
			return workbook;
		}

		/// <summary>
		/// Writes the visible columns' captions at (row, column), then one line per grid row: numbers and dates as values,
		/// other cells as the text the grid shows.
		/// </summary>
		public Worksheet Export(UltraGrid grid, Worksheet worksheet, int startRow, int startColumn)
		{
			List<UltraGridColumn> columns = new List<UltraGridColumn>();
			foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns) if (!column.Hidden) columns.Add(column);
			columns.Sort(delegate(UltraGridColumn a, UltraGridColumn b) { return a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition); });
			for (int c = 0; c < columns.Count; c++) worksheet.Rows[startRow].Cells[startColumn + c].Value = columns[c].Header.Caption;
			int r = startRow + 1;
			foreach (UltraGridRow row in grid.Rows)
			{
				for (int c = 0; c < columns.Count; c++)
				{
					UltraGridCell cell = row.Cells[columns[c]];
					object value = cell.Value;
					bool plain = (value is DateTime || (value is IConvertible && !(value is string) && !(value is bool))) && columns[c].ValueList == null;
					worksheet.Rows[r].Cells[startColumn + c].Value = plain ? value : cell.Text;
				}
				r++;
			}
			return worksheet;
		}
	}
}
