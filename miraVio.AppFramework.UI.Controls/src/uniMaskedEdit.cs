/*
 * Extends an Infragistics masked edit so a framework view can register it as an input control and
 * read or write its value by index. uni_Init puts the control in either the view's condition-input
 * list or its data-input list, depending on whether GetAttachedPaneltype finds a condition panel
 * among its ancestors. The RequiredField and LockedField setters share two flags to pick the style
 * set, and locking takes precedence over the required look. IValueEntry exposes Value and Text by
 * index, and the control also shows its text as a tooltip on hover and handles Ctrl+A as
 * select-all.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;
using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.uniControls;

namespace miraVio.AppFramework.UI.Controls
{
    public class uniMaskedEdit : Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit, IUniInputControl, IValueEntry
    {
        # region < Properties >
        private string _uniALT = null;
        [Description(""), Category("miraVio")]
        public string uniALT
        {
            get { return _uniALT; }
            set { _uniALT = value; }
        }

        private enumDef.FieldType _fieldType;
        [Description(""), Category("miraVio")]
        public enumDef.FieldType FieldType
        {
            get { return _fieldType; }
            set { _fieldType = value; }
        }

        [Description(""), Category("miraVio"), Browsable(false)]
        public bool RequiredField
        {
            get { return _isRequired; }
            // While locked, setting this only records the flag. The Lock style stays until
            // LockedField is cleared, which then applies Required or Default based on it.
            set
            {
                _isRequired = value;
                if(!_isLocked)
                {
                    if(_isRequired)
                        StyleSetName = "Required";
                    else
                        StyleSetName = "Default";
                }
            }
        }

        /// <summary>
        /// BackColor를 readonly로 변경
        /// </summary>
        [Description(""), Category("miraVio"), Browsable(false)]
        public bool LockedField
        {
            get { return _isLocked; }
            // Locking makes the editor read-only and removes it from the tab order. Unlocking
            // restores both and picks the style from the required flag, e.g. required and unlocked
            // gives Required.
            set
            {
                _isLocked = value;
                if(_isLocked)
                {
                    ReadOnly = true;
                    TabStop = false;
                    StyleSetName = "Lock";
                }
                else
                {
                    ReadOnly = false;
                    TabStop = true;
                    if(_isRequired)
                        StyleSetName = "Required";
                    else
                        StyleSetName = "Default";
                }
            }
        }

        private bool _isRequired = false;
        private bool _isLocked = false;
        #endregion

        /// <summary>
        /// One per instance, refreshed on each hover by uniMaskedEdit_MouseHover.
        /// </summary>
        private ToolTip uniMaskedEditToolTip = new ToolTip();
        #region Constructors & Destructors
        public uniMaskedEdit()
        {
            InitializeComponent();
            uniControlInitProperty();
        }
        public uniMaskedEdit(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            uniControlInitProperty();
        }
        #endregion

        #region Packaging Proeprties
        #endregion

        #region Events

        #endregion

        #region Functions
        /// <summary>
        /// Anchors bottom-left with no margin; both constructors call it after InitializeComponent.
        /// </summary>
        public void uniControlInitProperty()
        {
            Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Margin = new Padding(0);
        }

        /// <summary>
        /// Walks up the parent chain up to two levels per pass, climbing past panels of other
        /// types. It stops when a pass finds no panel or finds a Condition panel, so the result is
        /// only ever Condition or Default. Example: edit inside a layout inside a Condition panel;
        /// the first step reaches the layout and the second the panel, giving Condition. Two
        /// non-panel levels above a Default panel give Default.
        /// </summary>
        private enumDef.PanelType GetAttachedPaneltype()
        {
            IUniPanelControl panel;
            Control c = this;
            do
            {
                c = c.Parent;
                panel = c as IUniPanelControl;

                if (panel == null && c != null)
                {
                    // Two steps per pass allow a panel wrapped in one intermediate container; it
                    // is skipped once the first step has reached the top (null parent).
                    c = c.Parent;
                    panel = c as IUniPanelControl;
                }
            } while (c != null && (panel != null && panel.PanelType != enumDef.PanelType.Condition));

            if (panel != null)
            {
                return panel.PanelType;
            }
            else
            {
                return enumDef.PanelType.Default;
            }

        }

        #endregion

        #region IUniControl 메서드 구현

        private int _operationBits = 0;
        private string _orgValue = null;

        /// <summary>
        /// False until uni_TakeVirgin records a baseline; after that, dirty means the current Text
        /// differs from the recorded string.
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

        private IUniViewControl _view = null;
        /// <summary>
        /// The list is chosen once, from the parent chain at call time, so the control must already
        /// sit inside its panel when the view calls this.
        /// </summary>
        public void uni_Init(IUniViewControl view)
        {
            _view = view;
            _view.AllControls.Add(this);
            if (GetAttachedPaneltype() == enumDef.PanelType.Condition)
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
        }

        /// <summary>
        /// True when the masks share a set bit, e.g. 6 &amp; 2 = 2 &gt; 0.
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
        /// Clears only the given bits, e.g. 7 &amp; ~4 = 3.
        /// </summary>
        public void uni_RemoveOperation(int bits)
        {
            _operationBits &= ~bits;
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

        #region IValueEntry 멤버 구현

        string[] IValueEntry.PropertyNames
        {
            get { return new string[] { "Value", "Text" }; }
        }

        void IValueEntry.SetValue(int nameIdx, object val)
        {
            // Index 0 writes Value and index 1 writes Text, matching the order in PropertyNames.
            // Convert.ToString turns null into an empty string, and other indexes are ignored.
            switch (nameIdx)
            {
                case 0:
                    this.Value = val;
                    break;
                case 1:
                    this.Text = Convert.ToString(val);
                    break;
            }
        }

        object IValueEntry.GetValue(int nameIdx)
        {
            // Uses the same index order as SetValue; any other index returns null.
            object val = null;
            switch (nameIdx)
            {
                case 0:
                    val = this.Value;
                    break;
                case 1:
                    val = this.Text;
                    break;
            }
            return val;
        }

        #endregion

        /// <summary>
        /// ToolTip
        /// </summary>
        private void uniMaskedEdit_MouseHover(object sender, EventArgs e)
        {
            // Clearing first keeps the tooltip in step with the current Text on every hover.
            uniMaskedEditToolTip.RemoveAll();
            uniMaskedEditToolTip.SetToolTip(this, this.Text);
        }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Only plain Ctrl+A matches; with Shift or Alt also held, Modifiers differs and the
            // key is not marked handled. Handled is set before base processing sees the key.
            if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
            {
                this.SelectAll();
                e.Handled = true;
            }

            base.OnKeyDown(e);
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only wires the hover tooltip handler, with layout suspended and resumed around it.
        /// </summary>
        private void InitializeComponent()
        {
            // uniMaskedEdit
            this.SuspendLayout();
            // ToolTip
            
            this.MouseHover += new EventHandler(uniMaskedEdit_MouseHover);
            this.ResumeLayout(false);

        }

        string IUniControl.Name
        {
            get { return Name; }
        }

    }
}
