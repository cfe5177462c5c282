/*
 * Checks the smart text box's suggestion list, the table layout presets and the tab numbering of a
 * registered table. Each edit raises a key-down before setting the text, the order a real
 * keystroke produces. Child locates the single editor and the single list inside the smart box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using miraVio.AppFramework.UI.Controls;
using Xunit;

namespace Tests.MiraVio
{
	[Collection("MiraVio")]
	public class LayoutAndSmartTests
	{
		private static T Child<T>(Control parent) where T : Control
		{
			// Single throws unless exactly one child of that type exists.
			return parent.Controls.OfType<T>().Single();
		}

		[Fact]
		public void TheSmartTextBoxSuggestsMatchesAndCompletesTheInput()
		{
			using (Screen s = new Screen())
			{
				uniSmartTextBox.uniSmartTextBox smart = s.View.smtItem;
				TextBox txt = Child<Infragistics.Win.UltraWinEditors.UltraTextEditor>(smart);
				ListBox lst = Child<ListBox>(smart);
				int nClosedHeight = smart.Height;
				Screen.Raise(txt, "OnKeyDown", new KeyEventArgs(Keys.D6));
				txt.Text = "M6";
				// The default query finds "M6" anywhere in the names. The items are sorted before
				// comparison, so their order is not what is checked.
				Assert.Equal(new[] { "너트 M6", "볼트 M6" }, lst.Items.Cast<string>().OrderBy(i => i));
				Assert.True(smart.IsShowList);

				// HeadLike matches only at the start of a name, so "M8" finds nothing.
				smart.ItemQueryStyle = uniSmartTextBox.uniSmartTextBox.QueryStyle.HeadLike;
				Screen.Raise(txt, "OnKeyDown", new KeyEventArgs(Keys.D8));
				txt.Text = "M8";
				Assert.Empty(lst.Items);
				Screen.Raise(txt, "OnKeyDown", new KeyEventArgs(Keys.T));
				txt.Text = "볼트 [";
				// An input containing "[" also yields an empty list.
				Assert.Empty(lst.Items);
				// With the list hidden already, the box keeps its closed height and covers nothing below it.
				Assert.Equal(nClosedHeight, smart.Height);
				Screen.Raise(txt, "OnKeyDown", new KeyEventArgs(Keys.T));
				txt.Text = "볼";
				lst.SelectedIndex = 1;
				// Pressing Enter on the second suggestion for "볼" copies it into txtItemNm and
				// hides the list.
				Screen.Raise(lst, "OnKeyDown", new KeyEventArgs(Keys.Return));
				Assert.Equal("볼트 M8", s.View.txtItemNm.Text);
				Assert.False(smart.IsShowList);
			}
		}

		[Fact]
		public void TableLayoutPresetsBuildTheirRowsAndColumns()
		{
			uniTableLayoutPanel outer = new uniTableLayoutPanel();
			outer.miraVioTableLayout = miraVioTableLayOutStyle.OuterMostTableLayout;
			Assert.Equal(8, outer.RowStyles.Count);
			Assert.Equal(DockStyle.Fill, outer.Dock);
			// After the preset is applied the property reads back DefaultTableLayout, while the 8
			// rows and fill docking stay.
			Assert.Equal(miraVioTableLayOutStyle.DefaultTableLayout, outer.miraVioTableLayout);

			uniTableLayoutPanel form = new uniTableLayoutPanel { RowCount = 3 };
			form.miraVioTableLayout = miraVioTableLayOutStyle.TD5656TableLayout;
			Assert.Equal(new float[] { 14, 36, 14, 36 }, form.ColumnStyles.Cast<ColumnStyle>().Select(c => c.Width));
			// TD5656 sets column widths 14/36/14/36 and a height of 23 per row plus 15, so 3 rows
			// give 84.
			Assert.Equal(3 * 23 + 15, form.Height);

			uniTableLayoutPanel none = new uniTableLayoutPanel { ConditionRowCount = 0 };
			// The outermost preset needs condition rows, so with ConditionRowCount 0 it throws
			// ArgumentException.
			Assert.Throws<ArgumentException>(() => none.miraVioTableLayout = miraVioTableLayOutStyle.OuterMostTableLayout);
		}

		[Fact]
		public void RegisteringATableNumbersItsCellsRowByRow()
		{
			using (Screen s = new Screen())
			{
				uniTableLayoutPanel tbl = s.View.tblData;
				// Tab indexes run across each row and then down: (0,0)=0, (1,0)=1, (0,1)=2,
				// (1,1)=3.
				Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { tbl.GetControlFromPosition(0, 0), tbl.GetControlFromPosition(1, 0),
					tbl.GetControlFromPosition(0, 1), tbl.GetControlFromPosition(1, 1) }.Select(c => c.TabIndex));
				Assert.Equal(3, s.View.txtItemNm.Margin.Right);
				Assert.Contains(tbl, s.View.AllControls);
			}
		}
	}
}
