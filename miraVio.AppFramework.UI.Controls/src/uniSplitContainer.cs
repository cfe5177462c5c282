/*
 * A split container that fills its parent and joins the framework's view system. uni_Init stores
 * the view and adds this control to its AllControls list, and an integer bit mask records which
 * operations the control takes part in, edited through uni_AddOperation and uni_RemoveOperation
 * and tested with uni_ParticipateIn.
 */
using System.ComponentModel;
using System.Windows.Forms;
using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework;
namespace miraVio.AppFramework.UI.Controls
{
    public partial class uniSplitContainer : SplitContainer, IUniPanelControl, IUniControl
    {
        private enumDef.PanelType _panelType;
        [Description(""), Category("miraVio")]
        public enumDef.PanelType PanelType
        {
            get { return _panelType; }
            set { _panelType = value; }
        }
        private uniControls.IUniViewControl _view;
        /// <summary>
        /// Each set bit marks one operation this control takes part in; starts at 0, meaning none.
        /// </summary>
        private int _operationBits;

        public uniSplitContainer()
        {
            InitializeComponent();
            uniControlInitProperty();
        }
        public uniSplitContainer(System.ComponentModel.IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
            uniControlInitProperty();
        }
        private void uniControlInitProperty()
        {
            this.Dock = DockStyle.Fill;
        }
        #region IUniViewControl ³ÉÔ±


        public void uni_Init(miraVio.AppFramework.UI.Controls.uniControls.IUniViewControl view)
        {
            // The view must not be null; calling this twice adds the control to AllControls twice.
            _view = view;
            _view.AllControls.Add(this);
        }

        public void uni_Load()
        {

        }

        public bool uni_ParticipateIn(int bits)
        {
            // True if any requested bit is set, e.g. mask 0b0110 and bits 0b0011 give 0b0010, so
            // true.
            return (_operationBits & bits) > 0;
        }

        public void uni_AddOperation(int bits)
        {
            _operationBits |= bits;
        }

        public void uni_RemoveOperation(int bits)
        {
            // Clears only the given bits, e.g. mask 0b0110 minus 0b0010 leaves 0b0100.
            _operationBits &= ~bits;
        }

        public uniControls.UniCntrolType uni_GetControlType()
        {
            {
                return uniControls.UniCntrolType.SplitContainer;
            }
        }

        string IUniControl.Name
        {
            get { return this.Name; }
        }
        #endregion
    }
}
