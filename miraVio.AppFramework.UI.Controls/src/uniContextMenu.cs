/*
 * Manages a context menu built around one root popup keyed "PopupMenuTool". Each button or submenu
 * is registered in the manager's tool list and then placed as an instance in the root popup or in
 * a named submenu. uniSetContext attaches the root popup to a component or detaches it. Visibility
 * and enabled state are set per key through the root popup's instances.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;


namespace miraVio.AppFramework.UI.Controls
{
    public class uniContextMenu : UltraToolbarsManager
    {
        /// <summary>
        /// Root popup created in initCtrl; top-level buttons and submenus are added to it.
        /// </summary>
        private PopupMenuTool popupMenuTool;
        public uniContextMenu()
        {
            initCtrl();
        }

        public string PopupMenuToolKey
        {
            get { return "PopupMenuTool"; }
        }

        private void initCtrl()
        {
            this.DesignerFlags = 1;
            // The delay is in milliseconds.
            this.ShowFullMenusDelay = 500;
            this.Style = ToolbarStyle.VisualStudio2005;
            this.MenuAnimationStyle = MenuAnimationStyle.Fade;

            popupMenuTool = new PopupMenuTool(PopupMenuToolKey);
            popupMenuTool.SharedProps.Caption = "";

            // The root popup has to be in the manager's tools so that it can be referenced by key
            // as a context menu.
            this.Tools.AddRange(new ToolBase[] { popupMenuTool });
        }

        public void AddButton(string key, string caption)
        {
            AddButton(key, caption, false, null);
        }
        public void AddButton(string key, string caption, bool isFirstInGroup)
        {
            AddButton(key, caption, isFirstInGroup, null);
        }

        public void AddButton(string key, string caption, bool isFirstInGroup ,object image)
        {
            ButtonTool btnTool = new ButtonTool(key);
            btnTool.SharedProps.Caption = caption;
            btnTool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            btnTool.SharedProps.AppearancesSmall.Appearance.Image = image;
            // The tool is added to the manager first and then to the popup. The group-start flag
            // is set on the popup's instance, so it only affects this menu.
            this.Tools.AddRange(new ToolBase[] { btnTool });

            this.popupMenuTool.Tools.AddRange(new ToolBase[] { btnTool });
            this.popupMenuTool.Tools[key].InstanceProps.IsFirstInGroup = isFirstInGroup;
        }

        /// <summary>
        /// Adds a text-only button under an existing submenu. subMenuKey must name a popup already
        /// added with AddSubMenu, because the lookup is cast to PopupMenuTool.
        /// </summary>
        public void AddButton(string key, string caption, string subMenuKey)
        {
            ButtonTool btnTool = new ButtonTool(key);
            btnTool.SharedProps.Caption = caption;
            btnTool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;

            this.Tools.Add(btnTool);
            ((PopupMenuTool)this.Tools[subMenuKey]).Tools.AddTool(key);
        }

        public void AddSubMenu(string key, string caption)
        {
            PopupMenuTool subMenuTool = new PopupMenuTool(key);
            subMenuTool.SharedProps.Caption = caption;
            subMenuTool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;

            this.Tools.Add(subMenuTool);
            popupMenuTool.Tools.AddTool(key);
        }

        /// <summary>
        /// Like AddSubMenu, but nests the new menu under ParentMenuKey, which must already be a
        /// popup in the manager. This allows menus of any depth.
        /// </summary>
        public void AddSubMenu(string key, string caption, string ParentMenuKey)
        {
            PopupMenuTool subMenuTool = new PopupMenuTool(key);
            subMenuTool.SharedProps.Caption = caption;
            subMenuTool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;

            this.Tools.Add(subMenuTool);
            ((PopupMenuTool)this.Tools[ParentMenuKey]).Tools.AddTool(key);
        }

        /// <summary>
        /// The index is into the manager's list, which also holds the root popup and the submenus;
        /// the tool of that key also leaves the root popup. Out-of-range indexes are ignored.
        /// </summary>
        public void RemoveButtonAt(int index)
        {
            if (this.Tools.Count > index)
            {
                // The key is read before the removal, because afterwards the index points at the
                // next tool.
                string key = this.Tools[index].Key;
                this.Tools.RemoveAt(index);

                if (this.popupMenuTool.Tools.Exists(key))
                    this.popupMenuTool.Tools.Remove(this.popupMenuTool.Tools[key]);
            }
        }

        public void SetVisible(string key, bool isVisible)
        {
            // Only tools placed in the root popup are found by key. The change goes through
            // SharedProps, so it applies wherever the tool appears.
            this.popupMenuTool.Tools[key].SharedProps.Visible = isVisible;
        }

        public void SetEnable(string key, bool isEnable)
        {
            this.popupMenuTool.Tools[key].SharedProps.Enabled = isEnable;
        }


        public void uniSetContext(Component component, bool showContext)
        {
            if (showContext)
            {
                this.SetContextMenuUltra(component, PopupMenuToolKey);
            }
            else
            {
                // Passing null removes the context menu from the component.
                this.SetContextMenuUltra(component, null);
            }
        }

        protected override void OnToolClick(ToolClickEventArgs e)
        {
            base.OnToolClick(e);
        }
    }
}
