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
				uniBulkCopyPopup pop = s.View.bcpItem;
				s.Edit(pop.uniTextBox_Code, "C3002");
				Assert.Equal(new[] { "C3002", "볼트 M8" }, new[] { pop.CodeValue, pop.CodeName });
				s.Edit(pop.uniTextBox_Code, "호스 클램프");
				Assert.Equal(new[] { "E5001", "호스 클램프" }, new[] { pop.CodeValue, pop.CodeName });
				// No item: the popup opens (AutoShowPopup Y) and cancel clears both boxes.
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
				uniBulkCopyPopup pop = s.View.bcpItem;
				List<string> seen = new List<string>();
				pop.ButtonClick += delegate { seen.Add("ButtonClick"); };
				PopupTests.OnPopup(delegate(PopupView view)
				{
					Assert.False(view.lstRows.MultiSelect);
					PopupTests.Choose(view, 4);
				});
				pop.uniButton_OpenPopup.PerformClick();
				Assert.Equal(new[] { "B2002", "배합 고무 NBR-70" }, new[] { pop.CodeValue, pop.CodeName });
				Assert.Equal(new[] { "ButtonClick" }, seen);

				PopupTests.OnPopup(delegate(PopupView view)
				{
					Assert.True(view.lstRows.MultiSelect);
					Assert.Equal(new[] { "B2002" }, PopupTests.Codes(view));
					view.txtCondition.Text = "";
					view.btnQuery.PerformClick();
					PopupTests.Choose(view, 0, 2);
				});
				pop.uniButton_BulkCopy.PerformClick();
				Assert.Equal("A1001 고무 호스 20A\nA1003 고무 호스 32A\n", s.View.rtfRemark.Text.Replace("\r", ""));
				// A cancelled bulk copy copies nothing and keeps the code.
				PopupTests.OnPopup(delegate(PopupView view) { view.btnCancel.PerformClick(); });
				pop.uniButton_BulkCopy.PerformClick();
				Assert.Equal("B2002", pop.CodeValue);
				Assert.Equal(2, s.View.rtfRemark.Lines.Length - 1);
			}
		}

		[Fact]
		public void WithoutAPopupMasterRowTheCodeIsNotLookedUp()
		{
			using (Screen s = new Screen())
			{
				uniBulkCopyPopup other = new uniBulkCopyPopup { Name = "bcpOther" };
				other.BeforePopupOpen += delegate { throw new InvalidOperationException("no lookup without a master row"); };
				s.View.tabData.TabPages[0].Controls.Add(other);
				((IUniControl)other).uni_Init(s.View);
				other.CodeName = "이전 이름";
				s.Edit(other.uniTextBox_Code, "A1001");
				Assert.Equal("이전 이름", other.CodeName);
			}
		}
	}
}
