/*
 * Event-argument classes for tree actions: showing a context menu, adding, completing and deleting
 * nodes, and finishing a drag-drop. Each one is a holder of settable properties, with no logic.
 * Handlers read the node, menu or selection they carry, and most carry a Cancel flag a handler can
 * set.
 */
using System;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinTree;

namespace miraVio.AppFramework.UI.Controls
{
	[Serializable]
	[ComVisible(true)]
	public class BeforeMenuShowEventArgs : EventArgs
	{
		/// <summary>
		/// Starts false, so the menu is not cancelled unless a handler sets it.
		/// </summary>
		private bool _cancel;

		private uniContextMenu _menu;

		private UltraTreeNode _node;

		public bool Cancel
		{
			get
			{
				return _cancel;
			}
			set
			{
				_cancel = value;
			}
		}

		public uniContextMenu menu
		{
			get
			{
				return _menu;
			}
			set
			{
				_menu = value;
			}
		}

		public UltraTreeNode Node
		{
			get
			{
				return _node;
			}
			set
			{
				_node = value;
			}
		}

		public BeforeMenuShowEventArgs()
		{
		}
	}
	/// <summary>
	/// Carries a new node together with a Cancel flag.
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	public class IncompleteNewNodeEventArgs : EventArgs
	{
		/// <summary>
		/// Unlike the other Cancel flags in this file, this one starts true, so a handler that does
		/// nothing leaves it set.
		/// </summary>
		private bool _cancel = true;

		private UltraTreeNode _node;

		public bool Cancel
		{
			get
			{
				return _cancel;
			}
			set
			{
				_cancel = value;
			}
		}

		public UltraTreeNode Node
		{
			get
			{
				return _node;
			}
			set
			{
				_node = value;
			}
		}

		public IncompleteNewNodeEventArgs()
		{
		}
	}
	/// <summary>
	/// Carries the new node and a menu key string, with no Cancel flag.
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	public class AddNewNodeEventArgs : EventArgs
	{
		private UltraTreeNode _node;

		private string _menuKey;

		public UltraTreeNode Node
		{
			get
			{
				return _node;
			}
			set
			{
				_node = value;
			}
		}

		public string MenuKey
		{
			get
			{
				return _menuKey;
			}
			set
			{
				_menuKey = value;
			}
		}

		public AddNewNodeEventArgs()
		{
		}
	}
	[Serializable]
	[ComVisible(true)]
	public class BeforeAddNewNodeEventArgs : EventArgs
	{
		private UltraTreeNode _node;

		private bool _cancel;

		public UltraTreeNode Node
		{
			get
			{
				return _node;
			}
			set
			{
				_node = value;
			}
		}

		public bool Cancel
		{
			get
			{
				return _cancel;
			}
			set
			{
				_cancel = value;
			}
		}

		public BeforeAddNewNodeEventArgs()
		{
		}
	}
	/// <summary>
	/// Carries only a Cancel flag and no node reference.
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	public class DeleteNodeEventArgs : EventArgs
	{
		private bool _cancel;

		public bool Cancel
		{
			get
			{
				return _cancel;
			}
			set
			{
				_cancel = value;
			}
		}

		public DeleteNodeEventArgs()
		{
		}
	}
	/// <summary>
	/// Carries the selected node collection, a single node and a Cancel flag.
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	public class BeforeDragDropCompleteEventArgs : EventArgs
	{
		private bool _cancel;

		private SelectedNodesCollection _selectedNodes;

		private UltraTreeNode _node;

		public bool Cancel
		{
			get
			{
				return _cancel;
			}
			set
			{
				_cancel = value;
			}
		}

		public SelectedNodesCollection SelectedNodes
		{
			get
			{
				return _selectedNodes;
			}
			set
			{
				_selectedNodes = value;
			}
		}

		public UltraTreeNode Node
		{
			get
			{
				return _node;
			}
			set
			{
				_node = value;
			}
		}

		public BeforeDragDropCompleteEventArgs()
		{
		}
	}
}
