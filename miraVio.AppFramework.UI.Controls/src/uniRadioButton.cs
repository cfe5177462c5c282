/*
 * Option set input control that can be locked so that its selection does not change, with a
 * required flag, a field type, a two-property value entry and operation bits. Locking works
 * through numIndex: uni_Init records the checked index, and while LockedField is true the
 * ValueChanged handler puts CheckedIndex back to that index. ValueChanged is subscribed in both
 * constructors and unsubscribed in Dispose. In a condition panel uni_Init must have run before
 * Enter is pressed, because the key handler sends its command through the view that uni_Init
 * stores.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;

using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.uniControls;

namespace miraVio.AppFramework.UI.Controls
{
    public partial class uniRadioButton : UltraOptionSet, IUniInputControl, IValueEntry
    {
        /// <summary>
        /// Index that uni_ValueChanged restores while locked; uni_Init sets it, and clicks refresh
        /// it only when the control is locked.
        /// </summary>
        private int numIndex = 0; //Lock시에 변하지 않도록 하기 위해 선언
        
        private string _uniALT = null;
        private enumDef.FieldType fieldType = enumDef.FieldType.NoneInitialized;
        private bool isRequired = false;
        private bool isLocked = false;

        private IUniViewControl _view;
        private int _operationBits = 0;
        private Object _orgValue;

        [Category("miraVio")]
        [Description("")]
        public string uniALT { get { return _uniALT; } set { _uniALT = value; } }

        [Category("miraVio")]
        [Description("")]
        [Browsable(false)]
        public bool RequiredField
        {
            get { return isRequired; }
            set
            {
                isRequired = value;
                // The style changes only when unlocked, so a locked control keeps its lock style;
                // both branches set the same style set, so required status alone leaves the look
                // unchanged.
                if (!isLocked)
                {
                    if (isRequired)
                    {
                        this.StyleSetName = "Default";
                    }
                    else
                    {
                        this.StyleSetName = "Default";
                    }
                }
            }
        }

        [Category("miraVio")]
        [Description("")]
        [Browsable(false)]
        public bool LockedField
        {
            get { return isLocked; }
            set
            {
                isLocked = value;
                // Locking also takes the control out of the tab order; unlocking restores the tab
                // stop and the default style.
                if (isLocked)
                {
                    this.TabStop = false;
                    this.StyleSetName = "uniRadio_Lock";
                }
                else
                {
                    this.TabStop = true;
                    if (isRequired)
                    {
                        this.StyleSetName = "Default";
                    }
                    else
                    {
                        this.StyleSetName = "Default";
                    }
                }
            }
        }

        [Category("miraVio")]
        [Description("")]
        public enumDef.FieldType FieldType { get { return fieldType; } set { fieldType = value; } }

        /// <summary>
        /// OnKeyPresse
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Enter runs the view's Query command only when the panel search finds a condition
            // panel; the key still reaches the base handler either way.
            if ((e.KeyChar == (char)Keys.Enter) 
                && (this.GetAttachedPaneltype() == enumDef.PanelType.ConditionPanel))
            {
                _view.Commands("Query");
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// OnClick
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (isLocked)
            {
                // After the base click handling, the current CheckedIndex becomes the index held
                // while locked.
                numIndex = base.CheckedIndex;
            }
        }

        /// <summary>
        /// OnDoubleClick
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            // A double-click refreshes the locked index the same way a single click does.
            base.OnDoubleClick(e);
            if (isLocked)
            {
                numIndex = base.CheckedIndex;
            }
        }

        public uniRadioButton()
        {
            InitializeComponent();
            uniControlInitProperty();
            this.ValueChanged += new EventHandler(uni_ValueChanged);
        }

        public uniRadioButton(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            uniControlInitProperty();
            this.ValueChanged += new EventHandler(uni_ValueChanged);
        }

        /// <summary>
        /// uniControlInitProperty
        /// </summary>
        private void uniControlInitProperty()
        {
            // Anchored bottom-left with a 4-pixel top margin; items are spaced 30 horizontally and
            // 10 vertically.
            this.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.Margin = new Padding(0, 4, 1, 0);
            this.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ItemSpacingHorizontal = 30;
            this.ItemSpacingVertical = 10;
        }

        /// <summary>
        /// Same walk as in uniPictureBox: it checks parent and grandparent on each pass, continues
        /// past non-condition panels and yields only ConditionPanel or NoneInitialized.
        /// </summary>
        private enumDef.PanelType GetAttachedPaneltype()
        {
            IUniPanelControl attachedUniPanelControl;

            Control currCntrl = this;

            do
            {
                currCntrl = currCntrl.Parent;
                attachedUniPanelControl = currCntrl as IUniPanelControl;

                if (attachedUniPanelControl == null && currCntrl != null)
                {
                    currCntrl = currCntrl.Parent;
                    attachedUniPanelControl = currCntrl as IUniPanelControl;
                }
            }
            while (currCntrl != null && attachedUniPanelControl != null && attachedUniPanelControl.PanelType != enumDef.PanelType.ConditionPanel);

            if(attachedUniPanelControl != null)
            {
                return attachedUniPanelControl.PanelType;
            }

            return enumDef.PanelType.NoneInitialized;
        }

        /// <summary>
        /// uni_ValueChanged
        /// </summary>
        private void uni_ValueChanged(object sender, EventArgs e)
        {
            // Any change that raises ValueChanged while locked is undone by resetting to numIndex.
            if (isLocked)
            {
                base.CheckedIndex = numIndex;
            }
        }

        #region IUiControl Implementation

        string IUniControl.Name
        {
            get { return this.Name; }
        }

        public bool uni_IsDirty
        {
            get 
            { 
                // A null snapshot means never dirty: before uni_TakeVirgin, or when it stored
                // null, this is false whatever is selected.
                return (_orgValue == null)? false 
                        : !(_orgValue.Equals(this.Value));
            }
        }

        public void uni_TakeVirgin()
        {
            _orgValue = this.Value;
        }

        public void uni_Init(IUniViewControl view)
        {
            _view = view;
            _view.AllControls.Add(this);

            if (GetAttachedPaneltype() == enumDef.PanelType.ConditionPanel)
            {
                _view.AllConditionInputControls.Add(this);
            }
            else
            {
                _view.AllDataInputControls.Add(this);
            }

            // The lock baseline is the selection at registration time.
            numIndex = CheckedIndex;
        }

        public void uni_Load()
        {
        }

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

        public UniCntrolType uni_GetControlType()
        {
            return UniCntrolType.InputSingle;
        }

        public IValueEntry uni_GetValueEntry()
        {
            // The control is its own value entry and exposes Value and Text.
            return this;
        }

        #endregion

        #region IValueEntry Implementation

        /// <summary>
        /// Member order gives the indices IValueEntry uses: Value is 0 and Text is 1, matching
        /// PropertyNames.
        /// </summary>
        private enum ValueProperty { Value, Text }

        string[] IValueEntry.PropertyNames
        {
            get
            {
                // A new array on each call, so callers can change it without affecting the
                // control.
                return new string[] { "Value", "Text" };
            }
        }

        void IValueEntry.SetValue(int nameIdx, object val)
        {
            switch ((ValueProperty)nameIdx)
            {
                // An index outside 0..1 is ignored.
                default:
                    break;
                case ValueProperty.Value:
                    base.Value = val;
                    break;
                case ValueProperty.Text:
                    this.Text = Convert.ToString(val);
                    break;
            }
        }

        object IValueEntry.GetValue(int nameIdx)
        {
            object returnValue = null;
            switch ((ValueProperty)nameIdx)
            {
                case ValueProperty.Value:
                    returnValue = base.Value;
                    break;
                case ValueProperty.Text:
                    returnValue = this.Text;
                    break;
                // Unknown indices return null.
                default:
                    break;
            }
            return returnValue;
        }

        #endregion

    }

}
