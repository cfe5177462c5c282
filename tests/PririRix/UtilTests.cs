/*
 * Checks Util's grid sizing and scanned-lot cleanup on grids built in memory. The width and height
 * tests compute the expected free space the same way the tests assume Util does, then compare the
 * shares each column or row gets.
 */
using System;
using System.Windows.Forms;
using global::PririRix;
using Xunit;

namespace Tests.PririRix
{
	[Collection("PririRix")]
	public class UtilTests
	{
		[Fact]
		public void VisibleColumnsShareTheGridWidth()
		{
			DataGridView oGrid = new DataGridView();
			oGrid.Width = 520;
			oGrid.Columns.Add("A", "A");
			oGrid.Columns.Add("B", "B");
			oGrid.Columns.Add("C", "C");
			oGrid.Columns[0].Width = 100;
			oGrid.Columns[1].Width = 300;
			oGrid.Columns[2].Width = 50;
			oGrid.Columns[2].Visible = false;
			// Free width for the columns: the grid width less 20 and less the row headers.
			int nFree = oGrid.Width - 20 - oGrid.RowHeadersWidth;

			Util.Grid_Resize(oGrid);
			// Visible widths 100 and 300 total 400, so the columns get 25% and 75% of the free
			// width; the hidden column keeps its 50.
			Assert.Equal(Convert.ToInt32(nFree * 0.25m), oGrid.Columns[0].Width);
			Assert.Equal(Convert.ToInt32(nFree * 0.75m), oGrid.Columns[1].Width);
			Assert.Equal(50, oGrid.Columns[2].Width);
		}

		private static DataGridView MakeRows(int pRows)
		{
			DataGridView oGrid = new DataGridView();
			oGrid.AllowUserToAddRows = false;
			oGrid.Height = 400;
			oGrid.Columns.Add("A", "A");
			for (int i = 0; i < pRows; i++) oGrid.Rows.Add("r" + i);
			return oGrid;
		}

		[Fact]
		public void RowsFillTheHeightOrTakeTheirShareOfTheMinimumCount()
		{
			DataGridView oGrid = MakeRows(3);
			// Free height for the rows: the grid height less 1 and less the column headers.
			int nFree = oGrid.Height - 1 - oGrid.ColumnHeadersHeight;
			Util.Grid_Resize_Height(oGrid, 10);
			// Three rows against a minimum count of 10, so each row gets a tenth of the free
			// height, by integer division.
			Assert.All(oGrid.Rows.Cast(), r => Assert.Equal(nFree / 10, r.Height));

			oGrid = MakeRows(3);
			oGrid.Rows[0].Height = 30;
			oGrid.Rows[1].Height = 90;
			oGrid.Rows[2].Visible = false;
			// Two visible rows meet the minimum of 2, so they split the height in proportion to 30
			// and 90; the hidden row is not counted.
			Util.Grid_Resize_Height(oGrid, 2);
			Assert.Equal(Convert.ToInt32(nFree * 0.25m), oGrid.Rows[0].Height);
			Assert.Equal(Convert.ToInt32(nFree * 0.75m), oGrid.Rows[1].Height);
		}

		[Fact]
		public void ScannedLotLosesWhatTheDictionaryReplaces()
		{
			Dictionary.Use("KO");
			// With the KO dictionary loaded, the leading ]C1 and the space are dropped.
			Assert.Equal("LOT2026-12-001", Util.ScanLotReplace("]C1LOT 2026-12-001"));
			// Adds a SCAN rule turning # into - with the given check timestamp, which
			// Replace_GetCheckDT then returns.
			DD.Replace_Set("KO", "SCAN", "#", "-", "2026-12-13 10:00:00");
			Assert.Equal("LOT2026-12-001", Util.ScanLotReplace("LOT2026#12#001"));
			Assert.Equal("2026-12-13 10:00:00", DD.Replace_GetCheckDT());
		}
	}

	static class RowsExtension
	{
		/// <summary>
		/// Gives the nongeneric row collection a typed sequence so Assert.All can take it.
		/// </summary>
		public static System.Collections.Generic.IEnumerable<DataGridViewRow> Cast(this DataGridViewRowCollection pRows)
		{
			foreach (DataGridViewRow r in pRows) yield return r;
		}
	}
}
