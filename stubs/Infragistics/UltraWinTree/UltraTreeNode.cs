// Stand-in for Infragistics.Win.UltraWinTree nodes: a node with key, text, tag, images, children, check state and selection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	public enum ViewStyle { Standard = 1 }

	public enum SelectType { Default, Extended }

	public enum NodeStyle { CheckBox = 1, CheckBoxTriState }

	/// <summary>Settings of the tree or of one node; unset values are Default.</summary>
	public class Override
	{
		private readonly Appearance _nodeAppearance = new Appearance();

		public AppearanceBase NodeAppearance { get { return _nodeAppearance; } }
		public DefaultableBoolean LabelEdit { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public SelectType SelectionType { get; set; }
		public NodeStyle NodeStyle { get; set; }
	}

	public class ImagesCollection : IEnumerable
	{
		private readonly List<object> _images = new List<object>();

		public int Count { get { return _images.Count; } }

		public int Add(object image)
		{
			_images.Add(image);
			return _images.Count - 1;
		}

		public void Clear()
		{
			_images.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return _images.GetEnumerator();
		}
	}

	public class UltraTreeNode
	{
		private readonly TreeNodesCollection _nodes;
		private readonly Override _override = new Override();
		private readonly ImagesCollection _leftImages = new ImagesCollection();
		private string _text = "";
		private bool _expanded;
		private bool _selected;
		private CheckState _checkedState;

		public UltraTreeNode()
		{
			_nodes = new TreeNodesCollection(null, this);
		}

		public UltraTreeNode(string key, string text) : this()
		{
			Key = key;
			Text = text;
		}

		public string Key { get; set; }
		public object Tag { get; set; }
		public TreeNodesCollection Nodes { get { return _nodes; } }
		public Override Override { get { return _override; } }
		public ImagesCollection LeftImages { get { return _leftImages; } }

		/// <summary>The collection that holds this node (null while the node is in none).</summary>
		public TreeNodesCollection ParentCollection { get; internal set; }

		public UltraTreeNode Parent { get { return ParentCollection == null ? null : ParentCollection.ParentNode; } }

		/// <summary>The tree the node is shown in (null while it is in none).</summary>
		public UltraTree Control
		{
			get
			{
				UltraTreeNode node = this;
				while (node.Parent != null) node = node.Parent;
				return node.ParentCollection == null ? null : node.ParentCollection.Tree;
			}
		}

		public bool IsRootLevelNode { get { return Parent == null; } }

		public int Level { get { return Parent == null ? 0 : Parent.Level + 1; } }

		public string Text
		{
			get { return _text; }
			set { _text = value ?? ""; Refresh(); }
		}

		public bool Expanded
		{
			get { return _expanded; }
			set
			{
				if (_expanded == value) return;
				_expanded = value;
				UltraTree tree = Control;
				if (tree == null) return;
				tree.PerformLayoutNodes();
				if (value) tree.RaiseAfterExpand(this); else tree.RaiseAfterCollapse(this);
			}
		}

		public bool Selected
		{
			get { return _selected; }
			set
			{
				if (_selected == value) return;
				UltraTree tree = Control;
				if (value && tree != null && tree.Override.SelectionType != SelectType.Extended) tree.SelectedNodes.ClearSelection();
				_selected = value;
				if (tree != null) tree.SelectedNodes.Update(this);
				Refresh();
			}
		}

		/// <summary>The check box's state; a change raises the tree's AfterCheck.</summary>
		public CheckState CheckedState
		{
			get { return _checkedState; }
			set
			{
				if (_checkedState == value) return;
				_checkedState = value;
				Refresh();
				UltraTree tree = Control;
				if (tree != null) tree.RaiseAfterCheck(this);
			}
		}

		/// <summary>Where the node is drawn, in the tree's client coordinates (empty when not shown).</summary>
		public Rectangle Bounds
		{
			get
			{
				UltraTree tree = Control;
				return tree == null ? Rectangle.Empty : tree.GetNodeBounds(this);
			}
		}

		/// <summary>The next node below this one on screen (children of expanded nodes first).</summary>
		public UltraTreeNode NextVisibleNode
		{
			get
			{
				if (_expanded && _nodes.Count > 0) return _nodes[0];
				for (UltraTreeNode node = this; node != null; node = node.Parent)
				{
					TreeNodesCollection owner = node.ParentCollection;
					if (owner == null) return null;
					int i = owner.IndexOf(node);
					if (i + 1 < owner.Count) return owner[i + 1];
				}
				return null;
			}
		}

		public void ExpandAll()
		{
			Expanded = true;
			foreach (UltraTreeNode node in _nodes) node.ExpandAll();
		}

		/// <summary>Takes the node out of its collection (and out of the tree's selection and activation).</summary>
		public void Remove()
		{
			UltraTree tree = Control;
			if (ParentCollection != null) ParentCollection.Remove(this);
			if (tree != null) tree.NodeRemoved(this);
		}

		/// <summary>Moves the node to the end of another collection.</summary>
		public void Reposition(TreeNodesCollection nodes)
		{
			UltraTree tree = Control;
			if (ParentCollection != null) ParentCollection.Remove(this);
			nodes.Add(this);
			if (tree != null) tree.PerformLayoutNodes();
		}

		/// <summary>Starts editing the text in place, when the tree allows label editing.</summary>
		public void BeginEdit()
		{
			UltraTree tree = Control;
			if (tree != null) tree.BeginEdit(this);
		}

		internal bool IsAncestorOf(UltraTreeNode node)
		{
			for (UltraTreeNode p = node.Parent; p != null; p = p.Parent)
			{
				if (p == this) return true;
			}
			return false;
		}

		private void Refresh()
		{
			UltraTree tree = Control;
			if (tree != null) tree.Invalidate();
		}

		public override string ToString()
		{
			return _text;
		}
	}

	public class TreeNodesCollection : IEnumerable
	{
		private readonly List<UltraTreeNode> _nodes = new List<UltraTreeNode>();

		internal TreeNodesCollection(UltraTree tree, UltraTreeNode parentNode)
		{
			Tree = tree;
			ParentNode = parentNode;
		}

		internal UltraTree Tree { get; private set; }

		public UltraTreeNode ParentNode { get; private set; }

		public int Count { get { return _nodes.Count; } }

		public UltraTreeNode this[int index] { get { return _nodes[index]; } }

		public int IndexOf(UltraTreeNode node)
		{
			return _nodes.IndexOf(node);
		}

		/// <summary>
		/// Keys are not checked for duplicates in this stub; Infragistics throws when a key is
		/// already used in the tree.
		/// </summary>
		public UltraTreeNode Add(string key, string text)
		{
			UltraTreeNode node = new UltraTreeNode(key, text);
			Add(node);
			return node;
		}

		public void Add(UltraTreeNode node)
		{
			if (node.ParentCollection != null) throw new InvalidOperationException("The node is already in a collection: " + node.Key);
			node.ParentCollection = this;
			_nodes.Add(node);
			Changed();
		}

		public void Clear()
		{
			UltraTree tree = OwnerTree;
			foreach (UltraTreeNode node in _nodes.ToArray())
			{
				Remove(node);
				if (tree != null) tree.NodeRemoved(node);
			}
		}

		internal void Remove(UltraTreeNode node)
		{
			_nodes.Remove(node);
			node.ParentCollection = null;
			Changed();
		}

		private UltraTree OwnerTree { get { return Tree ?? (ParentNode == null ? null : ParentNode.Control); } }

		private void Changed()
		{
			UltraTree tree = OwnerTree;
			if (tree != null) tree.PerformLayoutNodes();
		}

		public IEnumerator GetEnumerator()
		{
			return _nodes.ToArray().GetEnumerator();
		}
	}

	public class SelectedNodesCollection : IEnumerable, ICloneable
	{
		private readonly List<UltraTreeNode> _nodes = new List<UltraTreeNode>();

		public int Count { get { return _nodes.Count; } }

		public UltraTreeNode this[int index] { get { return _nodes[index]; } }

		internal void Update(UltraTreeNode node)
		{
			_nodes.Remove(node);
			if (node.Selected) _nodes.Add(node);
		}

		internal void ClearSelection()
		{
			foreach (UltraTreeNode node in _nodes.ToArray()) node.Selected = false;
			_nodes.Clear();
		}

		/// <summary>A copy holding the same nodes, unchanged by later selection.</summary>
		public object Clone()
		{
			SelectedNodesCollection copy = new SelectedNodesCollection();
			copy._nodes.AddRange(_nodes);
			return copy;
		}

		/// <summary>Puts the nodes in their on-screen order.</summary>
		public void SortByPosition()
		{
			_nodes.Sort(delegate(UltraTreeNode a, UltraTreeNode b) { return Path(a).CompareTo(Path(b)); });
		}

		private static string Path(UltraTreeNode node)
		{
			string path = "";
			for (; node != null; node = node.Parent)
			{
				int index = node.ParentCollection == null ? 0 : node.ParentCollection.IndexOf(node);
				path = index.ToString("D6") + "/" + path;
			}
			return path;
		}

		public IEnumerator GetEnumerator()
		{
			return _nodes.ToArray().GetEnumerator();
		}
	}

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(UltraTreeNode node)
		{
			TreeNode = node;
		}

		public UltraTreeNode TreeNode { get; private set; }
	}

	public class CancelableNodeEventArgs : System.ComponentModel.CancelEventArgs
	{
	}
}
