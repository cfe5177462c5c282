/*
 * Checks jump labels and context menus. A jump label with several destinations offers them in a
 * menu read from its private "_menu" field, while a label with one destination raises JumpTo at
 * once. A uniContextMenu raises its tool click for the chosen button, applies SetVisible and
 * SetEnable, and opens on a text box's right click. It also rejects a duplicate button key until
 * that button is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.uniControls;
using Xunit;

namespace Tests.MiraVio
{
	[Collection("MiraVio")]
	public class MenuTests
	{
		private static ContextMenuStrip JumpMenu(uniLabel label)
		{
			// The private field is read by reflection, and ActivePopupMenu is the strip currently
			// shown.
			uniContextMenu menu = (uniContextMenu)typeof(uniLabel).GetField("_menu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(label);
			return menu.ActivePopupMenu;
		}

		[Fact]
		public void AJumpLabelWithSeveralDestinationsOffersThemInAMenu()
		{
			using (Screen s = new Screen())
			{
				MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
				Screen.Raise(s.View.lblItem, "OnMouseDown", left);
				// The first menu is closed before the second press.
				JumpMenu(s.View.lblItem).Close();
				// The second press rebuilds the same menu.
				Screen.Raise(s.View.lblItem, "OnMouseDown", left);
				ContextMenuStrip strip = JumpMenu(s.View.lblItem);
				Assert.Equal(new[] { "품목등록", "품목조회" }, strip.Items.Cast<ToolStripItem>().Select(i => i.Text));
				strip.Items[1].PerformClick();
				strip.Close();
				// Clicking the second item leaves its destination id in lblStatus, followed by a
				// space.
				Assert.Equal("B1002MA1 ", s.View.lblStatus.Text);
			}
		}

		[Fact]
		public void AJumpLabelWithOneDestinationJumpsAtOnceWithItsName()
		{
			using (Screen s = new Screen())
			{
				uniLabel label = new uniLabel { Name = "lblOne" };
				s.View.pnlCondition.Controls.Add(label);
				label.uni_Init(s.View);
				IJumpLabel jump = label;
				// A single menu button plus a controller listing its destination make this label
				// jump at once instead of showing a menu.
				jump.AddMenuButton(new MenuKeyInfo("B1001MA1", "lblOne", "B1002MA1", "품목조회"), "품목조회");
				jump.SetJumpMenuControler(new JumpMenuControler(null, new List<string> { "B1002MA1" }, null, false));
				List<JumpToEventArgs> jumps = new List<JumpToEventArgs>();
				jump.JumpTo += delegate(object sender, JumpToEventArgs e) { jumps.Add(e); };
				Screen.Raise(label, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Assert.Single(jumps);
				// The event carries the program id, the label name and the destination from the
				// MenuKeyInfo; they are joined here for a single comparison.
				Assert.Equal("B1001MA1:lblOne:B1002MA1", jumps[0].BaseProgramID + ":" + jumps[0].JumpControlID + ":" + jumps[0].DestProgramID);
				Assert.Equal("품목조회", jumps[0].DestProgramNm);
			}
		}

		[Fact]
		public void AContextMenuRaisesToolClickForTheChosenButton()
		{
			using (Screen s = new Screen())
			{
				uniContextMenu menu = s.View.ctxItem;
				s.View.txtItemNm.Text = "볼트";
				// With the menu shown for txtItemNm, CLEAR empties that box and the screen records
				// the key in lblStatus.
				menu.ShowPopup(menu.PopupMenuToolKey, s.View.txtItemNm);
				menu.ActivePopupMenu.Items["CLEAR"].PerformClick();
				menu.ActivePopupMenu.Close();
				Assert.Equal("", s.View.txtItemNm.Text);
				Assert.Equal("CLEAR", s.View.lblStatus.Text);
				Assert.NotNull(s.View.txtItemNm.ContextMenuStrip);

				menu.SetVisible("COPY", false);
				menu.SetEnable("CLEAR", false);
				menu.ShowPopup(menu.PopupMenuToolKey, s.View.txtItemNm);
				// With COPY hidden, only CLEAR remains, still shown but disabled.
				ToolStripItem only = menu.ActivePopupMenu.Items.Cast<ToolStripItem>().Single();
				Assert.Equal("CLEAR", only.Name);
				Assert.False(only.Enabled);
				menu.ActivePopupMenu.Close();
			}
		}

		[Fact]
		public void ARightClickOnTheItemNameShowsItsMenuWhoseClearEmptiesIt()
		{
			using (Screen s = new Screen())
			{
				uniTextBox box = s.View.txtItemNm;
				box.Text = "볼트";
				// A right click comes to the control as WM_CONTEXTMENU (at -1,-1: the control's middle). Mono's own
				// menu, shown in its place, would hold the test in its message loop: a quit message ends it after 2 s.
				object[] message = { Message.Create(box.Handle, 0x007B, box.Handle, (IntPtr)(-1)) };
				// The timer fires once after 2000 ms, and disposing it when the call returns stops
				// any later firing.
				using (new System.Threading.Timer(delegate { box.BeginInvoke((MethodInvoker)Application.ExitThread); }, null, 2000, System.Threading.Timeout.Infinite))
				{
					// WndProc is protected, so reflection delivers the message as the window
					// procedure would receive it.
					typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, message);
				}
				// The box's own ContextMenuStrip is the menu shown, and its CLEAR empties the box.
				Assert.True(box.ContextMenuStrip.Visible);
				box.ContextMenuStrip.Items["CLEAR"].PerformClick();
				box.ContextMenuStrip.Close();
				Assert.Equal("", box.Text);
			}
		}

		[Fact]
		public void AButtonKeyIsHeldOnceUntilTheButtonIsRemoved()
		{
			uniContextMenu menu = new uniContextMenu();
			menu.AddButton("A", "가");
			menu.AddButton("B", "나");
			// Adding a button with a key already in use throws ArgumentException.
			Assert.Throws<ArgumentException>(() => menu.AddButton("A", "가"));
			// Removing at index 1 until one tool is left frees key B, so adding it again succeeds
			// and the count is back at 2.
			while (menu.Tools.Count > 1)
				menu.RemoveButtonAt(1);
			menu.AddButton("B", "나");
			Assert.Equal(2, menu.Tools.Count);
			menu.AddSubMenu("SUB", "하위");
			menu.AddButton("C", "다", "SUB");
			menu.ShowPopup(menu.PopupMenuToolKey, null);
			// The popup, shown here for no control, lists B and the submenu; C sits in the
			// submenu's drop-down.
			Assert.Equal(new[] { "나", "하위" }, menu.ActivePopupMenu.Items.Cast<ToolStripItem>().Select(i => i.Text));
			Assert.Equal("다", ((ToolStripMenuItem)menu.ActivePopupMenu.Items[1]).DropDownItems[0].Text);
			menu.ActivePopupMenu.Close();
		}
	}
}
