/*
 * Exercises the uniTreeView menu tree on the example screen by raising its protected mouse and
 * drag handlers through Screen.Raise, as Windows Forms would for real input. Click places the
 * pointer relative to a node's bounds, and ClickCheckBox and MenuItem build on it. Drag builds
 * drop data aimed at a node in screen coordinates. The tests expand a parent before clicking one
 * of its children so that child is shown. They cover loading from the database and from hand-built
 * data sets, the context menu, three-state checks and dragging nodes.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using miraVio.AppFramework.UI.Controls;
using Xunit;

namespace Tests.MiraVio
{
	[Collection("MiraVio")]
	public class TreeTests
	{
		private static UltraTreeNode Node(uniTreeView tree, string key)
		{
			// Returns null once the node with that key is removed, which the delete check relies
			// on.
			return tree.GetNodeByKey(key);
		}

		/// <summary>A mouse button pressed and let go on a node, x pixels from its text (negative: left of it).</summary>
		private static void Click(uniTreeView tree, UltraTreeNode node, MouseButtons button, int x)
		{
			Rectangle b = node.Bounds;
			// x = 4 lands on the node's text and a negative x lands left of it; y is the node's
			// vertical middle.
			MouseEventArgs e = new MouseEventArgs(button, 1, b.X + x, b.Y + b.Height / 2, 0);
			// Down, click and up are raised in the order a real press gives.
			Screen.Raise(tree, "OnMouseDown", e);
			Screen.Raise(tree, "OnMouseClick", e);
			Screen.Raise(tree, "OnMouseUp", e);
		}

		private static void ClickCheckBox(uniTreeView tree, UltraTreeNode node)
		{
			// The offset steps left past the node's left images to reach the check box: no image
			// gives x = -8, one image gives x = -24.
			Click(tree, node, MouseButtons.Left, -8 - 16 * node.LeftImages.Count);
		}

		private static ToolStripItem MenuItem(uniTreeView tree, UltraTreeNode node, string key)
		{
			Click(tree, node, MouseButtons.Right, 4);
			// The tree's context menu sits in a private field named menu, and ActivePopupMenu is
			// the strip the right-click just opened.
			ContextMenuStrip menu = ((uniContextMenu)typeof(uniTreeView).GetField("menu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tree)).ActivePopupMenu;
			ToolStripItem item = menu.Items[key];
			// The menu is closed before returning, and callers still click the returned item with
			// PerformClick.
			menu.Close();
			return item;
		}

		[Fact]
		public void TheMenuTreeIsLoadedFromTheDatabaseAndGivesTheProgramOfTheActiveNode()
		{
			using (Screen s = new Screen())
			{
				uniTreeView tree = s.View.treeMenu;
				Assert.Equal(1, tree.Nodes.Count);
				UltraTreeNode root = tree.Nodes[0];
				Assert.Equal(new[] { "기준정보", "생산관리", "품질관리" }, Texts(root.Nodes));
				Assert.Equal(new[] { "품목등록", "품목조회" }, Texts(Node(tree, "M10").Nodes));
				// A node's Tag holds the value stored for it. M31 is at level 2, two below the
				// root at level 0.
				Assert.Equal("P", Node(tree, "M31").Tag);
				Assert.Equal(2, Node(tree, "M31").Level);

				// M10 is expanded first so M12 is shown and its bounds can be clicked.
				Node(tree, "M10").Expanded = true;
				Click(tree, Node(tree, "M12"), MouseButtons.Left, 4);
				Assert.Same(Node(tree, "M12"), tree.ActiveNode);
				// SelectedNodeKey gives the active node's program ID from the main key column, and
				// the screen shows it in the status label.
				Assert.Equal("B1002MA1", tree.SelectedNodeKey());
				Assert.Equal("화면: B1002MA1", s.View.lblStatus.Text);
				// A menu folder has no program.
				tree.ActiveNode = Node(tree, "M10");
				Assert.Equal("", tree.SelectedNodeKey());
				// Without a main key column, SelectedNodeKey falls back to the node key itself.
				tree.MainKeyColumnName = null;
				Assert.Equal("M10", tree.SelectedNodeKey());
			}
		}

		private static string[] Texts(TreeNodesCollection nodes)
		{
			List<string> texts = new List<string>();
			foreach (UltraTreeNode n in nodes) texts.Add(n.Text);
			return texts.ToArray();
		}

		[Fact]
		public void TheOtherLoadsTakeColumnsByPositionAddARootOrGroupRowsByParent()
		{
			using (Screen s = new Screen())
			{
				uniTreeView tree = s.View.treeMenu;
				// Clearing the main key column makes SelectedNodeKey read the node key, which
				// these loads take from the ID column.
				tree.MainKeyColumnName = null;
				DataSet ds = new DataSet();
				DataTable dt = ds.Tables.Add();
				dt.Columns.Add("ID");
				dt.Columns.Add("NM");
				dt.Columns.Add("UP_ID");
				dt.Columns.Add("UP_NM");
				// Columns are taken by position: id, name, parent id, parent name.
				dt.Rows.Add("A1", "압출", "A", "공정");
				dt.Rows.Add("A2", "가류", "A", "공정");
				// A row with no id or name still makes a node, with empty text.
				dt.Rows.Add(null, null, "B", "검사");
				dt.Rows.Add("C1", "포장", "C", "출하");

				// This adds a root whose key is Key_ plus the root text.
				tree.LoadFromDataSet("공장", ds);
				Assert.Equal("Key_공장", tree.Nodes[0].Key);
				// Rows whose parent is no row's id become the top nodes.
				Assert.Equal(new[] { "압출", "가류", "", "포장" }, Texts(tree.Nodes[0].Nodes));

				// Rows are grouped by parent id into one top node per parent, named from the
				// fourth column. Group B gets no child because its only row has no id.
				tree.LoadFromDataSet2(ds);
				Assert.Equal(new[] { "공정", "검사", "출하" }, Texts(tree.Nodes));
				Assert.Equal(new[] { "압출", "가류" }, Texts(tree.Nodes[0].Nodes));
				Assert.Equal(0, tree.Nodes[1].Nodes.Count);

				// This is the same grouping under a root, with the columns named.
				tree.LoadFromDataSet2("공장", ds, "ID", "NM", "UP_ID", "UP_NM");
				Assert.Equal(new[] { "공정", "검사", "출하" }, Texts(tree.Nodes[0].Nodes));
				// The path is root, then the third group, then its first row: C1.
				tree.ActiveNode = tree.Nodes[0].Nodes[2].Nodes[0];
				Assert.Equal("C1", tree.SelectedNodeKey());
			}
		}

		[Fact]
		public void TheContextMenuOpensAddsRenamesAndDeletesNodes()
		{
			using (Screen s = new Screen())
			{
				uniTreeView tree = s.View.treeMenu;
				UltraTreeNode folder = Node(tree, "M20");
				// Items are found by key; the text is what the user sees.
				Assert.Equal("메뉴 추가", MenuItem(tree, folder, "Add").Text);

				MenuItem(tree, folder, "Open").PerformClick();
				Assert.True(folder.Expanded);

				// Add puts a new child under the clicked folder, makes it active and starts
				// editing its text. It has no program yet, so SelectedNodeKey is empty.
				MenuItem(tree, folder, "Add").PerformClick();
				UltraTreeNode added = tree.ActiveNode;
				Assert.Same(folder, added.Parent);
				Assert.Equal("새 메뉴", added.Text);
				Assert.Equal(TreeViewState.AfterAddNode, tree.EditState);
				Assert.Equal("추가: 생산관리", s.View.lblStatus.Text);
				Assert.Equal("", tree.SelectedNodeKey());
				// While editing, the in-place editor is the tree's only TextBox child;
				// EndEdit(false) keeps the typed text.
				tree.Controls.OfType<TextBox>().Single().Text = "설비관리";
				tree.EndEdit(false);
				Assert.Equal("설비관리", added.Text);
				// Choosing another node before the new one is saved drops it (the screen cancels it).
				tree.ActiveNode = Node(tree, "M21");
				Assert.Null(added.Parent);
				// The folder is back to its two original menus.
				Assert.Equal(2, folder.Nodes.Count);
				Assert.Same(Node(tree, "M21"), tree.ActiveNode);

				// The state is set back to Common first, so the AfterEditNode checked below can
				// only come from the rename.
				tree.EditState = TreeViewState.Common;
				MenuItem(tree, Node(tree, "M22"), "Rename").PerformClick();
				tree.Controls.OfType<TextBox>().Single().Text = "생산 실적";
				tree.EndEdit(false);
				Assert.Equal("생산 실적", Node(tree, "M22").Text);
				Assert.Equal(TreeViewState.AfterEditNode, tree.EditState);

				// A folder holding menus is kept; a menu without children goes.
				MenuItem(tree, folder, "Delete").PerformClick();
				// The same node object stays under key M20, and the status label still reports the
				// delete.
				Assert.Same(folder, Node(tree, "M20"));
				Assert.Equal("삭제: 생산관리", s.View.lblStatus.Text);
				MenuItem(tree, Node(tree, "M22"), "Delete").PerformClick();
				Assert.Null(Node(tree, "M22"));
				// One of the folder's two menus is left.
				Assert.Equal(new[] { "작업지시" }, Texts(folder.Nodes));
			}
		}

		[Fact]
		public void ANodesCheckGoesDownToItsChildrenAndUpAsAPartOrWholeCheck()
		{
			using (Screen s = new Screen())
			{
				uniTreeView tree = s.View.treeMenu;
				tree.GetNodeByKey("M10").Expanded = true;
				// Checking one of M10's two children makes M10 and the root M00 partly checked.
				ClickCheckBox(tree, Node(tree, "M11"));
				Assert.Equal(CheckState.Checked, Node(tree, "M11").CheckedState);
				Assert.Equal(CheckState.Indeterminate, Node(tree, "M10").CheckedState);
				Assert.Equal(CheckState.Indeterminate, Node(tree, "M00").CheckedState);

				ClickCheckBox(tree, Node(tree, "M12"));
				// With both children checked, M10 is wholly checked, while the root still has
				// unchecked folders below it.
				Assert.Equal(CheckState.Checked, Node(tree, "M10").CheckedState);
				Assert.Equal(CheckState.Indeterminate, Node(tree, "M00").CheckedState);

				// Checking the root checks every node below it, the listed keys among them.
				ClickCheckBox(tree, Node(tree, "M00"));
				foreach (string key in new[] { "M00", "M10", "M11", "M20", "M21", "M31" })
				{
					Assert.Equal(CheckState.Checked, Node(tree, key).CheckedState);
				}
				// M10 was checked, so clicking it unchecks it and its children, and the root drops
				// back to partly checked.
				ClickCheckBox(tree, Node(tree, "M10"));
				Assert.Equal(CheckState.Unchecked, Node(tree, "M12").CheckedState);
				Assert.Equal(CheckState.Indeterminate, Node(tree, "M00").CheckedState);
			}
		}

		private static DragEventArgs Drag(uniTreeView tree, object data, UltraTreeNode over)
		{
			Rectangle b = over.Bounds;
			// DragEventArgs carry screen coordinates, so the point 4 pixels into the node's text
			// at its vertical middle is converted. Move is allowed and no effect is chosen yet.
			Point p = tree.PointToScreen(new Point(b.X + 4, b.Y + b.Height / 2));
			return new DragEventArgs(new DataObject(data), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.None);
		}

		[Fact]
		public void SelectedNodesDroppedOnANodeMoveUnderIt()
		{
			using (Screen s = new Screen())
			{
				uniTreeView tree = s.View.treeMenu;
				List<string> completed = new List<string>();
				// Records the key of the target node each time a drop completes.
				tree.uniBeforeDragDropComplete += delegate(object sender, BeforeDragDropCompleteEventArgs e) { completed.Add(e.Node.Key); };
				tree.GetNodeByKey("M20").Expanded = true;
				// A left click makes M21 the only selected node, and the selected-nodes collection
				// itself is the dragged data.
				Click(tree, Node(tree, "M21"), MouseButtons.Left, 4);
				Assert.Equal(1, tree.SelectedNodes.Count);

				DragEventArgs over = Drag(tree, tree.SelectedNodes, Node(tree, "M30"));
				Screen.Raise(tree, "OnDragOver", over);
				Assert.Equal(DragDropEffects.Move, over.Effect);
				Screen.Raise(tree, "OnDragDrop", Drag(tree, tree.SelectedNodes, Node(tree, "M30")));
				// M21 now sits under M30, and the completion event fired once, with M30.
				Assert.Same(Node(tree, "M30"), Node(tree, "M21").Parent);
				Assert.Equal(new[] { "M30" }, completed);

				// A node is not dropped into its own subtree, and what is not tree nodes is not dropped at all.
				Click(tree, Node(tree, "M30"), MouseButtons.Left, 4);
				tree.GetNodeByKey("M30").Expanded = true;
				DragEventArgs inside = Drag(tree, tree.SelectedNodes, Node(tree, "M21"));
				Screen.Raise(tree, "OnDragOver", inside);
				// M21 is now inside M30's subtree, so dragging M30 over it gives None.
				Assert.Equal(DragDropEffects.None, inside.Effect);
				DataObject file = new DataObject(DataFormats.FileDrop, new[] { "/tmp/a.txt" });
				Point p = tree.PointToScreen(new Point(Node(tree, "M10").Bounds.X + 4, Node(tree, "M10").Bounds.Y + 4));
				// A file list dropped on M10 moves nothing: M30 keeps parent M00 and no completion
				// is recorded.
				Screen.Raise(tree, "OnDragDrop", new DragEventArgs(file, 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.Move));
				Assert.Same(Node(tree, "M00"), Node(tree, "M30").Parent);
				Assert.Equal(new[] { "M30" }, completed);
			}
		}
	}
}
