/*
 * A check box that joins the view framework. uni_Init registers it with a view and sorts it into
 * the condition or the data input list by walking up to its panel. uni_TakeVirgin and uni_IsDirty
 * track edits against a snapshot, and IValueEntry exposes Checked by index. RequiredField and
 * LockedField share one rule for choosing the style set, in which Lock wins over Required. While
 * the box is locked, mouse and space-key handling keep Checked from changing, and the box leaves
 * the tab order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls
{
    public class uniCheckBox : Infragistics.Win.UltraWinEditors.UltraCheckEditor, IUniInputControl, IValueEntry
    {
        //Variables (IUniControl default properties)
        #region Variables

        private string _uniALT;
        private enumDef.FieldType fieldType = new enumDef.FieldType();
        bool isRequired = false;
        bool isLocked = false;
        /// <summary>
        /// Set by a left-button mouse down and cleared on mouse up, so OnClick and OnDoubleClick
        /// only undo toggles that came from the left mouse button.
        /// </summary>
        bool LeftMousePressed = false;

        IUniViewControl _view = null;
        /// <summary>
        /// Bit flags for the operations the control takes part in, changed only by uni_AddOperation
        /// and uni_RemoveOperation.
        /// </summary>
        int _operationBits = 0;
        /// <summary>
        /// Snapshot of Checked taken by uni_TakeVirgin. It starts as false, so a box that is
        /// checked before the first snapshot reports dirty.
        /// </summary>
        bool _orgValue = false;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region uniControls

        [Description(""),
        Category("miraVio Framework")]
        public string uniALT
        {
            get { return _uniALT; }
            set { _uniALT = value; }
        }

        [Description(""),
        Category("miraVio")]
        public enumDef.FieldType FieldType
        {
            get { return fieldType; }
            set { fieldType = value; }
        }
        
        [Description(""),
        Category("miraVio"),
        Browsable(false)]
        public bool RequiredField
        {
            get { return isRequired; }
            set
            {
                isRequired = value;
                // A locked box keeps the Lock style, but the required flag is still stored so that
                // unlocking can pick Required or Default.
                if (!isLocked)
                {
                    if (isRequired)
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
            get { return isLocked; }
            set 
            {
                // Unlocking restores Required or Default from the stored required flag, so the two
                // setters can be called in either order.
                isLocked = value;
                if (isLocked)
                {
                    this.TabStop = false;
                    this.StyleSetName = "Lock";

                }
                else
                {
                    this.TabStop = true;
                    if (isRequired)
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

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                LeftMousePressed = true;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            LeftMousePressed = false;
            base.OnMouseUp(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // While the box is locked, a space key-up is not passed to the base handler, so the
            // keyboard can't flip the box.
            if (e.KeyCode == Keys.Space )
            {                
                if (isLocked)
                {
                    return;
                }
            }
            base.OnKeyUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // This runs after the base click handling. A left-button click on a locked box flips
            // Checked once more, which cancels the toggle made by the click, so the value stays
            // put.
            if (isLocked && LeftMousePressed)
            {
                this.Checked = !this.Checked;
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // Each click of a double click is handled the same way while the box is locked.
            if (isLocked && LeftMousePressed)
            {
                this.Checked = !this.Checked;
            }
        }

        #endregion


        #region Constructors

        public uniCheckBox()
        {
            InitializeComponent();
            this.uniControlInitProperty();
        }

        public uniCheckBox(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            this.uniControlInitProperty();
        }

        /// <summary>
        /// Layout defaults shared by both constructors: bottom-left anchoring and a 4-pixel top
        /// margin.
        /// </summary>
        private void uniControlInitProperty()
        {
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
        }



        #endregion

        #region Private Methods

        /// <summary>
        /// Walks up the parent chain one or two ancestors per pass. It stops at a TopPanel, at the
        /// top of the chain, or after a pass that finds no panel, and it reports BottomPanel when
        /// no panel is held at the stop. Example: for a box in a group box in a TopPanel, the first
        /// pass skips the group box, lands on the TopPanel and returns TopPanel.
        /// </summary>
        private enumDef.PanelType GetAttachedPaneltype()
        {
            IUniPanelControl pnl;
            Control ctrl = this;
            do
            {
                ctrl = ctrl.Parent;
                pnl = ctrl as IUniPanelControl;

                // A parent that is not a panel is skipped by looking one level higher within the
                // same pass.
                if (pnl == null && ctrl != null)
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
        #endregion


        #region IUniControl Impliments

        #region IUniInputControl 

        #region IUniControl
        public bool uni_IsDirty
        {
            get
            {
                return !_orgValue.Equals(this.Checked);
            }
        }

        public void uni_TakeVirgin()
        {
            _orgValue = this.Checked;
        }

        public void uni_Init(IUniViewControl view)
        {
            // Every control goes into AllControls. It then goes into the condition list when it
            // sits inside a TopPanel and into the data list otherwise.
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
        }

        public bool uni_ParticipateIn(int bits)
        {
            // True when any of the given bits is set. For example, flags 0b0101 give true for bits
            // 0b0100 and false for bits 0b0010.
            return (_operationBits & bits) > 0;
        }

        public void uni_AddOperation(int bits)
        {
            _operationBits |= bits;
        }

        public void uni_RemoveOperation(int bits)
        {
            // Clears only the given bits and leaves the others set.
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
            get { return new string[] { "Checked" }; }
        }

        void IValueEntry.SetValue(int nameIdx, object val)
        {
            switch (nameIdx)
            {
                case 0:
                    // Convert.ToBoolean accepts a bool, a number (nonzero counts as true) or the
                    // strings "True" and "False". Indexes other than 0 are ignored.
                    this.Checked = Convert.ToBoolean(val); break;
                default: break;
            }
        }

        object IValueEntry.GetValue(int nameIdx)
        {
            object rtnVal = null;
            switch (nameIdx)
            {
                case 0:
                    rtnVal = this.Checked; break;
                default: break;
            }
            // Returns null for any index other than 0.
            return rtnVal;
        }

        #endregion

        #endregion        

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
