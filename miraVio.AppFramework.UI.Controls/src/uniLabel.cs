/*
 * Extends an Infragistics label so a framework view can use it as a view control, a drill-down
 * jump label and a popup launcher. uni_Init stores the view, which later supplies program IDs and
 * opens popups. Jump entries come in through AddMenuButton and are resolved on mouse-down: a
 * single entry raises JumpTo at once, and several entries fill a context menu whose clicks raise
 * JumpTo. A click on the label builds a PopupRunningInfo, but only when a BeforePopupOpen handler
 * is attached; the view opens the popup, and AfterPopupClosed is raised if the popup reported
 * success. The auto common popup ID, the extra pass-where text and the ignore-where flag arrive
 * through the IOpenPopup methods before a click uses them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.Popup;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace miraVio.AppFramework.UI.Controls
{
    [System.ComponentModel.DefaultEvent("BeforePopupOpen")]
    public class uniLabel : UltraLabel, IUniControl, IJumpLabel, IOpenPopup
    {
        #region Properties
        private enumDef.LabelType _labelType = enumDef.LabelType.Default;
        [Description(""), Category("MIRAVIO")]
        public enumDef.LabelType LabelType
        {
            get { return _labelType; }
            // Every assignment calls SetProperty, which applies the matching layout and style only
            // in the designer.
            set 
            { 
                _labelType = value;
                SetProperty();
            }
        }

        /// <summary>
        /// Null or empty means the label raises BeforePopupOpen to its own handlers. A non-empty ID
        /// sends CreateRunningInfo and OpenPopup down the view's automated common popup path and
        /// suppresses that event.
        /// </summary>
        private string _autoPopupID = null;
        [Description("자동화 공통 Popup ID")]
        [Category("MIRAVIO")]
        [Browsable(false)]
        public string AutoPopupID
        {
            get { return _autoPopupID; }
            set { _autoPopupID = value; }
        }

        #endregion

        #region Packaging Proeprties

        #endregion

        #region Events
        /// <summary>
        /// Static key objects identify each event in the control's per-instance Events handler
        /// list, so no delegate field is needed for each event.
        /// </summary>
        private static object EVENT_BeforePopupOpen = new object();
        [Description("OpenPopup")]
        [Category("MIRAVIO")]
        public event BeforePopupOpenEventHandler BeforePopupOpen
        {
            add { Events.AddHandler(EVENT_BeforePopupOpen, value); }
            remove { Events.RemoveHandler(EVENT_BeforePopupOpen, value); }
        }

        private static object EVENT_AfterPopupClosed = new object();
        [Description("AfterPopupClosed")]
        [Category("MIRAVIO")]
        public event AfterPopupCloseEventHandler AfterPopupClosed
        {
            add {Events.AddHandler(EVENT_AfterPopupClosed, value);}
            remove {Events.RemoveHandler(EVENT_AfterPopupClosed, value); }
        }
        #endregion





        #region Constructors & Destructors
        public uniLabel()
        {
            InitializeComponent();
            uniControlInitProperty();
        }
        public uniLabel(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            uniControlInitProperty();
        }
        /// <summary>
        /// SetProperty does nothing at runtime, so this method sets the Default look directly:
        /// left/middle alignment, a 15-pixel left margin and the Default style set. LabelType is
        /// assigned first, so these explicit values are applied after it and win.
        /// </summary>
        private void uniControlInitProperty()
        {
            LabelType = enumDef.LabelType.Default;
            Appearance.TextHAlignAsString = "Left";
            Appearance.TextVAlignAsString = "Middle";
            Margin = new Padding(15, 1, 0, 0);
            StyleSetName = "Default";
            UseMnemonic = false;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Returns at once outside design mode. In the designer each LabelType maps to a fixed
        /// style set. Default also docks to fill, while NotUiStyle and OrgPath undock and leave
        /// alignment and margin unchanged. Reference and JumpLabel keep the current Dock, and any
        /// type not listed changes nothing.
        /// </summary>
        private void SetProperty()
        {
            if(!DesignMode) return;

            switch(_labelType)
            {
                case enumDef.LabelType.Default:
                    Dock = System.Windows.Forms.DockStyle.Fill;
                    Appearance.TextHAlignAsString = "Left";
                    Appearance.TextVAlignAsString = "Middle";
                    Margin = new Padding(15, 1, 0, 0);
                    StyleSetName = "Default";
                    break;

                case enumDef.LabelType.Reference:
                    Margin = new Padding(0, 3, 0, 3);
                    Appearance.TextHAlignAsString = "Left";
                    Appearance.TextVAlignAsString = "Middle";
                    StyleSetName = "uniLabel_Reference";
                    break;

                case enumDef.LabelType.JumpLabel:
                    Appearance.TextHAlignAsString = "Left";
                    Appearance.TextVAlignAsString = "Middle";
                    Margin = new Padding(0, 1, 0, 3);
                    StyleSetName = "uniLabel_Jump";
                    break;

                case enumDef.LabelType.NotUiStyle:
                    Dock = System.Windows.Forms.DockStyle.None;
                    StyleSetName = "uniLabel_NoStyle";
                    break;

                case enumDef.LabelType.OrgPath:
                    Dock = System.Windows.Forms.DockStyle.None;
                    StyleSetName = "uniLabel_Path";
                    break;
            }

        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // Does nothing extra until AddMenuButton has created _menuInfos. The menu is cut back
            // to its first tool on each press, so buttons from the last press don't pile up. With
            // exactly one entry, JumpTo fires only if the destination ID is found in the MainMenu
            // table; otherwise a message box is shown and the base handler is skipped. With
            // several entries, only destinations in the controller's program list become buttons
            // before the menu pops up at the label.
            if (_menuInfos != null)
            {
                while (_menu.Tools.Count > 1)
                    _menu.RemoveButtonAt(1);

                List<string> programIDList = _jmControler.GetProgramList();
                if (_menuInfos.Count == 1)
                {
                    foreach (string key in _menuInfos.Keys)
                    {
                        MenuKeyInfo mInfo = _menuInfos[key];
                        // Single quotes in the ID are doubled so it fits inside the quoted
                        // DataTable.Select literal, e.g. O'K becomes mnu_id ='O''K'.
                        DataRow[] rows = CommonVariable.gDsMenu.Tables["MainMenu"].Select("mnu_id ='" + mInfo.DestProgramID.Trim().Replace("'", "''") + "'");
                        if (rows.Length == 0)
                        {
                            miraVio.AppFramework.UI.Common.uniMessage.DisplayMsgBox("800480", System.Windows.Forms.MessageBoxButtons.OK);
                            return;
                        }

                        JumpToEventArgs ev = new JumpToEventArgs(mInfo.BaseProgramID, mInfo.JumpControlID, mInfo.DestProgramID, mInfo.DestProgramNm);
                        JumpToEventHandler handler = (JumpToEventHandler)Events[EVENT_JumpTo];
                        if (handler != null) handler(this, ev);
                        break;
                    }
                }
                else
                {
                    foreach (string key in _menuInfos.Keys)
                    {
                        MenuKeyInfo mInfo = _menuInfos[key];
                        if (programIDList.Contains(mInfo.DestProgramID))
                            _menu.AddButton(_menuInfos[key].ToString(), mInfo.DestProgramNm);
                    }
                    _menu.ShowPopup(_menu.PopupMenuToolKey, this);
                }
            }
            base.OnMouseDown(e);
        }
        #endregion

        #region IUniControl 메서드 구현

        /// <summary>
        /// False until uni_TakeVirgin records a baseline. Afterwards, dirty means the current Text
        /// differs from that string, so editing and then restoring the original text reads as clean
        /// again.
        /// </summary>
        public bool uni_IsDirty
        {
            get 
            {
                if (_orgValue == null)
                    return false;

                return !_orgValue.Equals(this.Text); 
            }
        }

        public void uni_TakeVirgin()
        {
            _orgValue = this.Text;
        }

        /// <summary>
        /// Keeps the view for ProgramID, View and the popup methods, which all read _view and so
        /// need this call first.
        /// </summary>
        public void uni_Init(IUniViewControl view)
        {
            _view = view;
            _view.AllControls.Add(this);
            // Labels join with the drill-down label bit only; which operation that bit selects is defined
            // by the view.
            uni_AddOperation(ParticipateBits.DRILL_DOWN_LABEL);

        }

        public void uni_Load()
        {
        }

        /// <summary>
        /// True when the two masks share a set bit: with _operationBits 5, bits 4 gives 5 &amp; 4 =
        /// 4 &gt; 0, while bits 2 gives 0 and false.
        /// </summary>
        public bool uni_ParticipateIn(int bits)
        {
            return (_operationBits & bits) > 0;
        }

        public void uni_AddOperation(int bits)
        {
            _operationBits |= bits;
        }

        /// <summary>
        /// Clears only the given bits, e.g. 7 &amp; ~2 = 5, leaving other operations set.
        /// </summary>
        public void uni_RemoveOperation(int bits)
        {
            _operationBits &= ~bits;
        }

        public UniCntrolType uni_GetControlType()
        {
            return UniCntrolType.NoneInputSingle;
        }

        #endregion

        #region IJumpLabel 멤버

        string IJumpLabel.Name
        {
            get { return Name; }
        }

        /// <summary>
        /// Every assignment, true or false, switches the style set to the drill-down style; only
        /// the getter reflects the value.
        /// </summary>
        bool IJumpLabel.IsJumpLabel
        {
            set
            {
                _isJumpLabel = value;
                StyleSetName = "uniLabel_DrillDown";
            }
            get { return _isJumpLabel; }
        }

        private static object EVENT_JumpTo = new object();
        event JumpToEventHandler IJumpLabel.JumpTo
        {
            add { Events.AddHandler(EVENT_JumpTo, value); }
            remove { Events.RemoveHandler(EVENT_JumpTo, value); }
        }

        /// <summary>
        /// The label supplies no drill-down data, so callers always receive null.
        /// </summary>
        IDrillDownDataContainer IJumpLabel.GetDataContainer()
        {
            return null;
        }

        void IJumpLabel.SetJumpMenuControler(JumpMenuControler controler)
        {
            _jmControler = controler;
        }

        string IJumpLabel.ProgramID
        {
            // Inside a popup view, the popup's execution ID names the program; otherwise the
            // view's menu ID does.
            get
            {
                if (_view.IsPopup)
                    return _view.ExecPopupID;
                return _view.GetMenuID();
            }
        }

        IDrillDownView IJumpLabel.View
        {
            get { return _view as IDrillDownView; }
        }

        void IJumpLabel.AddMenuButton(MenuKeyInfo keyInfo, string caption)
        {
            // The context menu, its click handler and the caption dictionary are created together
            // on the first call. That is what makes _menuInfos non-null and turns on the
            // OnMouseDown jump logic. Captions are dictionary keys, so adding the same caption
            // twice throws from Dictionary.Add.
            if (_menu == null)
            {
                _menu = new uniContextMenu();
                _menu.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(menu_ToolClick);
                _menuInfos = new Dictionary<string, MenuKeyInfo>();
            }

            _menuInfos.Add(caption, keyInfo);
        }

        void menu_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Expects a tool key with at least three colon-separated parts. They are read as base
            // program ID, jump control ID and destination program ID, the same order OnMouseDown
            // passes from MenuKeyInfo; the destination name is left empty.
            string[] split = e.Tool.Key.Split(':');
            JumpToEventArgs ev = new JumpToEventArgs(split[0], split[1], split[2], "");
            JumpToEventHandler handler = (JumpToEventHandler)Events[EVENT_JumpTo];
            if (handler != null) handler(this, ev);
        }

        #endregion

        #region IOpenPopup 멤버

        private string _addPopupPassWhere = string.Empty;
        /// <summary>
        /// Fills a running info with this label as both the launching control and the return
        /// target, the view as parent, and the entry control from SetEntProgram. With an auto popup
        /// ID set, the view may adjust runningInfo through ref, and the ID it returns replaces the
        /// stored one.
        /// </summary>
        private PopupRunningInfo CreateRunningInfo()
        {
            PopupRunningInfo runningInfo = new PopupRunningInfo();
            runningInfo.PopPageID = null;
            runningInfo.PopupControlName = Name;
            runningInfo.ReturnPopup = this;
            runningInfo.ParentView = _view;
            runningInfo.EntControl = _entControl;

            //자동화 공통 팝업을 적용하고자 하는 컨트롤
            if (!string.IsNullOrEmpty(_autoPopupID))
                _autoPopupID = _view.SetAutoCommonPopup(ref runningInfo, _autoPopupID, string.Empty);

            return runningInfo;
        }
        protected override void OnClick(EventArgs e)
        {
            // Base click handling runs first. A popup opens only when some BeforePopupOpen handler
            // is attached, even for auto popups where that handler is never invoked. PopupClosed
            // then reads the result from the same running info after OpenPopupView returns.
            base.OnClick(e);
            
            BeforePopupOpenEventHandler handler = (BeforePopupOpenEventHandler)Events[EVENT_BeforePopupOpen];
            if (handler != null)
            {
                //uniLabel클릭에 대한 Popup생성
                PopupRunningInfo runningInfo = CreateRunningInfo();
                OpenPopup(runningInfo);

                PopupClosed(runningInfo);
            }
        }
        private void OpenPopup(PopupRunningInfo popupRunningInfo)
        {           
            // For individual popups (no auto ID) the handler is raised, and setting Cancel stops
            // before the view opens anything. When the parent data has SQL FROM statements, the
            // view first rebuilds the running info using the ignore-where flag and the extra
            // pass-where text.
            BeforePopupOpenEventHandler handler = (BeforePopupOpenEventHandler)Events[EVENT_BeforePopupOpen];
            if (handler != null)
            {
                BeforePopupOpenEventArgs args = new BeforePopupOpenEventArgs(popupRunningInfo.ParentData);
                
                //개별 팝업에서 이벤트 하는 경우에만 활성화
                if (string.IsNullOrEmpty(_autoPopupID))
                    handler(this, args);

                if (args.Cancel)
                    return;
            }

            //자동생성팝업의 Popup을 Open
            if (popupRunningInfo.ParentData.SQLFromStatements != null)
                popupRunningInfo = _view.AddPopupPassWhere(popupRunningInfo, _ignoreSQLWhere, _addPopupPassWhere);

            _view.OpenPopupView(popupRunningInfo);
        }

        /// <summary>
        /// 이벤트 Hook 처리
        /// </summary>
        private void PopupClosed(PopupRunningInfo popupRunningInfo)
        {
            // Nothing is raised unless the popup reported success, so handlers only see a
            // confirmed PopupResult.
            if (!popupRunningInfo.PopupOK)
                return;

            AfterPopupCloseEventHandler handler = (AfterPopupCloseEventHandler)Events[EVENT_AfterPopupClosed];
            if (handler != null)
            {
                AfterPopupCloseEventArgs args = new AfterPopupCloseEventArgs(popupRunningInfo.PopupResult);
                handler(this, args);
            }
        }
        
        //팝업경유지, 마스터 정보 처리
        void IOpenPopup.SetEntProgram(EntProgram entProgram)
        {
            // Only a control listed under this label's Name turns the label into a popup launcher
            // with the popup style and a hand cursor. Otherwise nothing changes and _entControl
            // keeps its previous value.
            if(entProgram.EntControls.ContainsKey(this.Name))
            {
                _entControl = entProgram.EntControls[this.Name];
                this.StyleSetName = "uniLabel_Popup";
                this.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        void IOpenPopup.SetPopupMasterInfo(System.Data.DataRow[] rows)
        {
            // Reads only the first row. IgnoreSQLWhere is true only for the exact text "1". The
            // auto popup ID and pass-where text are trimmed and replace stored values only when
            // non-blank, so empty columns keep earlier settings.
            _ignoreSQLWhere = rows[0]["IgnoreSQLWhere"].ToString().Equals("1");
            if (!string.IsNullOrEmpty(rows[0]["AutoCommonPopupID"].ToString().Trim()))
                this._autoPopupID = rows[0]["AutoCommonPopupID"].ToString().Trim();

            if (!string.IsNullOrEmpty(rows[0]["PopupPassWhere"].ToString().Trim()))
                this._addPopupPassWhere = rows[0]["PopupPassWhere"].ToString().Trim();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Keyed by caption and created by AddMenuButton; null means no jump entries are
        /// registered.
        /// </summary>
        private Dictionary<string, MenuKeyInfo> _menuInfos = null;

        private IUniViewControl _view = null;
        private int _operationBits = 0;
        /// <summary>
        /// Baseline Text recorded by uni_TakeVirgin; null until then.
        /// </summary>
        private string _orgValue = null;
        private bool _ignoreSQLWhere = false;
        private miraVio.AppFramework.UI.Controls.uniContextMenu _menu = null;
        private bool _isJumpLabel = false;
        private JumpMenuControler _jmControler;
        private EntControl _entControl;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // A new delegate for the same method on this instance compares equal, so this removes
            // the handler added in AddMenuButton.
            if (_menu != null)
            {
                _menu.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(menu_ToolClick);
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
        }

        string IUniControl.Name
        {
            get { return Name; }
        }
    }
}
