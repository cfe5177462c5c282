/*
 * A drop-down list that joins the view framework like the check box does: it registers in uni_Init
 * and tracks SelectedIndex for dirty checks. Its items can be narrowed by the view's
 * authentication objects, which are matched to the control by name, ignoring case. uni_Load
 * filters a bound data table, and OnAfterDropDown removes unbound items that fail verification.
 * ComboType decides whether the major code or the select/from query strings are kept. Pressing
 * Enter inside a TopPanel runs the view's Query command, and hovering shows the selected item's
 * text as a tooltip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.DataAuthentication;

namespace miraVio.AppFramework.UI.Controls
{
    public class uniCombo : Infragistics.Win.UltraWinEditors.UltraComboEditor, IUniInputControl, IValueEntry
    {
        //Variables (IUniControl default properties)
        #region Variables
        private string _uniALT;
        private enumDef.FieldType _fieldType = new enumDef.FieldType();
        private bool _isRequired = false;
        private bool _isLocked = false;

        private string _majorCd = "";

        private string _selectQuery = "";
        private string _fromQuery = "";
        private string _whereQuery = "";

        IUniViewControl _view = null;
        int _operationBits = 0;
        /// <summary>
        /// Snapshot of SelectedIndex. It starts at -1, which matches no selection, so a combo that
        /// already has a selection before the first uni_TakeVirgin reports dirty.
        /// </summary>
        int _orgValue = -1;
        /// <summary>
        /// Design-time width preset, applied by resizeUserControl.
        /// </summary>
        Combo_Style _Combo_Style = new Combo_Style();
        enumDef.ComboType _comboType = new enumDef.ComboType();

        private System.ComponentModel.IContainer components = null;

        #endregion


        #region properties

        bool _AddEmptyRow = false;

        [Description(""),
        Category("miraVio")]
        public bool AddEmptyRow
        {
            get { return _AddEmptyRow; }
            set { _AddEmptyRow = value; }
        }
        [Description(""),
        Category("miraVio")]
        public Combo_Style Style
        {
            get { return _Combo_Style; }

            set
            {
                _Combo_Style = value;
                // The resize only takes effect in the designer; at run time the style is just
                // stored.
                resizeUserControl();
            }
        }
        [Description(""),
        Category("miraVio")]
        public string uniALT
        {
            get { return _uniALT; }
            set { _uniALT = value; }
        }
        [Description(""),
        Category("miraVio")]
        public enumDef.FieldType FieldType
        {
            get { return _fieldType; }
            set { _fieldType = value; }
        }

        [Description(""),
        Category("miraVio"),
        Browsable(false)]
        public bool RequiredField
        {
            get { return _isRequired; }
            set
            {
                _isRequired = value;
                if (!_isLocked)
                {
                    if (_isRequired)
                    {
                        this.StyleSetName = "Required";
                    }
                    else
                    {
                        this.StyleSetName = "Default";
                    }
                }
            }
        }
        [Description(""),
        Category("miraVio"),
        Browsable(false)]
        public bool LockedField
        {
            get { return _isLocked; }
            set
            {
                _isLocked = value;
                if (_isLocked)
                {
                    this.ReadOnly = true;
                    this.TabStop = false;
                    this.StyleSetName = "Lock";

                }
                else
                {
                    this.ReadOnly = false;
                    this.TabStop = true;
                    if (_isRequired)
                    {
                        this.StyleSetName = "Required";
                    }
                    else
                    {
                        this.StyleSetName = "Default";
                    }
                }
            }
        }
        [Description(""),
         Category("miraVio")]
        public enumDef.ComboType ComboType
        {
            get { return _comboType; }
            set
            {
                // The two data sources are exclusive. MajorType clears the select and from
                // strings, and any other type clears the major code. The where string is kept
                // either way.
                _comboType = value;

                if (_comboType == enumDef.ComboType.MajorType)
                {
                    this.ComboSelect = "";
                    this.ComboFrom = "";
                }
                else
                {
                    this.ComboMajorCd = "";
                }
            }
        }
        [Description(""),
        Category("miraVio")]
        public string ComboMajorCd
        {
            get { return _majorCd; }
            set
            {
                _majorCd = value;
            }
        }

        [Description(""),
        Category("miraVio")]
        public string ComboSelect
        {
            get { return _selectQuery; }
            set
            {
                _selectQuery = value;
            }
        }

        [Description(""),
        Category("miraVio")]
        public string ComboFrom
        {
            get { return _fromQuery; }
            set
            {
                _fromQuery = value;
            }
        }

        [Description(""),
        Category("miraVio")]
        public string ComboWhere
        {
            get { return _whereQuery; }
            set
            {
                _whereQuery = value;
            }
        }

        #endregion


        #region Constructors

        public uniCombo()
        {
            InitializeComponent();
            this.uniControlInitProperty();
        }

        public uniCombo(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            this.uniControlInitProperty();
        }

        private void uniControlInitProperty()
        {
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Margin = new System.Windows.Forms.Padding(0);
            // DropDownList limits input to picking items from the list. Each item is the font
            // height plus 3 pixels tall.
            this.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.DropDownListWidth = -1;
            this.ValueList.ItemHeight = this.FontHeight + 3;
        }

        private void resizeUserControl()
        {
            // Widths per style are Normal 92, Small 150 and Large 200 pixels, keeping the current
            // height. Default leaves the size alone.
            if (this.DesignMode == false) return;
            switch (_Combo_Style)
            {
                case Combo_Style.Normal:
                    this.Size = new Size(92, this.Size.Height);
                    break;
                case Combo_Style.Small:
                    this.Size = new Size(150, this.Size.Height);
                    break;
                case Combo_Style.Large:
                    this.Size = new Size(200, this.Size.Height);
                    break;
                case Combo_Style.Default:
                default: break;

            }
        }
        #endregion


        #region IUniControl Impliments

        #region IUniInputControl 
        #region IUniControl
        public bool uni_IsDirty
        {
            get
            {
                // Indexes are compared, not values, so an item reselected at the same position
                // counts as unchanged.
                return !_orgValue.Equals(this.SelectedIndex);
            }
        }

        public void uni_TakeVirgin()
        {
            _orgValue = this.SelectedIndex;
        }

        public void uni_Init(IUniViewControl view)
        {
            _view = view;
            _view.AllControls.Add(this);
            if (GetAttachedPaneltype() == enumDef.PanelType.TopPanel)
            {
                _view.AllConditionInputControls.Add(this);
            }
            else
            {
                _view.AllDataInputControls.Add(this);
            }
        }

        public void uni_Load()
        {
            // Filtering needs a view set by uni_Init and a view that carries authentication
            // objects; without either, nothing is filtered.
            if (_view == null)
            {
                return;
            }
            if (_view.AllAuthObjects == null)
            {
                return;
            }

            // The first auth object whose ControlID equals this control's Name, ignoring case,
            // applies; for example, "cboItem" matches "CBOITEM".
            AuthenticationObject authObject = _view.AllAuthObjects.Find(delegate(AuthenticationObject o)
            {
                return o.ControlID.ToLower() == this.Name.ToLower();
            });

            if (authObject != null)
            {
                // Only bound sources are filtered here; unbound item lists are pruned when the
                // list drops down.
                if (this.DataSource != null)
                {
                    if (this.DataSource is DataSet)
                    {
                        // For a DataSet, the table named by DataMember is the one filtered.
                        DataTable dt = (this.DataSource as DataSet).Tables[this.DataMember];

                        // The key column is chosen in this order: "code", then "minor_cd", then
                        // the table's first column.
                        if (dt.Columns.Contains("code"))
                        {
                            authObject.FilterDatas(dt, "code");
                        }
                        else if (dt.Columns.Contains("minor_cd"))
                        {
                            authObject.FilterDatas(dt, "minor_cd");
                        }
                        else
                        {
                            authObject.FilterDatas(dt, dt.Columns[0].ColumnName);
                        }
                    }
                    else if (this.DataSource is DataTable)
                    {
                        // A directly bound table is filtered using the same column choice.
                        DataTable dt = (DataTable)this.DataSource;
                        if (dt.Columns.Contains("code"))
                        {
                            authObject.FilterDatas(dt, "code");
                        }
                        else if (dt.Columns.Contains("minor_cd"))
                        {
                            authObject.FilterDatas(dt, "minor_cd");
                        }
                        else
                        {
                            authObject.FilterDatas(dt, dt.Columns[0].ColumnName);
                        }
                    }
                }
            }
        }

        public bool uni_ParticipateIn(int bits)
        {
            // True when the stored flags share any bit with the argument.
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

        string IUniControl.Name
        {
            get { return this.Name; }
        }


        public UniCntrolType uni_GetControlType()
        {
            return UniCntrolType.InputSingle;
        }

        public IValueEntry uni_GetValueEntry()
        {
            return this;
        }

        #endregion

        #region IValueEntry impimentation

        string[] IValueEntry.PropertyNames
        {
            // Indexes 0, 1 and 2 map to Value, SelectedIndex and SelectedText in both SetValue and
            // GetValue.
            get { return new string[] { "Value", "SelectedIndex", "SelectedText" }; }
        }

        void IValueEntry.SetValue(int nameIdx, object val)
        {
            switch (nameIdx)
            {
                case 0:
                    this.Value = val;
                    break;
                case 1:
                    // Convert.ToInt32 turns a value such as "2" or 2L into an index. Unknown
                    // indexes are ignored, and GetValue returns null for them.
                    this.SelectedIndex = Convert.ToInt32(val);
                    break;
                case 2:
                    this.SelectedText = Convert.ToString(val);
                    break;
                default: break;
            }
        }

        object IValueEntry.GetValue(int nameIdx)
        {
            object rtnVal = null;
            switch (nameIdx)
            {
                case 0:
                    rtnVal = this.Value;
                    break;
                case 1:
                    rtnVal = this.SelectedIndex;
                    break;
                case 2:
                    rtnVal = this.SelectedText;
                    break;
                default: break;
            }
            return rtnVal;
        }

        #endregion

        #endregion

        /// <summary>
        /// Uses the same upward walk as the check box. Each pass covers one or two ancestors, and
        /// the walk stops at a TopPanel or after a pass without a panel. It returns BottomPanel
        /// when no panel is held at the end.
        /// </summary>
        private enumDef.PanelType GetAttachedPaneltype()
        {
            IUniPanelControl pnl;
            Control ctrl = this;
            do
            {
                ctrl = ctrl.Parent;
                pnl = ctrl as IUniPanelControl;

                if (pnl == null)
                {
                    ctrl = ctrl.Parent;
                    pnl = ctrl as IUniPanelControl;
                }

            } while (ctrl != null && (pnl != null && pnl.PanelType != enumDef.PanelType.TopPanel));

            if (pnl != null)
            {
                return pnl.PanelType;
            }
            return enumDef.PanelType.BottomPanel;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Without a view, the handler returns before calling the base, so the base never sees
            // the key press.
            if (_view == null)
            {
                return;
            }

            // Enter in a condition panel fires the view's "Query" command before the key reaches
            // the base handler.
            if (e.KeyChar == '\r' && GetAttachedPaneltype() == enumDef.PanelType.TopPanel)
            {
                _view.Commands("Query");//Query Fire
            }

            base.OnKeyPress(e);
        }

        protected override void OnBeforeDropDown(System.ComponentModel.CancelEventArgs args)
        {
            base.OnBeforeDropDown(args);
        }

        protected override void OnAfterDropDown(EventArgs args)
        {
            base.OnAfterDropDown( args);
            if (_view == null)
            {
                return;
            }

            // Only unbound combos are pruned here; bound ones are left to uni_Load.
            if (this.DataSource == null && _view.AllAuthObjects != null)
            {
                AuthenticationObject authObject = _view.AllAuthObjects.Find(delegate(AuthenticationObject o)
                {
                    return o.ControlID.ToLower() == this.Name.ToLower();
                });

                if (authObject != null)
                {
                    for (int i = 0; i < Items.Count; i++)
                    {
                        // Each item's text is checked with VerifyData. After a removal, i is
                        // stepped back so the item that moved into slot i is checked next.
                        // Example: with items A, B and C where B fails, B is removed at i = 1, i
                        // drops to 0, and the loop resumes at 1 with C.
                        if (authObject.VerifyData(Items[i].ToString()) == false)
                        {
                            Items.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
        }

        ToolTip uniComboToolTip = new ToolTip();
        private void uniCombo_MouseHover(object sender, EventArgs e)
        {            
            // Clears the earlier tip so only the current selection's text is shown; with no
            // selection, an empty tip is set.
            uniComboToolTip.RemoveAll();

            if (this.SelectedItem == null)
            {
                uniComboToolTip.SetToolTip(this, ""); 
            }
            else
            {
                uniComboToolTip.SetToolTip(this, this.SelectedItem.DisplayText); 
            }           
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the hover tooltip handler. Both constructors call this before applying the
        /// framework defaults.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.MouseHover += new System.EventHandler(this.uniCombo_MouseHover);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
