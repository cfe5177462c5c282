// Stand-in for Infragistics.Excel: a workbook of cell values written as an .xlsx file through the MiniExcel package (as 001's Export).
using System;
using System.Collections.Generic;
using System.Drawing;
using MiniExcelLibs;

namespace Infragistics.Excel
{
	public enum ExcelDefaultableBoolean { True = 1 }

	public interface IWorkbookFont
	{
		ExcelDefaultableBoolean Bold { get; set; }
		int Height { get; set; }
	}

	public interface IWorksheetCellFormat
	{
		Color FillPatternForegroundColor { get; set; }
		IWorkbookFont Font { get; }
	}

	internal class CellFormat : IWorksheetCellFormat, IWorkbookFont
	{
		public Color FillPatternForegroundColor { get; set; }
		public IWorkbookFont Font { get { return this; } }
		public ExcelDefaultableBoolean Bold { get; set; }
		public int Height { get; set; }
	}

	public class WorksheetCell
	{
		private CellFormat _format;

		public object Value { get; set; }

		/// <summary>The cell's fill and font (kept; the file holds the values only).</summary>
		public IWorksheetCellFormat CellFormat { get { return _format ?? (_format = new CellFormat()); } }
	}

	public class WorksheetCellCollection
	{
		internal readonly SortedDictionary<int, WorksheetCell> Cells = new SortedDictionary<int, WorksheetCell>();

		public WorksheetCell this[int index]
		{
			get
			{
				WorksheetCell cell;
				if (!Cells.TryGetValue(index, out cell)) Cells.Add(index, cell = new WorksheetCell());
				return cell;
			}
		}
	}

	public class WorksheetRow
	{
		private readonly WorksheetCellCollection _cells = new WorksheetCellCollection();

		public WorksheetCellCollection Cells { get { return _cells; } }
	}

	public class WorksheetRowCollection
	{
		internal readonly SortedDictionary<int, WorksheetRow> Rows = new SortedDictionary<int, WorksheetRow>();

		public WorksheetRow this[int index]
		{
			get
			{
				WorksheetRow row;
				if (!Rows.TryGetValue(index, out row)) Rows.Add(index, row = new WorksheetRow());
				return row;
			}
		}
	}

	public class Worksheet
	{
		private readonly WorksheetRowCollection _rows = new WorksheetRowCollection();

		internal Worksheet(string name) { Name = name; }

		public string Name { get; private set; }

		/// <summary>Rows and columns count from 0 (A1 is Rows[0].Cells[0]).</summary>
		public WorksheetRowCollection Rows { get { return _rows; } }

		/// <summary>Rows 0..last, each keyed by column letter, empty cells null.</summary>
		internal List<Dictionary<string, object>> ToRows()
		{
			int lastRow = -1, lastCol = -1;
			foreach (KeyValuePair<int, WorksheetRow> row in _rows.Rows)
			{
				lastRow = row.Key;
				foreach (int c in row.Value.Cells.Cells.Keys) lastCol = Math.Max(lastCol, c);
			}
			List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
			for (int r = 0; r <= lastRow; r++)
			{
				Dictionary<string, object> values = new Dictionary<string, object>();
				WorksheetRow row;
				_rows.Rows.TryGetValue(r, out row);
				for (int c = 0; c <= lastCol; c++)
				{
					WorksheetCell cell = null;
					if (row != null) row.Cells.Cells.TryGetValue(c, out cell);
					object value = cell == null ? null : cell.Value;
					values.Add(ColumnName(c + 1), value == DBNull.Value ? null : value);
				}
				rows.Add(values);
			}
			return rows;
		}

		private static string ColumnName(int col)
		{
			string name = "";
			for (; col > 0; col = (col - 1) / 26) name = (char)('A' + (col - 1) % 26) + name;
			return name;
		}
	}

	public class WorksheetCollection : List<Worksheet>
	{
		public Worksheet Add(string name)
		{
			Worksheet sheet = new Worksheet(string.IsNullOrEmpty(name) ? "Sheet" + (Count + 1) : name);
			base.Add(sheet);
			return sheet;
		}
	}

	public class Workbook
	{
		private readonly WorksheetCollection _worksheets = new WorksheetCollection();

		public WorksheetCollection Worksheets { get { return _worksheets; } }

		/// <summary>Writes every sheet into one .xlsx workbook (whatever the file's extension).</summary>
		public void Save(string fileName)
		{
			if (_worksheets.Count == 0) _worksheets.Add("Sheet1");
			Dictionary<string, object> sheets = new Dictionary<string, object>();
			foreach (Worksheet sheet in _worksheets) sheets.Add(sheet.Name, sheet.ToRows());
			MiniExcel.SaveAs(fileName, sheets, false, _worksheets[0].Name, ExcelType.XLSX,
				new MiniExcelLibs.OpenXml.OpenXmlConfiguration { AutoFilter = false, FreezeRowCount = 0 }, true);
		}
	}

	/// <summary>Writes a workbook to a file (an .xlsx workbook here).</summary>
	public static class BIFF8Writer
	{
		public static void WriteWorkbookToFile(Workbook workbook, string fileName)
		{
			// Writes .xlsx here, unlike Infragistics, whose BIFF8Writer writes the binary .xls
			// (BIFF8) format.
			workbook.Save(fileName);
		}
	}
}
