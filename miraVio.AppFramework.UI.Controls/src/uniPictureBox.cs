/*
 * Picture box input control that registers with a view, reports whether its image changed since a
 * snapshot and holds operation bits. uni_Init adds it to the view's full control list and, after
 * searching up its parent chain for a condition panel, to either the condition or the data input
 * list. It returns no value entry, so the view cannot read or write the image through IValueEntry.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;

using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.uniControls;

namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    /// uniPictureBox<br/>
    /// - Infragistics.Win.UltraWinEditors.UltraPictureBox<br/>
    /// - implements : IUniInputControl<br/>
    /// </summary>
    public partial class uniPictureBox : UltraPictureBox, IUniInputControl
    {
        private IUniViewControl _view;
        private int _operationBits = 0;
        private Object _orgValue;

        public uniPictureBox()
        {
            InitializeComponent();
            // Both constructors end with the same solid blue border the panel uses for its
            // condition and data frames.
            DrawBorder();
        }

        public uniPictureBox(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            DrawBorder();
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
                // Compares the current image with the one stored by uni_TakeVirgin, including an
                // empty snapshot.
                return !Object.Equals(_orgValue, this.Image);
            }
        }

        public void uni_TakeVirgin()
        {
            // Keeps the current Image reference as the baseline for uni_IsDirty.
            _orgValue = this.Image;
        }

        public void uni_Init(IUniViewControl view)
        {
            _view = view;
            _view.AllControls.Add(this);

            // Any result other than ConditionPanel, including NoneInitialized, files the control
            // as data input.
            if (GetAttachedPaneltype() == enumDef.PanelType.ConditionPanel)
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
            return UniCntrolType.NoneInputSingle;
        }

        public IValueEntry uni_GetValueEntry()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Climbs two parent levels per pass: the parent, then the grandparent if the parent is not
        /// a panel. It keeps climbing past panels that are not condition panels and stops with no
        /// panel when both levels lack one, so the result is only ever ConditionPanel or
        /// NoneInitialized. For example, in a DataPanel on a Form, the DataPanel is found, then
        /// neither the Form nor its null parent is a panel, which gives NoneInitialized.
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

            if (attachedUniPanelControl != null)
            {
                return attachedUniPanelControl.PanelType;
            }

            return enumDef.PanelType.NoneInitialized;
        }

        private void DrawBorder()
        {
            this.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Appearance.BorderColor =  Color.FromArgb(76, 119, 198);
        }
    }
}
