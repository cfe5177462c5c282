// Stand-in for Infragistics.Win.UltraWinToolbars.UltraToolbarsManager: holds tools, shows popup menus and raises ToolClick.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public class UltraToolbarsManager : Component
	{
		private readonly RootToolsCollection _tools;

		public UltraToolbarsManager()
		{
			_tools = new RootToolsCollection(this);
		}

		public RootToolsCollection Tools { get { return _tools; } }

		public int DesignerFlags { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public ToolbarStyle Style { get; set; }
		public MenuAnimationStyle MenuAnimationStyle { get; set; }

		/// <summary>The menu last opened by ShowPopup.</summary>
		public ContextMenuStrip ActivePopupMenu { get; private set; }

		public event ToolClickEventHandler ToolClick;

		protected virtual void OnToolClick(ToolClickEventArgs e)
		{
			if (ToolClick != null) ToolClick(this, e);
		}

		/// <summary>Opens the popup menu tool of that key at the mouse, over the owner.</summary>
		public void ShowPopup(string popupMenuKey, Control owner)
		{
			ActivePopupMenu = BuildMenu((PopupMenuTool)_tools[popupMenuKey]);
			if (owner != null && owner.IsHandleCreated)
			{
				ActivePopupMenu.Show(owner, owner.PointToClient(Control.MousePosition));
			}
			else
			{
				ActivePopupMenu.Show(Control.MousePosition);
			}
		}

		/// <summary>Makes the popup menu tool of that key the control's context menu; a null key removes it.</summary>
		public void SetContextMenuUltra(Component component, string popupMenuKey)
		{
			Control control = component as Control;
			if (control == null) return;
			if (popupMenuKey == null)
			{
				control.ContextMenuStrip = null;
				return;
			}
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Opening += delegate(object sender, CancelEventArgs e)
			{
				menu.Items.Clear();
				FillItems(menu.Items, (PopupMenuTool)_tools[popupMenuKey]);
				e.Cancel = menu.Items.Count == 0;
			};
			// A control's own ContextMenu (Mono's TextBox has one) would show in place of the strip.
			control.ContextMenu = null;
			control.ContextMenuStrip = menu;
		}

		private ContextMenuStrip BuildMenu(PopupMenuTool popup)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			FillItems(menu.Items, popup);
			return menu;
		}

		private void FillItems(ToolStripItemCollection items, PopupMenuTool popup)
		{
			foreach (ToolBase tool in popup.Tools)
			{
				if (!tool.SharedProps.Visible) continue;
				if (tool.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
				ToolStripMenuItem item = new ToolStripMenuItem(tool.SharedProps.Caption);
				item.Name = tool.Key;
				item.Tag = tool;
				item.Enabled = tool.SharedProps.Enabled;
				item.Image = tool.SharedProps.AppearancesSmall.Appearance.Image as Image;
				if (tool is PopupMenuTool)
				{
					FillItems(item.DropDownItems, (PopupMenuTool)tool);
				}
				else
				{
					ToolBase clicked = tool;
					item.Click += delegate { OnToolClick(new ToolClickEventArgs(clicked)); };
				}
				items.Add(item);
			}
		}
	}
}
