/*
 * Defines a jump label: its name, program ID, owning IDrillDownView, data container, menu button
 * setup through a JumpMenuControler, and a JumpTo event.
 */
using System.Windows.Forms;

namespace miraVio.AppFramework.UI.Controls.uniControls
{
    /// <summary>
    /// 이지라벨
    /// </summary>
    public interface IJumpLabel
    {
        string Name { get;}
        bool IsJumpLabel { get; set; }

        string ProgramID { get;}

        IDrillDownView View { get;}

        IDrillDownDataContainer GetDataContainer();

        void AddMenuButton(MenuKeyInfo keyInfo, string caption);

        void SetJumpMenuControler(JumpMenuControler controler);

        #region 이벤트 정의
        event JumpToEventHandler JumpTo;
        #endregion
    }
}
