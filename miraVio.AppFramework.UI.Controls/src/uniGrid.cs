/*
 * Extends the Infragistics UltraGrid with framework settings for input and query screens, a
 * context menu, a popup hotkey and optional dynamic formatting. The constructors build the column
 * lookup and the pair-info table and dock the grid to fill its parent. The Search setter switches
 * the layout between input mode and query mode, and the OutlookGroupBy setter only allows group-by
 * while the grid is in query mode. SetupContextMenu and SetContextMenuDD take every menu caption
 * from the shared CommonVariable.gCommDD dictionary. SetHotkey turns a Shortcut value from
 * CommonVariable.gHotkey into the static HK record, which the KeyUp handler compares against each
 * key release.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

using miraVio.AppFramework.UI.Common;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Controls.Popup;
using miraVio.AppFramework.UI.Providers;
using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    /// MiraVio Framework에서 사용되는 UltraGrid를 표현한 Class
    /// </summary>
    public partial class uniGrid : UltraGrid, IUniInputControl, IUniControl, IJumpLabel, IDrillDownDataContainer, IOpenPopup
    {
        #region Member variables
        /// <summary>
        /// Starts empty in the constructor. Typed as a non-generic Hashtable, so keys and values
        /// are untyped objects.
        /// </summary>
        private Hashtable _htColumn;
        //transient
        private bool _mouseClickEventProcess;

        private miraVio.AppFramework.UI.Variables.enumDef.GridStyle _gridStyle;
        /// <summary>
        /// Its schema of three Int16 columns (pairKey, pairOdrSeq, colIdx) is created in the
        /// constructor, so any row added to it must fit Int16 values.
        /// </summary>
        private DataTable _pairsColInfDT;
        private int _beforeColPosition;
        private bool _AddEmptyRow = false;

        public bool HeaderChecked;		            //헤더버튼 Check(또는 전체 Check )변수

        private bool ChangeStatusMode = false;              //상태 전환 Mode 여부

        #endregion

        // DD 에서 Menu 구성
        private Dictionary<string, List<KeyValuePair<MenuKeyInfo, string>>> _menuInfos;
      
        private List<string> _ChooserColumns;

        private bool m_UseDynamicFormat;

        private DataTable _dtGridLayoutXML;

        private bool _isCopy;

        private IUniViewControl _view;

        private int _operationBits;

        private JumpMenuControler _jmControler;

        private EntControlCollection _entControls;

        private IContainer components;

        private string OptionValue = string.Empty;

        /// <summary>
        /// Each of these fields holds its own new object, so the keys are distinct by reference
        /// within one grid instance.
        /// </summary>
        private object EVENT_BeforeMouseDown = new object();
        private object EVENT_DirtyCheck = new object();
        private object EVENT_JumpTo = new object();
        private object EVENT_BeforePopupOpen = new object();
        private object EVENT_AfterPopupClosed = new object();
        private object EVENT_BeforeCodeName = new object();
        private object EVENT_AfterCodeName = new object();
        private object EVENT_DetailBinding = new object();
        private object EVENT_InsertRow = new object();

        #region Constructors
        /// <summary>
        /// InitializeComponent runs first, so the designer's setup is done before the column tables
        /// are created and before Dock is forced to Fill. A designer Dock value is therefore always
        /// overridden.
        /// </summary>
        public uniGrid()
        {
            InitializeComponent();

			_htColumn = new Hashtable();
            _ChooserColumns = new List<string>();

			_pairsColInfDT = new DataTable();
			_pairsColInfDT.Columns.Add("pairKey", typeof(Int16));
			_pairsColInfDT.Columns.Add("pairOdrSeq", typeof(Int16));
			_pairsColInfDT.Columns.Add("colIdx", typeof(Int16));

            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Chains to the parameterless constructor and then registers the grid with the container,
        /// so disposing the container also disposes the grid.
        /// </summary>
        public uniGrid(IContainer container)
            : this()
        {
            container.Add(this);
        }
        #endregion

		#region Grid Fixed Size
		private const int COLUMN_WIDTH_FLOAT = 150;
		private const int COLUMN_WIDTH_DATE = 100;
		private const int COLUMN_WIDTH_EDIT = 100;
		private const int COLUMN_WIDTH_MASK = 100;
		private const int COLUMN_WIDTH_TIME = 100;
		private const int COLUMN_WIDTH_COMBO = 100;
		private const int COLUMN_WIDTH_CHECK = 100;
		private const int COLUMN_WIDTH_RADIO = 100;
		#endregion

        private string m_UserDefindNm = string.Empty;

        private bool _EnableContextMenu = true;
        private bool _EnableGridInfoContextMenu = true;

        [Description(""), Category("MIRAVIO")]
        public bool EnableContextMenu
        {
            get { return _EnableContextMenu; }
            set { _EnableContextMenu = value; }
        }

        [Description(""), Category("MIRAVIO")]
        public bool EnableGridInfoContextMenu
        {
            get { return _EnableGridInfoContextMenu; }
            set { _EnableGridInfoContextMenu = value; }
        }

        #region DefineContextMenu
        /// <summary>
        /// Created once per grid instance. SetupContextMenu attaches the click handler, and each
        /// call to it attaches another one.
        /// </summary>
        uniContextMenu _menu = new uniContextMenu();
        /// <summary>
        /// The order of the AddButton calls sets the order of items in the menu. The six summary
        /// items are added with COLUMNSUMMARY as their parent key, so they appear inside that
        /// submenu rather than at the top level. A caption lookup that fails in GetCommDD throws
        /// and stops the menu part-way through.
        /// </summary>
        private void SetupContextMenu()
        {
            _menu.ToolClick += new ToolClickEventHandler(Context_Click);

                _menu.AddButton(enumDef.GridMenu.INSERT.ToString(), GetCommDD(enumDef.GridMenu.INSERT.ToString()));
                _menu.AddButton(enumDef.GridMenu.DELETE.ToString(), GetCommDD(enumDef.GridMenu.DELETE.ToString()));
                _menu.AddButton(enumDef.GridMenu.UNDO.ToString(), GetCommDD(enumDef.GridMenu.UNDO.ToString()));
                // The flag is read only at this point. Changing EnableGridInfoContextMenu after
                // the menu is built does not add or remove these three items.
                if (_EnableGridInfoContextMenu)
                {
                    _menu.AddButton(enumDef.GridMenu.ADDROWNUM.ToString(), GetCommDD(enumDef.GridMenu.ADDROWNUM.ToString()));
                    _menu.AddButton(enumDef.GridMenu.COLUMNCHOOSER.ToString(), GetCommDD(enumDef.GridMenu.COLUMNCHOOSER.ToString()));
                    _menu.AddButton(enumDef.GridMenu.COLUMNINFO.ToString(), GetCommDD(enumDef.GridMenu.COLUMNINFO.ToString()));
                }
                _menu.AddButton(enumDef.GridMenu.LAYOUTLOAD.ToString(), GetCommDD(enumDef.GridMenu.LAYOUTLOAD.ToString()));
                _menu.AddButton(enumDef.GridMenu.LAYOUTSAVE.ToString(), GetCommDD(enumDef.GridMenu.LAYOUTSAVE.ToString()));
                _menu.AddSubMenu(enumDef.GridMenu.COLUMNSUMMARY.ToString(), GetCommDD(enumDef.GridMenu.COLUMNSUMMARY.ToString()));
				_menu.AddButton(enumDef.GridColumnSummary.SUM.ToString(),  GetCommDD(enumDef.GridColumnSummary.SUM.ToString()),enumDef.GridMenu.COLUMNSUMMARY.ToString());
				_menu.AddButton(enumDef.GridColumnSummary.AVG.ToString(),  GetCommDD(enumDef.GridColumnSummary.AVG.ToString()), enumDef.GridMenu.COLUMNSUMMARY.ToString());					
				_menu.AddButton(enumDef.GridColumnSummary.MIN.ToString(),  GetCommDD(enumDef.GridColumnSummary.MIN.ToString()), enumDef.GridMenu.COLUMNSUMMARY.ToString());	
				_menu.AddButton(enumDef.GridColumnSummary.MAX.ToString(),  GetCommDD(enumDef.GridColumnSummary.MAX.ToString()), enumDef.GridMenu.COLUMNSUMMARY.ToString());
				_menu.AddButton(enumDef.GridColumnSummary.COUNT.ToString(), GetCommDD(enumDef.GridColumnSummary.COUNT.ToString()), enumDef.GridMenu.COLUMNSUMMARY.ToString());
				_menu.AddButton(enumDef.GridColumnSummary.CUSTOM.ToString(), GetCommDD(enumDef.GridColumnSummary.CUSTOM.ToString()), enumDef.GridMenu.COLUMNSUMMARY.ToString());

                // Records how many tools exist once the common items are added, so any tool
                // appended later has an index at or above this count.
                _commonMenuButtonCount = _menu.Tools.Count;
        }

     
        private int _commonMenuButtonCount = 0;

        /// <summary>
        /// Returns the DD_NM caption stored for key in the shared common dictionary. A missing key
        /// raises InvalidOperationException with the key in the message, instead of failing at the
        /// indexer.
        /// </summary>
        private string GetCommDD(string key)
        {
            if (!CommonVariable.gCommDD.ContainsKey(key))
            {
                throw new InvalidOperationException(string.Format("ObjectID('{0}') does not found in the DD table(ProgramID = 'Common')", key));
            }
            return CommonVariable.gCommDD[key].DD_NM;
        }

        /// <summary>
        /// Refreshes the caption of each top-level tool from the common dictionary. cDic is
        /// replaced on every matched tool, so the instance created up front is only a placeholder.
        /// </summary>
        private void SetContextMenuDD(uniContextMenu Menu)
        {
            CommonVariable.CommonDictionary cDic = new CommonVariable.CommonDictionary();

            foreach (ToolBase contextSubMenu in Menu.Tools)
            {
                //기타 SubMenu는 루핑타지않는다.
                if (contextSubMenu.Key.Equals("PopupMenuTool") || contextSubMenu.Key.Contains(":"))
                {
                    continue;
                }
                // Tools other than LOCALIZE are always looked up. LOCALIZE is looked up only when
                // the dictionary has an entry for it.
                if (contextSubMenu.Key.Equals(enumDef.GridMenu.LOCALIZE.ToString()) == false || CommonVariable.gCommDD.ContainsKey(contextSubMenu.Key))
                {
                    cDic = CommonVariable.gCommDD[contextSubMenu.Key];

                    contextSubMenu.SharedProps.Caption = cDic.DD_NM;
                }
            }
        }
        #endregion

        #region ShortCut Key 설정(활성화)

        /// <summary>
        /// Static, so every uniGrid instance shares one hotkey. Each call to SetHotkey overwrites
        /// it for all grids.
        /// </summary>
        private static Hotkey HK;

        /// <summary>
        /// Clears HK first so a missing setting leaves Keys.None with no modifiers. Only when
        /// "ShowPopup" exists is the Shortcut parsed and the KeyUp handler attached.
        /// </summary>
        private void SetHotkey()
        {
            System.Windows.Forms.Shortcut _keys ;

            HK.ALT = false;
            HK.Ctrl = false;
            HK.Shift = false;
            HK.Key = Keys.None;

            if (CommonVariable.gHotkey.ContainsKey("ShowPopup" ))
            {
                _keys = (System.Windows.Forms.Shortcut)Enum.Parse(typeof(System.Windows.Forms.Shortcut), CommonVariable.gHotkey["ShowPopup"]);
                // A Shortcut value is a Keys code plus modifier flags: Shift 65536, Ctrl 131072,
                // Alt 262144. The range checks below choose the modifiers, and subtracting them
                // recovers the base key. Values from 1 to 123 (up to F12) carry no modifier.
                if ((int)_keys > 0 && (int)_keys <= 123)
                {
                    HK.Key = (Keys)_keys;
                }
                else if ((int)_keys > 123 && (int)_keys <= 65659)
                {
                    HK.Shift = true;
                    HK.Key = (Keys)((int)_keys - 65536);
                }
                else if ((int)_keys > 65659 && (int)_keys <= 131195)
                {
                    // Example: Shortcut.CtrlF is 131142, which falls in this range. The key
                    // becomes 131142 - 131072 = 70, which is Keys.F, with Ctrl set.
                    HK.Ctrl = true;
                    HK.Key = (Keys)((int)_keys - 131072);
                }
                else if ((int)_keys > 131195 && (int)_keys <= 196731)
                {
                    HK.Shift = true;
                    HK.Ctrl = true;
                    // Subtracts both the Shift and the Ctrl flags (196608 in total), so
                    // Ctrl+Shift+F at 196678 gives 70 again.
                    HK.Key = (Keys)((int)_keys - 65536 - 131072);
                }
                else if ((int)_keys > 196731 && (int)_keys <= 262267)
                {
                    HK.ALT = true;
                    HK.Key = (Keys)((int)_keys - 262144);
                }
                // Subscribed only when the ShowPopup setting exists, so grids without it never run
                // the hotkey check on KeyUp.
                this.KeyUp += new KeyEventHandler(uniGrid_KeyUp);   
            }
 
        }

        /// <summary>
        /// Hold the row and cell indexes that the Ctrl+V path reactivates before pasting. Both
        /// default to 0.
        /// </summary>
        int currentColumn;
        int currentRow; 
        void uniGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+V first leaves edit mode, then reactivates the stored cell and pastes there. It
            // returns early, so a hotkey set to Ctrl+V would never reach the popup branch.
            if (e.Control && e.KeyCode == Keys.V)
            {
                this.PerformAction(UltraGridAction.ExitEditMode);
                this.Rows[currentRow].Cells[currentColumn].Activate();
                this.PerformAction(UltraGridAction.Paste);
                return;
            }

            // Every modifier must match exactly, so with a plain F-key hotkey, Shift plus that key
            // does not open the popup. An active cell is required because the popup is opened for
            // that cell.
            if (e.KeyCode == HK.Key &&
                e.Alt == HK.ALT &&
                e.Control == HK.Ctrl &&
                e.Shift == HK.Shift &&
                this.ActiveCell != null )
            {
                // Enters edit mode first when the cell allows it, then raises the cell button
                // click so the popup opens for the active cell.
                if (this.ActiveCell.CanEnterEditMode)
                    this.PerformAction(UltraGridAction.EnterEditMode);

                OnClickCellButton(new CellEventArgs(ActiveCell));
            }
        }
        #endregion

        bool _rowInserting = false;

        #region gAreaCode Pair 관련 함수

        private Dictionary<string, CodeNamePair> _CodeNamePair = new Dictionary<string, CodeNamePair>();

        #endregion

        #region gPairsColumn 설정
        public Dictionary<string, PairsColumnInformation> PairsColumns = new Dictionary<string, PairsColumnInformation>();

        #endregion

        #region IUniInputControl 구현

        #region Master/Detail bind 및 relation 처리
        private DataTable _internalDataTable;

        private DataView _internalDataView;
      	internal bool DataBound;
		internal RelationInfo MasterRelation, DetailRelation;
        #endregion

        #region HeadrerCheck 설정

        private bool _mergeSort;
        #endregion

        #region Data를 Contorl에서 검색하기 위한 설정
        private DataTable _dtMergeColumns = new DataTable();
        #endregion

        #endregion

        #region 설정 Properties

		#region Fixed 용 Property 지우지 말것...
		private enumDef.IsSearch _Search = enumDef.IsSearch.QUERY;

        private enumDef.ComDec _gComNumDec = enumDef.ComDec.COMMON1;

        private string _IUD_ColNm = "cud_char";

        private string _Row_Num = "row_num";

        private bool _showheadercheck = true;

        /// <summary>
        /// Stores the value only; no layout change happens in the setter.
        /// </summary>
        [Description(""), Category("MIRAVIO")]
        public bool AddEmptyRow
        {
            get { return _AddEmptyRow; }
            set { _AddEmptyRow = value; }
        }

        [Description(""), Category("MIRAVIO"), Browsable(false)]
        public enumDef.ComDec gComNumDec
        {
            get { return _gComNumDec; }
            set { value = default(enumDef.ComDec); }
        }

		[Description(""), Category("MIRAVIO"), Browsable(false)]
        public enumDef.IsSearch Search
        {
            get { return _Search; }
            // INPUTS enables adding rows, shows row selectors and limits the grid to one band
            // level. Any other value disables adding rows, hides row selectors by setting their
            // width to 0, allows band depth up to 100, turns off group-by and applies the
            // "uniGrid_Query" style set.
            set 
            {
			    if(value == enumDef.IsSearch.INPUTS)
			    {
					this.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
					this.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
					this.DisplayLayout.Override.RowSelectorWidth = uniControlConst.rowSelectorWidth;
                    this.DisplayLayout.MaxBandDepth = 1;
                    this.DisplayLayout.Override.ActiveRowAppearance.BackColor = Color.Empty;
                    this.DisplayLayout.Override.ActiveRowAppearance.ForeColor = Color.Empty;
                    this.StyleSetName = "Default";
				}
				else
				{

					this.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                    // Runs before _Search is updated at the end of the setter. Since NO is passed,
                    // the view style becomes Vertical no matter which mode was set before.
                    this.OutlookGroupBy = enumDef.IsOutlookGroupBy.NO;
					this.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
                     this.DisplayLayout.Override.ActiveRowAppearance.BackColor = Color.Empty ;
                    this.DisplayLayout.Override.ActiveRowAppearance.ForeColor = Color.Empty ;
                    this.DisplayLayout.Override.RowSelectorWidth = 0;
                    this.DisplayLayout.MaxBandDepth = 100;
                    this.StyleSetName = "uniGrid_Query";
				 }
                // Assigned only after the layout changes, so while the setter runs, reads of
                // Search still return the old mode.
                _Search = value; 
            }
        }

		[Description(""), Category("MIRAVIO"), Browsable(false)]
        public  enumDef.IsOutlookGroupBy OutlookGroupBy
        {
            // Reports YES only when the band view style is exactly OutlookGroupBy. Any other style
            // reads as NO.
            get 
			{ 
				if (this.DisplayLayout.ViewStyleBand == Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy)
                    return enumDef.IsOutlookGroupBy.YES;
				else
				    return enumDef.IsOutlookGroupBy.NO; 
			}
            set 
			{ 
				// YES is honored only in query mode. In input mode, and for NO, the view style is
				// forced to Vertical, so setting YES in input mode reads back as NO.
				if(value == enumDef.IsOutlookGroupBy.YES  && _Search == enumDef.IsSearch.QUERY)
				{
					this.DisplayLayout.ViewStyleBand  = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy; 					
				}
				else
				{
	        		this.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Vertical; 
				}
			}
        }

		[Description(""), Category("MIRAVIO")]
		public enumDef.GridStyle GridStyle
		{
			get { return _gridStyle; }
			set { _gridStyle = value; }
		}

		#endregion

        /// <summary>
        /// Stores the flag only; the header check is not drawn or removed here.
        /// </summary>
        [Description(""), Category("MIRAVIO")]
        public bool ShowHeaderCheck
        {
            get { return _showheadercheck; }
            set { _showheadercheck = value; }
        }

        [Browsable (false)]
        public bool UseDynamicFormat
        {
            get
            {
                return m_UseDynamicFormat; 
            }
            // Setting true subscribes uniGrid_InitializeRow again on every assignment. Setting
            // false stores the flag but leaves any earlier subscription in place.
            set
            {
                m_UseDynamicFormat        = value;
                if (value)
                {
                   this.InitializeRow +=new InitializeRowEventHandler(uniGrid_InitializeRow);
                }
            }
        }


        /// <summary>
        /// Plain backing flag with no side effect when it is set.
        /// </summary>
        private bool _DirectPaste =false;
        [Browsable(false)]
        public bool DirectPaste
        {
            get
            {
                return _DirectPaste;
            }
            set
            {
                _DirectPaste = value;
            }
        }
		#endregion

        #region Main Methods : InitializeGrid

        /// <summary>
        /// Shortcut for a query-mode grid without group-by: it passes IsOutlookGroupBy.NO and
        /// IsSearch.QUERY to the two-argument overload.
        /// </summary>
        public void InitializeGrid()
        {
            InitializeGrid(enumDef.IsOutlookGroupBy.NO, enumDef.IsSearch.QUERY);
        }

        private bool IsSelectChange = false;

        #endregion

        #region uniGrid Copy def - 10/20
        /// <summary>
        /// Built from the application's start-up folder when the grid is constructed, with a
        /// trailing backslash so that a file name can be appended directly.
        /// </summary>
        private string _layOutDir = Application.StartupPath + "\\GridLayOut\\";

        /// <summary>
        /// These three flags default to true, and their setters only store the value.
        /// </summary>
        private bool _PopupInsertMenuVisible = true;

        public bool PopupInsertMenuVisible
        {
            get { return _PopupInsertMenuVisible; }
            set { _PopupInsertMenuVisible = value; }
        }

        private bool _PopupDeleteMenuVisible = true;

        public bool PopupDeleteMenuVisible
        {
            get { return _PopupDeleteMenuVisible; }
            set { _PopupDeleteMenuVisible = value; }
        }

        private bool _PopupUndoMenuVisible = true;

        public bool PopupUndoMenuVisible
        {
            get { return _PopupUndoMenuVisible; }
            set { _PopupUndoMenuVisible = value; }
        }
        #endregion

        #region Excel 관련 - 10/20
        /// ExcelUtility로 부터 이벤트처리 완료 후 Return 되는 String
        private string _strOrgPastedContent = string.Empty;

        /// <summary>
        /// 해당 Grid를 Excel Export 시에 제외 시킬지 여부
        /// </summary>
        [Description("해당 Grid를 Excel Export 시에 제외 시킬지 여부"), Category("MIRAVIO"), Browsable(false)]
        public bool ExceptInExcel
        {
            // Reads and writes _ExceptInExcel, which defaults to false, so a grid is included in
            // Excel export unless this is set.
            get { return this._ExceptInExcel; }
            set { this._ExceptInExcel = value; }
        }

        private bool _ExceptInExcel = false;
        #endregion

        #region JumpMenuEvent - 10/20

        #region IJumpLabel Members
        /// <summary>
        /// Defaults to false and is only stored here.
        /// </summary>
        private bool _isJumpLabel = false;

        private bool JumpEventExists;

        #endregion
        #endregion

    }
}
