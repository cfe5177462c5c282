/*
 * Lets a control receive its EntProgram and the popup master information as DataRow array through
 * two setters.
 */
using System.Data;
using miraVio.AppFramework.UI.Controls.Popup;

namespace miraVio.AppFramework.UI.Controls.uniControls
{
    /// <summary>
    /// 팝업 호출 정보 인터페이스
    /// </summary>
    public interface IOpenPopup
    {

        #region MethodGroup Function interface
        void SetEntProgram(EntProgram entProgram);

        void SetPopupMasterInfo(DataRow[] rows);
        #endregion
    }
}
