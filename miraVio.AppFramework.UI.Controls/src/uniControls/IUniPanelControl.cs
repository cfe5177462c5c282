/*
 * Extends IUniControl with a panel type that can be read and set.
 */
using System.Windows.Forms;
using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls.uniControls
{
    public interface IUniPanelControl : IUniControl
    {
        enumDef.PanelType PanelType { get; set; }
    }
}
