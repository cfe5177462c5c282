/*
 * Exports a small two-column grid to an xlsx workbook and reads the file back with MiniExcel.
 * DialogPresser answers the dialogs the export opens and records their names in order. Each test
 * works in its own random temp folder, which it hands to the presser and deletes at the end.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using MiniExcelLibs;
using PririRix;
using Xunit;

namespace Tests.PririRix
{
	[Collection("PririRix")]
	public class ExportTests
	{
		private static DataGridView MakeGrid()
		{
			DataGridView oGrid = new DataGridView();
			// Keeps the grid at exactly the two rows added below, with no blank new-row
			// placeholder.
			oGrid.AllowUserToAddRows = false;
			oGrid.Columns.Add("ITEM_CD", "품목");
			oGrid.Columns.Add("QTY", "수량");
			oGrid.Rows.Add("A-01", "12");
			oGrid.Rows.Add("B-02", null);
			return oGrid;
		}

		[Fact]
		public void SavedWorkbookHoldsTheHeadersAndRows()
		{
			string szDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			using (DialogPresser oPresser = new DialogPresser(szDir))
			{
				Export.ExportToExcel(MakeGrid(), "Lot");
				Assert.Equal(new[] { "DialogForm", "MessageBoxForm" }, oPresser.lstPressed);
			}
			// The saved file name starts with the sheet name and ends in Excel.xlsx, and a
			// wildcard matches the part between.
			string[] arrFiles = Directory.GetFiles(szDir, "Lot_*Excel.xlsx");
			Assert.Single(arrFiles);
			Assert.Equal("Lot", Assert.Single(MiniExcel.GetSheetNames(arrFiles[0])));
			// With no header row, MiniExcel names the columns A and B and returns the header line
			// as row 0. That gives three rows: the headers plus the two grid rows.
			DataTable dt = MiniExcel.QueryAsDataTable(arrFiles[0], false);
			Assert.Equal(3, dt.Rows.Count);
			Assert.Equal("품목", dt.Rows[0]["A"]);
			Assert.Equal("수량", dt.Rows[0]["B"]);
			Assert.Equal("A-01", dt.Rows[1]["A"]);
			// Compared as text, so it passes whether the cell was stored as text or as a number.
			Assert.Equal("12", dt.Rows[1]["B"].ToString());
			Assert.Equal("B-02", dt.Rows[2]["A"]);
			Directory.Delete(szDir, true);
		}

		[Fact]
		public void SheetNameExcelRefusesShowsTheErrorAndSavesNothing()
		{
			string szDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			using (DialogPresser oPresser = new DialogPresser(szDir))
			{
				// Excel sheet names may not contain a slash, so only the error message box appears
				// and no save dialog is answered.
				Export.ExportToExcel(MakeGrid(), "Lot/2024");
				Assert.Equal(new[] { "MessageBoxForm" }, oPresser.lstPressed);
			}
			Assert.Empty(Directory.GetFiles(szDir));
			Directory.Delete(szDir, true);
		}
	}
}
