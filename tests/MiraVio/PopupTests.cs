/*
 * Drives the supplier and unit code pickers on a live example screen through the edits, clicks and
 * popup windows a user would produce, and checks the code and name they end up holding. Tests hook
 * the next popup with OnPopup before the edit or button click that opens it, then act on the popup
 * inside the static Opened event. The assertions after that call see the chosen or cleared values.
 * Choose, Codes and ItemTexts drive and read the popup's list view, and the last test calls the
 * paging query directly to check page counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using global::MiraVio;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.Popup;
using miraVio.AppFramework.UI.Controls.uniControls;
using Xunit;

namespace Tests.MiraVio
{
	/// <summary>
	/// Sharing the MiraVio collection makes these tests run one after another with the other
	/// MiraVio test classes, since they share static state.
	/// </summary>
	[Collection("MiraVio")]
	public class PopupTests
	{
		/// <summary>Runs act on the next popup window shown (as the user would), then lets it close.</summary>
		internal static void OnPopup(Action<PopupView> act)
		{
			// The handler is set to null first so the anonymous method can name itself and unhook.
			// Unhooking before act means it fires for one popup only, so a second popup in the
			// same test needs a second OnPopup call, as the cancel test does.
			EventHandler handler = null;
			handler = delegate(object sender, EventArgs e)
			{
				PopupView.Opened -= handler;
				act((PopupView)sender);
			};
			// Opened is static, so the hook catches a popup opened by any control, and it must be
			// registered before the call that opens the window.
			PopupView.Opened += handler;
		}

		internal static void Choose(PopupView view, params int[] rows)
		{
			// Row indexes count within the page the list shows now, not across all pages; OK then
			// hands the selected rows back to the control.
			foreach (int row in rows) view.lstRows.Items[row].Selected = true;
			view.btnOK.PerformClick();
		}

		[Fact]
		public void TypingACodeFillsItsNameByCodeThenLikeThenName()
		{
			using (Screen s = new Screen())
			{
				uniOpenPopup pop = s.View.popSupplier;
				// An exact code match gives the name straight from that code's row.
				s.Edit(pop.uniTextBox_Code, "S1002");
				Assert.Equal(new[] { "S1002", "대한고무 부산" }, new[] { pop.CodeValue, pop.CodeName });
				// No code equals 5001, so the LIKE fallback finds the one code containing it and
				// CodeValue becomes S5001.
				s.Edit(pop.uniTextBox_Code, "5001");
				Assert.Equal(new[] { "S5001", "클램프코리아" }, new[] { pop.CodeValue, pop.CodeName });
				// Text that matches no code is tried as a name; the supplier with that name gives
				// back its code S4001.
				s.Edit(pop.uniTextBox_Code, "와셔상사");
				Assert.Equal(new[] { "S4001", "와셔상사" }, new[] { pop.CodeValue, pop.CodeName });
			}
		}

		[Fact]
		public void TheButtonOpensThePopupAndFillsCodeAndNameFromTheChosenRow()
		{
			using (Screen s = new Screen())
			{
				uniOpenPopup pop = s.View.popSupplier;
				List<string> seen = new List<string>();
				// The list records the order in which the three events are raised during one
				// button click.
				pop.ButtonClick += delegate { seen.Add("ButtonClick"); };
				pop.BeforePopupOpen += delegate { seen.Add("BeforePopupOpen"); };
				pop.AfterPopupClosed += delegate { seen.Add("AfterPopupClosed"); };
				OnPopup(delegate(PopupView view)
				{
					// Page 1 of the 10 valid suppliers, 5 a page; the telephone column keeps its literal ('n/a' for none).
					Assert.Equal("1 / 2", view.lblPage.Text);
					Assert.Equal(new[] { "S1003", "대한고무 광주", "n/a" }, ItemTexts(view.lstRows.Items[2]));
					view.btnNext.PerformClick();
					// The second Next on the last page leaves it at page 2, as the label check
					// shows.
					view.btnNext.PerformClick();
					Assert.Equal("2 / 2", view.lblPage.Text);
					Assert.Equal(new[] { "S3001", "S3002", "S3003", "S4001", "S5001" }, Codes(view));
					// Index 3 on page 2 is S4001, the code asserted after the click returns.
					Choose(view, 3);
				});
				// The click returns only after the popup handler above has chosen a row and closed
				// the window.
				pop.uniButton_OpenPopup.PerformClick();
				Assert.Equal(new[] { "S4001", "와셔상사" }, new[] { pop.CodeValue, pop.CodeName });
				Assert.Equal(new[] { "ButtonClick", "BeforePopupOpen", "AfterPopupClosed" }, seen);
			}
		}

		[Fact]
		public void ACodeMatchingManyOrNoItemsOpensThePopupWhereCancelClearsIt()
		{
			using (Screen s = new Screen())
			{
				uniOpenPopup pop = s.View.popSupplier;
				// Three codes hold "S100": the LIKE fallback takes none of them, the popup lists them.
				OnPopup(delegate(PopupView view)
				{
					Assert.Equal(new[] { "S1001", "S1002", "S1003" }, Codes(view));
					// Index 1 of the three listed codes is S1002.
					Choose(view, 1);
				});
				s.Edit(pop.uniTextBox_Code, "S100");
				Assert.Equal(new[] { "S1002", "대한고무 부산" }, new[] { pop.CodeValue, pop.CodeName });
				// A closed supplier is left out by the popup master's pass-where: no row, and cancel clears both boxes.
				OnPopup(delegate(PopupView view)
				{
					Assert.Empty(view.lstRows.Items);
					view.btnCancel.PerformClick();
				});
				s.Edit(pop.uniTextBox_Code, "S9001");
				Assert.Equal(new[] { "", "" }, new[] { pop.CodeValue, pop.CodeName });
			}
		}

		[Fact]
		public void ACancelledBeforePopupOpenLeavesTheNameAndOpensNoWindow()
		{
			using (Screen s = new Screen())
			{
				uniOpenPopup pop = s.View.popSupplier;
				// A known code is entered first, so the name box holds that supplier's name before
				// the cancelling handler is added.
				s.Edit(pop.uniTextBox_Code, "S1001");
				// From here every popup this control would open is cancelled, whether from the
				// edit or from the button.
				pop.BeforePopupOpen += delegate(object sender, BeforePopupOpenEventArgs e) { e.Cancel = true; };
				bool opened = false;
				EventHandler watch = delegate { opened = true; };
				// This counts any popup window at all, and it is unhooked right after so the
				// static event holds no handler past this test.
				PopupView.Opened += watch;
				s.Edit(pop.uniTextBox_Code, "X1");
				pop.uniButton_OpenPopup.PerformClick();
				PopupView.Opened -= watch;
				Assert.False(opened);
				// The typed code stays, and the name from S1001 is not cleared when the popup is
				// cancelled.
				Assert.Equal(new[] { "X1", "대한고무" }, new[] { pop.CodeValue, pop.CodeName });
				// An empty code clears the name without any lookup.
				s.Edit(pop.uniTextBox_Code, "");
				Assert.Equal("", pop.CodeName);
			}
		}

		[Fact]
		public void TheNamedStatementGivesTheNameAndAnUnknownCodeClearsIt()
		{
			using (Screen s = new Screen())
			{
				// The unit picker's name lookup runs a named statement with the typed code instead
				// of listing rows.
				uniOpenPopup pop = s.View.popUnit;
				s.Edit(pop.uniTextBox_Code, "KG");
				Assert.Equal("킬로그램", pop.CodeName);
				// No popup for this control (AutoShowPopup N): the name is cleared; the quote reaches the statement doubled.
				s.Edit(pop.uniTextBox_Code, "O'X");
				Assert.Equal("", pop.CodeName);
				// Its button is the screen's own: only ButtonClick.
				s.Edit(pop.uniTextBox_Code, "BOX");
				pop.uniButton_OpenPopup.PerformClick();
				// The screen's own ButtonClick handler writes the code and name into the status
				// label.
				Assert.Equal("단위: BOX 박스", s.View.lblStatus.Text);
			}
		}

		[Fact]
		public void OnChangeSeesTheNewNameAndReplacesOnExitEditCodeInFillCodeName()
		{
			using (Screen s = new Screen())
			{
				uniOpenPopup pop = s.View.popSupplier;
				List<string> seen = new List<string>();
				pop.OnExitEditCode += delegate(object sender, EventArgs e) { seen.Add("Exit " + ((Control)sender).Name); };
				// Before any OnChange handler exists, FillCodeName raises OnExitEditCode with the
				// picker itself as sender.
				pop.FillCodeName();
				Assert.Equal(new[] { "Exit popSupplier" }, seen);
				pop.OnChange += delegate(object sender, EventArgs e) { seen.Add("Change " + ((Control)sender).Name + " " + pop.CodeName); };
				seen.Clear();
				// An edit raises OnChange first, while CodeName already holds the new name, then
				// OnExitEditCode; the text box is the sender of both.
				s.Edit(pop.uniTextBox_Code, "S3003");
				Assert.Equal(new[] { "Change uniTextBox_Code 서해금속", "Exit uniTextBox_Code" }, seen);
				seen.Clear();
				// With an OnChange handler attached, FillCodeName raises only OnChange, again with
				// the text box as sender.
				pop.FillCodeName();
				Assert.Equal(new[] { "Change uniTextBox_Code 서해금속" }, seen);
			}
		}

		[Fact]
		public void ABlankAutoShowPopupIsReportedAndTheCodeIsNotLookedUp()
		{
			using (Screen s = new Screen())
			{
				DataTable master = new DataTable();
				// The master row is built by hand, and its AutoShowPopup is a single space rather
				// than a flag value.
				foreach (string col in new[] { "AutoShowPopup", "IgnoreSQLWhere", "StatementId", "AutoCommonPopupID", "PopupPassWhere" }) master.Columns.Add(col);
				master.Rows.Add(" ", "0", "B_UNIT_NM", "", "");
				uniOpenPopup pop = new uniOpenPopup { Name = "popBlank" };
				// The picker is added to the screen's panel before uni_Init, which takes the
				// screen view.
				s.View.pnlData.Controls.Add(pop);
				((IOpenPopup)pop).SetPopupMasterInfo(master.Select());
				List<string> shown = new List<string>();
				// uni_Init shows a message box and waits. This timer's ticks run inside that box's
				// message loop, close every form other than the screen's, and record each form's
				// type and caption.
				Timer timer = new Timer { Interval = 50 };
				timer.Tick += delegate
				{
					List<Form> forms = new List<Form>();
					// The forms are copied first because closing a form changes
					// Application.OpenForms while it is being enumerated.
					foreach (Form form in Application.OpenForms) forms.Add(form);
					foreach (Form form in forms)
					{
						if (form != s.Form) { shown.Add(form.GetType().Name + ":" + form.Text); form.Close(); }
					}
				};
				timer.Start();
				((IUniControl)pop).uni_Init(s.View);
				timer.Stop();
				// Exactly one message box appeared during uni_Init.
				Assert.Equal(new[] { "MessageBoxForm:miraVio" }, shown);
				// The row names a statement, yet the code is not looked up.
				s.Edit(pop.uniTextBox_Code, "KG");
				Assert.Equal("", pop.CodeName);
			}
		}

		[Fact]
		public void PagesCountUpToTheLastPartPage()
		{
			using (Screen s = new Screen())
			{
				// Each triple is page size, expected page count and rows on the last page. Eleven
				// partner rows give: size 5 → 5+5+1, so 3 pages with 1 left; size 11 → one page of
				// 11; size 4 → 4+4+3, so 3 pages with 3 left.
				foreach (int[] c in new[] { new[] { 5, 3, 1 }, new[] { 11, 1, 11 }, new[] { 4, 3, 3 } })
				{
					// No pass-where is given here, so, unlike the popup list, the closed supplier
					// S9001 is included.
					PopupPassData data = new PopupPassData { GridCellCode = new[] { "a.bp_cd", "a.bp_nm" }, SQLFromStatements = "B_BIZ_PARTNER a" };
					string sql = "";
					int maxPage = 0;
					// The first call fetches page 1 only to get maxPage back through the ref
					// argument.
					CommonPopupDataManager.CPQuery(data, "LIKE", "", "", true, ref sql, c[0], 1, ref maxPage, true);
					// The second call asks for page maxPage, the last one.
					DataSet last = CommonPopupDataManager.CPQuery(data, "LIKE", "", "", true, ref sql, c[0], maxPage, ref maxPage, true);
					Assert.Equal(new[] { c[1], c[2] }, new[] { maxPage, last.Tables[0].Rows.Count });
					// In each case the last row of the last page is S9001.
					Assert.Equal("S9001", last.Tables[0].Rows[c[2] - 1]["BP_CD"]);
				}
			}
		}

		/// <summary>
		/// Returns one string per column of the row, with the code first.
		/// </summary>
		internal static string[] ItemTexts(ListViewItem item)
		{
			List<string> texts = new List<string>();
			foreach (ListViewItem.ListViewSubItem sub in item.SubItems) texts.Add(sub.Text);
			return texts.ToArray();
		}

		/// <summary>
		/// Returns the codes of the rows on the page shown now, taken from the first column.
		/// </summary>
		internal static string[] Codes(PopupView view)
		{
			List<string> codes = new List<string>();
			foreach (ListViewItem item in view.lstRows.Items) codes.Add(item.SubItems[0].Text);
			return codes.ToArray();
		}
	}
}
