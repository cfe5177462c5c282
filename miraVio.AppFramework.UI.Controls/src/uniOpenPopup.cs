/*
 * Combines a code text box, a popup button and a read-only name box into one input control that
 * picks a code and shows its name. A button click or the configured hotkey runs CreateRunningInfo,
 * then OpenPopup (BeforePopupOpen handlers, or the view's automatic common popup) and then
 * PopupClosed, which either fills code and name from the result or hands the result to
 * AfterPopupClosed. Editing the code raises uniValueChanged, which runs RetrieveNameValue. That
 * lookup uses SilentPopup to query without showing a window and falls back to the visible popup
 * when NamePopup is set. Popups, lookups and dynamic formatting call _view, which is assigned only
 * in uni_Init. uni_Init also reads the popup master row, so SetPopupMasterInfo must come first for
 * lookups to be enabled. All size, style and length properties route through SetControlSize, which
 * lays out the three child controls side by side.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.Win;
using System.Drawing;

using miraVio.AppFramework.UI.Controls.Popup;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Providers;
using miraVio.AppFramework.UI.Variables;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using enumDef= miraVio.AppFramework.UI.Variables.enumDef;


namespace miraVio.AppFramework.UI.Controls
{    
	[DefaultEvent("BeforePopupOpen")]
	[System.ComponentModel.DefaultBindingProperty("CodeValue")]
	[DefaultProperty("CodeValue")]
    public partial class uniOpenPopup : UserControl, miraVio.AppFramework.UI.Controls.uniControls.IUniInputControl, miraVio.AppFramework.UI.Controls.uniControls.IUniControl, miraVio.AppFramework.UI.Controls.uniControls.IValueEntry, miraVio.AppFramework.UI.Controls.uniControls.IOpenPopup
    {                    
        //마스터 정보용 Member
        private String _uniALT;
	    /// <summary>
	    /// Only the FieldType property reads and writes this value; layout and lookups never use
	    /// it.
	    /// </summary>
	    private enumDef.FieldType fieldType;
		/// <summary>
		/// Backs LockedField; the setter also pushes the value to the code box and the button.
		/// </summary>
		private bool isLocked; 
	    /// <summary>
	    /// Gap in pixels between the button and the name box; at 0 the name box starts right where
	    /// the button ends.
	    /// </summary>
	    private int space = 0;
        private int codeSize = 100;
        /// <summary>
        /// The button width and the control height are fixed; only the code and name widths are
        /// configurable.
        /// </summary>
        private int buttonSize = 21;
        private int nameSize = 100;
        private int controlHeigth = 21;
        /// <summary>
        /// These lengths are pushed to the text boxes only when SetControlSize runs, so the
        /// designer's MaxLength of 10 on the name box holds until then.
        /// </summary>
        private int codeMaxLength = 10;
        private int nameMaxLength = 50;
        /// <summary>
        /// When false, SetControlSize hides the name box and gives it zero width.
        /// </summary>
        private bool nameDisplay = true;

        /// <summary>
        /// Style presets that the style overload of SetControlSize maps to concrete widths.
        /// </summary>
        private TextBox_Style _CodeStyle;
        private TextBox_Style _NameStyle;

        /// <summary>
        /// Assigning it through PopupType also resets text and layout; GetQuery is the only other
        /// place that reads it.
        /// </summary>
        private enumDef.PopupType popupType;
        private bool isRequired;
        /// <summary>
        /// Drives the button image and Enabled state through SetButtonBackGroundImage.
        /// </summary>
        private enumDef.uniOpenPopupButton buttonEnable;

        //목록 마스터 정보용 Member.
        private DataRow _drPopupMasterInfo;
        /// <summary>
        /// True when the master row's IgnoreSQLWhere column is exactly "1"; passed to the view's
        /// AddPopupPassWhere.
        /// </summary>
        private bool _ignoreSQLWhere = false;
        /// <summary>
        /// Extra where text from the master row's PopupPassWhere column, handed to
        /// AddPopupPassWhere before a query or popup.
        /// </summary>
        private string _addPopupPassWhere = string.Empty;

        /// <summary>
        /// Result of SetStateMentsInfo in uni_Init; while false, RetrieveNameValue does nothing for
        /// a non-empty code.
        /// </summary>
        private bool IsStatementsInfo;
        /// <summary>
        /// Owning view, set in uni_Init; popup opening, silent queries and dynamic formatting all
        /// go through it.
        /// </summary>
        private miraVio.AppFramework.UI.Controls.uniControls.IUniViewControl _view;
        /// <summary>
        /// Baseline for uni_IsDirty; null until uni_TakeVirgin is called, and the control reports
        /// clean while it is null.
        /// </summary>
        private string _orgValue;
        /// <summary>
        /// Set by SetEntProgram when the program has an entry keyed by this control's Name; copied
        /// into every PopupRunningInfo.
        /// </summary>
        private EntControl _entControl;

        //DYNAMIC 포맷 설정용.
        private bool m_UseDynamicFormat;
        /// <summary>
        /// When true, the view's RunDynamicFormatService runs with this control after a popup
        /// opened by the button and after every code value change.
        /// </summary>
        [
          Category("MIRAVIO")
        , Description("")
        , Browsable(false)
        ]
        public bool UseDynamicFormat
        {
            get
            {
                return m_UseDynamicFormat;
            }
            set
            {
                m_UseDynamicFormat = value;
            }
        }     
		/// <summary>
		/// The setter runs PopUpEnvironmentSetting before storing, so assigning a popup type clears
		/// any code and name already shown.
		/// </summary>
		[
          Category("MIRAVIO")
		, Description("")
		]
        public enumDef.PopupType PopupType
        {     
            get
            {
                return popupType;
            }
            set
            {
                PopUpEnvironmentSetting(value);
                popupType = value;
            }
        }

        [Category("MIRAVIO"),
        Browsable(true),
        Description("")

        ]
        public string uniALT
        {
            get
            {
                return _uniALT;
            }
            set
            {
                _uniALT = value;
            }
        }

        /// <summary>
        /// Has no field of its own; it reads and writes the code text box's setting directly.
        /// </summary>
        [
         Category("MIRAVIO")
		, Description("")
		]
        public bool QueryIfEnterKeyPressed
        {
            get
            {
                return uniTextBox_Code.QueryIfEnterKeyPressed;
            }
            set
            {
                uniTextBox_Code.QueryIfEnterKeyPressed = value;
            }
        }

        /// <summary>
        /// Backing field for NamePopup; SetStateMentsInfo writes it directly from the master row.
        /// </summary>
        private bool _namePopup;

        /// <summary>
        /// Each object is a distinct key into the component's Events list; handlers are stored
        /// there instead of in delegate fields.
        /// </summary>
        private object EVENT_BeforePopupOpen = new object();
        private object EVENT_AfterPopupClosed = new object();
        private object EVENT_OnExitEditCode = new object();
        private object EVENT_OnChange = new object();
        private object EVENT_ButtonClick = new object();

        /// <summary>
        /// Raised by uniValueChanged with the text box's sender and args, and by FillCodeName with
        /// the code text box as sender.
        /// </summary>
        [
         Category("MIRAVIO")
		, Description("")
		]
        public event EventHandler OnChange
        {
            add { Events.AddHandler(EVENT_OnChange, value); }
            remove { Events.RemoveHandler(EVENT_OnChange, value); }
        }
        
        /// <summary>
        /// Attaching any handler enables the dialog path of the button; handlers are skipped while
        /// an auto popup ID is set.
        /// </summary>
        [Category("MIRAVIO"),
        Description("BeforePopupOpen")]
        public event BeforePopupOpenEventHandler BeforePopupOpen
        {
            add { Events.AddHandler(EVENT_BeforePopupOpen, value); }
            remove { Events.RemoveHandler(EVENT_BeforePopupOpen, value); }
        }

        /// <summary>
        /// Receives the raw popup result when the auto common popup branch does not fill code and
        /// name itself.
        /// </summary>
        [Category("MIRAVIO"),
        Description("AfterPopupClosed")]
        public event AfterPopupCloseEventHandler AfterPopupClosed
        {
            add { Events.AddHandler(EVENT_AfterPopupClosed, value); }
            remove { Events.RemoveHandler(EVENT_AfterPopupClosed, value); }
        }

        /// <summary>
        /// Raised through Code_OnBlur when either text box leaves edit mode; the sender is the text
        /// box, not this control.
        /// </summary>
        [Category("MIRAVIO"),
        Description("OnExitEditCode")]
        public event OnExitEditCodeEventHandler OnExitEditCode
        {
            add { Events.AddHandler(EVENT_OnExitEditCode, value); }
            remove { Events.RemoveHandler(EVENT_OnExitEditCode, value); }
        }

        /// <summary>
        /// Raised first on every click, whether or not a popup window then opens.
        /// </summary>
        [Category("MIRAVIO"),
         Description("uniOpenPopup Button Click Event for User Define Popup Window Form")]
        public event EventHandler ButtonClick
        {
            add { Events.AddHandler(EVENT_ButtonClick, value); }
            remove { Events.RemoveHandler(EVENT_ButtonClick, value); }
        }
        /// <summary>
        /// Public so that the hotkey handler can reuse it; from there the sender is the code text
        /// box. ButtonClick is raised, and then the popup runs only if the condition below holds.
        /// NamePopup is set to false for the duration and restored afterwards.
        /// </summary>
        [Category("MIRAVIO")]
        public void uniButton_Click(System.Object sender, System.EventArgs e)
        {
            //조회 메시지 표시 팝업에서 데이터가 없어도 팝업이 정상적으로 표시되도록 설정.
            bool orgTopMessagePopup = this.NamePopup;
            // With NamePopup off, cancelling a popup the user opened leaves the current code and
            // name in place instead of clearing them in PopupClosed.
            this.NamePopup = false;

            EventHandler click = (EventHandler)Events[EVENT_ButtonClick];
            if (click != null)
            {
                click(this, e);
            }

            //BeforePopupOff 이벤트가 등록됐을 경우에만 팝업창 실행.
            BeforePopupOpenEventHandler beforeForm = (BeforePopupOpenEventHandler)Events[EVENT_BeforePopupOpen];
            // The dialog opens only when a BeforePopupOpen handler is attached or an auto popup ID
            // is set. Otherwise a click only raises ButtonClick.
            if (beforeForm != null || !string.IsNullOrEmpty(AutoPopupID))
            {
                // Order matters: the running info (and any auto popup setup) must exist before
                // OpenPopup, and PopupClosed reads the PopupOK and PopupResult that the popup left
                // on the same object.
                PopupRunningInfo popupRunningInfo = CreateRunningInfo();
                OpenPopup(popupRunningInfo);
                PopupClosed(popupRunningInfo);

                // Formatting runs after PopupClosed, so it sees the code and name the popup just
                // filled.
                if (m_UseDynamicFormat)
                {
                    _view.RunDynamicFormatService(this);
                }
            }

            //조회 메시지 표시 팝업 원복.
            this.NamePopup = orgTopMessagePopup;
        }

        /// <summary>
        /// Builds the data passed to the view for one popup run: page ID, control name, this
        /// control as the return target, view and ent control. With an auto popup ID set, the
        /// view's SetAutoCommonPopup adjusts the info by ref using the current code. The ID it
        /// returns replaces _autoPopupID for later runs.
        /// </summary>
        private PopupRunningInfo CreateRunningInfo()
        {
            PopupRunningInfo popupRunningInfo = new PopupRunningInfo();
            popupRunningInfo.PopPageID = popupId;
            popupRunningInfo.PopupControlName = this.Name;
            popupRunningInfo.ReturnPopup = this;

            popupRunningInfo.ParentView = _view;
            popupRunningInfo.EntControl = _entControl;

            if (!string.IsNullOrEmpty(this._autoPopupID))
            {
                _autoPopupID = _view.SetAutoCommonPopup(ref popupRunningInfo, this._autoPopupID, this.CodeValue);
            }

            return popupRunningInfo; 
        }

        /// <summary>
        /// Lets BeforePopupOpen handlers inspect or cancel the run through its ParentData. When an
        /// auto popup ID is set, the handlers are not called but e.Cancel is still checked. A
        /// cancel returns before the view opens anything; callers still run PopupClosed afterwards.
        /// </summary>
        private void OpenPopup(PopupRunningInfo popupRunningInfo)
        {
            BeforePopupOpenEventHandler beforeForm = (BeforePopupOpenEventHandler)Events[EVENT_BeforePopupOpen];
            if (beforeForm != null)
            {
                BeforePopupOpenEventArgs e = new BeforePopupOpenEventArgs(popupRunningInfo.ParentData);

                if (string.IsNullOrEmpty(this._autoPopupID))
                {
                    beforeForm(this, e);
                }

                if (e.Cancel)
                {
                    return;
                }
            }

            // Pass-where text is merged only for popups built from SQL from-statements, and the
            // info the view returns is what OpenPopupView receives.
            if (popupRunningInfo.ParentData.SQLFromStatements != null)
            {
                popupRunningInfo = _view.AddPopupPassWhere(popupRunningInfo, _ignoreSQLWhere, this._addPopupPassWhere);
            }

            _view.OpenPopupView(popupRunningInfo);

        }

        /// <summary>
        /// Focus goes back to the code box first. A popup that was not confirmed clears code and
        /// name only while NamePopup is set. A confirmed auto common popup fills both boxes from
        /// the first row of the first table. A confirmed popup of any other kind gives its result
        /// to AfterPopupClosed. An auto result with no table or no rows changes nothing.
        /// </summary>
        private void PopupClosed(PopupRunningInfo popupRunningInfo)
        {
            this.uniTextBox_Code.Focus();

            if (!popupRunningInfo.PopupOK)
            {
                if (this.NamePopup)
                {
                    this.CodeValue = "";
                    this.CodeName = "";
                }

                return;
            }
            
            if (!string.IsNullOrEmpty(this.AutoPopupID) && popupRunningInfo.ParentData.SQLFromStatements != null)
            {
                DataSet resultDs = (DataSet)popupRunningInfo.PopupResult.Data;
                if (resultDs == null)
                {
                    return;
                }
                else if (resultDs.Tables.Count.Equals(0))
                {
                    return;
                }
                else if (resultDs.Tables[0].Rows.Count.Equals(0))
                {
                    return;
                }

                //CodeValue Setting
                string codeParamName = resultDs.Tables[0].Columns[0].ColumnName;
                if (!string.IsNullOrEmpty(AutoPopupCodeParameter))
                {
                    // Only the part before the first '|' counts, and only if it is not blank; for
                    // "ITEM_CD|ITEM_NM" the code comes from column "ITEM_CD". The segment is used
                    // untrimmed as the column name.
                    if (AutoPopupCodeParameter.Split('|')[0].Trim().Length > 0) { codeParamName = AutoPopupCodeParameter.Split('|')[0]; }
                }
                this.CodeValue = resultDs.Tables[0].Rows[0][codeParamName].ToString();

                if (this.NameDisplay)
                {
                    // With NameDisplay on, the second column is the default name column. A
                    // one-column result leaves the name alone unless AutoPopupNameParameter names one.
                    string nameParamName = resultDs.Tables[0].Columns.Count > 1 ? resultDs.Tables[0].Columns[1].ColumnName : null;
                    if (!string.IsNullOrEmpty(AutoPopupNameParameter))
                    {
                        if (AutoPopupNameParameter.Split('|')[0].Trim().Length > 0) { nameParamName = AutoPopupNameParameter.Split('|')[0]; }
                    }
                    if (nameParamName != null)
                    {
                        this.CodeName = resultDs.Tables[0].Rows[0][nameParamName].ToString();
                    }
                }
            }
            else
            {
                // For non-automatic popups the control sets no values itself; handlers must copy
                // whatever they need from PopupResult.
                AfterPopupCloseEventHandler afterForm = (AfterPopupCloseEventHandler)Events[EVENT_AfterPopupClosed];
                if (afterForm != null)
                {
                    AfterPopupCloseEventArgs e = new AfterPopupCloseEventArgs(popupRunningInfo.PopupResult);
                    afterForm(this, e);
                }
            }
        }
        /// <summary>
        /// When true, a code lookup that does not resolve to a single row opens the popup, and a
        /// cancelled popup clears both boxes. SetStateMentsInfo resets it from the master row's
        /// AutoShowPopup column.
        /// </summary>
        [Category("MIRAVIO"),
		Browsable(true),
         Description("")
		]
        public bool NamePopup
        {
            get
            {
                return _namePopup;
            }
            set
            {
                _namePopup = value;
            }
        }
       
        private string _paramenter;

        /// <summary>
        /// Stored and returned only; no member of this class reads it.
        /// </summary>
        [Browsable(true),
        Category("MIRAVIO"),
        Description("Rule :: current control name, popup control name;...;...; ")
        ]
        public string Parameter
        {
            get
            {
                return _paramenter;
            }
            set
            {
                _paramenter = value;
            }
        }

        private string _codeTextBoxName;

        [Browsable(true),
        Category("MIRAVIO"),
        Description("")
        ]
        public string CodeTextBoxName
        {
            get
            {
                return _codeTextBoxName;
            }
            set
            {
                _codeTextBoxName = value;
            }
        }

        private string _valueTextBoxName;

        [Browsable(true),
        Category("MIRAVIO"),
        Description("")
        ]
        public string ValueTextBoxName
        {
            get
            {
                return _valueTextBoxName;
            }
            set
            {
                _valueTextBoxName = value;
            }
        }


        /// <summary>
        /// The setter swaps the button image and Enabled state at once. Enum values other than
        /// Disable and Default leave the button as it was.
        /// </summary>
        [
         Category("MIRAVIO")
		, Description("")
		]
        public enumDef.uniOpenPopupButton PopupButtonEnable
        {
            get
            {
                return buttonEnable;
            }
            set
            {
                buttonEnable = value;
                SetButtonBackGroundImage();
            }
        }



        /// <summary>
        /// Statement ID that SilentPopup uses when no SQL from-statements are present.
        /// SetStateMentsInfo clears it during uni_Init before reading StatementId, so a value set
        /// earlier, including one from SetEntProgram, does not survive that call.
        /// </summary>
        private string _nameId;
        [
         Category("MIRAVIO")
        , Description("")
        ]
        public string NameId
        {
            get
            {
                return _nameId;
            }
            set
            {
                _nameId = value;
            }
        }       
     
		/// <summary>
		/// Mirrored only onto the code text box; the name box is never marked required.
		/// </summary>
		[Browsable(false),
		 Category("MIRAVIO")
		, Description("")
		]
        public bool RequiredField
        {
            get
            {
                return isRequired;
            }
            set
            {
                isRequired = value;
				uniTextBox_Code.RequiredField = isRequired;
            }
        }


        /// <summary>
        /// Every size and length setter recomputes the whole layout, so the order of assignment
        /// does not matter for the final geometry.
        /// </summary>
        [
         Category("MIRAVIO")
		, Description("")
		]
        public int CodeSize
        {
            get
            {
                return codeSize;
            }
            set
            {
                codeSize = value;
                SetControlSize(codeSize, nameSize, codeMaxLength, nameMaxLength);
            }
        }

        /// <summary>
        /// The style overload may assign CodeSize and NameSize in turn, and each of those setters
        /// runs the layout again.
        /// </summary>
        [
         Category("MIRAVIO")
        , Description("")
        ]
        public TextBox_Style CodeStyle
        {
            get
            {
                return _CodeStyle;
            }
            set
            {
                _CodeStyle = value;
                SetControlSize(_CodeStyle, _NameStyle);
            }
        }

        [
        Category("MIRAVIO")
        , Description("")
        ]
        public int NameSize
        {
            get
            {
                return nameSize;
            }
            set
            {
                nameSize = value;
                SetControlSize(codeSize, nameSize, codeMaxLength, nameMaxLength);
            }
        }

        [
         Category("MIRAVIO")
        , Description("")
        ]
        public TextBox_Style NameStyle
        {
            get
            {
                return _NameStyle;
            }
            set
            {
                _NameStyle = value;
                SetControlSize(_CodeStyle, _NameStyle);
            }
        }


        [
         Category("MIRAVIO")
		, Description("")
		]
        public int CodeMaxLength
        {
            get
            {
                return codeMaxLength;
            }
            set
            {
                codeMaxLength = value;
                SetControlSize(codeSize, nameSize, codeMaxLength, nameMaxLength);
            }
        }


        [
         Category("MIRAVIO")
		, Description("")
		]
        public int NameMaxLength
        {
            get
            {
                return nameMaxLength;
            }
            set
            {
                nameMaxLength = value;
                SetControlSize(codeSize, nameSize, codeMaxLength, nameMaxLength);
            }
        }


        /// <summary>
        /// The getter reads the code box's Text while the setter writes its Value; null is stored
        /// as an empty string.
        /// </summary>
        [
         Category("MIRAVIO")
        , ReadOnly(false)
        , Browsable(false)
        , Bindable(true)
		, Description("")
		]
        public String CodeValue
        {
            get
            {
                return uniTextBox_Code.Text;
            }
            set
            {
                if (value != null)
                    uniTextBox_Code.Value = value;
                else
                    uniTextBox_Code.Value = "";
            }
        }

        /// <summary>
        /// Same mapping as CodeValue, on the name box.
        /// </summary>
        [
		 Category("MIRAVIO")
        , ReadOnly(false)
        , Browsable(false)
		, Bindable(true)
		, Description("")
		]
        public String CodeName
        {
            get
            {
                return uniTextBox_Name.Text;
            }
            set
            {
                if (value != null)
                    uniTextBox_Name.Value = value;
                else
                    uniTextBox_Name.Value = "";
                
            }
        }

        /// <summary>
        /// Text is the code only; the name is not part of it.
        /// </summary>
        [Category("MIRAVIO"),
        Bindable(true),
        Description(""),
        Browsable(false),
        ]
        public override string Text
        {
            get
            {
                return this.CodeValue;
            }
            set
            {
                this.CodeValue = value;
            }
        }

        /// <summary>
        /// Forwards to the code box's CharacterCasing; the name box keeps its own casing.
        /// </summary>
        [
         Category("MIRAVIO")
		, Description("")
		]
        public CharacterCasing uniCharacterCasing
        {
            get
            {
                return uniTextBox_Code.CharacterCasing;
            }
            set
            {
                uniTextBox_Code.CharacterCasing = value;

             }
        }

        [
         Category("MIRAVIO")
		, Description("")
		]  
       public enumDef.FieldType FieldType
        {
            get
            {
                return fieldType;
            }
            
            set
            { 
                fieldType = value;
            }
        }
	 
		 /// <summary>
		 /// Locking disables the button without changing its image. A later PopupButtonEnable of
		 /// uniButtonDefault re-enables the button even while the field stays locked.
		 /// </summary>
		 [
		 Category("MIRAVIO")
		, Description("")
		, Browsable(false)
        ]  
	    public bool LockedField
        {

			get
            { 
                return isLocked;
            }
            
            set
            { 
                isLocked = value;
                uniTextBox_Code.LockedField = value;

                if (LockedField)
                {
                    uniButton_OpenPopup.Enabled = false;
                }
                else
                {
                    uniButton_OpenPopup.Enabled = true;
                }
            }
		}


        /// <summary>
        /// Sent as PopPageID in every running info; SetEntProgram overwrites it with the ent
        /// control's PageID.
        /// </summary>
        private string popupId;

        [
         Category("MIRAVIO")
        , Description("")
        ]
        public string PopupId
        {
            get
            {
                return popupId;
            }
            set
            {
                popupId = value;
            }
        } 

        /// <summary>
        /// The setter goes through PopUpEnvironmentSetting, so toggling it also clears the code and
        /// name text.
        /// </summary>
        [
         Category("MIRAVIO")
        , Description("")
        ]
        public bool NameDisplay
        {
            get
            {
                return nameDisplay;
            }
            set
            {
                nameDisplay = value;
                this.PopUpEnvironmentSetting(this.popupType);
            }
        }

        //자동화 공통팝업 관련
        private string _autoPopupID;
        /// <summary>
        /// The auto popup ID can come from the property, from the master row's AutoCommonPopupID,
        /// or from the value SetAutoCommonPopup returns.
        /// </summary>
        private string _autoPopupCodeParameter;
        private string _autoPopupNameParameter;

        /// <summary>
        /// A non-empty value enables the popup on button click even with no BeforePopupOpen
        /// handler, and switches PopupClosed and RetrieveNameValue to filling code and name from
        /// result columns.
        /// </summary>
        [Category("MIRAVIO")
        , Browsable(false)
        , Description("자동화 공통 Popup ID")
        ]
        public string AutoPopupID
        {
            get
            {
                return _autoPopupID;
            }
            set
            {
                _autoPopupID = value;
            }
        }

        /// <summary>
        /// Column name for the returned code; only the text before the first '|' is used, and a
        /// blank segment falls back to the first result column.
        /// </summary>
        [Category("MIRAVIO")
        , Description("Auto Common Popup Return Code Column Name")
        ]
        public string AutoPopupCodeParameter
        {
            get
            {
                return _autoPopupCodeParameter;
            }
            set
            {
                _autoPopupCodeParameter = value;
            }
        }

        /// <summary>
        /// Column name for the returned name, with the same '|' rule; the default is the second
        /// result column.
        /// </summary>
        [Category("MIRAVIO")
        , Description("Auto Common Popup Return Name ColumnName")
        ]
        public string AutoPopupNameParameter
        {
            get
            {
                return _autoPopupNameParameter;
            }
            set
            {
                _autoPopupNameParameter = value;
            }
        }
        /// <summary>
        /// These four methods are plain wrappers over CodeValue and CodeName, with the same
        /// null-to-empty rule on set.
        /// </summary>
        [Category("MIRAVIO")
	    , Browsable(false)
		, Description("")
		]
        public string GetCodeValue()
        {
            return CodeValue;
        }

     	[Category("MIRAVIO")
	    , Browsable(false)
        , Description("")
		]
        public string GetNameValue()
        {
            return CodeName;
        }

        [Category("MIRAVIO")
	    , Browsable(false)
		, Description("")
		]
        public void SetCodeValue(string value)
        {
            CodeValue = value;

        }

        [Category("MIRAVIO")
	    , Browsable(false)
        , Description("")
		]		
        public void SetNameValue(string value)
        {
            CodeName = value;
        }		
		 
        public uniOpenPopup()
        {
            InitializeComponent();            
			// Runs after InitializeComponent so that it replaces the designer's sample text and
			// settings.
			uniControlInitProperty();
		}

        private void uniControlInitProperty()
        {
            uniTextBox_Code.Value = "";
            uniTextBox_Name.Value = "";
            // Only the code box takes part in tab order; the name box and the button are reached
            // by mouse or hotkey.
            uniTextBox_Name.TabStop = false;
            uniButton_OpenPopup.TabStop = false;
            this.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Margin = new Padding(0);
            this.Padding = new Padding(0);
        }

        /// <summary>
        /// Raises the change path for the current code. If OnChange handlers exist they run with
        /// the code box as sender; otherwise OnExitEditCode handlers run. The two never run
        /// together.
        /// </summary>
        public void FillCodeName()
        {
            EventHandler evt = (EventHandler)Events[EVENT_OnChange];

            if (evt != null)
            {
                evt(this.uniTextBox_Code, EventArgs.Empty);
            }
            else
            {
                this.Code_OnBlur(this, EventArgs.Empty);
            }
        }

        //Code Control 수정완료시, Name 조회하는 이벤트.
        private void Code_OnBlur(object sender, EventArgs e)
        {
            OnExitEditCodeEventHandler afterForm = (OnExitEditCodeEventHandler)Events[EVENT_OnExitEditCode];
            if (afterForm != null)
            {
                afterForm(sender, e);
            }
        }
        //Code Popup Message 처리용 메소드.
        private bool SetStateMentsInfo()
        {
            _nameId = string.Empty;
            this.NamePopup = false;

            string formName = _view.ExecMenuFullID;
            // Inside a popup view, the popup's ID names the form in the message instead of the
            // menu ID.
            if (_view.IsPopup) { formName = _view.ExecPopupID; }

            if (_drPopupMasterInfo != null)
            {
                if (string.IsNullOrEmpty(_drPopupMasterInfo["AutoShowPopup"].ToString().Trim()))
                {
                    _view.DisplayMsgBox("970021", MessageBoxButtons.OK, new string[] { "Z_POPUP_MASTER_INFO", formName + "," + this.Name + ",AutoShowPopup Column" });
                    return false;
                }

                // Any case of "Y", after trimming, turns NamePopup on; every other value turns it
                // off.
                _namePopup = _drPopupMasterInfo["AutoShowPopup"].ToString().ToUpper().Trim().Equals("Y");

                _ignoreSQLWhere = _drPopupMasterInfo["IgnoreSQLWhere"].ToString().Equals("1");

                if (!string.IsNullOrEmpty(_drPopupMasterInfo["StatementId"].ToString().Trim()))
                { 
                    this._nameId = _drPopupMasterInfo["StatementId"].ToString().Trim(); 
                }

                if (!string.IsNullOrEmpty(_drPopupMasterInfo["AutoCommonPopupID"].ToString().Trim()))
                { 
                    this._autoPopupID = _drPopupMasterInfo["AutoCommonPopupID"].ToString().Trim(); 
                }

                if (!string.IsNullOrEmpty(_drPopupMasterInfo["PopupPassWhere"].ToString().Trim()))
                {
                    this._addPopupPassWhere = _drPopupMasterInfo["PopupPassWhere"].ToString().Trim();
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        //Popup 창 보여줌.
        private void CheckNameID()
        {
            if (this.NamePopup)
            {
                PopupRunningInfo popupRunningInfo = CreateRunningInfo();
                this.OpenPopup(popupRunningInfo);
                this.PopupClosed(popupRunningInfo);

            }
        }
        //화면상에 Popup 창은 보이지 않고 데이터만 조회해 옴.
        bool BeforePopupOpenCanceled = false;
        /// <summary>
        /// Queries for the current code without showing a window and leaves any rows in
        /// PopupResult.Data. A BeforePopupOpen cancel stops before any query. SQL from-statements
        /// go through CommonPopupDataManager.CPQuery. Otherwise the NameId statement is run through
        /// GeneralDataAccessControler. With neither source and no NameId, Data is left as it was.
        /// </summary>
        private void SilentPopup(PopupRunningInfo popupRunningInfo)
        {
            this.BeforePopupOpenCanceled = false;

            //푸쉬버튼이 없는 Code상에서 데이터 조회이기 때문에 BeforePopupOpen 이벤트를 변경할 수 없다.
            BeforePopupOpenEventHandler beforeForm = (BeforePopupOpenEventHandler)Events[EVENT_BeforePopupOpen];
            if (beforeForm != null)
            {
                BeforePopupOpenEventArgs e = new BeforePopupOpenEventArgs(popupRunningInfo.ParentData);

                if (string.IsNullOrEmpty(this._autoPopupID))
                {
                    beforeForm(this, e);
                }

                if (e.Cancel)
                {
                    this.BeforePopupOpenCanceled = true;
                    return;
                }
            }
            string strSQL = string.Empty;

            if (popupRunningInfo.ParentData.SQLFromStatements != null)     //Open 전
            {
				popupRunningInfo = _view.AddPopupPassWhere(popupRunningInfo, _ignoreSQLWhere, this._addPopupPassWhere);

				//유니코드여부포함
                DataSet results = CommonPopupDataManager.CPQuery(popupRunningInfo.ParentData, "=", this.uniTextBox_Code.Text.Trim(),
                    string.Empty, true, ref strSQL, CommonVariable.gUseUniCode);

                //Open 후..
                if (results == null || results.Tables[0].Rows.Count == 0)
                {
                    if (this.uniTextBox_Code.Text.Trim() != "")
                    {  //유니코드여부포함

                        results = CommonPopupDataManager.CPQuery(popupRunningInfo.ParentData, "=", string.Empty,
                            this.uniTextBox_Code.Text.Trim(), true, ref strSQL, CommonVariable.gUseUniCode);
                    }
                }

                popupRunningInfo.PopupResult.Data = results;               
                return;
            }

            //Code값과 독립.
            if (string.IsNullOrEmpty(this.NameId))
            {
                return;
            }

            // One statement ID paired with one array of parameter values.
            string[] whereId = { this.NameId };
            string[][] whereValue = new string[1][];

            //화면이 만들어질 쿼리 아이디.

            int i;
            if (popupRunningInfo.ParentData.UserParameters != null)
            {
                whereValue[0] = new string[popupRunningInfo.ParentData.UserParameters.Length];

                for (i = 0; i < popupRunningInfo.ParentData.UserParameters.Length; i++)
                {
                    // User parameters are only padded with spaces, not quoted, so each must
                    // already be a complete SQL literal.
                    whereValue[0][i] = string.Format(" {0} ", popupRunningInfo.ParentData.UserParameters[i]);
                }
            }
            else
            {//유니코드여부포함
                whereValue[0] = new string[1];
                // The code is quoted, and embedded quotes are doubled: the code O'K becomes "
                // 'O''K' ".
                whereValue[0][0] = string.Format(" '{0}' ", this.uniTextBox_Code.Text.Trim().Replace("'", "''"));
            }

            DataSet retResultSet = GeneralDataAccessControler.DBAgentQryRS(whereId, whereValue);



            // Data is replaced only when the first table has rows; an empty result leaves it
            // untouched.
            if (retResultSet != null)
            {
                if (retResultSet.Tables[0].Rows.Count > 0)
                {
                    popupRunningInfo.PopupResult.Data = retResultSet;
                }

            }
        }

        /// <summary>
        /// Runs on every code value change in this order: the name lookup (skipped while the button
        /// has focus), then dynamic formatting, then OnChange.
        /// </summary>
        private void uniTextBox_Code_uniValueChanged(object sender, ValueChangedEventArgs e)
        {
            //UIntegerEditor에서 숫자 입력시 expand 버튼이 눌러지므로 팝업을 실행 하지 않도록 .
            if (!this.uniButton_OpenPopup.Focused)
            {
                this.RetrieveNameValue();
            }

		    //다이나믹 포맷
		    if (m_UseDynamicFormat)
		    {
                _view.RunDynamicFormatService(this);
		    }
		    EventHandler dirty = (EventHandler)Events[EVENT_OnChange];
            if (dirty != null)
            {
                dirty(sender, e);
            }

        }

		/// <summary>
		/// Resolves the name for the current code. An empty code clears the name. Without master
		/// info nothing else happens. When exactly one row comes back, a result with several
		/// columns fills code and name (auto popup) or goes to AfterPopupClosed. A one-column
		/// result puts its first cell in the name box.
		/// </summary>
		public void RetrieveNameValue()
		{

			if (string.IsNullOrEmpty(this.CodeValue))
            {
                this.CodeName = "";
                return;
            }

            if (this.IsStatementsInfo)
            {
                DataSet tmpDS = new DataSet();

                PopupRunningInfo popupRunningInfo = CreateRunningInfo();

                this.SilentPopup(popupRunningInfo);

                tmpDS = (DataSet)popupRunningInfo.PopupResult.Data;

                if (tmpDS != null && tmpDS.Tables.Count > 0)
                {
                    //유일 값일 경우는 화면에 바로 표시.
                    if (tmpDS.Tables[0].Rows.Count.Equals(1))
                    {
                        //Auto 공통 팝업일 경우, Code, Name 값을 자동으로 넣어준다.
                        if (tmpDS.Tables[0].Columns.Count > 1)
                        {
                            if (!string.IsNullOrEmpty(this.AutoPopupID) && popupRunningInfo.ParentData.SQLFromStatements != null)
                            {
                                //CodeValue Setting
                                string codeParamName = tmpDS.Tables[0].Columns[0].ColumnName;
                                if (!string.IsNullOrEmpty(AutoPopupCodeParameter))
                                {
                                    if (AutoPopupCodeParameter.Split('|')[0].Trim().Length > 0) { codeParamName = AutoPopupCodeParameter.Split('|')[0]; }
                                }
                                this.CodeValue = tmpDS.Tables[0].Rows[0][codeParamName].ToString();

                                if (this.NameDisplay)
                                {
                                    string nameParamName = tmpDS.Tables[0].Columns[1].ColumnName;
                                    if (!string.IsNullOrEmpty(AutoPopupNameParameter))
                                    {
                                        if (AutoPopupNameParameter.Split('|')[0].Trim().Length > 0) { nameParamName = AutoPopupNameParameter.Split('|')[0]; }
                                    }
                                    this.CodeName = tmpDS.Tables[0].Rows[0][nameParamName].ToString();
                                }
                            }
                            else
                            {
                                AfterPopupCloseEventHandler afterForm = (AfterPopupCloseEventHandler)Events[EVENT_AfterPopupClosed];
                                if (afterForm != null)
                                {
                                    AfterPopupCloseEventArgs e = new AfterPopupCloseEventArgs(popupRunningInfo.PopupResult);
                                    afterForm(this, e);
                                }
                            }
                            return;
                        }
                        else
                        {
                            // Writes Text rather than Value, unlike the CodeName setter.
                            this.uniTextBox_Name.Text = tmpDS.Tables[0].Rows[0][0].ToString();
                            return;
                        }
                    }                               
                } 
                // Reached with no result, no tables, zero rows or several rows. Unless a handler
                // cancelled, the popup opens when NamePopup is set and the code is non-empty;
                // otherwise the name is cleared.
                if (!this.BeforePopupOpenCanceled)
                {
                    if (this.NamePopup && (this.uniTextBox_Code.Text != String.Empty))//Verification NamePopup
                    {
                        CheckNameID();
                        return;
                    }
                    else
                    {
                        this.uniTextBox_Name.Text = string.Empty;
                    }
                }                
            }
		}


        /// <summary>
        /// Focuses the control and then the code box, and returns whether the code box took focus.
        /// </summary>
        public bool Focus()
        {
            base.Focus();
            return uniTextBox_Code.Focus();
        }

        /// <summary>
        /// Every branch leaves the string empty, so it returns "" for any popup type.
        /// </summary>
        private string GetQuery()
        {
            string retQuery = "";
            switch (popupType)
            {

                case enumDef.PopupType.uniPopupImage:
                    break;
                case enumDef.PopupType.uniPopupA:
                    break;
            }
            return retQuery;
        }

        /// <summary>
        /// Pairs each button image with a matching Enabled state; other enum values change neither.
        /// </summary>
        private void SetButtonBackGroundImage()
        {

            if (buttonEnable == enumDef.uniOpenPopupButton.uniButtonDisable)
            {
                uniButton_OpenPopup.BackgroundImage = miraVio.AppFramework.UI.Controls.Properties.Resources.uniOpenPopupButton_Disable;
                uniButton_OpenPopup.Enabled = false;
            }
            else if (buttonEnable == enumDef.uniOpenPopupButton.uniButtonDefault)
            {
                uniButton_OpenPopup.BackgroundImage = miraVio.AppFramework.UI.Controls.Properties.Resources.uniOpenPopupButton_Default;
                uniButton_OpenPopup.Enabled = true;
            }
        }

       

        /// <summary>
        /// Clears all three texts and then reapplies layout and the button image. The type argument
        /// itself is not read here.
        /// </summary>
        private void PopUpEnvironmentSetting(enumDef.PopupType popupType)
        {
            uniTextBox_Code.Text = "";
            uniButton_OpenPopup.Text = "";
            uniTextBox_Name.Text = "";

            SetControlSize(codeSize, nameSize, codeMaxLength, nameMaxLength);
            SetButtonBackGroundImage();
        }
        

        /// <summary>
        /// Lays the children out left to right: code at 0, button at codeSize, name at codeSize
        /// plus the button plus the gap. With defaults 100 + 21 + 100 + 0, the control is 221 by
        /// 21, the size the designer sets.
        /// </summary>
        private void SetControlSize(int codeSize, int nameSize, int codeMaxLength, int nameMaxLength)
        {

                      
            if (nameDisplay)
            {
                uniTextBox_Name.Visible = true;
            }
            else
            {
                uniTextBox_Name.Visible = false;
                // Only the local width becomes 0; the nameSize field keeps its value, so showing
                // the name again restores the previous width.
                nameSize = 0;
            }

            this.Size = new Size(codeSize + buttonSize + nameSize + space, controlHeigth);
            uniTextBox_Code.Size = new Size(codeSize, controlHeigth);
            uniButton_OpenPopup.Size = new Size(buttonSize, controlHeigth);
            uniTextBox_Name.Size = new Size(nameSize, controlHeigth);

            uniTextBox_Code.Location = new Point(0, 0);
            uniButton_OpenPopup.Location = new Point(codeSize, 0);
            
            uniTextBox_Name.Location = new Point(codeSize + buttonSize + space , 0);


            // The lengths are stored back because callers pass the current fields; the fields stay
            // the single source for later layouts.
            this.codeMaxLength = codeMaxLength;
            this.nameMaxLength = nameMaxLength;

            uniTextBox_Code.MaxLength = codeMaxLength;
            uniTextBox_Name.MaxLength = nameMaxLength;
        }

        //윈도우 폼 디자이너에서 폼을 개발할때 사용합니다.
        private void SetControlSize(TextBox_Style CodeStyle, TextBox_Style NameStyle)
        {
            //codeTextBox 스타일 별로 사이즈 처리
            switch (CodeStyle)
            {
                //기본 스타일.
                case TextBox_Style.Default:
                    // Default keeps the current width but still reassigns it through the property,
                    // which reruns the layout. Fill keeps the current width without doing so.
                    this.CodeSize = codeSize;
                    break;
                case TextBox_Style.HalfCode:
                    this.CodeSize = 50;
                    break;
                case TextBox_Style.CodeValue:
                    this.CodeSize = 100;
                    break;
                case TextBox_Style.CodeName:
                    this.CodeSize = 200;
                    break;
                case TextBox_Style.Wide:
                    this.CodeSize = 400;
                    break;
                case TextBox_Style.Fill:
                    break;
            }

            //nameTextBox 스타일 별로 사이즈 처리
            switch (NameStyle)
            {
                //기본 스타일.
                case TextBox_Style.Default:
                    this.NameSize = nameSize;
                    break;
                case TextBox_Style.HalfCode:
                    this.NameSize = 50;
                    break;
                case TextBox_Style.CodeValue:
                    this.NameSize = 100;
                    break;
                case TextBox_Style.CodeName:
                    // The CodeName style makes the name 150 wide while the same style makes the
                    // code 200 wide.
                    this.NameSize = 150;
                    break;
                case TextBox_Style.Wide:
                    this.NameSize = 400;
                    break;
                case TextBox_Style.Fill:
                    break;
            }


            // A final layout with the widths the property setters above may have changed.
            SetControlSize(codeSize, nameSize, codeMaxLength, nameMaxLength);
		}

        private void uniOpenPopup_Load(object sender, EventArgs e)
        {
            // The hotkey is read from global settings on every Load into the static HK, so all
            // instances share it.
            SetHotkey();
        }

        /// <summary>
        /// Uses the code box's Value instead of Text, so it can differ from CodeValue while the
        /// text is being edited.
        /// </summary>
        public override string ToString()
        {
            if (uniTextBox_Code.Value != null)
                return uniTextBox_Code.Value.ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Walks up the parents to decide whether the control sits in a search form. One non-panel
        /// ancestor may separate two panels; two in a row end the walk. The result is only ever
        /// uniSearchForm, when a chain of panels reaches one, or uniNormal.
        /// </summary>
        private enumDef.PanelType GetAttachedPaneltype()
        {
            miraVio.AppFramework.UI.Controls.uniControls.IUniPanelControl attachedPaneltype;
            Control tmpControl = this;

            do
            {
                tmpControl = tmpControl.Parent;
                attachedPaneltype = tmpControl as miraVio.AppFramework.UI.Controls.uniControls.IUniPanelControl;
                if (attachedPaneltype == null)
                {
                    tmpControl = tmpControl.Parent;
                    attachedPaneltype = tmpControl as miraVio.AppFramework.UI.Controls.uniControls.IUniPanelControl;
                }

            } while (tmpControl != null && attachedPaneltype != null && attachedPaneltype.PanelType != enumDef.PanelType.uniSearchForm);

            if (attachedPaneltype != null)
            {
                return attachedPaneltype.PanelType;
            }
            return enumDef.PanelType.uniNormal;
        }
        #region miraVio.AppFramework.UI.Controls.uniControls.IUniInputControl 멤버

        /// <summary>
        /// Compares the code against the uni_TakeVirgin baseline as strings; a change only in the
        /// name never counts as dirty.
        /// </summary>
        bool miraVio.AppFramework.UI.Controls.uniControls.IUniInputControl.uni_IsDirty
        { 
            get 
            { 
                if (this._orgValue == null)
                {
                    return false;
                }

                return !this._orgValue.Equals(this.CodeValue);
            }
        }

        void miraVio.AppFramework.UI.Controls.uniControls.IUniInputControl.uni_TakeVirgin()
        { 
            this._orgValue = this.CodeValue;
        }

        #endregion

        #region miraVio.AppFramework.UI.Controls.uniControls.IUniControl 멤버

        /// <summary>
        /// Registers the control with the view as a condition input inside a search form, or as a
        /// data input otherwise. It then passes the view to both text boxes and evaluates the popup
        /// master row. Popup master info must be set before this call for lookups to be enabled.
        /// </summary>
        void miraVio.AppFramework.UI.Controls.uniControls.IUniControl.uni_Init(miraVio.AppFramework.UI.Controls.uniControls.IUniViewControl view)
        {
            _view = view;
            _view.AllControls.Add(this);

            if (this.GetAttachedPaneltype() == Variables.enumDef.PanelType.uniSearchForm)
            {
                _view.AllConditionInputControls.Add(this);
            }
            else
            {
                _view.AllDataInputControls.Add(this);
            }

            this.uniTextBox_Code.SetView(this._view);
            this.uniTextBox_Name.SetView(this._view);

            this.IsStatementsInfo = this.SetStateMentsInfo();
        }

        void miraVio.AppFramework.UI.Controls.uniControls.IUniControl.uni_Load()
        {
        }

        #endregion

        #region miraVio.AppFramework.UI.Controls.uniControls.IParticipantIn 멤버
        /// <summary>
        /// Operation membership as a bit mask; uni_ParticipateIn is true if any requested bit is
        /// present. With bits 0101, asking for 0100 gives true and 0010 gives false.
        /// </summary>
        int _operationBits;
        public bool uni_ParticipateIn(int bits)
        {
            return (_operationBits & bits) > 0;
        }

        public void uni_AddOperation(int bits)
        {
            _operationBits |= bits;
        }

        public void uni_RemoveOperation(int bits)
        {
            _operationBits &= ~bits;
        }

        #endregion

        #region miraVio.AppFramework.UI.Controls.uniControls.IUniInnerControlAccessor 멤버

        public miraVio.AppFramework.UI.Controls.uniControls.UniCntrolType uni_GetControlType()
        {
            return miraVio.AppFramework.UI.Controls.uniControls.UniCntrolType.InputComposite;
        }

        public miraVio.AppFramework.UI.Controls.uniControls.IValueEntry uni_GetValueEntry()
        {
            return this;
        }

        #endregion

        #region miraVio.AppFramework.UI.Controls.uniControls.IValueEntry 멤버

        /// <summary>
        /// The index of each name here is the nameIdx used by SetValue and GetValue. Other indexes
        /// are ignored by SetValue and give null from GetValue.
        /// </summary>
        string[] miraVio.AppFramework.UI.Controls.uniControls.IValueEntry.PropertyNames
        {
            get { return new string[] { "uniTextBox_Code.Value", "uniTextBox_Name.Value", "uniTextBox_Code.Text", "uniTextBox_Name.Text" }; }
        }

        void miraVio.AppFramework.UI.Controls.uniControls.IValueEntry.SetValue(int nameIdx, object val)
        {
            switch (nameIdx)
            {
                case 0: uniTextBox_Code.Value = val; break;
                case 1: uniTextBox_Name.Value = val; break;
                case 2: uniTextBox_Code.Text = Convert.ToString(val); break;
                case 3: uniTextBox_Name.Text = Convert.ToString(val); break;
            }
        }

        object miraVio.AppFramework.UI.Controls.uniControls.IValueEntry.GetValue(int nameIdx)
        {
            object retVal = null;
            switch (nameIdx)
            {
                case 0: retVal = uniTextBox_Code.Value; break;
                case 1: retVal = uniTextBox_Name.Value; break;
                case 2: retVal = uniTextBox_Code.Text; break;
                case 3: retVal = uniTextBox_Name.Text; break;
            }
            return retVal;
        }

        #endregion

        #region miraVio.AppFramework.UI.Controls.uniControls.IOpenPopup 멤버


        /// <summary>
        /// Matches the ent program entry by this control's Name; with no entry, PopupId, NameId and
        /// _entControl keep their values.
        /// </summary>
        void miraVio.AppFramework.UI.Controls.uniControls.IOpenPopup.SetEntProgram(EntProgram entProgram)
        {
            if (entProgram.EntControls.ContainsKey(this.Name))
            {
                _entControl = entProgram.EntControls[this.Name];
                this.PopupId = _entControl.PageID;
                this.NameId = _entControl.PopupNameID;
            }
        }

        /// <summary>
        /// Only the first row is kept; any further rows are ignored.
        /// </summary>
        void miraVio.AppFramework.UI.Controls.uniControls.IOpenPopup.SetPopupMasterInfo(DataRow[] rows)
        {
            _drPopupMasterInfo = rows[0];
        }
        #endregion

        #region miraVio.AppFramework.UI.Controls.uniControls.IUniControl 멤버

        string miraVio.AppFramework.UI.Controls.uniControls.IUniControl.Name
        {
            get { return this.Name; }
        }

        #endregion

 #region uniOpenPopup KeyDown_Event 처리

        /// <summary>
        /// Fires the button logic only when the key and all three modifier states match exactly, so
        /// extra modifiers prevent the popup.
        /// </summary>
        private void uniTextBox_Code_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == uniOpenPopup.HK.Key && e.Alt == uniOpenPopup.HK.ALT && e.Control == uniOpenPopup.HK.Ctrl && e.Shift == uniOpenPopup.HK.Shift)
            {
                this.uniButton_Click(sender, e);
            }
        }


        private struct Hotkey
        {
            public System.Windows.Forms.Keys Key;
            public bool ALT;
            public bool Ctrl;
            public bool Shift;
        }

        /// <summary>
        /// Static, so it is shared by every instance and rewritten by each Load.
        /// </summary>
        private static Hotkey HK;

        /// <summary>
        /// Resets the hotkey and then decodes the "ShowPopup" Shortcut name from global settings.
        /// Windows Forms shortcuts are key codes plus modifier flags: Shift 65536, Ctrl 131072, Alt
        /// 262144. CtrlF5 is 131072 + 116, which falls in the Ctrl range and gives Ctrl with F5. A
        /// name that Enum.Parse does not recognise throws, and values outside the ranges leave the
        /// reset defaults.
        /// </summary>
        private void SetHotkey()
        {
            //기본값
            HK.Key = Keys.None;
            HK.ALT = false;
            HK.Ctrl = false;
            HK.Shift = false;

            if (CommonVariable.gHotkey.ContainsKey("ShowPopup"))
            {
                Shortcut tmpKey = (Shortcut)Enum.Parse(typeof(System.Windows.Forms.Shortcut), CommonVariable.gHotkey["ShowPopup"]);

                //Key
                if (((int)tmpKey) > 0 && ((int)tmpKey) <= 123) //F1~F12
                {
                    HK.Key = (Keys)tmpKey;
                }
                else if (((int)tmpKey) > 123 && ((int)tmpKey) <= 65659) //Shift
                {
                    HK.Shift = true;
                    HK.Key = (Keys)((int)tmpKey - 65536);
                }
                else if (((int)tmpKey) > 65659 && ((int)tmpKey) <= 131195) //Ctrl
                {
                    HK.Ctrl = true;
                    HK.Key = (Keys)((int)tmpKey - 131072);
                }
                else if (((int)tmpKey) > 131195 && ((int)tmpKey) <= 196731) //Shift+Ctrl
                {
                    HK.Shift = true;
                    HK.Ctrl = true;
                    HK.Key = (Keys)((int)tmpKey - 65536 - 131072);
                }
                else if (((int)tmpKey) > 196731 && ((int)tmpKey) <= 262267) //Alt
                {
                    HK.ALT = true;
                    HK.Key = (Keys)((int)tmpKey - 262144);
                }
            }
        }
        #endregion

        #region 컨트롤 사이즈에 맞는 Name컨트롤 변경 구현
        
        /// <summary>
        /// Changes only the name box width so that the three children fit the control; positions
        /// stay as they are. At width 200 with children 100 + 21 + 100, the overflow is 21 and the
        /// name becomes 100 − 21 − 2 = 77. At width 250 it becomes 250 − 100 − 21 − 2 = 127. A
        /// result of zero or less leaves the width unchanged.
        /// </summary>
        private void uniOpenPopup_Resize(object sender, EventArgs e)
        {
            //가로의 길이가 크다고 했을때
            int controlWidth = this.uniTextBox_Code.Size.Width 
                + uniTextBox_Name.Size.Width
                + uniButton_OpenPopup.Size.Width;

            int nameSize = this.uniTextBox_Name.Size.Width;
            int nameChangeWidth = nameSize - (controlWidth - this.Size.Width) - 2;

            //컨트롤의 가로 길이가 길때.
            if(controlWidth > this.Size.Width)
            {
                //이름컨트롤 사이즈 변경
                if (nameChangeWidth > 0)
                {
                    uniTextBox_Name.Size = new Size(nameChangeWidth, uniTextBox_Name.Size.Height );
                }
            }
            //컨트롤의 가로길이가 작을때.
            else
            {
                //조금의 간격을 두기 위하여 -2의 값을 사용.
                nameChangeWidth = this.Size.Width - this.uniTextBox_Code.Size.Width
                    - uniButton_OpenPopup.Size.Width - 2;  

                //이름컨트롤 사이즈 변경
                if (nameChangeWidth > 0)
                {
                    uniTextBox_Name.Size = new Size(nameChangeWidth, uniTextBox_Name.Size.Height);
                }
            }
        }
        #endregion
    }
}
