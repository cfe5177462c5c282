/*
 * Exercises the supplier bulk-copy popup on the test screen. Typing a code or a name resolves the
 * code and name pair, and the open-popup button fills that pair from a single choice. The
 * bulk-copy button appends several chosen rows to the remark box. Each test builds its own Screen
 * in a using block and scripts the popup dialog through PopupTests.OnPopup. That handler must be
 * registered before the edit or click that opens the dialog.
 */
using System;
using System.Collections.Generic;
using global::MiraVio;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.uniControls;
using Xunit;

namespace Tests.MiraVio
{
	[Collection("MiraVio")]
	public class BulkCopyPopupTests
	{
		[Fact]
		public void TypingACodeFillsItsNameByCodeOrByName()
		{
			using (Screen s = new Screen())
			{
				uniBulkCopyPopup pop = s.View.bcpSupplier;
				List<string> seen = new List<string>();
				// The delegate records the name at the moment OnChange fires. The assertion on
				// seen therefore checks that the name was already filled when the event was
				// raised, and that OnChange comes before OnExitEditCode.
				pop.OnChange += delegate { seen.Add("Change " + pop.CodeName); };
				pop.OnExitEditCode += delegate { seen.Add("Exit"); };
				s.Edit(pop.uniTextBox_Code, "S3002");
				Assert.Equal(new[] { "S3002", "동양너트" }, new[] { pop.CodeValue, pop.CodeName });
				Assert.Equal(new[] { "Change 동양너트", "Exit" }, seen);
				// Typing a name instead of a code still finds the row, here resolving to code
				// S5001.
				s.Edit(pop.uniTextBox_Code, "클램프코리아");
				Assert.Equal(new[] { "S5001", "클램프코리아" }, new[] { pop.CodeValue, pop.CodeName });
				// No supplier: the popup opens (AutoShowPopup Y) and cancel clears both boxes.
				PopupTests.OnPopup(delegate(PopupView view) { view.btnCancel.PerformClick(); });
				s.Edit(pop.uniTextBox_Code, "Q1");
				Assert.Equal(new[] { "", "" }, new[] { pop.CodeValue, pop.CodeName });
			}
		}

		[Fact]
		public void TheButtonFillsCodeAndNameAndTheBulkCopyCopiesTheChosenRows()
		{
			using (Screen s = new Screen())
			{
				uniBulkCopyPopup pop = s.View.bcpSupplier;
				List<string> seen = new List<string>();
				pop.ButtonClick += delegate { seen.Add("ButtonClick"); };
				PopupTests.OnPopup(delegate(PopupView view)
				{
					// The plain button opens the popup in single-select mode, and Choose picks row
					// 4.
					Assert.False(view.lstRows.MultiSelect);
					PopupTests.Choose(view, 4);
				});
				pop.uniButton_OpenPopup.PerformClick();
				Assert.Equal(new[] { "S2002", "한일화학 울산" }, new[] { pop.CodeValue, pop.CodeName });
				Assert.Equal(new[] { "ButtonClick" }, seen);

				PopupTests.OnPopup(delegate(PopupView view)
				{
					Assert.True(view.lstRows.MultiSelect);
					// The bulk copy opens with the current code as its condition, so only S2002 is
					// listed until the condition is cleared and the query is run again.
					Assert.Equal(new[] { "S2002" }, PopupTests.Codes(view));
					view.txtCondition.Text = "";
					view.btnQuery.PerformClick();
					PopupTests.Choose(view, 0, 2);
				});
				pop.uniButton_BulkCopy.PerformClick();
				// Rows 0 and 2 each become one "code name" line. Replace strips carriage returns
				// so the comparison holds with either line ending.
				Assert.Equal("S1001 대한고무\nS1003 대한고무 광주\n", s.View.rtfRemark.Text.Replace("\r", ""));
				// A cancelled bulk copy copies nothing and keeps the code.
				PopupTests.OnPopup(delegate(PopupView view) { view.btnCancel.PerformClick(); });
				pop.uniButton_BulkCopy.PerformClick();
				Assert.Equal("S2002", pop.CodeValue);
				// The text ends in a newline after the two copied lines, so Lines has three
				// entries and the last one is empty. A count of two means nothing more was
				// appended.
				Assert.Equal(2, s.View.rtfRemark.Lines.Length - 1);
			}
		}

		[Fact]
		public void WithoutAPopupMasterRowTheCodeIsNotLookedUp()
		{
			using (Screen s = new Screen())
			{
				uniBulkCopyPopup other = new uniBulkCopyPopup { Name = "bcpOther" };
				// Throwing here makes the test fail if editing the code tries to open or query the
				// popup.
				other.BeforePopupOpen += delegate { throw new InvalidOperationException("no lookup without a master row"); };
				s.View.tabData.TabPages[0].Controls.Add(other);
				((IUniControl)other).uni_Init(s.View);
				other.CodeName = "이전 이름";
				s.Edit(other.uniTextBox_Code, "S1001");
				Assert.Equal("이전 이름", other.CodeName);
			}
		}
	}
}
