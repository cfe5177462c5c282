using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls.uniControls
{
    /// <summary>
    /// 입력용: uni 버전의 컨트롤들이 상속해야할 인터페이스.
    /// </summary>
    public interface IUniInputControl : IUniControl
    {
        /// <summary>
        /// Dirty 컨트롤이냐 아니냐~
        /// </summary>
        bool uni_IsDirty { get;}


        /// <summary>
        /// 현재 값을 Dirty값으로 잡는다..
        /// </summary>
        void uni_TakeVirgin();

        /// <summary>
        /// 컨트롤의 값을 있는 그대로 lable,value프로퍼티로 전송한다.
        /// </summary>
        /// <returns></returns>
        IValueEntry uni_GetValueEntry();
    }
}
