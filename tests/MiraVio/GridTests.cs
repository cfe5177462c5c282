/*
 * Drives the example screen's item grid through its own API, through reflection into protected
 * handlers, and through raised mouse and key events. It then checks the cells, change set,
 * summaries, context menu, stored layout and Excel export that result. Each test builds a new
 * Screen inside a using block, while the static constructor points the data-access layer at one
 * temporary database file for the whole class. Changes turns the grid's change table into a map
 * from code to change flag. Pick, Click and Menu stand in for user gestures on rows, grid elements
 * and the context menu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Providers;
using miraVio.AppFramework.UI.Variables;
using MiniExcelLibs;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Xunit;

namespace Tests.MiraVio
{
	/// <summary>The example screen's item grid (SSSet* columns, B_ITEM rows of a fresh MES database).</summary>
	[Collection("MiraVio")]
	public class GridTests
	{
		/// <summary>
		/// A static constructor runs once, before the class is first used, so every test in the
		/// class shares this one file name.
		/// </summary>
		static GridTests()
		{
			GeneralDataAccessControler.ConnectionString = "Data Source=" + Path.Combine(Path.GetTempPath(), "grid-" + Guid.NewGuid().ToString("N") + ".db");
		}

		private static uniGrid Grid(Screen s)
		{
			return s.View.grdItem;
		}

		private static UltraGridRow Row(uniGrid g, string itemCd)
		{
			// First throws InvalidOperationException when no row has that code.
			return g.Rows.Cast<UltraGridRow>().First(r => (string)r.Cells["ITEM_CD"].Value == itemCd);
		}

		/// <summary>Makes the row the active and only selected one, as a click on it does.</summary>
		private static UltraGridRow Pick(uniGrid g, string itemCd)
		{
			UltraGridRow row = Row(g, itemCd);
			g.Selected.Rows.Clear();
			row.Activate();
			row.Selected = true;
			return row;
		}

		private static Dictionary<string, string> Changes(uniGrid g)
		{
			DataTable changes = g.uniGridGetDataChanges();
			// A null change table becomes an empty map. Deleted rows are keyed "(deleted)",
			// because a DataRow in the Deleted state throws when its current fields are read. Two
			// deleted rows, or two new rows with the same code, would make ToDictionary throw on
			// the duplicate key.
			return changes == null ? new Dictionary<string, string>()
				: changes.Rows.Cast<DataRow>().ToDictionary(r => r.RowState == DataRowState.Deleted ? "(deleted)" : r["ITEM_CD"].ToString(), r => r.RowState == DataRowState.Deleted ? "" : r["cud_char"].ToString());
		}

		[Fact]
		public void SSSetColumnsAreBuiltByInitializeGridAndBoundToTheSeedRows()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				ColumnsCollection cols = g.DisplayLayout.Bands[0].Columns;
				// Each SSSet* call sets its column's style and editor. The price column is shown
				// with two decimals and group separators.
				Assert.Equal(ColumnStyle.DropDownList, cols["ITEM_KIND"].Style);
				Assert.Equal(ColumnStyle.CheckBox, cols["USE_YN"].Style);
				Assert.Equal(ColumnStyle.Double, cols["STD_PRICE"].Style);
				Assert.Equal(ColumnStyle.DateWithSpin, cols["REG_DT"].Style);
				Assert.Equal("###,###,###,##0.00", ((UltraNumericEditor)cols["STD_PRICE"].EditorControl).FormatString);
				Assert.Equal("품목명", cols["ITEM_NM"].Header.Caption);
				Assert.True(cols["cud_char"].Hidden && cols["row_num"].Hidden);
				Assert.IsType<uniGrid.CheckBoxOnHeader_CreationFilter>(g.CreationFilter);

				Assert.Equal(new[] { "A1001", "A1002", "B2001", "B2002", "C3001" }, g.Rows.Cast<UltraGridRow>().Select(r => (string)r.Cells["ITEM_CD"].Value));
				UltraGridRow b2001 = Row(g, "B2001");
				Assert.Equal("원자재", b2001.Cells["ITEM_KIND"].Text);
				Assert.Equal("6,200.50", b2001.Cells["STD_PRICE"].Text);
				Assert.Equal("2026-11-15", b2001.Cells["REG_DT"].Text);
				// Freshly bound data reports no changes as null, not as an empty table.
				Assert.Null(g.uniGridGetDataChanges());
				// Saved rows keep their code locked (ftNullDiffer), the name required (ftEssential).
				Assert.False(b2001.Cells["ITEM_CD"].CanEnterEditMode);
				Assert.Equal(uniControlConst.requiredColor, b2001.Cells["ITEM_NM"].Appearance.BackColor);
			}
		}

		[Fact]
		public void RowEditsComeBackAsExactlyTheCreatedUpdatedAndDeletedRows()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				// The expected change set is built up like this. The name edit on A1002 gives U,
				// and deleting B2001 gives D. The unit change on B2002 is undone, so it leaves no
				// entry. The inserted row coded D4001 gives C, and so does the copy of A1001
				// recoded A1003.
				Row(g, "A1002").Cells["ITEM_NM"].Value = "고무 호스 25A (신)";
				Pick(g, "B2001");
				Assert.True(g.deleteRow());
				Row(g, "B2002").Cells["UNIT"].Value = "TON";
				Pick(g, "B2002");
				Assert.True(g.editUndo());
				Assert.Equal("KG", Row(g, "B2002").Cells["UNIT"].Value);

				Pick(g, "C3001");
				Assert.True(g.insertRow());
				UltraGridRow added = g.ActiveRow;
				// insertRow places the new row directly after the active row.
				Assert.Equal(Row(g, "C3001").Index + 1, added.Index);
				added.Cells["ITEM_CD"].Value = "D4001";
				added.Cells["ITEM_NM"].Value = "신규 품목";

				Pick(g, "A1001");
				g.CopyRow();
				UltraGridRow copy = g.ActiveRow;
				// CopyRow duplicates the active row's cells into a new row and makes that row
				// active.
				Assert.Equal("고무 호스 20A", copy.Cells["ITEM_NM"].Value);
				copy.Cells["ITEM_CD"].Value = "A1003";

				Assert.Equal(new Dictionary<string, string> { { "A1002", "U" }, { "B2001", "D" }, { "D4001", "C" }, { "A1003", "C" } }, Changes(g));

				// Undoing a new row removes it; deleting one does too, leaving no change behind.
				Pick(g, "A1003");
				g.editUndo();
				Pick(g, "D4001");
				g.deleteRow();
				Assert.Equal(new Dictionary<string, string> { { "A1002", "U" }, { "B2001", "D" } }, Changes(g));
				// Five rows remain. Undo and delete both remove new rows outright, while the
				// deleted saved row B2001 stays in the grid with its D flag.
				Assert.Equal(5, g.Rows.Count);
			}
		}

		[Fact]
		public void DroppingANewMasterRowTakesItsDetailRowsAndKeepsTheOtherDetailEdits()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				// The detail grid is built here the same way the screen's grid is: uni_Init,
				// uni_Load, the SSSet* columns and InitializeGrid, then binding. It is then
				// registered under the master's ITEM_CD key.
				uniGrid detail = new uniGrid { Name = "grdSpec" };
				s.View.pnlData.Controls.Add(detail);
				detail.uni_Init(s.View);
				detail.uni_Load();
				detail.SSSetEdit("ITEM_CD", "품목코드", 90, enumDef.FieldType.ftNullAvailable);
				detail.SSSetEdit("SPEC", "규격", 90, enumDef.FieldType.ftNullAvailable);
				detail.InitializeGrid(enumDef.IsOutlookGroupBy.NO, enumDef.IsSearch.INPUTS);
				DataTable specs = new DataTable();
				specs.Columns.Add("ITEM_CD");
				specs.Columns.Add("SPEC");
				specs.Rows.Add("A1001", "20A");
				detail.uniGridSetDataBinding(specs);
				g.RegisterDetailGrid(detail, "ITEM_CD", "ITEM_CD");

				// This pending edit on A1001's detail row must survive the master row deletion
				// below.
				specs.Rows[0]["SPEC"] = "20A-L";
				Pick(g, "C3001");
				g.insertRow();
				// The new master row has no key yet: the detail row is refused, and the detail grid
				// scrolls again afterwards.
				Timer timer = new Timer { Interval = 50 };
				// A timer closes any open form whose type name is MessageBoxForm, so a modal
				// message shown when the detail row is refused does not leave the test waiting.
				timer.Tick += delegate { foreach (Form form in Application.OpenForms) if (form.GetType().Name == "MessageBoxForm") { form.Close(); break; } };
				timer.Start();
				Assert.False(detail.insertRow());
				timer.Stop();
				BeforeRowRegionScrollEventArgs scroll = new BeforeRowRegionScrollEventArgs();
				// The protected scroll handler is invoked by reflection to confirm that scrolling
				// is not left cancelled after the refusal.
				typeof(uniGrid).GetMethod("OnBeforeRowRegionScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(detail, new object[] { scroll });
				Assert.False(scroll.Cancel);
				g.ActiveRow.Cells["ITEM_CD"].Value = "D4001";
				specs.Rows.Add("D4001", "30A");
				// Deleting the new master row D4001 also removes its detail row, while A1001's
				// detail row keeps its Modified state.
				g.deleteRow();
				Assert.Equal(new[] { "A1001" }, specs.Rows.Cast<DataRow>().Select(r => (string)r["ITEM_CD"]));
				Assert.Equal(DataRowState.Modified, specs.Rows[0].RowState);
			}
		}

		[Fact]
		public void RebindingInsertsIntoTheNewTable()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				s.View.QueryItems();
				g.insertRow();
				// After QueryItems rebinds the grid, the inserted row goes into the new table. It
				// shows as one created row with an empty code, and the grid has 6 rows.
				Assert.Equal(new Dictionary<string, string> { { "", "C" } }, Changes(g));
				Assert.Equal(6, g.Rows.Count);
			}
		}

		[Fact]
		public void ClearingTheScreenDataEmptiesAGridBoundThroughABindingSource()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				DataTable items = (DataTable)g.DataSource;
				g.uniGridSetDataBindingWithObject(new BindingSource(items, ""));
				// The table behind the BindingSource is emptied as well, not just the grid's
				// display.
				g.clearSpreadData();
				Assert.Empty(items.Rows);
				Assert.Equal(0, g.Rows.Count);
			}
		}

		[Fact]
		public void ARequiredCellLeftEmptyFailsSSDefaultCheck()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				int row = -1, col = -1;
				// SSDefaultCheck returns true when every required cell is filled. Otherwise it
				// returns false and reports the first failing cell through row and col, here the
				// new row's ITEM_NM.
				Assert.True(g.SSDefaultCheck(false, ref row, ref col));
				Pick(g, "A1001");
				g.insertRow();
				UltraGridRow added = g.ActiveRow;
				added.Cells["ITEM_CD"].Value = "E5001";
				Assert.False(g.SSDefaultCheck(false, ref row, ref col));
				Assert.Equal(added.Index, row);
				Assert.Equal(g.DisplayLayout.Bands[0].Columns["ITEM_NM"].Index, col);
				added.Cells["ITEM_NM"].Value = "이름";
				Assert.True(g.SSDefaultCheck(false, ref row, ref col));
				// A deleted row is checked only when asked.
				Row(g, "A1002").Cells["ITEM_NM"].Value = DBNull.Value;
				Pick(g, "A1002");
				g.deleteRow();
				Assert.True(g.SSDefaultCheck(false, ref row, ref col));
				// A deleted row with an empty required cell fails only when the first argument
				// asks for deleted rows to be checked.
				Assert.False(g.SSDefaultCheck(true, ref row, ref col));
			}
		}

		[Fact]
		public void SpreadLockStopsEditingAndSpreadUnLockAllowsItAgain()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				UltraGridRow row = Row(g, "A1002");
				row.Cells["UNIT"].Activate();
				Assert.True(g.PerformAction(UltraGridAction.EnterEditMode));
				g.PerformAction(UltraGridAction.ExitEditMode);

				// SpreadLock takes a column and a first and last row index, so this call locks
				// UNIT on one row. While it is locked, edit mode is refused and a typed key leaves
				// "EA" unchanged.
				g.SpreadLock("UNIT", row.Index, row.Index);
				row.Cells["UNIT"].Activate();
				Assert.False(g.PerformAction(UltraGridAction.EnterEditMode));
				Assert.False(row.Cells["UNIT"].IsInEditMode);
				Screen.Raise(g, "OnKeyPress", new KeyPressEventArgs('X'));
				Assert.Equal("EA", row.Cells["UNIT"].Value);

				g.SpreadUnLock("UNIT", row.Index, row.Index);
				// After unlocking, a key press opens the editor with that character. Leaving edit
				// mode commits "X" and flags the row U.
				Screen.Raise(g, "OnKeyPress", new KeyPressEventArgs('X'));
				Assert.True(row.Cells["UNIT"].IsInEditMode);
				g.PerformAction(UltraGridAction.ExitEditMode);
				Assert.Equal("X", row.Cells["UNIT"].Value);
				Assert.Equal("U", row.Cells["cud_char"].Value);

				// A list column is edited through its list: the item's code goes into the cell.
				row.Cells["ITEM_KIND"].Activate();
				g.PerformAction(UltraGridAction.EnterEditMode);
				// The list column edits through a ComboBox. Picking index 1 stores the code "M" in
				// the cell while the cell text shows the item's name.
				g.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
				g.PerformAction(UltraGridAction.ExitEditMode);
				Assert.Equal("M", row.Cells["ITEM_KIND"].Value);
				Assert.Equal("원자재", row.Cells["ITEM_KIND"].Text);
			}
		}

		[Fact]
		public void AKeyTypedOnACellNotInEditReachesItsEditorOnce()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				UltraGridRow row = Row(g, "B2002");
				Action<string, string> type = delegate(string column, string keys)
				{
					row.Cells[column].Activate();
					// The first key, raised on a cell not in edit mode, opens the editor with that
					// character. The rest are appended, so "2000" yields 2,000.00 rather than a
					// doubled first digit.
					Screen.Raise(g, "OnKeyPress", new KeyPressEventArgs(keys[0]));
					// The editor has the focus now: the other keys go to it.
					g.Controls.OfType<TextBox>().Single().AppendText(keys.Substring(1));
					g.PerformAction(UltraGridAction.ExitEditMode);
				};
				type("STD_PRICE", "2000");
				type("ITEM_NM", "abc");
				row.Cells["ITEM_KIND"].Activate();
				// On the list column, the typed character selects the matching item, whose code is
				// "P".
				Screen.Raise(g, "OnKeyPress", new KeyPressEventArgs('제'));
				g.PerformAction(UltraGridAction.ExitEditMode);
				Assert.Equal("P", row.Cells["ITEM_KIND"].Value);
				Assert.Equal("2,000.00", row.Cells["STD_PRICE"].Text);
				Assert.Equal("abc", row.Cells["ITEM_NM"].Text);
				Assert.Equal("35,500.50", g.Rows.SummaryValues["STD_PRICE"].SummaryText);
			}
		}

		[Fact]
		public void SummariesSkipDeletedRowsAndEmptyCells()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				Pick(g, "A1001");
				g.deleteRow();
				SummarySettingsCollection summaries = g.DisplayLayout.Bands[0].Summaries;
				// The existing summary is removed so that SetSummary adds a fresh one each time,
				// and the loop removes it again after each check.
				summaries.Remove(summaries["SAFETY_QTY"]);
				// SAFETY_QTY of the rows left: 80, 500, (empty), 300.
				var expected = new Dictionary<enumSummaryTypes, object>
				{
					{ enumSummaryTypes.Sum, 880m }, { enumSummaryTypes.Average, 880m / 3 }, { enumSummaryTypes.Count, 4m },
					{ enumSummaryTypes.Maximum, 500m }, { enumSummaryTypes.Minimum, 80m }
				};
				foreach (var e in expected)
				{
					g.SetSummary("SAFETY_QTY", e.Key);
					// After A1001 is deleted, Sum is 80 + 500 + 300 = 880. Average divides by 3,
					// the non-empty cells, while Count is 4.
					Assert.Equal(e.Value, g.Rows.SummaryValues["SAFETY_QTY"].Value);
					summaries.Remove(summaries["SAFETY_QTY"]);
				}
				Assert.Equal("22,850.50", g.Rows.SummaryValues["STD_PRICE"].SummaryText);
			}
		}

		/// <summary>Clicks the grid at the middle of the element (left button: down, then up).</summary>
		private static void Click(uniGrid g, UIElement element, MouseButtons button)
		{
			// The point is the centre of the element's rectangle, using integer division.
			Point p = new Point(element.Rect.X + element.Rect.Width / 2, element.Rect.Y + element.Rect.Height / 2);
			Screen.Raise(g, "OnMouseDown", new MouseEventArgs(button, 1, p.X, p.Y, 0));
			Screen.Raise(g, "OnMouseUp", new MouseEventArgs(button, 1, p.X, p.Y, 0));
		}

		private static ToolStripItem Find(ToolStripItemCollection items, string key)
		{
			// The search is depth-first through the submenus and returns the first item with that
			// Name. When nothing matches, it returns null, and the PerformClick in Menu then
			// throws NullReferenceException.
			foreach (ToolStripItem item in items)
			{
				if (item.Name == key) return item;
				ToolStripMenuItem sub = item as ToolStripMenuItem;
				ToolStripItem found = sub == null ? null : Find(sub.DropDownItems, key);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>Right-clicks the cell, then clicks the context menu's item of that key.</summary>
		private static void Menu(uniGrid g, UltraGridCell cell, string key)
		{
			Click(g, cell.GetUIElement(), MouseButtons.Right);
			// The right-click opens the popup. Its menu is read from the private field _menu, and
			// after the item is clicked the popup is closed and pending messages are pumped.
			uniContextMenu menu = (uniContextMenu)typeof(uniGrid).GetField("_menu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(g);
			Find(menu.ActivePopupMenu.Items, key).PerformClick();
			menu.ActivePopupMenu.Close();
			Application.DoEvents();
		}

		[Fact]
		public void TheHeaderCheckBoxChecksAndUnchecksEveryRow()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				int clicks = 0;
				g.HeaderCheckBoxClick += delegate { clicks++; };
				// GetDescendant finds the header's check box. The first click sets USE_YN to "Y"
				// on every row and flags any row that changed as U.
				Click(g, g.DisplayLayout.UIElement.GetDescendant(typeof(CheckBoxUIElement)), MouseButtons.Left);
				Assert.All(g.Rows.Cast<UltraGridRow>(), r => Assert.Equal("Y", r.Cells["USE_YN"].Value));
				Assert.True(g.HeaderChecked);
				Assert.Equal("U", Row(g, "C3001").Cells["cud_char"].Value);
				// The second click sets every row back to "N". HeaderCheckBoxClick fires once per
				// click, twice in all.
				Click(g, g.DisplayLayout.UIElement.GetDescendant(typeof(CheckBoxUIElement)), MouseButtons.Left);
				Assert.All(g.Rows.Cast<UltraGridRow>(), r => Assert.Equal("N", r.Cells["USE_YN"].Value));
				Assert.False(g.HeaderChecked);
				Assert.Equal(2, clicks);
			}
		}

		[Fact]
		public void TheContextMenuDeletesUndoesAndSumsTheClickedRowAndColumn()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				UltraGridRow row = Row(g, "B2002");
				Menu(g, row.Cells["ITEM_NM"], "DELETE");
				// DELETE flags the row D and the screen logs DeleteRow. UNDO then clears the flag,
				// and the change set returns to null.
				Assert.Equal("D", row.Cells["cud_char"].Value);
				Assert.Contains("DeleteRow", s.View.CommandLog);
				Menu(g, row.Cells["ITEM_NM"], "UNDO");
				Assert.Equal("", row.Cells["cud_char"].Text);
				Assert.Null(g.uniGridGetDataChanges());

				g.DisplayLayout.Bands[0].Summaries.Remove(g.DisplayLayout.Bands[0].Summaries["SAFETY_QTY"]);
				// MAX adds a maximum summary on the clicked column: 500, shown as "500".
				Menu(g, row.Cells["SAFETY_QTY"], "MAX");
				Assert.Equal(500m, g.Rows.SummaryValues["SAFETY_QTY"].Value);
				Assert.Equal("500", g.Rows.SummaryValues["SAFETY_QTY"].SummaryText);

				// A right-click on selected cells sums them; C3001's empty price counts toward neither Count nor Average.
				foreach (string itemCd in new[] { "A1001", "A1002", "C3001" }) Row(g, itemCd).Cells["STD_PRICE"].Selected = true;
				Click(g, Row(g, "A1001").Cells["STD_PRICE"].GetUIElement(), MouseButtons.Right);
				uniContextMenu menu = (uniContextMenu)typeof(uniGrid).GetField("_menu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(g);
				// Only the prices of A1001 and A1002 are counted. Their sum is 27,300 and the
				// count is 2, so the average is 27,300 / 2 = 13,650.
				Assert.Equal("Sum : 27,300.00 / Count : 2 / Average : 13,650.00", menu.Tools["ShowCellSum"].SharedProps.Caption);
				menu.ActivePopupMenu.Close();
			}
		}

		[Fact]
		public void ALayoutSavedThroughTheMenuIsKeptInTheDatabaseAndLoadedBack()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				ColumnsCollection cols = g.DisplayLayout.Bands[0].Columns;
				cols["ITEM_NM"].Width = 222;
				cols["UNIT"].Hidden = true;
				cols["REG_DT"].Header.Caption = "등록일자";
				// LAYOUTSAVE stores a single row in Z_GRID_LAYOUT_INFO for grdItem. The layout is
				// then altered and LAYOUTLOAD restores the saved width, hidden flag and caption.
				Menu(g, Row(g, "A1001").Cells["ITEM_CD"], "LAYOUTSAVE");
				DataTable kept = GeneralDataAccessControler.CommonQuerySQL("SELECT USER_DEFINE_NM, LAYOUT_XML FROM Z_GRID_LAYOUT_INFO WHERE GRID_NM = 'grdItem'").Tables[0];
				Assert.Equal("기본", kept.Rows.Cast<DataRow>().Single()["USER_DEFINE_NM"]);

				cols["ITEM_NM"].Width = 60;
				cols["UNIT"].Hidden = false;
				cols["REG_DT"].Header.Caption = "등록일";
				Menu(g, Row(g, "A1001").Cells["ITEM_CD"], "LAYOUTLOAD");
				Assert.Equal(222, cols["ITEM_NM"].Width);
				Assert.True(cols["UNIT"].Hidden);
				Assert.Equal("등록일자", cols["REG_DT"].Header.Caption);
				// The summaries and editors are kept over the load.
				Assert.Equal(980m, g.Rows.SummaryValues["SAFETY_QTY"].Value);
				Assert.IsType<UltraNumericEditor>(cols["STD_PRICE"].EditorControl);
			}
		}

		[Fact]
		public void TheExcelExportWritesTheShownColumnsAndRows()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				g.DisplayLayout.Bands[0].Columns["UNIT"].Hidden = true;
				string path = Path.Combine(Path.GetTempPath(), "grid-" + Guid.NewGuid().ToString("N") + ".xlsx");
				// The hidden UNIT column is left out of the file.
				g.ExportToExcel(path);
				// Without a header row, MiniExcel.Query keys each row by column letter. Row 0
				// holds the header captions, and 6 rows means the header plus the 5 data rows.
				List<IDictionary<string, object>> rows = MiniExcel.Query(path).Cast<IDictionary<string, object>>().ToList();
				File.Delete(path);
				Assert.Equal(new object[] { "품목코드", "품목명", "구분", "표준단가", "안전재고", "사용", "등록일" }, rows[0].Values.ToArray());
				Assert.Equal(6, rows.Count);
				// Numbers come back as double and dates as DateTime. B2002's empty SAFETY_QTY, in
				// column E, is read back as null.
				Assert.Equal(new object[] { "B2001", "배합 고무 CR-60", "원자재", 6200.5, 500.0, "Y", new DateTime(2026, 11, 15) }, rows[3].Values.ToArray());
				Assert.Null(rows[4]["E"]);
			}
		}

		private static UIElement Header(uniGrid g, string key)
		{
			// Single throws unless exactly one header element has that column key.
			return g.DisplayLayout.UIElement.ChildElements.OfType<HeaderUIElement>().Single(h => h.Header.Column.Key == key);
		}

		[Fact]
		public void AHeaderClickSortsAndADraggedColumnTakesItsPairAlong()
		{
			using (Screen s = new Screen())
			{
				uniGrid g = Grid(s);
				// The first header click sorts ascending by price, with C3001's empty price first.
				// The second click sorts descending.
				Click(g, Header(g, "STD_PRICE"), MouseButtons.Left);
				Assert.Equal(new[] { "C3001", "B2002", "B2001", "A1001", "A1002" }, g.Rows.Cast<UltraGridRow>().Select(r => (string)r.Cells["ITEM_CD"].Value));
				Click(g, Header(g, "STD_PRICE"), MouseButtons.Left);
				Assert.Equal("A1002", g.Rows[0].Cells["ITEM_CD"].Value);

				ColumnsCollection cols = g.DisplayLayout.Bands[0].Columns;
				// MakePairsColumn ties ITEM_CD to ITEM_NM. Dragging ITEM_CD's header onto REG_DT
				// moves both columns, so they end up together after REG_DT.
				g.MakePairsColumn(cols["ITEM_CD"].Index, cols["ITEM_NM"].Index);
				UIElement from = Header(g, "ITEM_CD"), to = Header(g, "REG_DT");
				Screen.Raise(g, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.Rect.X + 5, from.Rect.Y + 5, 0));
				Screen.Raise(g, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.Rect.X + 5, to.Rect.Y + 5, 0));
				Assert.Equal(new[] { "ITEM_KIND", "UNIT", "STD_PRICE", "SAFETY_QTY", "USE_YN", "REG_DT", "ITEM_CD", "ITEM_NM" },
					cols.Cast<UltraGridColumn>().Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).Select(c => c.Key));
			}
		}
	}
}
