/*
 * Extends the tree control with a right-click menu for adding, renaming, opening and deleting
 * nodes, with loaders that build the tree from the first table of a DataSet, and with icon
 * swapping for root, folder and leaf nodes. Each loader clears the tree, builds nodes recursively
 * or by grouping rows, remembers the dataset and its key column, then assigns icons;
 * SelectedNodeKey later maps the active node back through that dataset. A private edit state links
 * the menu, activation and label-edit handlers: adding a node sets it to AfterAddNode, which
 * blocks the menu and key lookups until a listener settles the new node. Drag and drop,
 * check-state propagation and the framework's input-control interfaces are built on the same
 * control.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using miraVio.AppFramework.UI.Controls.uniControls;
using Infragistics.Win.UltraWinEditors;

namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    /// <B>miraVio.AppFramework.UI.Controls.uniControl.uniTreeView</B><BR>
    /// The uniTreeView control's a UltraWindow treeview, it add a context menu edit new node/delete node/rename the node.<BR>
    /// Don't show the context menu at the duplicated node (the current node equal the old node).
    /// </summary>
    /// <remarks>
    /// inherit from UltraTreeView control, add 'uni' control property.
    /// ImageList setting:
    ///         Root : Root
    ///         folder open : folder_open
    ///         folder close : folder_close
    ///         program : Program
    ///         program selected : Program_Selected
    /// </remarks>
    public class uniTreeView : UltraTree, IUniInputControl, IUniControl, IValueEntry
    {
        private const string ControlCategory = "miraVio";

        #region ControlProperty

        /// <summary>
        /// Tool keys for the context-menu buttons. The same strings register the buttons in
        /// uniControlInitProperty, pick the tool in every menu property setter and choose the
        /// branch in Context_Click, so all three uses must stay in step.
        /// </summary>
        private const string _MenuOpenKey = "Open";
        private const string _MenuAddKey = "Add";
        private const string _MenuAddKey1 = "Add1";
        private const string _MenuRenameKey = "Rename";
        private const string _MenuDeleteKey = "Delete";
        private bool _Expanded = false;
        private string _MainKeyColumnName;
        private string _uniALT;
        private bool _AllowDragDrop;
        /// <summary>
        /// Deepest level that AddTreeNode will add under, and the level that ByLevel icons treat as
        /// a leaf. Zero lifts the add limit, and ByLevel icon assignment at load then leaves child
        /// images untouched.
        /// </summary>
        private int _MaxNodeLevel;
        /// <summary>
        /// Workflow state shared by the handlers. AddTreeNode sets AfterAddNode, OnBeforeActivate
        /// returns it to Common when a listener drops the new node, OnAfterLabelEdit moves Common
        /// to AfterEditNode, and DeleteTreeNode sets AfterDeleteNode. Apart from those paths, only
        /// the EditState setter changes it, so host code must reset it after saving a new node.
        /// </summary>
        private TreeViewState _EditState = TreeViewState.Common;
        /// <summary>
        /// The dataset passed to the most recent load. SelectedNodeKey looks rows up in its first
        /// table, so SelectedNodeKey returns "" until a load has stored a dataset.
        /// </summary>
        private DataSet _NodeDataSet;
        /// <summary>
        /// Defaults to false, but uniControlInitProperty passes only the key and caption to the
        /// menu. The visible and enabled fields therefore reach their tools only when the matching
        /// setter runs.
        /// </summary>
        private bool _MenuAddVisible1 = false;
        private bool _AutoSelectChild;

        #endregion

        #region Property

        [Category(ControlCategory)]
        [Description("set/get the message that replaced in message box.")]
        public string uniALT
        {
            get { return _uniALT; }
            set { _uniALT = value; }
        }
        /// <summary>
        /// Expand that TreeView
        /// </summary>
        public bool Expanded
        {
            get { return _Expanded; }
            // Applies the flag to each top-level node only; deeper nodes keep their own expanded
            // state. The field is stored even when the tree is empty, but nodes loaded later do
            // not read it.
            set
            {
                _Expanded = value;
                if (Nodes.Count > 0)
                {
                    foreach (UltraTreeNode utn in Nodes)
                    {
                        utn.Expanded = _Expanded;
                    }
                }
            }
        }
        /// <summary>
        /// 1.If you treeview is load data from a DataSet include more than 2 columns, or more than one table then you should set this property.
        /// </summary>
        [Category(ControlCategory)]
        [Description("get/set the return key's column name.")]
        public string MainKeyColumnName
        {
            get { return _MainKeyColumnName; }
            set { _MainKeyColumnName = value; }
        }
        [Browsable(false)]
        [Description("get/set the treeview current edit state.")]
        public TreeViewState EditState
        {
            get { return _EditState; }
            set { _EditState = value; }
        }
        private string _DefaultNodeCaption = "new node";
        [Category(ControlCategory)]
        [Description("get/set the default cation when a new node is added.")]
        public string DefaultNodeCaption
        {
            get { return _DefaultNodeCaption; }
            set
            {
                // An empty caption falls back to "New Node", so AddTreeNode never gets a blank
                // label from here. A null value is stored as given.
                _DefaultNodeCaption = value;
                if (_DefaultNodeCaption == "") _DefaultNodeCaption = "New Node";
            }
        }
        /// <summary>
        /// Name of the id column in the stored dataset. Every load sets it: positional loads use
        /// the name of column 0, and named loads use id_columnname. SelectedNodeKey filters on this
        /// column with the active node's key.
        /// </summary>
        private string KeyColumnName = "";
        [Category(ControlCategory)]
        [Description("get/set tree's max level. load node methoed can't be limited by this property.")]
        public int MaxNodeLevel
        {
            get { return _MaxNodeLevel; }
            set { _MaxNodeLevel = value; }
        }
        [Category(ControlCategory)]
        [Description("get/set tree node image type.")]
        public NodeImageTypes NodeImageType
        {
            get { return _NodeImageType; }
            set
            {
                _NodeImageType = value;
            }
        }
        [Category(ControlCategory)]
        [Description("get/set whether select the child nodes when a node be selected.")]
        public bool AutoSelectChild
        {
            get { return _AutoSelectChild; }
            set { _AutoSelectChild = value; }
        }
        /// <summary>
        /// Context menu shared by all right-clicks. The buttons are added once at construction, and
        /// handlers of uniBeforeMenuShow receive this instance, so changes they make persist to
        /// later popups.
        /// </summary>
        private uniContextMenu menu = new uniContextMenu();
        private bool _ShowContextMenu = true;
        [Category(ControlCategory)]
        [Description("get/set whether show the context menu when right button click the treenode.")]
        public bool ShowContextMenu
        {
            get { return _ShowContextMenu; }
            set { _ShowContextMenu = value; }
        }
        private string _MenuOpenCaption = "Open Component Item";
        [Category(ControlCategory)]
        [Description("get/set the caption of the open button in menu.")]
        public string MenuOpenCaption
        {
            get { return _MenuOpenCaption; }
            set
            {
                _MenuOpenCaption = value;
                // Stores the value first and then pushes it to the tool only if a tool with this
                // key exists. The same guard pattern repeats in each menu setter below, so the
                // field always keeps the last value even when no tool receives it.
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuOpenKey] != null)
                {
                    menu.Tools[_MenuOpenKey].SharedProps.Caption = _MenuOpenCaption;
                }
            }
        }
        private bool _MenuOpenVisible = true;
        [Category(ControlCategory)]
        [Description("get/set the visible of the open button in menu.")]
        public bool MenuOpenVisible
        {
            get { return _MenuOpenVisible; }
            set
            {
                _MenuOpenVisible = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuOpenKey] != null)
                {
                    menu.Tools[_MenuOpenKey].SharedProps.Visible = _MenuOpenVisible;
                }
            }
        }
        private bool _MenuOpenEnable = true;
        [Category(ControlCategory)]
        [Description("get/set the enable of the open button in menu.")]
        public bool MenuOpenEnable
        {
            get { return _MenuOpenEnable; }
            set
            {
                _MenuOpenEnable = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuOpenKey] != null)
                {
                    menu.Tools[_MenuOpenKey].SharedProps.Enabled = _MenuOpenEnable;
                }
            }
        }
        private string _MenuAddCaption = "Add Component Item";
        [Category(ControlCategory)]
        [Description("get/set the caption of the add button in menu.")]
        public string MenuAddCaption
        {
            get { return _MenuAddCaption; }
            set
            {
                _MenuAddCaption = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuAddKey] != null)
                {
                    menu.Tools[_MenuAddKey].SharedProps.Caption = _MenuAddCaption;
                }
            }
        }
        private bool _MenuAddVisible = true;
        [Category(ControlCategory)]
        [Description("get/set the visible of the add button in menu.")]
        public bool MenuAddVisible
        {
            get { return _MenuAddVisible; }
            set
            {
                _MenuAddVisible = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuAddKey] != null)
                {
                    menu.Tools[_MenuAddKey].SharedProps.Visible = _MenuAddVisible;
                }
            }
        }
        private bool _MenuAddEnable = true;
        [Category(ControlCategory)]
        [Description("get/set the enable of the add button in menu.")]
        public bool MenuAddEnable
        {
            get { return _MenuAddEnable; }
            set
            {
                _MenuAddEnable = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuAddKey] != null)
                {
                    menu.Tools[_MenuAddKey].SharedProps.Enabled = _MenuAddEnable;
                }
            }
        }
        private string _MenuAddCaption1 = "Add Component Item";
        [Category(ControlCategory)]
        [Description("get/set the caption of the add button in menu.")]
        public string MenuAddCaption1
        {
            get { return _MenuAddCaption1; }
            set
            {
                _MenuAddCaption1 = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuAddKey1] != null)
                {
                    menu.Tools[_MenuAddKey1].SharedProps.Caption = _MenuAddCaption1;
                }
            }
        }
        [Category(ControlCategory)]
        [Description("get/set the visible of the add button in menu.")]
        public bool MenuAddVisible1
        {
            get { return _MenuAddVisible1; }
            set
            {
                _MenuAddVisible1 = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuAddKey1] != null)
                {
                    menu.Tools[_MenuAddKey1].SharedProps.Visible = _MenuAddVisible1;
                }
            }
        }
        private bool _MenuAddEnable1 = true;
        [Category(ControlCategory)]
        [Description("get/set the enable of the add button in menu.")]
        public bool MenuAddEnable1
        {
            get { return _MenuAddEnable1; }
            set
            {
                _MenuAddEnable1 = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuAddKey1] != null)
                {
                    menu.Tools[_MenuAddKey1].SharedProps.Enabled = _MenuAddEnable1;
                }
            }
        }

        private string _MenuRenameCaption = "Rename Component Item";
        [Category(ControlCategory)]
        [Description("get/set the caption of the rename button in menu.")]
        public string MenuRenameCaption
        {
            get { return _MenuRenameCaption; }
            set
            {
                _MenuRenameCaption = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuRenameKey] != null)
                {
                    menu.Tools[_MenuRenameKey].SharedProps.Caption = _MenuRenameCaption;
                }
            }
        }
        private bool _MenuRenameVisible = true;
        [Category(ControlCategory)]
        [Description("get/set the visible of the rename button in menu.")]
        public bool MenuRenameVisible
        {
            get { return _MenuRenameVisible; }
            set
            {
                _MenuRenameVisible = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuRenameKey] != null)
                {
                    menu.Tools[_MenuRenameKey].SharedProps.Visible = _MenuRenameVisible;
                }
            }
        }
        private bool _MenuRenameEnable = true;
        [Category(ControlCategory)]
        [Description("get/set the enable of the rename button in menu.")]
        public bool MenuRenameEnable
        {
            get { return _MenuRenameEnable; }
            set
            {
                _MenuRenameEnable = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuRenameKey] != null)
                {
                    menu.Tools[_MenuRenameKey].SharedProps.Enabled = _MenuRenameEnable;
                }
            }
        }

        private string _MenuDeleteCaption = "Delete Component Item";
        [Category(ControlCategory)]
        [Description("get/set the caption of the delete button in menu.")]
        public string MenuDeleteCaption
        {
            get { return _MenuDeleteCaption; }
            set
            {
                _MenuDeleteCaption = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuDeleteKey] != null)
                {
                    menu.Tools[_MenuDeleteKey].SharedProps.Caption = _MenuDeleteCaption;
                }
            }
        }
        private bool _MenuDeleteVisible = true;
        [Category(ControlCategory)]
        [Description("get/set the visible of the delete button in menu.")]
        public bool MenuDeleteVisible
        {
            get { return _MenuDeleteVisible; }
            set
            {
                _MenuDeleteVisible = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuDeleteKey] != null)
                {
                    menu.Tools[_MenuDeleteKey].SharedProps.Visible = _MenuDeleteVisible;
                }
            }
        }
        private bool _MenuDeleteEnable = true;
        [Category(ControlCategory)]
        [Description("get/set the enable of the delete button in menu.")]
        public bool MenuDeleteEnable
        {
            get { return _MenuDeleteEnable; }
            set
            {
                _MenuDeleteEnable = value;
                if (menu != null && menu.Tools.Count > 0 && menu.Tools[_MenuDeleteKey] != null)
                {
                    menu.Tools[_MenuDeleteKey].SharedProps.Enabled = _MenuDeleteEnable;
                }
            }
        }
        /// <summary>
        /// image which is used by root node
        /// </summary>
        private Image _ImageRoot = Properties.Resources.Root;
        /// <summary>
        /// The image setters here only replace the stored image. Nodes already in the tree keep
        /// their current icons until a load, expand, collapse or activation assigns icons again.
        /// </summary>
        public Image ImageRoot
        {
            get { return _ImageRoot; }
            set { _ImageRoot = value; }
        }
        /// <summary>
        /// image which is used by folder node
        /// </summary>
        private Image _ImageFolder = Properties.Resources.folder_close;
        public Image ImageFolder
        {
            get { return _ImageFolder; }
            set { _ImageFolder = value; }
        }
        /// <summary>
        /// image which is used by folder open node
        /// </summary>
        private Image _ImageFolderOpen = Properties.Resources.folder_open;
        public Image ImageFolderOpen
        {
            get { return _ImageFolderOpen; }
            set { _ImageFolderOpen = value; }
        }
        /// <summary>
        /// image which is used by program node
        /// </summary>
        private Image _ImageProgram = Properties.Resources.Program;
        public Image ImageProgram
        {
            get { return _ImageProgram; }
            set { _ImageProgram = value; }
        }
        /// <summary>
        /// image which is used by program node 's selected state
        /// </summary>
        private Image _ImageProgramSelected = Properties.Resources.Program_Selected;
        public Image ImageProgramSelected
        {
            get { return _ImageProgramSelected; }
            set { _ImageProgramSelected = value; }
        }
        /// <summary>
        /// the image type , default , if you use bydataset , you must set the flag column for using which image 
        /// </summary>
        private NodeImageTypes _NodeImageType = NodeImageTypes.Default;
        /// <summary>
        /// if the flag column of the node's data row equals this value then this node will put the folder image.
        /// 如果该节点对应的数据行的该列的值为预期值，则这个节点的图片类型为文件夹。
        /// </summary>
        private string _ImageFlag = "";
        /// <summary>
        /// Compared as an exact string with each node's Tag in ByDataSet mode. For example, with
        /// ImageFlag "F", a row whose flag column reads "F" becomes a folder and any other value
        /// becomes a program. Nodes loaded without a flag column have a null Tag and get no icon
        /// from this rule.
        /// </summary>
        public string ImageFlag
        {
            get { return _ImageFlag; }
            set { _ImageFlag = value; }
        }

        public bool AllowDragDrop
        {
            get { return _AllowDragDrop; }
            set
            {
                // Turning the feature off resets the selection type only when it is Extended, so
                // any other selection type chosen by the host survives.
                _AllowDragDrop = value;
                this.AllowDrop = _AllowDragDrop;
                if (_AllowDragDrop)
                {
                    //if dragdrop is true then must set override.SelectType to extended
                    if (this.Override.SelectionType != SelectType.Extended)
                    {
                        this.Override.SelectionType = SelectType.Extended;
                    }
                }
                else
                {
                    if (this.Override.SelectionType == SelectType.Extended)
                    {
                        this.Override.SelectionType = SelectType.Default;
                    }
                }
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Per-instance keys into the control's Events list. Each public event below adds and
        /// removes handlers under its own key, and the raising code fetches the delegate with the
        /// same key, casting it to that event's delegate type.
        /// </summary>
        private object EVENT_AddNewNode = new object();
        private object EVENT_BeforeAddNewNode = new object();
        private object EVENT_DeleteNode = new object();
        private object EVENT_AfterDeleteNode = new object();
        private object EVENT_IncompleteNewNode = new object();
        private object EVENT_BeforeDragDropComplete = new object();
        [Category("uniControlEvent")]
        [Description("After a new node be added")]
        public event AddNewNodeEventHandler uniAddNewNode
        {
            add { Events.AddHandler(EVENT_AddNewNode, value); }
            remove { Events.RemoveHandler(EVENT_AddNewNode, value); }
        }
        [Category("uniControlEvent")]
        [Description("Before a new node be added")]
        public event BeforeAddNewNodeEventHandler uniBeforeAddNewNode
        {
            add { Events.AddHandler(EVENT_BeforeAddNewNode, value); }
            remove { Events.RemoveHandler(EVENT_BeforeAddNewNode, value); }
        }
        [Category("uniControlEvent")]
        [Description("Occurs before the node be deleted")]
        public event DeleteNodeEventHandler uniDeleteNode
        {
            add { Events.AddHandler(EVENT_DeleteNode, value); }
            remove { Events.RemoveHandler(EVENT_DeleteNode, value); }
        }
        [Category("uniControlEvent")]
        [Description("Occurs after the node be deleted")]
        public event EventHandler uniAfterDeleteNode
        {
            add { Events.AddHandler(EVENT_AfterDeleteNode, value); }
            remove { Events.RemoveHandler(EVENT_AfterDeleteNode, value); }
        }
        [Category("uniControlEvent")]
        [Description("Occurs before you want select a new node but current node isn't saved.")]
        public event IncompleteNewNodeEventHandler uniIncompleteNewNode
        {
            add { Events.AddHandler(EVENT_IncompleteNewNode, value); }
            remove { Events.RemoveHandler(EVENT_IncompleteNewNode, value); }
        }
        [Category("uniControlEvent")]
        [Description("Occurs before you dragdrop action complete.")]
        public event BeforeDragDropCompleteEventHandler uniBeforeDragDropComplete
        {
            add { Events.AddHandler(EVENT_BeforeDragDropComplete, value); }
            remove { Events.RemoveHandler(EVENT_BeforeDragDropComplete, value); }
        }

        private object EVENT_BeforeMenuShow = new object();
        [Category("uniControlEvent")]
        [Description("Occurs before contextmenu show.")]
        public event BeforeMenuShowEventHandler uniBeforeMenuShow
        {
            add { Events.AddHandler(EVENT_BeforeMenuShow, value); }
            remove { Events.RemoveHandler(EVENT_BeforeMenuShow, value); }
        }
        #endregion

        #region Constructors
        private System.ComponentModel.IContainer components;

        public uniTreeView()
        {
            // InitializeComponent must run first so that components exists before Dispose can need
            // it, and uniControlInitProperty then builds the menu with the caption fields' initial
            // values.
            InitializeComponent();
            uniControlInitProperty();
        }
        public uniTreeView(System.ComponentModel.IContainer container)
        {
            InitializeComponent();
            uniControlInitProperty();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// initailize the properties of control
        /// </summary>
        private void uniControlInitProperty()
        {
            // Docking fills the parent. LabelEdit set to True lets the Rename menu item and
            // AddTreeNode's BeginEdit put nodes into edit mode, since AddTreeNode checks this
            // value before starting an edit.
            this.ViewStyle = ViewStyle.Standard;
            this.Dock = DockStyle.Fill;
            //LabelEdit : AllowEdit
            this.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
            this.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            // The click handler is attached before the buttons are added, and Context_Click
            // dispatches on the same keys passed to AddButton here.
            menu.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(Context_Click);
            menu.AddButton(_MenuOpenKey, _MenuOpenCaption);
            menu.AddButton(_MenuAddKey, _MenuAddCaption);
            menu.AddButton(_MenuAddKey1, _MenuAddCaption1);
            menu.AddButton(_MenuRenameKey, _MenuRenameCaption);
            menu.AddButton(_MenuDeleteKey, _MenuDeleteCaption);
        }
        /// <summary>
        /// set all node image
        /// </summary>
        /// <param name="tnc"></param>
        /// <param name="image"></param>
        private void SetAllNodeImage(TreeNodesCollection tnc, object image)
        {
            // Sets the image on each top-level node. For nested collections it hands off to
            // SetFolderNodeImage, so below the top level only nodes that have children receive the
            // image.
            foreach (UltraTreeNode utn in tnc)
            {
                utn.Override.NodeAppearance.Image = image;
                if (utn.Nodes.Count != 0)
                {
                    SetFolderNodeImage(utn.Nodes, image);
                }
            }
        }
        /// <summary>
        /// set folder node image
        /// </summary>
        /// <param name="tnc"></param>
        /// <param name="image"></param>
        private void SetFolderNodeImage(TreeNodesCollection tnc, object image)
        {
            // Recursively gives the image to every non-top-level node that has children. Nodes
            // without children are skipped, and each child collection is walked whether or not its
            // parent matched.
            foreach (UltraTreeNode utn in tnc)
            {
                if (utn.Parent != null && utn.Nodes.Count != 0)
                {
                    utn.Override.NodeAppearance.Image = image;
                }
                if (utn.Nodes.Count != 0)
                {
                    this.SetFolderNodeImage(utn.Nodes, image);
                }
            }
        }
        /// <summary>
        /// set program node image
        /// </summary>
        /// <param name="tnc"></param>
        /// <param name="image"></param>
        private void SetProgramNodeImage(TreeNodesCollection tnc, object image)
        {
            // Counterpart of SetFolderNodeImage: recursively gives the image to every
            // non-top-level node without children, descending only through nodes that have
            // children.
            foreach (UltraTreeNode utn in tnc)
            {
                if (utn.Parent != null && utn.Nodes.Count == 0)
                {
                    utn.Override.NodeAppearance.Image = image;
                }
                if (utn.Nodes.Count != 0)
                {
                    this.SetProgramNodeImage(utn.Nodes, image);
                }
            }
        }
        /// <summary>
        /// Runs before a new node becomes active, while ActiveNode still refers to the node being
        /// left. First it guards an unsaved added node, then it restores the leaving leaf's normal
        /// program icon.
        /// </summary>
        protected override void OnBeforeActivate(CancelableNodeEventArgs e)
        {
            base.OnBeforeActivate(e);
            //yes i activate the old node without save it ,so i cancel the activate exection and reselect the  added node.
            //是的，我在没有保存添加了新节点的情况下想要激活其他节点，这个示例异常了，为什么呢？因为在在保存上一个节点后，我将状态置为了After AddNode ，所以这里能够
            //取消激活状态。
            //缺陷，当保存后，节点重新加载后状态才会改变。
            if (_EditState == TreeViewState.AfterAddNode)
            {
                // The node being left is the one AddTreeNode just created and activated. Handlers
                // inspect it, then choose to discard it by setting Cancel or to keep the user on
                // it.
                IncompleteNewNodeEventArgs args = new IncompleteNewNodeEventArgs();
                args.Node = this.ActiveNode;
                IncompleteNewNodeEventHandler ie = (IncompleteNewNodeEventHandler)Events[EVENT_IncompleteNewNode];
                if (ie != null)
                {
                    ie(this, args);
                }
                // A listener that sets Cancel drops the unsaved node and returns the state to
                // Common, so the activation proceeds. With no listener, Cancel stays false, and
                // the activation is refused until the state changes elsewhere.
                if (args.Cancel)
                {
                    this.ActiveNode.Remove();
                    _EditState = TreeViewState.Common;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            if (!e.Cancel)
            {
                // Only leaves below the top level swap icons. Top-level nodes keep the root image,
                // and nodes with children keep the folder images managed by expand and collapse.
                if (this.ActiveNode == null) return;
                //不是叶子节点直接返回，如果已经是当前节点形象，则也中断变化
                if (!(this.ActiveNode.IsRootLevelNode || this.ActiveNode.Nodes.Count > 0))
                {
                    if (NodeImageType == NodeImageTypes.Default)
                    {
                        this.ActiveNode.LeftImages.Clear();
                        this.ActiveNode.LeftImages.Add(_ImageProgram);
                    }
                    else if (NodeImageType == NodeImageTypes.ByLevel)
                    {
                        // In ByLevel mode only nodes at exactly MaxNodeLevel are program nodes. A
                        // leaf at a shallower level keeps its folder image, which matches what
                        // SetNodeImage assigned at load.
                        if (this.ActiveNode.Level == _MaxNodeLevel)
                        {
                            this.ActiveNode.LeftImages.Clear();
                            this.ActiveNode.LeftImages.Add(_ImageProgram);
                        }
                    }
                    else if (_NodeImageType == NodeImageTypes.ByDataSet)
                    {
                        if (this.ActiveNode.Tag != null)
                        {
                            // Nodes whose flag equals ImageFlag are folders even when they have no
                            // children, so they keep the folder image.
                            if (this.ActiveNode.Tag.ToString() != _ImageFlag)
                            {
                                this.ActiveNode.LeftImages.Clear();
                                this.ActiveNode.LeftImages.Add(_ImageProgram);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of the restore in OnBeforeActivate: the newly active leaf gets the selected
        /// program image under the same mode rules, so exactly one leaf shows the selected icon
        /// after a click.
        /// </summary>
        protected override void OnAfterActivate(NodeEventArgs e)
        {
            base.OnAfterActivate(e);
            if (e.TreeNode == null) return;
            if (!(e.TreeNode.IsRootLevelNode || e.TreeNode.Nodes.Count > 0))
            {
                if (NodeImageType == NodeImageTypes.Default)
                {
                    e.TreeNode.LeftImages.Clear();
                    e.TreeNode.LeftImages.Add(_ImageProgramSelected);
                }
                else if (NodeImageType == NodeImageTypes.ByLevel)
                {
                    if (e.TreeNode.Level == _MaxNodeLevel)
                    {
                        e.TreeNode.LeftImages.Clear();
                        e.TreeNode.LeftImages.Add(_ImageProgramSelected);
                    }
                }
                else if (_NodeImageType == NodeImageTypes.ByDataSet)
                {
                    if (e.TreeNode.Tag != null)
                    {
                        if (e.TreeNode.Tag.ToString() != _ImageFlag)
                        {
                            e.TreeNode.LeftImages.Clear();
                            e.TreeNode.LeftImages.Add(_ImageProgramSelected);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// expand the current node.If the node's image be folder open show.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnAfterExpand(NodeEventArgs e)
        {
            base.OnAfterExpand(e);
            // Only non-top-level nodes with children swap to the open-folder image. Top-level
            // nodes keep the root image set by SetNodeImage.
            if (!e.TreeNode.IsRootLevelNode && e.TreeNode.Nodes.Count > 0)
            {
                if (this._NodeImageType == NodeImageTypes.ByLevel || this._NodeImageType == NodeImageTypes.Default
                    || this._NodeImageType == NodeImageTypes.ByDataSet)
                {
                    e.TreeNode.LeftImages.Clear();
                    e.TreeNode.LeftImages.Add(_ImageFolderOpen);
                }
            }
        }
        /// <summary>
        ///  collapse the current node.If the node's image be folder show.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnAfterCollapse(NodeEventArgs e)
        {
            base.OnAfterCollapse(e);
            if (!e.TreeNode.IsRootLevelNode && e.TreeNode.Nodes.Count > 0)
            {
                if (this._NodeImageType == NodeImageTypes.ByLevel || this._NodeImageType == NodeImageTypes.Default
                    || this._NodeImageType == NodeImageTypes.ByDataSet)
                {
                    e.TreeNode.LeftImages.Clear();
                    e.TreeNode.LeftImages.Add(_ImageFolder);
                }
            }
        }
        /// <summary>
        /// after labeledit set the edit state
        /// </summary>
        /// <param name="e"></param>
        protected override void OnAfterLabelEdit(NodeEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            // The state moves to AfterEditNode only from Common. After an add, the new node's
            // label edit leaves AfterAddNode in place, so the pending-add guards stay active.
            if (_EditState == TreeViewState.Common)
            {
                _EditState = TreeViewState.AfterEditNode;
            }
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }
        /// <summary>
        /// init the orgnode to the root node whitch is to be clicked.
        /// I will collect the node which is to selcted.
        /// </summary>
        private UltraTreeNode OrgNode;
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Records the node under the click, or null for empty space. OnAfterCheck compares
            // levels with it to tell the clicked node from nodes changed by propagation.
            OrgNode = this.GetNodeFromPoint(e.Location);
        }
        /// <summary>
        /// the deeper node's state changes as the higher node changed.
        /// but ,if it's state is be checked, the higher node's will always
        /// be checked.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnAfterCheck(NodeEventArgs e)
        {
            base.OnAfterCheck(e);
            if (AutoSelectChild != true)
            {
                return;
            }
            // OrgNode is the node under the last mouse click. It is null when no click has landed
            // on a node, for example when the check changes from code before any click, and then
            // the node whose check changed is used instead. Nodes at or below the clicked level
            // push their state down to their children.
            if (this.OrgNode == null) this.OrgNode = e.TreeNode;
            // Nodes deeper than the clicked one, or the clicked node itself, copy their state to
            // their direct children. If the child updates raise this handler again, each child's
            // level exceeds OrgNode's, so the update keeps flowing down and never turns back up.
            if (e.TreeNode.Level >= this.OrgNode.Level)
            {
                foreach (UltraTreeNode childNode in e.TreeNode.Nodes)
                {
                    //if's parent is "Indeterminate",the child can't be change.
                    if (e.TreeNode.CheckedState != CheckState.Indeterminate)
                    {
                        childNode.CheckedState = e.TreeNode.CheckedState;
                    }
                }
            }
            // Nodes at or above the clicked level recompute their parent, so the change climbs
            // toward the top. The clicked node's level satisfies both tests and therefore pushes
            // in both directions.
            if (e.TreeNode.Level <= this.OrgNode.Level)
            {
                //init some bool virable to make sure some condition
                bool flag = false;
                // The sibling scan includes the node itself. For example, with siblings A checked
                // and B unchecked, checking A finds B unchecked, so the parent becomes
                // Indeterminate; with B also checked, the parent becomes Checked.
                if (e.TreeNode.CheckedState == CheckState.Checked)
                {
                    if (e.TreeNode.Parent != null)
                    {
                        foreach (UltraTreeNode siblingsNode in e.TreeNode.Parent.Nodes)
                        {
                            if (siblingsNode.CheckedState == CheckState.Unchecked ||
                                siblingsNode.CheckedState == CheckState.Indeterminate)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (flag)
                        {
                            e.TreeNode.Parent.CheckedState = CheckState.Indeterminate;
                        }
                        else
                        {
                            e.TreeNode.Parent.CheckedState = CheckState.Checked;
                        }
                    }
                }
                else if (e.TreeNode.CheckedState == CheckState.Unchecked)
                {
                    if (e.TreeNode.Parent != null)
                    {
                        foreach (UltraTreeNode siblingsNode in e.TreeNode.Parent.Nodes)
                        {
                            if (siblingsNode.CheckedState == CheckState.Checked ||
                                siblingsNode.CheckedState == CheckState.Indeterminate)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (flag)
                        {
                            e.TreeNode.Parent.CheckedState = CheckState.Indeterminate;
                        }
                        else
                        {
                            e.TreeNode.Parent.CheckedState = CheckState.Unchecked;
                        }
                    }
                }
                else if (e.TreeNode.CheckedState == CheckState.Indeterminate)
                {
                    if (e.TreeNode.Parent != null)
                    {
                        e.TreeNode.Parent.CheckedState = CheckState.Indeterminate;
                    }
                }
            }
        }
        #endregion

        #region Using DataSet Function
        #region Help Function
        /// <summary>
        /// DragDrop : determin the dropposition
        /// </summary>
        /// <param name="node"></param>
        /// <param name="location"></param>
        private void SetDropPosition(UltraTreeNode node, Point pointInTreeCoords)
        {
            // edgeSensitivity is never assigned in this class, so it stays zero and the edge band
            // is a third of the node height. For a node with Top 100 and Height 18: the band is 6,
            // Y below 106 is AboveNode, Y above 111 (118 - 6 - 1) is BelowNode, and 106 to 111 is
            // OnNode.
            int edgeDetect = edgeSensitivity;
            if (edgeDetect == 0)
            {
                edgeDetect = node.Bounds.Height / 3;
            }
            DropPositionEnum newDropPosition;
            if (pointInTreeCoords.Y < node.Bounds.Top + edgeDetect)
            {
                newDropPosition = DropPositionEnum.AboveNode;
            }
            else if (pointInTreeCoords.Y > (node.Bounds.Bottom - edgeDetect) - 1)
            {
                newDropPosition = DropPositionEnum.BelowNode;
            }
            else
            {
                newDropPosition = DropPositionEnum.OnNode;
            }
            dropPosition = newDropPosition;
        }

        /// <summary>
        /// Written by SetDropPosition during OnDragOver and read by OnDragDrop, so a drop relies on
        /// the last drag-over having been over a node.
        /// </summary>
        private DropPositionEnum dropPosition;
        private int edgeSensitivity;

        /// <summary>
        /// DragDrop : is parent selected
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        private bool IsAnyParentSelected(UltraTreeNode Node)
        {
            // Walks the Parent chain up to the top and stops at the first selected ancestor. A
            // top-level node has a null parent and therefore yields false.
            bool flag = false;
            UltraTreeNode currNode = Node.Parent;
            for (; currNode != null; currNode = currNode.Parent)
            {
                if (currNode.Selected)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }
        /// <summary>
        /// 得到根节点的集合，如果找不到节点则返回0
        /// </summary>
        /// <returns></returns>
        private DataRow[] GetRootNodes(DataTable RootTable, string id, string parentid)
        {
            // A row is a root when no row's id equals its parent value. For rows (1, A, 0) and (2,
            // B, 1): no row has id 0, so row 1 is a root; row 2's parent 1 exists, so it is a
            // child. Single quotes are doubled for the filter literal, so O'Neil becomes
            // 'O''Neil'. Every row triggers one Select over the table, so the cost grows with the
            // square of the row count.
            ArrayList al = new ArrayList();
            foreach (DataRow dr in RootTable.Rows)
            {
                if (RootTable.Select(id + "='" + dr[parentid].ToString().Replace("'", "''") + "'").Length == 0)
                {
                    al.Add(dr);
                }
            }
            DataRow[] rootNodes = new DataRow[al.Count];
            al.CopyTo(rootNodes);
            return rootNodes;
        }
        #endregion

        #region Load From DataSet
        /// <summary>
        /// Load From DataSet
        /// </summary>
        /// <param name="ds">DataSet</param>
        public void LoadFromDataSet(DataSet ds)
        {
            // The positional overloads expect column 0 to hold the id, column 1 the caption and
            // column 2 the parent id of the first table. The tree is cleared before the dataset is
            // checked, so a call that returns early still leaves the tree empty.
            Nodes.Clear();
            if (ds.Tables == null) return;
            DataTable dt = ds.Tables[0];
            string parentid = dt.Columns[2].ColumnName;
            UltraTreeNode subnode;
            //得到所有的根节点(第二列数据不为第一列的数据的行视为根节点)
            DataRow[] rootnodes = GetRootNodes(dt, dt.Columns[0].ColumnName, parentid);
            foreach (DataRow dr in rootnodes)
            {
                subnode = new UltraTreeNode();
                subnode.Text = dr[1].ToString();
                subnode.Key = dr[0].ToString();
                LoadFromDataSet(ds, dr[0].ToString(), subnode);
                Nodes.Add(subnode);
            }
            _NodeDataSet = ds;
            KeyColumnName = ds.Tables[0].Columns[0].ColumnName;
            // Icons are assigned only after the whole tree is built, because SetNodeImage decides
            // folder or program from each node's final child count.
            SetNodeImage();
        }
        public void LoadFromDataSet(string RootNode, DataSet ds)
        {
            Nodes.Clear();
            if (ds.Tables == null) return;
            DataTable dt = ds.Tables[0];
            string parentid = dt.Columns[2].ColumnName;
            UltraTreeNode subnode;
            //根节点增加
            UltraTreeNode rnode = new UltraTreeNode("Key_" + RootNode, RootNode);
            //得到所有的根节点(第二列数据不为第一列的数据的行视为根节点)
            DataRow[] rootnodes = GetRootNodes(dt, dt.Columns[0].ColumnName, parentid);
            // Loaded roots hang under one synthetic top node whose key is "Key_" plus the caption.
            // As a result, only that node gets the root image, and the loaded roots are judged as
            // folders or programs.
            foreach (DataRow dr in rootnodes)
            {
                subnode = new UltraTreeNode();
                subnode.Text = dr[1].ToString();
                subnode.Key = dr[0].ToString();
                LoadFromDataSet(ds, dr[0].ToString(), subnode);
                rnode.Nodes.Add(subnode);
            }
            Nodes.Add(rnode);
            _NodeDataSet = ds;
            KeyColumnName = ds.Tables[0].Columns[0].ColumnName;
            SetNodeImage();
        }
        /// <summary>
        /// Load From DataSet
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <param name="pid">Parent Id</param>
        /// <param name="cNode">Root</param>
        private void LoadFromDataSet(DataSet ds, string pid, UltraTreeNode cNode)
        {
            // Adds every row whose parent column equals pid, then recurses with that row's id, so
            // the depth follows the data. Each level runs a Select over the whole table.
            if (ds.Tables == null) return;
            DataTable dt = ds.Tables[0];
            string parentid = dt.Columns[2].ColumnName;
            UltraTreeNode subnode;
            //得到所有的子节点
            foreach (DataRow dr in dt.Select(parentid + " = '" + pid.Replace("'", "''") + "'"))
            {
                subnode = new UltraTreeNode();
                subnode.Text = dr[1].ToString();
                subnode.Key = dr[0].ToString();
                LoadFromDataSet(ds, dr[0].ToString(), subnode);
                cNode.Nodes.Add(subnode);
            }
        }
        #endregion

        #region Load From DataSet
        /// <summary>
        /// Load From DataSet
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <param name="id_columnname">Id Columnname</param>
        /// <param name="caption_columnname">Caption Columnname</param>
        /// <param name="parent_id_columnname">Parent Id Columnname</param>
        public void LoadFromDataSet(DataSet ds, string id_columnname, string caption_columnname, string parent_id_columnname)
        {
            Nodes.Clear();
            if (ds.Tables == null) return;
            DataTable dt = ds.Tables[0];
            UltraTreeNode subnode;
            //得到所有的根节点。
            DataRow[] rootnodes = GetRootNodes(ds.Tables[0], id_columnname, parent_id_columnname);
            foreach (DataRow dr in rootnodes)
            {
                subnode = new UltraTreeNode();
                subnode.Text = dr[caption_columnname].ToString();
                subnode.Key = dr[id_columnname].ToString();
                LoadFromDataSet(ds, dr[id_columnname].ToString(), subnode, id_columnname, caption_columnname, parent_id_columnname);
                Nodes.Add(subnode);
            }
            _NodeDataSet = ds;
            KeyColumnName = id_columnname;
            SetNodeImage();
        }
        public void LoadFromDataSet(string RootNode, DataSet ds, string id_columnname, string caption_columnname, string parent_id_columnname)
        {
            Nodes.Clear();
            if (ds.Tables == null) return;
            DataTable dt = ds.Tables[0];
            UltraTreeNode subnode;
            //创建一个根节点
            UltraTreeNode rnode = new UltraTreeNode("Key_" + RootNode, RootNode);
            //得到所有的根节点。
            DataRow[] rootnodes = GetRootNodes(ds.Tables[0], id_columnname, parent_id_columnname);
            foreach (DataRow dr in rootnodes)
            {
                subnode = new UltraTreeNode();
                subnode.Text = dr[caption_columnname].ToString();
                subnode.Key = dr[id_columnname].ToString();
                LoadFromDataSet(ds, dr[id_columnname].ToString(), subnode, id_columnname, caption_columnname, parent_id_columnname);
                rnode.Nodes.Add(subnode);
            }
            Nodes.Add(rnode);
            _NodeDataSet = ds;
            KeyColumnName = id_columnname;
            SetNodeImage();
        }
        /// <summary>
        /// Load From DataSet
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <param name="id_columnname">Id Columnname</param>
        /// <param name="caption_columnname">Caption Columnname</param>
        /// <param name="parent_id_columnname">Parent Id Columnname</param>
        private void LoadFromDataSet(DataSet ds, string pid, UltraTreeNode cNode, string id_columnname, string caption_columnname, string parent_id_columnname)
        {
            if (ds.Tables == null) return;
            DataTable dt = ds.Tables[0];
            UltraTreeNode subnode;
            //得到所有的子节点
            foreach (DataRow dr in dt.Select(parent_id_columnname + " = '" + pid.Replace("'", "''") + "'"))
            {
                subnode = new UltraTreeNode();
                subnode.Text = dr[caption_columnname].ToString();
                subnode.Key = dr[id_columnname].ToString();
                LoadFromDataSet(ds, dr[id_columnname].ToString(), subnode, id_columnname, caption_columnname, parent_id_columnname);
                cNode.Nodes.Add(subnode);
            }
        }
        #endregion

        #region Load By Flag
        /// <summary>
        /// Load From DataSet
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <param name="id_columnname">Id Columnname</param>
        /// <param name="caption_columnname">Caption Columnname</param>
        /// <param name="parent_id_columnname">Parent Id Columnname</param>
        /// <param name="flag_columnname">Flag Columnname</param>
        public void LoadFromDataSet(DataSet ds, string id_columnname, string caption_columnname, string parent_id_columnname, string flag_columnname)
        {
            Nodes.Clear();
            if (ds.Tables == null) return;
            DataTable dt = ds.Tables[0];
            UltraTreeNode subnode;
            //得到所有的根节点。
            DataRow[] rootnodes = GetRootNodes(ds.Tables[0], id_columnname, parent_id_columnname);
            foreach (DataRow dr in rootnodes)
            {
                subnode = new UltraTreeNode();
                subnode.Text = dr[caption_columnname].ToString();
                subnode.Key = dr[id_columnname].ToString();
                // The flag value travels in the node's Tag as a string. In ByDataSet mode,
                // SetNodeImage and the activation handlers compare it with ImageFlag.
                subnode.Tag = dr[flag_columnname].ToString();
                LoadFromDataSet(ds, dr[id_columnname].ToString(), subnode, id_columnname,
                    caption_columnname, parent_id_columnname, flag_columnname);
                Nodes.Add(subnode);
            }
            _NodeDataSet = ds;
            KeyColumnName = id_columnname;
            SetNodeImage();
        }
        public void LoadFromDataSet(string RootNode, DataSet ds, string id_columnname, string caption_columnname, string parent_id_columnname, string flag_columnname)
        {
            Nodes.Clear();
            if (ds.Tables == null) return;
            DataTable dt = ds.Tables[0];
            UltraTreeNode subnode;
            //创建一个根节点
            UltraTreeNode rnode = new UltraTreeNode("Key_" + RootNode, RootNode);
            //得到所有的根节点。
            DataRow[] rootnodes = GetRootNodes(ds.Tables[0], id_columnname, parent_id_columnname);
            foreach (DataRow dr in rootnodes)
            {
                subnode = new UltraTreeNode();
                subnode.Text = dr[caption_columnname].ToString();
                subnode.Key = dr[id_columnname].ToString();
                subnode.Tag = dr[flag_columnname].ToString();
                LoadFromDataSet(ds, dr[id_columnname].ToString(), subnode, id_columnname,
                    caption_columnname, parent_id_columnname, flag_columnname);
                rnode.Nodes.Add(subnode);
            }
            Nodes.Add(rnode);
            _NodeDataSet = ds;
            KeyColumnName = id_columnname;
            SetNodeImage();
        }
        /// <summary>
        /// Load From DataSet
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <param name="id_columnname">Id Columnname</param>
        /// <param name="caption_columnname">Caption Columnname</param>
        /// <param name="parent_id_columnname">Parent Id Columnname</param>
        private void LoadFromDataSet(DataSet ds, string pid, UltraTreeNode cNode, string id_columnname, string caption_columnname, string parent_id_columnname, string flag_columnname)
        {
            if (ds.Tables == null) return;
            DataTable dt = ds.Tables[0];
            UltraTreeNode subnode;
            //得到所有的子节点
            foreach (DataRow dr in dt.Select(parent_id_columnname + " = '" + pid.Replace("'", "''") + "'"))
            {
                subnode = new UltraTreeNode();
                subnode.Text = dr[caption_columnname].ToString();
                subnode.Key = dr[id_columnname].ToString();
                subnode.Tag = dr[flag_columnname].ToString();
                LoadFromDataSet(ds, dr[id_columnname].ToString(), subnode, id_columnname,
                    caption_columnname, parent_id_columnname, flag_columnname);
                cNode.Nodes.Add(subnode);
            }
            return;
        }
        #endregion

        #region old dataset function LoadFromDataSet2
        /// <summary>
        /// Builds a two-level tree from flat rows of child id, child text, parent id and parent
        /// text. Rows must be grouped by parent: a new parent node starts whenever the parent id
        /// differs from the previous row's. For example, (10,a,1,P), (11,b,1,P), (20,c,2,Q) gives P
        /// with a and b, then Q with c.
        /// </summary>
        public void LoadFromDataSet2(DataSet ds)
        {
            this.Nodes.Clear();
            if (ds == null) return;
            if (ds.Tables == null) return;
            if (ds.Tables[0].Rows.Count == 0) return;
            // The first parent node is seeded from row 0, so the loop's first row matches its key
            // and takes the else branch, which adds that row's child instead of adding an empty
            // parent.
            UltraTreeNode dn = new UltraTreeNode(ds.Tables[0].Rows[0][2].ToString(),
                    ds.Tables[0].Rows[0][3].ToString());
            //第一行数据可能为空，需要特列解决第一行
            /*第一列：id 子节点的ID
              第二列：node 子节点的Text
              第三列：parentid 父节点的ID
              第四列：parentnode 父节点的Text
             */
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr[2].ToString() != dn.Key)
                {
                    this.Nodes.Add(dn);
                    dn = new UltraTreeNode();
                    dn.Key = dr[2].ToString();
                    dn.Text = dr[3].ToString();
                    // Rows with a null or empty child id still create their parent, which yields a
                    // parent with no children. This lets a group appear in the tree even when it
                    // has no items.
                    if (!dr.IsNull(0) && dr[0].ToString() != "")
                        dn.Nodes.Add(dr[0].ToString(), dr[1].ToString());
                }
                else
                {
                    if (!dr.IsNull(0) && dr[0].ToString() != "")
                        dn.Nodes.Add(dr[0].ToString(), dr[1].ToString());
                }
            }
            //将最后一个ParentNode触发出来
            this.Nodes.Add(dn);
            _NodeDataSet = ds;
            KeyColumnName = ds.Tables[0].Columns[0].ColumnName;
            SetNodeImage();
        }
        public void LoadFromDataSet2(string RootNode, DataSet ds)
        {
            Nodes.Clear();
            if (ds == null) return;
            if (ds.Tables == null) return;
            //创建一个根节点
            UltraTreeNode rnode = new UltraTreeNode("Key_" + RootNode, RootNode);
            //第一行数据可能为空，需要特列解决第一行
            if (ds.Tables[0].Rows.Count > 0)
            {
                // When the table has no rows, only the synthetic root is added. Unlike the
                // overload without a root, this overload still stores the dataset and key column
                // in that case.
                UltraTreeNode dn = new UltraTreeNode(ds.Tables[0].Rows[0][2].ToString(), ds.Tables[0].Rows[0][3].ToString());
                /*第一列：id 子节点的ID
                  第二列：node 子节点的Text
                  第三列：parentid 父节点的ID
                  第四列：parentnode 父节点的Text */
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr[2].ToString() != dn.Key)
                    {
                        rnode.Nodes.Add(dn);
                        dn = new UltraTreeNode();
                        dn.Key = dr[2].ToString();
                        dn.Text = dr[3].ToString();
                        if (!dr.IsNull(0) && dr[0].ToString() != "")
                            dn.Nodes.Add(dr[0].ToString(), dr[1].ToString());
                    }
                    else
                    {
                        if (!dr.IsNull(0) && dr[0].ToString() != "")
                            dn.Nodes.Add(dr[0].ToString(), dr[1].ToString());
                    }
                }
                //将最后一个ParentNode触发出来
                rnode.Nodes.Add(dn);
            }
            // 添加根节点
            Nodes.Add(rnode);
            _NodeDataSet = ds;
            KeyColumnName = ds.Tables[0].Columns[0].ColumnName;
            SetNodeImage();
        }

        public void LoadFromDataSet2(DataSet ds, string id_columnname, string caption_columnname, string parent_id_columnname,
            string parent_caption_columnname)
        {
            Nodes.Clear();
            if (ds == null) return;
            if (ds.Tables == null) return;
            if (ds.Tables[0].Rows.Count == 0) return;
            // Same grouping as the positional version, with columns found by name. The seed node
            // again comes from the first row's parent id and caption.
            UltraTreeNode dn = new UltraTreeNode(ds.Tables[0].Rows[0][parent_id_columnname].ToString(),
                    ds.Tables[0].Rows[0][parent_caption_columnname].ToString());
            //第一行数据可能为空，需要特列解决第一行
            /*第一列：id 子节点的ID
              第二列：node 子节点的Text
              第三列：parentid 父节点的ID
              第四列：parentnode 父节点的Text
             */
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr[parent_id_columnname].ToString() != dn.Key)
                {
                    Nodes.Add(dn);
                    dn = new UltraTreeNode();
                    dn.Key = dr[parent_id_columnname].ToString();
                    dn.Text = dr[parent_caption_columnname].ToString();
                    if (!dr.IsNull(id_columnname) && dr[id_columnname].ToString() != "")
                        dn.Nodes.Add(dr[id_columnname].ToString(), dr[caption_columnname].ToString());
                }
                else
                {
                    if (!dr.IsNull(id_columnname) && dr[id_columnname].ToString() != "")
                        dn.Nodes.Add(dr[id_columnname].ToString(), dr[caption_columnname].ToString());
                }
            }
            //将最后一个ParentNode触发出来
            Nodes.Add(dn);
            _NodeDataSet = ds;
            KeyColumnName = id_columnname;
            SetNodeImage();
        }
        public void LoadFromDataSet2(string RootNode, DataSet ds, string id_columnname, string caption_columnname, string parent_id_columnname,
            string parent_caption_columnname)
        {
            Nodes.Clear();
            if (ds == null) return;
            if (ds.Tables == null) return;
            //创建一个根节点
            UltraTreeNode rnode = new UltraTreeNode("Key_" + RootNode, RootNode);
            //第一行数据可能为空，需要特列解决第一行
            if (ds.Tables[0].Rows.Count > 0)
            {
                UltraTreeNode dn = new UltraTreeNode(ds.Tables[0].Rows[0][parent_id_columnname].ToString(), ds.Tables[0].Rows[0][parent_caption_columnname].ToString());
                /*第一列：id 子节点的ID
                  第二列：node 子节点的Text
                  第三列：parentid 父节点的ID
                  第四列：parentnode 父节点的Text */
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr[parent_id_columnname].ToString() != dn.Key)
                    {
                        rnode.Nodes.Add(dn);
                        dn = new UltraTreeNode();
                        dn.Key = dr[parent_id_columnname].ToString();
                        dn.Text = dr[parent_caption_columnname].ToString();
                        if (!dr.IsNull(id_columnname) && dr[id_columnname].ToString() != "")
                            dn.Nodes.Add(dr[id_columnname].ToString(), dr[caption_columnname].ToString());
                    }
                    else
                    {
                        if (!dr.IsNull(id_columnname) && dr[id_columnname].ToString() != "")
                            dn.Nodes.Add(dr[id_columnname].ToString(), dr[caption_columnname].ToString());
                    }
                }
                //将最后一个ParentNode触发出来
                rnode.Nodes.Add(dn);
            }
            // 添加根节点
            Nodes.Add(rnode);
            _NodeDataSet = ds;
            KeyColumnName = id_columnname;
            SetNodeImage();
        }
        #endregion

        #region figure node image

        #region set all node image
        /// <summary>
        /// Each top-level node gets the root image, and its descendants are then given images by
        /// the rules of the current NodeImageType. Callers must set NodeImageType, MaxNodeLevel and
        /// ImageFlag before loading for them to take effect.
        /// </summary>
        private void SetNodeImage()
        {
            foreach (UltraTreeNode utn in Nodes)
            {
                utn.LeftImages.Clear();
                utn.LeftImages.Add(_ImageRoot);
                SetNodeImage(utn);
            }
            return;
        }

        /// <summary>
        /// Set Node Image
        /// </summary>
        /// <param name="node">Node</param>
        private void SetNodeImage(UltraTreeNode node)
        {
            foreach (UltraTreeNode utn in node.Nodes)
            {
                if (NodeImageType == NodeImageTypes.Default)
                {
                    // Default mode judges by children alone: any node with children is a closed
                    // folder, and any node without children is a program.
                    if (utn.Nodes.Count > 0)
                    {
                        utn.LeftImages.Clear();
                        utn.LeftImages.Add(_ImageFolder);
                    }
                    else
                    {
                        utn.LeftImages.Clear();
                        utn.LeftImages.Add(_ImageProgram);
                    }
                }
                else if (NodeImageType == NodeImageTypes.ByLevel)
                {
                    // Levels counted by the tree make top-level nodes level 0. With MaxNodeLevel
                    // 2, level-1 nodes become folders, level-2 nodes become programs, and any
                    // deeper loaded nodes become folders again because only exact equality marks a
                    // program.
                    if (MaxNodeLevel != 0)
                    {
                        if (utn.Level == MaxNodeLevel)
                        {
                            utn.LeftImages.Clear();
                            utn.LeftImages.Add(_ImageProgram);
                        }
                        else
                        {
                            utn.LeftImages.Clear();
                            utn.LeftImages.Add(_ImageFolder);
                        }
                    }
                }
                else if (_NodeImageType == NodeImageTypes.ByDataSet)
                {
                    // Nodes with a null Tag, such as those from loads without a flag column, keep
                    // whatever image they already had.
                    if (utn.Tag != null)
                    {
                        if (utn.Tag.ToString() == _ImageFlag)
                        {
                            utn.LeftImages.Clear();
                            utn.LeftImages.Add(_ImageFolder);
                        }
                        else
                        {
                            utn.LeftImages.Clear();
                            utn.LeftImages.Add(_ImageProgram);
                        }
                    }
                }
                // Recursion happens after the node's own image is set, regardless of mode, so the
                // whole subtree is visited even when no rule matched.
                SetNodeImage(utn);
            }
        }
        #endregion

        #endregion

        #endregion

        #region Load From Code
        /// <summary>
        /// return the selected node's key
        /// </summary>
        public string SelectedNodeKey()
        {
            // While an added node is unsaved, the method returns "" so that callers do not treat
            // its generated key as a real record.
            if (_EditState == TreeViewState.AfterAddNode)
            {
                return "";
            }
            string rtn = "";
            if (this.ActiveNode != null && _NodeDataSet != null)
            {
                if (!string.IsNullOrEmpty(MainKeyColumnName))
                {
                    // With MainKeyColumnName set, the active node's key is matched against
                    // KeyColumnName in the stored table, and the method returns MainKeyColumnName
                    // from the first matching row. For example, with an active key "12" and a row
                    // id 12 whose code column holds "X12", it returns "X12". If no row matches,
                    // the result stays "", as it does for the synthetic root.
                    DataRow[] drs = _NodeDataSet.Tables[0].Select(KeyColumnName + " = '" + (this.ActiveNode.Key ?? "").Replace("'", "''") + "'");
                    if (drs.Length > 0)
                    {
                        rtn = drs[0][MainKeyColumnName].ToString();
                    }
                }
                else
                {
                    rtn = this.ActiveNode.Key;
                }
            }
            return rtn;
        }
        #endregion

        #region Context Click function
        /// <summary>
        /// ActiveNode here is the node that OnMouseUp activated just before showing the menu, so
        /// each branch acts on the right-clicked node.
        /// </summary>
        private void Context_Click(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case _MenuAddKey:
                    AddTreeNode(_MenuAddKey);
                    break;
                case _MenuAddKey1:
                    AddTreeNode(_MenuAddKey1);
                    break;
                case _MenuRenameKey:
                    this.ActiveNode.BeginEdit();
                    break;
                case _MenuOpenKey:
                    this.ActiveNode.ExpandAll();
                    break;
                case _MenuDeleteKey:
                    DeleteTreeNode();
                    break;
            }
        }
        private void AddTreeNode(string menuKey)
        {
            if (this.ActiveNode == null) return;
            // With MaxNodeLevel 2 and an active node at level 2, adding is refused. A node at
            // level 1 receives a child at level 2, which is the deepest level allowed. Zero or a
            // negative value means no limit.
            if (this.ActiveNode.Level >= _MaxNodeLevel && _MaxNodeLevel > 0) return;

            // The key comes from the current clock ticks as a string, so it stays distinct for
            // adds made at different ticks. The node therefore has no dataset row yet, and
            // SelectedNodeKey suppresses it anyway.
            UltraTreeNode Node = new UltraTreeNode(DateTime.Now.Ticks.ToString(), _DefaultNodeCaption);
            // Only ByDataSet mode gets an icon here: the first Add button makes a folder and the
            // second a program. In other modes the node starts without an image until activation
            // or a reload sets one.
            if (_NodeImageType == NodeImageTypes.ByDataSet)
            {
                if (menuKey == _MenuAddKey)
                {
                    Node.LeftImages.Add(_ImageFolder);
                }
                else
                {
                    Node.LeftImages.Add(_ImageProgram);
                }

            }

            // Listeners see the node before it is attached and can veto it. A cancelled add leaves
            // the tree, the selection and the state untouched.
            BeforeAddNewNodeEventHandler eh = (BeforeAddNewNodeEventHandler)Events[EVENT_BeforeAddNewNode];
            BeforeAddNewNodeEventArgs eea = new BeforeAddNewNodeEventArgs();
            eea.Node = Node;
            if (eh != null)
            {
                eh(this, eea);
            }
            if (eea.Cancel) return;

            this.ActiveNode.Nodes.Add(Node);

            // Selection moves from the parent to the new node before activation. Because the state
            // is still Common at this point, OnBeforeActivate lets this activation through.
            this.ActiveNode.Selected = false;
            Node.Selected = true;

            this.ActiveNode = Node;
            AddNewNodeEventHandler add = (AddNewNodeEventHandler)Events[EVENT_AddNewNode];
            AddNewNodeEventArgs e = new AddNewNodeEventArgs();
            e.Node = this.ActiveNode;
            e.MenuKey = menuKey;
            if (add != null)
            {
                add(this, e);
            }
            // The state is set only after the add listeners have run, so a handler that saves the
            // node and changes EditState during uniAddNewNode has its change overwritten here.
            _EditState = TreeViewState.AfterAddNode;
            if (this.Override.LabelEdit == Infragistics.Win.DefaultableBoolean.True)
            {
                Node.BeginEdit();
            }
        }
        private void DeleteTreeNode()
        {
            // The delete arguments carry no node, so listeners read ActiveNode themselves. Removal
            // happens only if no listener cancels and a node is still active afterward.
            if (this.ActiveNode == null) return;
            DeleteNodeEventHandler eh = (DeleteNodeEventHandler)Events[EVENT_DeleteNode];
            DeleteNodeEventArgs eea = new DeleteNodeEventArgs();
            if (eh != null)
            {
                eh(this, eea);
            }
            if (!eea.Cancel && this.ActiveNode != null)
            {
                this.ActiveNode.Remove();
            }

            // The after-delete event and the AfterDeleteNode state follow whether or not the node
            // was actually removed.
            EventHandler eh1 = (EventHandler)Events[EVENT_AfterDeleteNode];
            EventArgs eea1 = new EventArgs();
            if (eh1 != null)
            {
                eh1(this, eea1);
            }
            _EditState = TreeViewState.AfterDeleteNode;
        }
        #endregion

        #region Set Buttons
        /// <summary>
        /// Routes through the property setters so that the field and the live menu tool are updated
        /// together, as in the other Set...Button methods below.
        /// </summary>
        public void SetOpenButton(string caption, bool visible, bool enable)
        {
            MenuOpenCaption = caption;
            MenuOpenVisible = visible;
            MenuOpenEnable = enable;
        }
        /// <summary>
        /// Set add button properties
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="visible"></param>
        /// <param name="enable"></param>
        public void SetAddButton(string caption, bool visible, bool enable)
        {
            MenuAddCaption = caption;
            MenuAddVisible = visible;
            MenuAddEnable = enable;
        }
        /// <summary>
        /// Set edit button properties
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="visible"></param>
        /// <param name="enable"></param>
        public void SetRenameButton(string caption, bool visible, bool enable)
        {
            MenuRenameCaption = caption;
            MenuRenameVisible = visible;
            MenuRenameEnable = enable;
        }
        /// <summary>
        /// Set delete button properties
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="visible"></param>
        /// <param name="enable"></param>
        public void SetDeleteButton(string caption, bool visible, bool enable)
        {
            MenuDeleteCaption = caption;
            MenuDeleteVisible = visible;
            MenuDeleteEnable = enable;
        }
        #endregion

        #region Interface Function
        public void AddImage(Image Image, TreeViewImageTypeEnum treeViewImageTypeEnum)
        {
            switch (treeViewImageTypeEnum)
            {
                case TreeViewImageTypeEnum.None:
                    if (this.Nodes.Count > 0)
                    {
                        // Clears the appearance image along the chain of visible nodes starting at
                        // the first top-level node. Nodes hidden inside collapsed parents are not
                        // reached, and the LeftImages used elsewhere are untouched.
                        for (UltraTreeNode utn = this.Nodes[0]; utn != null; utn = utn.NextVisibleNode)
                        {
                            utn.Override.NodeAppearance.Image = null;
                        }
                    }
                    break;
                case TreeViewImageTypeEnum.Root:
                    // A null image is ignored in each of these cases, so the previous image stays
                    // in place. The new image affects only icons assigned afterward.
                    if (Image != null) ImageRoot = Image;
                    break;
                case TreeViewImageTypeEnum.Folder:
                    if (Image != null) ImageFolder = Image;
                    break;
                case TreeViewImageTypeEnum.FolderOpen:
                    if (Image != null) ImageFolderOpen = Image;
                    break;
                case TreeViewImageTypeEnum.Program:
                    if (Image != null) ImageProgram = Image;
                    break;
                case TreeViewImageTypeEnum.ProgramSelected:
                    if (Image != null) ImageProgramSelected = Image;
                    break;
                case TreeViewImageTypeEnum.All:
                    if (Image != null && this.Nodes.Count > 0)
                    {
                        SetAllNodeImage(Nodes, Image);
                    }
                    break;
            }
        }
        #endregion

        #region Event Overrides
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // No menu appears while an added node is pending, which keeps the user from adding or
            // deleting elsewhere before the new node is settled.
            if (_EditState == TreeViewState.AfterAddNode) return;
            if (e.Button == System.Windows.Forms.MouseButtons.Right && _ShowContextMenu)
            {
                UltraTreeNode utn = this.GetNodeFromPoint(e.X, e.Y);
                if (utn == null) return;
                // Right-clicking moves the selection and the activation to the node under the
                // pointer. This fires the activation handlers, which swap the icons, and it gives
                // the menu handlers their target node.
                if (this.ActiveNode != null) this.ActiveNode.Selected = false;
                utn.Selected = true;
                this.ActiveNode = utn;
                // Handlers get both the node and the shared menu, so they can change tools for
                // this node or cancel the popup entirely.
                BeforeMenuShowEventHandler eh = (BeforeMenuShowEventHandler)Events[EVENT_BeforeMenuShow];
                BeforeMenuShowEventArgs eea = new BeforeMenuShowEventArgs();
                eea.Node = this.ActiveNode;
                eea.menu = this.menu;
                if (eh != null)
                {
                    eh(this, eea);
                }
                if (!eea.Cancel)
                {
                    menu.ShowPopup(menu.PopupMenuToolKey, this);
                }
            }
        }
        protected override void OnSelectionDragStart()
        {
            if (_AllowDragDrop)
            {
                // The live SelectedNodes collection is the drag payload. OnDragDrop accepts only
                // that type, so drags from other sources are ignored there.
                this.DoDragDrop(this.SelectedNodes, DragDropEffects.Move);
            }
            base.OnSelectionDragStart();
        }
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            if (_AllowDragDrop)
            {
                // Drag coordinates arrive in screen space and must be converted to client space
                // before the node lookup. Space with no node refuses the drop.
                Point ClientPoint = this.PointToClient(new Point(drgevent.X, drgevent.Y));
                UltraTreeNode overNode = this.GetNodeFromPoint(ClientPoint);
                if (overNode == null)
                {
                    drgevent.Effect = DragDropEffects.None;
                    return;
                }
                // Dropping onto a selected node or a descendant of one would move a node into its
                // own subtree, so that drop is refused.
                if (overNode.Selected || this.IsAnyParentSelected(overNode))
                {
                    drgevent.Effect = DragDropEffects.None;
                    return;
                }
                // The position computed here is stored for OnDragDrop. Only drops that pass the
                // checks above reach it, so the last accepted drag-over decides where the drop
                // lands.
                this.SetDropPosition(overNode, ClientPoint);
                drgevent.Effect = DragDropEffects.Move;
            }
            base.OnDragOver(drgevent);
        }
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (_AllowDragDrop && drgevent.Data.GetDataPresent(typeof(SelectedNodesCollection)))
            {
                UltraTreeNode overnode = this.GetNodeFromPoint(this.PointToClient(new Point(drgevent.X, drgevent.Y)));
                SelectedNodesCollection snc = (SelectedNodesCollection)drgevent.Data.GetData(typeof(SelectedNodesCollection));
                // The nodes are cloned and sorted before any node moves, so the loop works through
                // a fixed list in tree order. Each node is then appended to the target's children
                // in that order.
                snc = snc.Clone() as SelectedNodesCollection;
                snc.SortByPosition();
                switch (this.dropPosition)
                {
                    case DropPositionEnum.AboveNode:
                        break;
                    case DropPositionEnum.OnNode:
                        BeforeDragDropCompleteEventHandler eh = (BeforeDragDropCompleteEventHandler)Events[EVENT_BeforeDragDropComplete];
                        BeforeDragDropCompleteEventArgs eea = new BeforeDragDropCompleteEventArgs();
                        eea.Node = overnode;
                        eea.SelectedNodes = snc;
                        if (eh != null)
                        {
                            eh(this, eea);
                        }
                        // A listener can veto the move after seeing the target and the nodes. In
                        // that case the base drop handler is skipped too.
                        if (eea.Cancel) return;
                        //!!!巨大的缺陷，当拖入的下属中包含更上级节点
                        for (int i = 0; i <= snc.Count - 1; i++)
                        {
                            UltraTreeNode ultranode1 = snc[i];
                            ultranode1.Reposition(overnode.Nodes);
                        }
                        break;
                    case DropPositionEnum.BelowNode:
                        break;
                }
            }
            base.OnDragDrop(drgevent);
        }
        #endregion

        #region interface
        public void uni_Init(IUniViewControl view)
        {
            // Registers the control in the view's control list and its data-input list, so the
            // view can reach it through the interface members below.
            _view = view;
            _view.AllControls.Add(this);
            _view.AllDataInputControls.Add(this);
        }
        public void uni_Load()
        { }
        public bool uni_IsDirty
        {
            // Always reports clean, so the view never counts this control as holding unsaved
            // input.
            get { return false; }
        }
        public void uni_TakeVirgin()
        {
            _orgValue = null;
        }
        /// <summary>
        /// Bit set of operations the control takes part in. For example, after adding 0b0101,
        /// ParticipateIn(0b0100) is true; removing 0b0100 leaves 0b0001, and the same test then
        /// fails.
        /// </summary>
        private int _operationBits = 0;
        public bool uni_ParticipateIn(int bits) { return (_operationBits & bits) > 0; }
        public void uni_AddOperation(int bits) { _operationBits = _operationBits | bits; }
        public void uni_RemoveOperation(int bits) { _operationBits = _operationBits & ~bits; }
        public UniCntrolType uni_GetControlType()
        {
            return UniCntrolType.None;
        }
        public IValueEntry uni_GetValueEntry() { return this; }

        //the object's saved value since last load
        private string _orgValue;

        #endregion

        #region IValueEntry Members
        string[] miraVio.AppFramework.UI.Controls.uniControls.IValueEntry.PropertyNames
        {
            get
            {
                // Index 0, "ActiveNodeKey", is the only entry that SetValue and GetValue handle;
                // any other index is ignored on set and yields null on get.
                return new string[] { "ActiveNodeKey", null };
            }
        }
        void miraVio.AppFramework.UI.Controls.uniControls.IValueEntry.SetValue(int nameIdx, object val)
        {
            switch (nameIdx)
            {
                case 0:
                    // The value is converted to a string and used as a node key, so numeric ids
                    // match nodes whose keys the loaders built from the same values with ToString.
                    this.ActiveNode = this.GetNodeByKey(Convert.ToString(val)); //先进行转化一次，确保类型匹配
                    break;
            }
        }
        object miraVio.AppFramework.UI.Controls.uniControls.IValueEntry.GetValue(int nameIdx)
        {
            object result = null;
            switch (nameIdx)
            {
                case 0:
                    // Returns the active node's key without the dataset mapping that
                    // SelectedNodeKey applies, and null when no node is active.
                    if (this.ActiveNode != null)
                        result = this.ActiveNode.Key;
                    break;
            }
            return result;
        }


        #endregion

        private IUniViewControl _view;

        #region IUniDataBindingControl Members


        string IUniControl.Name
        {
            // Exposes the control's own Name through the interface, so the view identifies this
            // control by its designer name.
            get
            {
                return this.Name;
            }
        }

        #endregion
       
    }
}
