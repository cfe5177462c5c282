// Stand-in for Infragistics.Win.UltraWinToolbars tools: buttons and popup menus with their shared and instance settings.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Models toolbar tools as keyed objects that get their SharedProps (caption, image appearance,
	/// visibility, enablement, tooltip) and InstanceProps when built. A ToolsCollection keeps tools
	/// in insertion order and throws on a repeated key or an unknown key lookup. Adding a tool to a
	/// manager's RootToolsCollection records that manager on the tool. A popup menu's AddTool finds
	/// the key in that manager's tools, so the menu and the named tool must both be added to the
	/// manager first.
	/// </summary>
	public enum ToolDisplayStyle { ImageAndText = 1, TextOnlyAlways }

	public enum ToolbarStyle { VisualStudio2005 = 1 }

	public enum MenuAnimationStyle { Fade = 1 }

	public class AppearancesSmall
	{
		private readonly Appearance _appearance = new Appearance();
		private readonly Appearance _appearanceOnMenu = new Appearance();

		public AppearanceBase Appearance { get { return _appearance; } }

		public AppearanceBase AppearanceOnMenu { get { return _appearanceOnMenu; } }
	}

	/// <summary>Settings shared by every instance of a tool.</summary>
	public class SharedProps
	{
		private readonly AppearancesSmall _appearancesSmall = new AppearancesSmall();

		public SharedProps()
		{
			Visible = true;
			Enabled = true;
		}

		public string Caption { get; set; }
		public ToolDisplayStyle DisplayStyle { get; set; }
		public AppearancesSmall AppearancesSmall { get { return _appearancesSmall; } }
		public bool Visible { get; set; }
		public bool Enabled { get; set; }
		public string ToolTipText { get; set; }
	}

	/// <summary>Settings of one tool instance.</summary>
	public class InstanceProps
	{
		public bool IsFirstInGroup { get; set; }
	}

	public abstract class ToolBase
	{
		private readonly SharedProps _sharedProps = new SharedProps();
		private readonly InstanceProps _instanceProps = new InstanceProps();

		protected ToolBase(string key)
		{
			if (string.IsNullOrEmpty(key)) throw new ArgumentNullException("key");
			Key = key;
		}

		public string Key { get; private set; }
		public SharedProps SharedProps { get { return _sharedProps; } }
		public InstanceProps InstanceProps { get { return _instanceProps; } }
		public bool VisibleResolved { get { return _sharedProps.Visible; } }
		public string ToolTipTextResolved { get { return _sharedProps.ToolTipText ?? _sharedProps.Caption; } }

		/// <summary>The manager whose root Tools hold this tool.</summary>
		public UltraToolbarsManager ToolbarsManager { get; internal set; }
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
	}

	public class PopupMenuTool : ToolBase
	{
		private readonly PopupToolsCollection _tools;

		public PopupMenuTool(string key) : base(key)
		{
			_tools = new PopupToolsCollection(this);
		}

		/// <summary>The tools shown in this menu.</summary>
		public PopupToolsCollection Tools { get { return _tools; } }
	}

	/// <summary>Tools by key, in order. A key may be held once: adding it again throws.</summary>
	public class ToolsCollection : IEnumerable
	{
		private readonly List<ToolBase> _tools = new List<ToolBase>();

		public int Count { get { return _tools.Count; } }

		public ToolBase this[int index] { get { return _tools[index]; } }

		public ToolBase this[string key]
		{
			get
			{
				int i = IndexOf(key);
				if (i < 0) throw new KeyNotFoundException("Key not found: " + key);
				return _tools[i];
			}
		}

		public bool Exists(string key)
		{
			return IndexOf(key) >= 0;
		}

		public int IndexOf(string key)
		{
			return _tools.FindIndex(delegate(ToolBase t) { return t.Key == key; });
		}

		public virtual void Add(ToolBase tool)
		{
			if (Exists(tool.Key)) throw new ArgumentException("Key already exists: " + tool.Key, "tool");
			_tools.Add(tool);
		}

		public void AddRange(ToolBase[] tools)
		{
			foreach (ToolBase tool in tools) Add(tool);
		}

		public void Remove(ToolBase tool)
		{
			_tools.Remove(tool);
		}

		public void RemoveAt(int index)
		{
			_tools.RemoveAt(index);
		}

		public IEnumerator GetEnumerator()
		{
			return _tools.GetEnumerator();
		}
	}

	/// <summary>The tools a manager defines.</summary>
	public class RootToolsCollection : ToolsCollection
	{
		private readonly UltraToolbarsManager _manager;

		internal RootToolsCollection(UltraToolbarsManager manager)
		{
			_manager = manager;
		}

		public override void Add(ToolBase tool)
		{
			base.Add(tool);
			tool.ToolbarsManager = _manager;
		}
	}

	/// <summary>The tools of a popup menu.</summary>
	public class PopupToolsCollection : ToolsCollection
	{
		private readonly PopupMenuTool _owner;

		internal PopupToolsCollection(PopupMenuTool owner)
		{
			_owner = owner;
		}

		/// <summary>Adds the manager's tool of that key to this menu.</summary>
		public ToolBase AddTool(string key)
		{
			if (_owner.ToolbarsManager == null) throw new InvalidOperationException("The popup menu is not in a toolbars manager.");
			ToolBase tool = _owner.ToolbarsManager.Tools[key];
			Add(tool);
			return tool;
		}
	}

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool)
		{
			Tool = tool;
		}

		public ToolBase Tool { get; private set; }
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
}
