/*
 * Wraps an Infragistics group box as a framework control. uni_Init registers it in a view's
 * control list, and a bit mask records which operations it takes part in. It reports itself as a
 * non-input composite control and does nothing on load.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;

using miraVio.AppFramework.UI.Controls.uniControls;

namespace miraVio.AppFramework.UI.Controls
{
    public class uniGroupBox : UltraGroupBox, IUniControl
    {
        #region Event Handler & Field

        private IUniViewControl _view;
        private int _operationBits;

        public uniGroupBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor, used when the box is added to a component container, applies the
        /// left anchor and margin. The parameterless one keeps the defaults.
        /// </summary>
        public uniGroupBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            uniControlInitProperty();
        }

        #endregion

        #region IUniControl 멤버
        string IUniControl.Name
        {
            get { return this.Name; }
        }

        public void uniControlInitProperty()
        {
            this.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Margin = new System.Windows.Forms.Padding(5, 1, 0, 0);
        }

        public void uni_Init(IUniViewControl view)
        {
            // Keeps the view and adds this control to the view's AllControls list.
            _view = view;
            _view.AllControls.Add(this);
        }

        public void uni_Load()
        {
        }

        public bool uni_ParticipateIn(int bits)
        {
            // True if any requested bit is set: with 0b0101 stored, asking for 0b0100 gives true
            // and asking for 0b0010 gives false.
            return (_operationBits & bits) > 0;
        }

        public void uni_AddOperation(int bits)
        {
            _operationBits |= bits;
        }

        public void uni_RemoveOperation(int bits)
        {
            // Clears only the given bits, so removing 0b0001 from 0b0101 leaves 0b0100.
            _operationBits &= ~bits;
        }

        public UniCntrolType uni_GetControlType()
        {
            return UniCntrolType.NoneInputComposite;
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
