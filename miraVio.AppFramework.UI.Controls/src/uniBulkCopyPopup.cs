/*
 * Provides a composite lookup input made of a code box, an open-popup button, a read-only name box
 * and a bulk-copy button, placed left to right. When the code changes, RetrieveNameValue reads
 * this control's row from an admin database query, runs a silent lookup and then does one of three
 * things: fills the name box, hands the result to AfterPopupClosed handlers, or opens the
 * interactive popup. Both buttons open their popup through the view only when the matching Before…
 * event has a subscriber. The view is stored only by uni_Init, and CreateRunningInfo,
 * SetStateMentsInfo and the popup paths all dereference it, so uni_Init must come first. Layout
 * comes from the size and style properties and the Resize handler, and a static hotkey read on
 * Load lets the code box open the popup from the keyboard.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;


using System.ComponentModel;
using System.Data;



using miraVio.AppFramework.UI.Common;
using miraVio.AppFramework.UI.Providers;
using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.Properties;
using miraVio.AppFramework.UI.Controls.Popup;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.ScriptService;


namespace miraVio.AppFramework.UI.Controls
{
	#region uniPopup User Control
    [DefaultProperty("CodeValue"),
	DefaultBindingProperty("CodeValue")]
    [DefaultEvent("BeforePopupOpen")]
    public class uniBulkCopyPopup : System.Windows.Forms.UserControl, uniControls.IUniInputControl, uniControls.IUniControl, uniControls.IValueEntry, uniControls.IOpenPopup
    {
        private string _uniALT;
        private enumDef.FieldType fieldType;
        private bool isLocked;
        /// <summary>
        /// Added into the total width and the name and bulk-copy positions; no code in this class
        /// assigns it, so it keeps its default of 0.
        /// </summary>
        private int space;
        private TextBox_Style _CodeStyle;
        private TextBox_Style _NameStyle;
        private enumDef.PopupType popupType;
        private bool isRequired;
        private enumDef.uniOpenPopupButton buttonEnable;
        /// <summary>
        /// The defaults match the designer layout: 100 for the code box, plus 21 for the button,
        /// plus 100 for the name box, plus 21 for the second button, gives the designer width of
        /// 242.
        /// </summary>
        private int codeSize = 100;
        private int buttonSize = 21;
        private int nameSize = 100;
        private int controlHeigth = 21;
        private int codeMaxLength = 10;
        private int nameMaxLength = 50;
        private bool nameDisplay = true;
        /// <summary>
        /// Set by SetPopupMasterInfo to true only when the IgnoreSQLWhere column reads "1", and
        /// passed to the view's AddPopupPassWhere.
        /// </summary>
        private bool _ignoreSQLWhere;
        /// <summary>
        /// An extra condition from the PopupPassWhere column, passed to AddPopupPassWhere; it is
        /// replaced only by a non-blank master value.
        /// </summary>
        private string _addPopupPassWhere = string.Empty;
        private bool m_UseDynamicFormat;
        /// <summary>
        /// When non-empty, CreateRunningInfo lets the view rewrite the running info and stores the
        /// returned ID back here, and the Before… handlers are not invoked.
        /// </summary>
        private string _autoPopupID;
        /// <summary>
        /// True only after SetStateMentsInfo reads AutoShowPopup "Y". It decides whether a
        /// cancelled popup clears the code and name, and whether an empty silent lookup opens the
        /// popup.
        /// </summary>
        private bool _namePopup;
        private string _paramenter;
        private string _codeTextBoxName;
        private string _valueTextBoxName;
        /// <summary>
        /// The statement ID for the named-statement path of SilentPopup. SetStateMentsInfo clears
        /// it and refills it from StatementId on every lookup.
        /// </summary>
        private string _nameId;
        private string popupId;

        /// <summary>
        /// Each event uses its own object instance as its key into Component.Events, so the keys
        /// stay distinct even for handlers of the same delegate type.
        /// </summary>
        private object EVENT_BeforePopupOpen = new object();
        private object EVENT_AfterPopupClosed = new object();
        private object EVENT_BeforeBulkCopyPopupOpen = new object();
        private object EVENT_AfterBulkCopyPopupClosed = new object();
        private object EVENT_OnExitEditCode = new object();
        private object EVENT_OnChange = new object();
        private object EVENT_ButtonClick = new object();

        
        /// <summary>
        /// Set by SilentPopup when a BeforePopupOpen handler cancels. RetrieveNameValue reads it so
        /// that it neither opens the popup nor clears the name after such a cancel.
        /// </summary>
        private bool BeforePopupOpenCanceled;

        
        /// <summary>
        /// Assigned only in uni_Init; every lookup and popup path calls through it.
        /// </summary>
        private uniControls.IUniViewControl _view;
        /// <summary>
        /// A bitmask of the operations this control takes part in; see uni_ParticipateIn.
        /// </summary>
        private int _operationBits = 0;
        /// <summary>
        /// Stays null until uni_TakeVirgin takes a snapshot; while it is null the control never
        /// reports itself as dirty.
        /// </summary>
        private string _orgValue = null;

        /// <summary>
        /// Filled by SetEntProgram and copied into every running info.
        /// </summary>
        private Popup.EntControl _entControl;


        /// <summary>
        /// Static, so every instance shares one hotkey, and each instance's Load rewrites it from
        /// the global configuration.
        /// </summary>
        private static Hotkey  HK;

        #region Designer Controller

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 버튼
        /// </summary>
        public System.Windows.Forms.Button uniButton_OpenPopup;
        /// <summary>
        /// ValueBox
        /// </summary>
        public uniTextBox uniTextBox_Code;
        /// <summary>
        /// KeyBox
        /// </summary>
        public uniTextBox uniTextBox_Name;
        /// <summary>
        /// 버튼
        /// </summary>
        public System.Windows.Forms.Button uniButton_BulkCopy;

        #endregion

        /// <summary>
        /// When true, every code change also calls the view's dynamic format service with this
        /// control.
        /// </summary>
        [Category("MIRAVIO"), Description("")]
        [Browsable(false)]
        public bool UseDynamicFormat
        {
            get { return this.m_UseDynamicFormat; }
            set { this.m_UseDynamicFormat = value; }
        }

        /// <summary>
        /// The setter runs PopUpEnvironmentSetting before storing the value, so assigning a type
        /// clears the code and name text and reapplies size and button image.
        /// </summary>
        [Category("MIRAVIO"), Description("")]
        public enumDef.PopupType PopupType
        {
            get { return popupType; }
            set { PopUpEnvironmentSetting(value); popupType = value; }
        }

        [Category("MIRAVIO"), Description(""), Browsable(true)]
        public string uniALT
        {
            get { return _uniALT; }
            set { _uniALT = value; }
        }

        [Category("MIRAVIO"), Description(@"자동화 공통 Popup ID")]
        [Browsable(false)]
        public string AutoPopupID
        {
            get { return _autoPopupID; }
            set { _autoPopupID = value;}
        }

        /// <summary>
        /// Forwarded to the code box; this control keeps no copy.
        /// </summary>
        [Category("MIRAVIO"), Description("")]
        public bool QueryIfEnterKeyPressed
        {
            get { return uniTextBox_Code.QueryIfEnterKeyPressed; }
            set { uniTextBox_Code.QueryIfEnterKeyPressed = value; }
        }

		#region Definition of user controler's event

		/// <summary>
		/// 외부 이벤트 정의 및 내부 이벤트 정의
		/// </summary>
        [Category ("MIRAVIO")]
        [Description("")]
        public event System.EventHandler OnChange
        {
            // All events store their handlers in the Events list under the key objects declared
            // above, and the raising code fetches and casts them by the same key.
            add { this.Events.AddHandler (EVENT_OnChange, value); }
            remove { this.Events.RemoveHandler (EVENT_OnChange, value); }
        }

        [Category ("MIRAVIO")]
        [Description ("BeforePopupOpen")]
        public event miraVio.AppFramework.UI.Controls.Popup.BeforePopupOpenEventHandler BeforePopupOpen
        {
            // Subscribing here does more than listen: uniButton_Click opens the popup only when
            // this event has a handler.
            add { this.Events.AddHandler (EVENT_BeforePopupOpen, value); }            
            remove { this.Events.RemoveHandler (EVENT_BeforePopupOpen,value); }
        }

        [Category ("MIRAVIO")]
        [Description ("AfterPopupClosed")]
        public event miraVio.AppFramework.UI.Controls.Popup.AfterPopupCloseEventHandler AfterPopupClosed
        {
            add { this.Events.AddHandler (EVENT_AfterPopupClosed, value); }
            remove { this.Events.RemoveHandler (EVENT_AfterPopupClosed,value); }
        }

        /// <summary>
        /// In the same way, the bulk-copy button opens its popup only when this event has a
        /// handler.
        /// </summary>
        [Category("MIRAVIO")]
        [Description("BeforeBulkCopyPopupOpen")]
        public event miraVio.AppFramework.UI.Controls.Popup.BeforePopupOpenEventHandler BeforeBulkCopyPopupOpen
        {
            add { this.Events.AddHandler(EVENT_BeforeBulkCopyPopupOpen, value); }
            remove { this.Events.RemoveHandler(EVENT_BeforeBulkCopyPopupOpen, value); }
        }

        [Category("MIRAVIO")]
        [Description("AfterBulkCopyPopupClosed")]
        public event miraVio.AppFramework.UI.Controls.Popup.AfterPopupCloseEventHandler AfterBulkCopyPopupClosed
        {
            add { this.Events.AddHandler(EVENT_AfterBulkCopyPopupClosed, value); }
            remove { this.Events.RemoveHandler(EVENT_AfterBulkCopyPopupClosed, value); }
        }
        
        /// <summary>
        /// Raised by Code_OnBlur, which both text boxes call after leaving edit mode, and by
        /// FillCodeName when OnChange has no handler.
        /// </summary>
        [Category ("MIRAVIO")]
        [Description ("OnExitEditCode")]
        public event miraVio.AppFramework.UI.Controls.Popup.OnExitEditCodeEventHandler OnExitEditCode
        {
            add { this.Events.AddHandler (EVENT_OnExitEditCode, value); }
            remove { this.Events.RemoveHandler (EVENT_OnExitEditCode,value); }
        }

        /// <summary>
        /// Raised first on every open-popup click, whether or not a popup then opens.
        /// </summary>
        [Category("MIRAVIO")]
        [Description("uniOpenPopup Button Click Event for User Define Popup Window Form")]
        public event System.EventHandler ButtonClick
        {
            add { this.Events.AddHandler(EVENT_ButtonClick, value); }
            remove { this.Events.RemoveHandler(EVENT_ButtonClick, value); }
        }

        #endregion

        #region Definition of user controler's method

        /// <summary>
        /// Popup을 띠워주는 메소드
        /// </summary>
        [Category ("MIRAVIO")]
        public void uniButton_Click (object sender, System.EventArgs e)
        {
            // Cleared so that cancelling a popup opened by hand leaves the entered code and name
            // untouched; PopupClosed clears them only when NamePopup is true.
            NamePopup = false;
            EventHandler click = (EventHandler)this.Events[EVENT_ButtonClick];
            if (click != null)
            {
                click(this, e);
            }
            // Without a BeforePopupOpen subscriber the click only raises ButtonClick and no popup
            // opens.
            BeforePopupOpenEventHandler  eve = (BeforePopupOpenEventHandler)this.Events [EVENT_BeforePopupOpen];
            if (eve != null)
            {
                // PopupClosed runs even when OpenPopup returned early on cancel. It reads PopupOK
                // and PopupResult from this same info object.
                Popup.PopupRunningInfo  popRunInfo = CreateRunningInfo();
                OpenPopup(popRunInfo);
                PopupClosed(popRunInfo);
            }
        }
      
        #endregion
  
        #region Popup 화면 띠우기 관련

        /// <summary>
        /// Builds the running info for a popup from the page ID, this control's name, this control
        /// as return target, the view and the ent control.
        /// </summary>
        private Popup.PopupRunningInfo CreateRunningInfo()
        {
            Popup.PopupRunningInfo info  = new PopupRunningInfo ();
            info.PopPageID = popupId;
            info.PopupControlName = this.Name;
            info.ReturnPopup = this;
            info.ParentView = _view;
            info.EntControl = _entControl;
            if (!string.IsNullOrEmpty(_autoPopupID))
            {
                // The view receives the info by reference and may change it, and the ID it returns
                // replaces the stored auto popup ID.
                _autoPopupID = _view.SetAutoCommonPopup (ref info,_autoPopupID,uniTextBox_Code.Text);
            }
            return info;
        }

        private void OpenPopup(Popup.PopupRunningInfo popupRunningInfo)
        {
            // The handler is invoked only when no auto popup ID is set; otherwise Cancel stays at
            // whatever the event args constructor set.
            BeforePopupOpenEventHandler beforeHandler = (BeforePopupOpenEventHandler)this.Events[EVENT_BeforePopupOpen];
            if (beforeHandler != null)
            {
                Popup.BeforePopupOpenEventArgs arg = new BeforePopupOpenEventArgs(popupRunningInfo.ParentData);
                if (string.IsNullOrEmpty(_autoPopupID))
                {
                    beforeHandler(this, arg);
                }
                if (arg.Cancel)
                    return;
            }

            // The pass-where settings are applied only to popups that carry SQL statements, and
            // the info the view returns replaces the local reference before opening.
            if (popupRunningInfo.ParentData.SQLFromStatements != null)
                popupRunningInfo = _view.AddPopupPassWhere(popupRunningInfo,_ignoreSQLWhere,_addPopupPassWhere);
            _view.OpenPopupView (popupRunningInfo);
        }

        /// <summary>
        /// On a popup that was not confirmed, it clears code and name only for an auto-shown lookup
        /// popup, returns focus to the code box and raises nothing. On a confirmed popup it hands
        /// PopupResult to AfterPopupClosed handlers.
        /// </summary>
        private void PopupClosed(Popup.PopupRunningInfo popupRunningInfo)
        {        
            if (!popupRunningInfo.PopupOK)
            {
                if(NamePopup)
                {
                    CodeValue="";
                    CodeName="";
                }
                uniTextBox_Code.Focus();
                return;
            }

            AfterPopupCloseEventHandler eventHandler = (AfterPopupCloseEventHandler) this.Events [EVENT_AfterPopupClosed];
            if (eventHandler != null)
            {
                AfterPopupCloseEventArgs arg = new AfterPopupCloseEventArgs (popupRunningInfo.PopupResult);
                eventHandler(this,arg);
            }
        }

        /// <summary>
        /// Mirrors OpenPopup but checks the bulk-copy Before event and skips AddPopupPassWhere, so
        /// the pass-where settings never reach the bulk-copy popup.
        /// </summary>
        private void OpenBulkCopyPopup(Popup.PopupRunningInfo popupRunningInfo)
        {
            BeforePopupOpenEventHandler beforeHandler = (BeforePopupOpenEventHandler)this.Events[EVENT_BeforeBulkCopyPopupOpen];
            if (beforeHandler != null)
            {
                Popup.BeforePopupOpenEventArgs arg = new BeforePopupOpenEventArgs(popupRunningInfo.ParentData);
                if (string.IsNullOrEmpty(_autoPopupID))
                {
                    beforeHandler(this, arg);
                }
                if (arg.Cancel)
                    return;
            }
            _view.OpenPopupView(popupRunningInfo);
        }

        /// <summary>
        /// Mirrors PopupClosed but reports a confirmed result through AfterBulkCopyPopupClosed
        /// instead.
        /// </summary>
        private void PopupBulkCopyClosed(Popup.PopupRunningInfo popupRunningInfo)
        {
            if (!popupRunningInfo.PopupOK)
            {
                if (NamePopup)
                {
                    CodeValue = "";
                    CodeName = "";
                }
                uniTextBox_Code.Focus();
                return;
            }

            AfterPopupCloseEventHandler eventHandler = (AfterPopupCloseEventHandler)this.Events[EVENT_AfterBulkCopyPopupClosed];
            if (eventHandler != null)
            {
                AfterPopupCloseEventArgs arg = new AfterPopupCloseEventArgs(popupRunningInfo.PopupResult);
                eventHandler(this, arg);
            }
        }

        #endregion

        #region Popup Service Call
        [Description (""),Browsable(true), Category ("MIRAVIO")]
        public bool  NamePopup
        {
            get { return _namePopup; }
            set { _namePopup = value; }
        }

        [Category ("MIRAVIO"),Browsable(true), Description ("Rule :: current control name, popup control name;...;...; ")]
        public string Parameter
        {
            get { return _paramenter; }
            set { _paramenter = value; }
        }

        [Category ("MIRAVIO"),Browsable(true), Description ("")]
        public string CodeTextBoxName
        {
            get { return _codeTextBoxName; }
            set { _codeTextBoxName = value; }
        }

        [Category ("MIRAVIO"),Browsable(true), Description ("")]
        public string ValueTextBoxName
        {
            get { return _valueTextBoxName; }
            set { _valueTextBoxName = value; }
        }

        /// <summary>
        /// The setter also updates the button image and Enabled state through
        /// SetButtonBackGroundImage.
        /// </summary>
        [Category ("MIRAVIO")]
        [Description ("")]
        public enumDef.uniOpenPopupButton PopupButtonEnable
        {
            get { return buttonEnable;}
            set 
            {   
                buttonEnable = value;
                SetButtonBackGroundImage();
            }
        }

        [Category ("MIRAVIO"), Description ("")]
        public string NameId
        {
            get { return _nameId; }
            set { _nameId = value; }
        }

        #endregion

        #region uniControl Property

        /// <summary>
        /// Also forwarded to the code box, which applies the required marking.
        /// </summary>
        [Category ("MIRAVIO"), Description ("")]
        [Browsable(false)]
        public bool RequiredField 
        {
            get {return isRequired;}
            set {isRequired = value;
                  uniTextBox_Code.RequiredField = isRequired;}
        }

        /// <summary>
        /// The size and max-length setters each relayout immediately through SetControlSize.
        /// </summary>
        [Category ("MIRAVIO"),Description ("")]
        public int CodeSize 
        {
            get {return codeSize;}
            set {codeSize = value; SetControlSize(codeSize,nameSize,codeMaxLength,nameMaxLength);}
        }
 
        /// <summary>
        /// The style setters go through the style overload of SetControlSize, which turns the style
        /// into a pixel width.
        /// </summary>
        [Category ("MIRAVIO"), Description ("")]
        public TextBox_Style CodeStyle 
        {
            get { return _CodeStyle;}
            set { _CodeStyle = value; SetControlSize(_CodeStyle,_NameStyle); }
        }
             
        [Category ("MIRAVIO"),Description ("")]
        public int NameSize 
        {
            get {return nameSize;}
            set {nameSize = value; SetControlSize(codeSize,nameSize,codeMaxLength,nameMaxLength);}
        }

        [Category ("MIRAVIO"), Description ("")]
        public TextBox_Style NameStyle 
        {
            get { return _NameStyle;}
            set { _NameStyle = value; SetControlSize(_CodeStyle,_NameStyle); }
        }
        
        [Category ("MIRAVIO"), Description ("")]
        public int CodeMaxLength
        {
            get {return codeMaxLength;}
            set {codeMaxLength = value; SetControlSize(codeSize,nameSize,codeMaxLength,nameMaxLength);}
        }

        [Category ("MIRAVIO"),Description ("")]
        public int NameMaxLength 
        {
            get {return nameMaxLength;}
            set {
                nameMaxLength = value; SetControlSize(codeSize,nameSize,codeMaxLength,nameMaxLength);}
        }

        /// <summary>
        /// The getter reads Text while the setter writes Value, and a null value is stored as an
        /// empty string.
        /// </summary>
        [Browsable(false), Bindable(true), Category ("MIRAVIO"), Description ("")]
        public string CodeValue 
        {
            get { return this.uniTextBox_Code.Text;}
            set { 
                    if(value != null)
                        uniTextBox_Code.Value = value;
                    else
                        uniTextBox_Code.Value = "";
                }
        }

        [Bindable(true), Browsable(false), Category ("MIRAVIO"), Description ("")]
        public string CodeName 
        {
            get { return this.uniTextBox_Name.Text;}
            set { 
                if(value != null)
                    uniTextBox_Name.Value = value;
                else
                    uniTextBox_Name.Value = "";
                }
        }

        /// <summary>
        /// Aliases CodeValue, so binding or setting Text on the composite targets the code box.
        /// </summary>
        [Bindable(true), Browsable(false), Category ("MIRAVIO"), Description ("")]
        public  override string Text
		{
            get {	return CodeValue;	}
            set {	CodeValue = value;	}
		}

        [Category ("MIRAVIO"), Description ("")]
        public System.Windows.Forms.CharacterCasing uniCharacterCasing
        {
            get { return this.uniTextBox_Code.CharacterCasing;}
            set  { uniTextBox_Code.CharacterCasing = value;}
        }

        [Category ("MIRAVIO"), Description ("")]
        public enumDef.FieldType FieldType 
        {
            get { return fieldType;}
            set { fieldType = value; }
        }


        /// <summary>
        /// Locking also disables the open-popup button; the bulk-copy button is not touched here.
        /// </summary>
        [Category ("MIRAVIO"), Description ("")]
        [Browsable(false)]
        public bool LockedField
        {
            get { return isLocked;}
            set {isLocked = value;
                uniTextBox_Code.LockedField = value;

                if(LockedField == true)
                    uniButton_OpenPopup.Enabled = false;
                else
                    uniButton_OpenPopup.Enabled = true;
                 }
        }
        /// <summary>
        /// Copied into PopPageID by CreateRunningInfo; SetEntProgram can overwrite it.
        /// </summary>
        [Description ("")]
        [Category ("MIRAVIO")]
        public string PopupId 
        {
            get {return popupId;}
            set {popupId = value;}
        }


        /// <summary>
        /// Re-running PopUpEnvironmentSetting also empties the code and name text, not just the
        /// layout.
        /// </summary>
        [Description ("")]
        [Category ("MIRAVIO")]
        public bool NameDisplay
        {
            get {return nameDisplay;}
            set {nameDisplay = value;
                 PopUpEnvironmentSetting(popupType); }         
        }

        #endregion

        #region uniControl API Method

        /// <summary>
        /// These four methods are thin wrappers over CodeValue and CodeName, with the same
        /// null-to-empty rule on set.
        /// </summary>
        [Browsable(false), Category ("MIRAVIO"), Description ("")]
        public string GetCodeValue ()
        {
            return CodeValue;
        }

        [Browsable(false), Category ("MIRAVIO"), Description ("")]
        public string GetNameValue ()
        {
            return CodeName;
        }

        [Browsable (false),Category ("MIRAVIO"),Description ("")]
        public void SetCodeValue (string value)
        {
            CodeValue = value;
        }

        [Browsable(false), Category ("MIRAVIO"), Description ("")]
        public void SetNameValue (string value)
        {
            CodeName = value;
        }

        #endregion

        #region uniPopup 생성자

        public uniBulkCopyPopup()
        {
            // 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
            InitializeComponent();

            uniControlInitProperty();
        }

        /// <summary>
        /// Clears the "1234567890" placeholder text the designer puts in both boxes and takes the
        /// name box and open button out of the tab order.
        /// </summary>
        private void uniControlInitProperty()
        {
            uniTextBox_Code.Value = "";
            uniTextBox_Name.Value = "";
            uniTextBox_Name.TabStop = false;
            uniButton_OpenPopup.TabStop = false;
            this.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.Margin = new Padding (0);
            this.Padding = new Padding (0);
            
        }

        #endregion

        #region Display Environment Setting For PopUp Type


        /// <summary>
        /// Does no lookup of its own. With OnChange handlers it calls them with the code box as
        /// sender; without any, it raises OnExitEditCode instead.
        /// </summary>
        public void FillCodeName()
        {
            EventHandler  handler = (EventHandler) this.Events[EVENT_OnChange];
            if (handler != null)
            {
                handler(uniTextBox_Code, EventArgs.Empty);
            }
            else
            {
                Code_OnBlur(this,EventArgs.Empty);
            }
        }

        /// <summary>
        /// OnBlur
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Code_OnBlur(object sender,System.EventArgs e)
        {
            // Forwards the original sender, so OnExitEditCode handlers may receive either text box
            // or this control.
            miraVio.AppFramework.UI.Controls.Popup.OnExitEditCodeEventHandler eventHandler = (OnExitEditCodeEventHandler)this.Events[EVENT_OnExitEditCode];
            if (eventHandler != null)
            {
                eventHandler(sender,e);
            }
        }

        /// <summary>
        /// Reads this control's lookup settings and returns true only when a row exists with a
        /// non-blank AutoShowPopup. NamePopup and the name ID are reset first. For example, a row
        /// with AutoShowPopup "N" and an empty StatementId returns true with NamePopup false and an
        /// empty name ID.
        /// </summary>
        private bool SetStateMentsInfo()
        {
            DataSet ds = null;            
            _nameId = string.Empty;
            NamePopup = false;

            // Inside a popup view the popup's ID is the key instead of the menu ID; the key is
            // paired with this control's Name in the query.
            string execMenuId = _view.ExecMenuFullID;
            if (_view.IsPopup)
            {
                execMenuId = _view.ExecPopupID;
            }

            string sql = ControlScriptor.GetV27_BulkCopyPopupStatementsInfo(execMenuId,this.Name, CommonVariable.gUseUniCode);
            ds = GeneralDataAccessControler.CommonQuerySQLUsingDBHint(sql, CommonVariable.gDBKeyAdminDB);

            // Only the first row counts, and the returned DataSet is dereferenced without a null
            // check.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["AutoShowPopup"].ToString()))
                {
                    // A missing AutoShowPopup value is reported with the menu ID, control name and
                    // column, and the lookup is abandoned.
                    _view.DisplayMsgBox("970021", MessageBoxButtons.OK, new string[] { "Z_POPUP_MASTER_INFO", execMenuId + "," + this.Name + ",AutoShowPopup Column" });
                    return false;
                }

                if (ds.Tables[0].Rows[0]["AutoShowPopup"].ToString() == "Y")
                    NamePopup = true;

                if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["StatementId"].ToString()))
                    _nameId = ds.Tables[0].Rows[0]["StatementId"].ToString();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the interactive popup, just as a button click does, but only when the settings
        /// asked for auto-show.
        /// </summary>
        private void CheckNameID()
        {
            if (NamePopup == true)
            {
                PopupRunningInfo popRunInfo = CreateRunningInfo();
                OpenPopup(popRunInfo);
                PopupClosed(popRunInfo);
            }
        }

        /// <summary>
        /// Runs the lookup without showing UI and leaves any result in PopupResult.Data. A
        /// BeforePopupOpen cancel is recorded in BeforePopupOpenCanceled.
        /// </summary>
        private void SilentPopup(Popup.PopupRunningInfo popupRunningInfo)
        {                  
            BeforePopupOpenCanceled = false;
            BeforePopupOpenEventHandler beforeHandler = (BeforePopupOpenEventHandler)this.Events[EVENT_BeforePopupOpen];
            if (beforeHandler != null)
            {
                Popup.BeforePopupOpenEventArgs arg = new BeforePopupOpenEventArgs(popupRunningInfo.ParentData);
                if (string.IsNullOrEmpty(_autoPopupID))
                {
                    beforeHandler(this, arg);
                }
                if (arg.Cancel)
                {
                    BeforePopupOpenCanceled = true;
                    return;
                }
            }

            string strSQL = string.Empty;

            // SQL-based popups query with "=" on the trimmed code first. If nothing comes back and
            // the code is not blank, the query is repeated with the code as the second search
            // argument.
            if (popupRunningInfo.ParentData.SQLFromStatements != null)
            {
                popupRunningInfo = _view.AddPopupPassWhere(popupRunningInfo,_ignoreSQLWhere,_addPopupPassWhere);
                DataSet ds = CommonPopupDataManager.CPQuery(popupRunningInfo.ParentData, "=", uniTextBox_Code.Text.Trim(), string.Empty, true, ref strSQL,CommonVariable.gUseUniCode);
                
                // A non-null DataSet is assumed to have at least one table.
                if(ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    if(uniTextBox_Code.Text.Trim() != "")
                      ds = CommonPopupDataManager.CPQuery(popupRunningInfo.ParentData,"=",string.Empty ,uniTextBox_Code.Text.Trim(),true ,ref strSQL, CommonVariable.gUseUniCode);
                }
                // The result is stored even when it is null or empty, and the named-statement path
                // is not tried.
                popupRunningInfo.PopupResult.Data = ds;
                return;
            }

            // Without SQL and without a name ID there is nothing to run, so Data keeps whatever
            // the info held.
            if (string.IsNullOrEmpty(NameId))
                return;

            // One statement, with a jagged array holding that statement's single parameter list.
            string[] statementsId = new string[] { NameId };

            string[][] parameters = new string[1][];

            if (popupRunningInfo.ParentData.UserParameters != null)
            {
                parameters[0] = new string[popupRunningInfo.ParentData.UserParameters.Length];
                for (int i = 0; i < popupRunningInfo.ParentData.UserParameters.Length; i++)
                {
                    // User parameters are inserted as given, padded with spaces: for example "'A'"
                    // becomes " 'A' " and 1 becomes " 1 ".
                    parameters[0][i] = string.Format(" {0} ", popupRunningInfo.ParentData.UserParameters[i]);
                }
            }
            else
            {
                parameters[0] = new string[1];
                // Without user parameters the code becomes one quoted literal with single quotes
                // doubled, so O'Neil becomes " 'O''Neil' ".
                parameters[0][0] = string.Format(" '{0}' ", uniTextBox_Code.Text.Trim().Replace("'", "''"));
            }

            DataSet ds1 = GeneralDataAccessControler.DBAgentQryRS(statementsId, parameters);

            if (ds1 != null)
            {
                // Only a first table with rows is stored, so an empty result leaves Data
                // unchanged.
                if (ds1.Tables[0].Rows.Count > 0)
                    popupRunningInfo.PopupResult.Data = ds1;
            }

        }


        /// <summary>
        /// The lookup is skipped while the open-popup button has focus, but dynamic formatting and
        /// OnChange still run for every change.
        /// </summary>
        private void uniTextBox_Code_uniValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!uniButton_OpenPopup.Focused)
            {
                RetrieveNameValue();
            }
            if (this.m_UseDynamicFormat)
            {
                _view.RunDynamicFormatService(this);
            }
			
            EventHandler  handler = (EventHandler) this.Events[EVENT_OnChange];
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Resolves the name for the current code. An empty code clears the name. If
        /// SetStateMentsInfo fails, nothing changes. A result with rows and more than one column
        /// goes to AfterPopupClosed handlers; a one-column result puts the first cell, such as
        /// "ABC", into the name box.
        /// </summary>
        public void RetrieveNameValue()
        {
            if (string.IsNullOrEmpty(CodeValue))
            {
                CodeName = "";
                return;
            }
            if (SetStateMentsInfo())
            {
                DataSet ds = new DataSet();
                PopupRunningInfo popRunInfo = CreateRunningInfo();
                SilentPopup(popRunInfo);
                ds = (DataSet)popRunInfo.PopupResult.Data;
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Columns.Count > 1)
                    {
                        AfterPopupCloseEventHandler eventHandler = (AfterPopupCloseEventHandler)this.Events[EVENT_AfterPopupClosed];
                        if (eventHandler != null)
                        {
                            AfterPopupCloseEventArgs arg = new AfterPopupCloseEventArgs(popRunInfo.PopupResult);
                            eventHandler(this, arg);
                        }
                    }
                    else
                        uniTextBox_Name.Text = ds.Tables[0].Rows[0][0].ToString();
                }
                else
                {
                    // No rows: unless a handler cancelled, a non-empty code with auto-show opens
                    // the popup; any other case clears the name.
                    if (!BeforePopupOpenCanceled)
                    {
                        if (NamePopup && uniTextBox_Code.Text != string.Empty)
                            CheckNameID();
                        else
                            uniTextBox_Name.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Declared without override or new, so it hides Control.Focus. It focuses the composite,
        /// then returns the code box's result; calls through a Control reference reach only the
        /// base method.
        /// </summary>
        public  bool Focus()
        {
            base.Focus();
            return uniTextBox_Code.Focus ();
        }

        #endregion

        #region PopUp 종류

        private string GetQuery()
        {
            string select = "";
            switch (popupType)
            {
                case enumDef.PopupType.PlantCode:
                    break;
                case enumDef.PopupType.PlantAreaCode:
                    break;
                    
            }
            return select;
        }

        /// <summary>
        /// Only Disable and Enable change the button; any other value leaves image and Enabled as
        /// they were.
        /// </summary>
        private void SetButtonBackGroundImage()
        {
            if (buttonEnable == enumDef.uniOpenPopupButton.Disable)
            {
                this.uniButton_OpenPopup.BackgroundImage = Resources.uniOpenPopupButton_Disable ;
                this.uniButton_OpenPopup.Enabled = false;
            }
            else if (buttonEnable == enumDef.uniOpenPopupButton.Enable)
            {
                this.uniButton_OpenPopup.BackgroundImage = Resources.uniOpenPopupButton_Default;
                this.uniButton_OpenPopup.Enabled = true; 
            }
        }

        /// <summary>
        /// The popupType argument is not read. The method clears all three texts, then reapplies
        /// the current sizes and button image.
        /// </summary>
        private void PopUpEnvironmentSetting(enumDef.PopupType popupType)
        {
            uniTextBox_Code.Text = "";
            uniButton_OpenPopup.Text = "";
            uniTextBox_Name.Text = "";
            
            SetControlSize(codeSize, nameSize,codeMaxLength,nameMaxLength);
            SetButtonBackGroundImage();
        }
        #endregion

        #region Set ControlBox's Size

        /// <summary>
        /// Lays the four parts out left to right and applies max lengths. With the name hidden, its
        /// width becomes 0 only for this call, and the field keeps its value. Defaults give
        /// 100+21+100+21+0 = 242; hidden gives 142, with the bulk button at 121.
        /// </summary>
        private void SetControlSize(int codeSize,int nameSize,int codeMaxLength,int nameMaxLength)
        {
            if(nameDisplay == true)
            {
                this.uniTextBox_Name.Visible = true;
            }
            else
            {
                this.uniTextBox_Name.Visible = false;
                nameSize = 0;
            }

            this.Size = new System.Drawing.Size(codeSize + buttonSize + nameSize + buttonSize +  space,controlHeigth);
            
            this.uniTextBox_Code.Size = new System.Drawing.Size (codeSize,controlHeigth);
            this.uniButton_OpenPopup.Size = new System.Drawing.Size (buttonSize,controlHeigth);
            this.uniButton_BulkCopy.Size = new System.Drawing.Size(buttonSize, controlHeigth);
            this.uniTextBox_Name.Size = new System.Drawing.Size(nameSize,controlHeigth);

            this.uniTextBox_Code.Location = new System.Drawing.Point (0,0);
            this.uniButton_OpenPopup.Location = new System.Drawing.Point (codeSize,0);
            this.uniTextBox_Name.Location = new System.Drawing.Point(codeSize + buttonSize + space,0);
            this.uniButton_BulkCopy.Location = new System.Drawing.Point(codeSize + buttonSize + nameSize + space, 0);

            // Callers pass the fields themselves, so these writes keep the fields and the
            // arguments in step.
            this.codeMaxLength = codeMaxLength;
            this.nameMaxLength = nameMaxLength;

            this.uniTextBox_Code.MaxLength = codeMaxLength;
            this.uniTextBox_Name.MaxLength = nameMaxLength;         
        }

        /// <summary>
        /// Turns styles into widths: HalfCode 50, CodeValue 100, CodeName 200 for the code and 150
        /// for the name, Wide 400; Default and Fill keep the current width. Each assignment goes
        /// through a property setter that relayouts, so layout runs up to three times.
        /// </summary>
        private void SetControlSize (TextBox_Style CodeStyle,TextBox_Style NameStyle)
        {
            switch (CodeStyle)
            {
                case TextBox_Style.Default:
                    // The self-assignment still calls the CodeSize setter and so relayouts.
                    CodeSize = CodeSize;
                    break;
                case TextBox_Style.HalfCode :
                    CodeSize = 50;
                    break;
                case TextBox_Style.CodeValue :
                    CodeSize = 100;
                    break;
                case TextBox_Style.CodeName :
                    CodeSize = 200;
                    break;
                case TextBox_Style.Wide :
                    CodeSize = 400;
                    break;
                case TextBox_Style.Fill :
					CodeSize = CodeSize;
                    break;
            }

            switch (NameStyle)
            {
                case TextBox_Style.Default:
                    NameSize = NameSize;
                    break;
                case TextBox_Style.HalfCode :
                    NameSize = 50;
                    break;
                case TextBox_Style.CodeValue :
                    NameSize = 100;
                    break;
                case TextBox_Style.CodeName :
                    NameSize = 150;
                    break;
                case TextBox_Style.Wide :
                    NameSize = 400;
                    break;
                case TextBox_Style.Fill :
                    NameSize = NameSize;
                    break;
            }
            SetControlSize(codeSize, nameSize,codeMaxLength,nameMaxLength);
        }
        #endregion

        /// <summary>
        /// The shared hotkey is refreshed from the global settings each time any instance loads.
        /// </summary>
        private void uniBulkCopyPopup_Load(object sender, EventArgs e)
        {
            SetHotkey();
        }

        #region Overrided ToString
        /// <summary>
        /// Returns the code box Value as text, or empty when Value is null.
        /// </summary>
        public override string ToString()
        {
            if (this.uniTextBox_Code.Value != null)
            {
                return this.uniTextBox_Code.Value.ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Walks up the parents, up to two levels per pass, until it finds a Condition panel, runs
        /// out of parents or passes two levels with no panel. It returns the panel's type only when
        /// the walk ends on one. Example: control, GroupBox, Condition panel yields Condition; two
        /// non-panel levels yield None.
        /// </summary>
        private enumDef.PanelType GetAttachedPaneltype()
        {
            uniControls.IUniPanelControl ctrl;  
            Control parent = this;
            do
            {
                parent = parent.Parent;
                ctrl = parent as uniControls.IUniPanelControl;
                if (ctrl == null)
                {
                    parent = parent.Parent;
                    ctrl = parent as uniControls.IUniPanelControl;
                }
            } while (parent != null && ctrl != null && ctrl.PanelType != enumDef.PanelType.Condition);

            if (ctrl != null)
                return ctrl.PanelType;
            else
                return enumDef.PanelType.None;

        }

        #region IUniControl 멤버

        /// <summary>
        /// Compares the current code text with the snapshot as strings; it is always false before
        /// uni_TakeVirgin.
        /// </summary>
        bool uniControls.IUniInputControl.uni_IsDirty
        {
            get
            {                
                if (_orgValue == null)
                    return false;
                else
                    return (_orgValue != this.CodeValue);
            }
        }

        void uniControls.IUniInputControl.uni_TakeVirgin()
        {
            _orgValue = this.CodeValue;
        }

        /// <summary>
        /// Registers the control with the view as a condition or data input, depending on the
        /// enclosing panel, and passes the view to both boxes. This must run before any lookup.
        /// </summary>
        void uniControls.IUniControl.uni_Init(uniControls.IUniViewControl view)
        {
            _view = view;
            _view.AllControls.Add(this);

            if (this.GetAttachedPaneltype() == enumDef.PanelType.Condition)
            {
                _view.AllConditionInputControls.Add(this);
            }
            else
            {
                _view.AllDataInputControls.Add(this);
            }
            this.uniTextBox_Code.SetView(_view);
            this.uniTextBox_Name.SetView(_view);
            
        }

        void uniControls.IUniControl.uni_Load()
        {
            return;
        }

        /// <summary>
        /// True when any requested bit is set, for example 0b0101 &amp; 0b0100 gives true and
        /// 0b0101 &amp; 0b0010 gives false.
        /// </summary>
        public  bool uni_ParticipateIn(int bits)
        {
            return (_operationBits & bits) > 0;
        }

        public void uni_AddOperation(int bits)
        {
            _operationBits |= bits;
        }

        public void uni_RemoveOperation(int bits)
        {
            // Clears only the given bits and leaves the others as they were.
            _operationBits &= ~bits;
        }

        public UniCntrolType uni_GetControlType()
        {
            return UniCntrolType.InputComposite;
        }

        public IValueEntry uni_GetValueEntry()
        {
            return this;
        }

        #endregion

        #region IValueEntry 멤버

        /// <summary>
        /// The array index is the nameIdx that SetValue and GetValue accept: 0 and 1 are the
        /// Values, 2 and 3 are the Texts.
        /// </summary>
        string[] uniControls.IValueEntry.PropertyNames
        {
            get
            {
                return new string[] { "uniTextBox_Code.Value", "uniTextBox_Name.Value", "uniTextBox_Code.Text", "uniTextBox_Name.Text"};
            }
        }

        /// <summary>
        /// Indexes 0 and 1 set Value with the raw object. Indexes 2 and 3 set Text through
        /// Convert.ToString, which turns null into an empty string. Other indexes are ignored.
        /// </summary>
        void uniControls.IValueEntry.SetValue(int nameIdx, object val)
        {
            switch (nameIdx)
            {
                case 0:
                    uniTextBox_Code.Value = val;
                    break;
                case 1:
                    uniTextBox_Name.Value = val;
                    break;
                case 2:
                    uniTextBox_Code.Text = Convert.ToString(val); 
                    break;
                case 3:
                    uniTextBox_Name.Text = Convert.ToString(val);
                    break;              
            }
        }

        /// <summary>
        /// Returns null for any index outside 0 to 3.
        /// </summary>
        object uniControls.IValueEntry.GetValue(int nameIdx)
        {
            object val = null;
            switch (nameIdx)
            {
                case 0:
                    val = uniTextBox_Code.Value ;
                    break;
                case 1:
                    val = uniTextBox_Name.Value ;
                    break;
                case 2 :
                    val =  uniTextBox_Code.Text;
                    break;
                case 3:
                    val = uniTextBox_Name.Text ;
                    break;                
            }
            return val;
        }

        #endregion IValueEntry 멤버

        #region IOpenPopup 멤버

        /// <summary>
        /// Acts only when the program has an entry keyed by this control's Name. It then copies
        /// page ID and name ID, though SetStateMentsInfo later replaces the name ID.
        /// </summary>
        void uniControls.IOpenPopup.SetEntProgram(Popup.EntProgram entProgram)
        {
            if (entProgram.EntControls.ContainsKey(this.Name))
            {
                _entControl = entProgram.EntControls[this.Name];

                this.PopupId = _entControl.PageID;
                this.NameId = _entControl.PopupNameID;
            }
        }

        /// <summary>
        /// Reads only the first row, and its three columns are read by name. IgnoreSQLWhere is
        /// always overwritten, while the auto popup ID and pass-where are overwritten only by
        /// trimmed non-blank values.
        /// </summary>
        void IOpenPopup.SetPopupMasterInfo(DataRow[] rows)
        {
            _ignoreSQLWhere = rows[0]["IgnoreSQLWhere"].ToString().Equals("1");
            if (!string.IsNullOrEmpty(rows[0]["AutoCommonPopupID"].ToString().Trim()))
            {
                _autoPopupID = rows[0]["AutoCommonPopupID"].ToString().Trim();
            }
            if (!string.IsNullOrEmpty(rows[0]["PopupPassWhere"].ToString().Trim()))
            {
                _addPopupPassWhere = rows[0]["PopupPassWhere"].ToString().Trim();
            }
        }
        #endregion

        /// <summary>
        /// The key and all three modifiers must match exactly, so Ctrl+Shift+F5 does not trigger a
        /// Ctrl+F5 hotkey; a match acts like a click on the open-popup button.
        /// </summary>
        private void uniTextBox_Code_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == HK.Key && e.Alt == HK.ALT && e.Control == HK.Ctrl && e.Shift == HK.Shift)
            {
                uniButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Parses the configured Shortcut name, where Enum.Parse throws on an unknown name. It
        /// splits the value into modifier offsets (Shift 65536, Ctrl 131072, Alt 262144) plus a key
        /// code up to 123. For example CtrlF5 = 131072+116 gives Ctrl with key 116; values outside
        /// every range leave Keys.None.
        /// </summary>
        private void SetHotkey()
        {
            HK.Key = Keys.None;
            HK.ALT = false;
            HK.Ctrl = false;
            HK.Shift = false;

            if (CommonVariable.gHotkey.ContainsKey("ShowPopup"))
            {
                Shortcut sh = (Shortcut)Enum.Parse(typeof(Shortcut), CommonVariable.gHotkey["ShowPopup"]);

                if ((int)sh > 0 && (int)sh <= 123)
                {
                    HK.Key = (Keys)sh;
                }

                else if ((int)sh > 123 && (int)sh <= 65659)
                {
                    HK.Shift = true;
                    HK.Key = (Keys)((int)sh - 65536);
                }

                else if ((int)sh > 65659 && (int)sh <= 131195)
                {
                    HK.Ctrl = true;
                    HK.Key = (Keys)((int)sh - 131072);
                }

                else if ((int)sh > 131195 && (int)sh <= 196731)
                {
                    HK.Shift = true;
                    HK.Ctrl = true;
                    HK.Key = (Keys)((int)sh - 65536 - 131072);
                }

                else if ((int)sh > 196731 && (int)sh <= 262267)
                {
                    HK.ALT = true;
                    HK.Key = (Keys)((int)sh - 262144);
                }
             }
        }
        
        /// <summary>
        /// Fits the name box so that all four widths fill the control, with a 2-pixel gap, then
        /// moves the bulk button after it. At 242 wide: name 242-100-21-21-2 = 98, bulk at 219.
        /// Shrunk to 200: the total of 240 overflows by 40, so the name becomes 56 and the bulk
        /// button moves to 177. Non-positive widths change nothing.
        /// </summary>
        private void uniBulkCopyPopup_Resize(object sender, EventArgs e)
        {            
            int spaceWidth;
            int nameWidth;

            spaceWidth = this.uniTextBox_Code.Size.Width + this.uniTextBox_Name.Size.Width + this.uniButton_OpenPopup.Size.Width + uniButton_BulkCopy.Size.Width;
            nameWidth =  this.uniTextBox_Name.Size.Width - (spaceWidth - this.Size.Width) - 2;
            
            if (spaceWidth > this.Size.Width)
            {                
                if(nameWidth > 0)
                {
                    this.uniTextBox_Name.Size = new System.Drawing.Size(nameWidth , this.uniTextBox_Name.Size.Height);
                    this.uniButton_BulkCopy.Location = new System.Drawing.Point(this.uniTextBox_Code.Size.Width + this.uniTextBox_Name.Size.Width + this.uniButton_OpenPopup.Size.Width, 0);
                }                
            }
            else
            {
                nameWidth = this.Size.Width - this.uniTextBox_Code.Size.Width - this.uniButton_OpenPopup.Size.Width - uniButton_BulkCopy.Size.Width -2 ;

                if (nameWidth > 0)
                {
                    this.uniTextBox_Name.Size = new System.Drawing.Size(nameWidth , this.uniTextBox_Name.Size.Height);
                    this.uniButton_BulkCopy.Location = new System.Drawing.Point(this.uniTextBox_Code.Size.Width + this.uniTextBox_Name.Size.Width + this.uniButton_OpenPopup.Size.Width, 0);
                }                
            }
        }

        /// <summary>
        /// Unlike the open button, this raises no ButtonClick, needs a BeforeBulkCopyPopupOpen
        /// subscriber, and marks the info as a bulk-copy popup before opening.
        /// </summary>
        private void uniButton_BulkCopy_Click(object sender, EventArgs e)
        {
            NamePopup = false;
            BeforePopupOpenEventHandler eve = (BeforePopupOpenEventHandler)this.Events[EVENT_BeforeBulkCopyPopupOpen];
            if (eve != null)
            {
                Popup.PopupRunningInfo popRunInfo = CreateRunningInfo();
                popRunInfo.IsBulkCopyPopup = true;
                OpenBulkCopyPopup(popRunInfo);
                PopupBulkCopyClosed(popRunInfo);
            }
        }

		#region Accessory's Section 

        /// <summary>
        /// 사용되는 리소스에 대한 정리를 수행합니다. (서비스 루틴)
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container owns both text boxes, which were created with it, so
            // disposing it releases them before the base cleanup.
            if( disposing && components != null )
            {
                components.Dispose();

            }
            base.Dispose( disposing );

        }

		#endregion

	    #region Webform Designer Code		

        /// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		    Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		    Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.uniButton_BulkCopy = new System.Windows.Forms.Button();
            this.uniButton_OpenPopup = new System.Windows.Forms.Button();
            this.uniTextBox_Name = new miraVio.AppFramework.UI.Controls.uniTextBox(this.components);
            this.uniTextBox_Code = new miraVio.AppFramework.UI.Controls.uniTextBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uniTextBox_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uniTextBox_Code)).BeginInit();
            this.SuspendLayout();
            // 
            // uniButton_BulkCopy
            // 
            this.uniButton_BulkCopy.AccessibleDescription = "";
            this.uniButton_BulkCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uniButton_BulkCopy.BackgroundImage = global::miraVio.AppFramework.UI.Controls.Properties.Resources.BulkCopy;
            this.uniButton_BulkCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.uniButton_BulkCopy.FlatAppearance.BorderSize = 0;
            this.uniButton_BulkCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uniButton_BulkCopy.Location = new System.Drawing.Point(221, 0);
            this.uniButton_BulkCopy.Margin = new System.Windows.Forms.Padding(0);
            this.uniButton_BulkCopy.Name = "uniButton_BulkCopy";
            this.uniButton_BulkCopy.Size = new System.Drawing.Size(21, 21);
            this.uniButton_BulkCopy.TabIndex = 4;
            this.uniButton_BulkCopy.TabStop = false;
            this.uniButton_BulkCopy.UseVisualStyleBackColor = true;
            this.uniButton_BulkCopy.Click += new System.EventHandler(this.uniButton_BulkCopy_Click);
            // 
            // uniButton_OpenPopup
            // 
            this.uniButton_OpenPopup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uniButton_OpenPopup.BackgroundImage = global::miraVio.AppFramework.UI.Controls.Properties.Resources.uniOpenPopupButton_Default;
            this.uniButton_OpenPopup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.uniButton_OpenPopup.FlatAppearance.BorderSize = 0;
            this.uniButton_OpenPopup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uniButton_OpenPopup.Location = new System.Drawing.Point(100, 0);
            this.uniButton_OpenPopup.Margin = new System.Windows.Forms.Padding(0);
            this.uniButton_OpenPopup.Name = "uniButton_OpenPopup";
            this.uniButton_OpenPopup.Size = new System.Drawing.Size(21, 21);
            this.uniButton_OpenPopup.TabIndex = 3;
            this.uniButton_OpenPopup.TabStop = false;
            this.uniButton_OpenPopup.UseVisualStyleBackColor = true;
            this.uniButton_OpenPopup.Click += new System.EventHandler(this.uniButton_Click);
            // 
            // uniTextBox_Name
            // 
            this.uniTextBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.uniTextBox_Name.Appearance = appearance1;
            this.uniTextBox_Name.AutoSize = false;
            this.uniTextBox_Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.uniTextBox_Name.FieldType = AppFramework.UI.Variables.enumDef.FieldType.Nomal;
            this.uniTextBox_Name.Location = new System.Drawing.Point(121, 0);
            this.uniTextBox_Name.LockedField = false;
            this.uniTextBox_Name.Margin = new System.Windows.Forms.Padding(0);
            this.uniTextBox_Name.MaxLength = 10;
            this.uniTextBox_Name.Name = "uniTextBox_Name";
            this.uniTextBox_Name.QueryIfEnterKeyPressed = true;
            this.uniTextBox_Name.ReadOnly = true;
            this.uniTextBox_Name.RequiredField = false;
            this.uniTextBox_Name.Size = new System.Drawing.Size(100, 21);
            this.uniTextBox_Name.Style = TextBox_Style.Default;
            this.uniTextBox_Name.StyleSetName = "Lock";
            this.uniTextBox_Name.TabIndex = 0;
            this.uniTextBox_Name.Text = "1234567890";
            this.uniTextBox_Name.uniALT = null;
            this.uniTextBox_Name.uniCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.uniTextBox_Name.UseDynamicFormat = false;
            this.uniTextBox_Name.WordWrap = false;
            this.uniTextBox_Name.AfterExitEditMode += new System.EventHandler(this.Code_OnBlur);
            // 
            // uniTextBox_Code
            // 
            this.uniTextBox_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.uniTextBox_Code.Appearance = appearance2;
            this.uniTextBox_Code.AutoSize = false;
            this.uniTextBox_Code.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.uniTextBox_Code.FieldType = AppFramework.UI.Variables.enumDef.FieldType.Nomal;
            this.uniTextBox_Code.Location = new System.Drawing.Point(0, 0);
            this.uniTextBox_Code.LockedField = false;
            this.uniTextBox_Code.Margin = new System.Windows.Forms.Padding(0);
            this.uniTextBox_Code.MaxLength = 10;
            this.uniTextBox_Code.Name = "uniTextBox_Code";
            this.uniTextBox_Code.QueryIfEnterKeyPressed = true;
            this.uniTextBox_Code.RequiredField = false;
            this.uniTextBox_Code.Size = new System.Drawing.Size(100, 21);
            this.uniTextBox_Code.Style = TextBox_Style.Default;
            this.uniTextBox_Code.StyleSetName = "Default";
            this.uniTextBox_Code.TabIndex = 0;
            this.uniTextBox_Code.Text = "1234567890";
            this.uniTextBox_Code.uniALT = null;
            this.uniTextBox_Code.uniCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.uniTextBox_Code.UseDynamicFormat = false;
            this.uniTextBox_Code.WordWrap = false;
            this.uniTextBox_Code.AfterExitEditMode += new System.EventHandler(this.Code_OnBlur);
            this.uniTextBox_Code.uniValueChanged += new miraVio.AppFramework.UI.Controls.ValueChangedEventHandler(this.uniTextBox_Code_uniValueChanged);
            this.uniTextBox_Code.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uniTextBox_Code_KeyUp);
            // 
            // uniBulkCopyPopup
            // 
            this.Controls.Add(this.uniButton_BulkCopy);
            this.Controls.Add(this.uniButton_OpenPopup);
            this.Controls.Add(this.uniTextBox_Name);
            this.Controls.Add(this.uniTextBox_Code);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "uniBulkCopyPopup1";
            this.Size = new System.Drawing.Size(242, 21);
            this.Load += new System.EventHandler(this.uniBulkCopyPopup_Load);
            this.Resize += new System.EventHandler(this.uniBulkCopyPopup_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.uniTextBox_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uniTextBox_Code)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion build in designer code

        /// <summary>
        /// Holds the hotkey SetHotkey decodes; KeyUp compares each modifier flag for exact
        /// equality.
        /// </summary>
        private struct Hotkey
        {
            public Keys Key;

            public bool ALT;

            public bool Ctrl;

            public bool Shift;
        }

        /// <summary>
        /// Exposes the control's Name, which is also the key for ent-program entries and the
        /// statement-info query.
        /// </summary>
        string uniControls.IUniControl.Name
		{
			get
			{
				return this.Name;
			}
		}
	}
	#endregion uniPopup User Control
}
