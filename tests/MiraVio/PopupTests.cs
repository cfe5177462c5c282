using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using global::MiraVio;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.Popup;
using Xunit;

namespace Tests.MiraVio
{
	[Collection("MiraVio")]
	public class PopupTests
	{
		/// <summary>Runs act on the next popup window shown (as the user would), then lets it close.</summary>
		internal static void OnPopup(Action<PopupView> act)
		{
			EventHandler handler = null;
			handler = delegate(object sender, EventArgs e)
			{
				PopupView.Opened -= handler;
				act((PopupView)sender);
			};
			PopupView.Opened += handler;
		}

		internal static void Choose(PopupView view, params int[] rows)
		{
			foreach (int row in rows) view.lstRows.Items[row].Selected = true;
			view.btnOK.PerformClick();
		}

		[Fact]
		public void TypingACodeFillsItsNameByCodeThenLikeThenName()
		{
			using (Screen s = new Screen())
			{
				uniOpenPopup pop = s.View.popItem;
				s.Edit(pop.uniTextBox_Code, "A1002");
				Assert.Equal(new[] { "A1002", "고무 호스 25A" }, new[] { pop.CodeValue, pop.CodeName });
				s.Edit(pop.uniTextBox_Code, "5001");
				Assert.Equal(new[] { "E5001", "호스 클램프" }, new[] { pop.CodeValue, pop.CodeName });
				s.Edit(pop.uniTextBox_Code, "와셔");
				Assert.Equal(new[] { "D4001", "와셔" }, new[] { pop.CodeValue, pop.CodeName });
			}
		}
	}
}
