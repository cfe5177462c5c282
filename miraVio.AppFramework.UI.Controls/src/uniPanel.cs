/*
 * Panel that registers with a view as a non-input composite, paints its look from PanelType and
 * holds operation bits. Both constructors run InitializeComponent and then uniControlInitProperty,
 * so each instance starts docked to the top, transparent and without margin or padding. The
 * PanelType it exposes is what input controls inside it check when uni_Init sorts them into
 * condition or data lists.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.uniControls;

namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    /// uniPanel<br/>
    /// - System.Windows.Forms.Panel<br/>
    /// - implements : IUniPanelControl<br/>
    /// </summary>
    public partial class uniPanel : Panel, IUniPanelControl
    {
        /// <summary>
        /// Starts as NoneInitialized, which OnPaint handles by drawing a border in the parent's
        /// back colour.
        /// </summary>
        private enumDef.PanelType _panelType = enumDef.PanelType.NoneInitialized;
        private IUniViewControl _view;
        private int _operationBits = 0;
        
        [Category("miraVio")]
        [Description("")]
        public enumDef.PanelType PanelType 
        { 
            get { return _panelType; } 
            set { _panelType = value; } 
        }

        public uniPanel()
        {
            InitializeComponent();
            uniControlInitProperty();       
        }

        public uniPanel(IContainer container)
        {
            // Added to the container before initialization, so disposing the container also
            // disposes this panel.
            container.Add(this);
            InitializeComponent();
            uniControlInitProperty();       
        }

        /// <summary>
        /// uniControlInitProperty
        /// </summary>
        public void uniControlInitProperty()
        {
            this.Margin = new Padding(0);
            this.Padding = new Padding(0, 0, 0, 0);
            this.Dock = DockStyle.Top;
            this.BackColor = Color.Transparent;    
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Layout is suspended while BackColor changes; ResumeLayout(false) resumes without
            // forcing an immediate layout pass.
            this.SuspendLayout();

            switch (this._panelType)
            {
                case enumDef.PanelType.ConditionPanel:
                    this.BackColor=Color.FromArgb(228, 236, 247);
                    // The border is drawn around the client area, so a partial repaint keeps
                    // the frame at the panel's edge.
                    ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.FromArgb(76, 119, 198), ButtonBorderStyle.Solid);
                    break;
                case enumDef.PanelType.DataPanel:
                    this.BackColor = Color.White;
                    ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.FromArgb(76, 119, 198), ButtonBorderStyle.Solid);
                    break;
                case enumDef.PanelType.NoneInitialized:
                    // Border on the clip rectangle in the parent's back colour, so an
                    // uninitialized panel shows no visible frame against its parent.
                    ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, this.Parent.BackColor, ButtonBorderStyle.Solid);
                    break;
                default:
                    // ButtonBorderStyle.None draws nothing, and any other panel type keeps
                    // whatever BackColor it already has.
                    ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, Color.Transparent, ButtonBorderStyle.None);
                    break;
            }
            this.ResumeLayout(false);
        }

        #region IUniControl Interface Implementation

        string IUniControl.Name 
        { 
            get { return this.Name; } 
        }

        public void uni_Init(IUniViewControl view)
        {
            _view = view;
            // The panel joins only the view's full control list, not either input list.
            _view.AllControls.Add(this);
        }

        public void uni_Load()
        {
        }

        public bool uni_ParticipateIn(int bits) 
        { 
            // True when any requested bit is set, e.g. stored 0b0101 and query 0b0110 share
            // 0b0100, giving true.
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
            return UniCntrolType.NoneInputComposite;
        }
        #endregion

    }

}
