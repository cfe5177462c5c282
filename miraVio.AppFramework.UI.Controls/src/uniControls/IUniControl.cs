using System.Windows.Forms;

namespace miraVio.AppFramework.UI.Controls.uniControls
{
    /// <summary>
    /// 유니이알피 컨트롤들이 상속받아야할 인터페이스
    /// </summary>
    public interface IUniControl
    {
        /// <summary>
        /// Name the view uses to find this control in its collections.
        /// </summary>
        string Name { get;}

        /// <summary>
        /// 컨트롤 초기화
        /// </summary>
        /// <param name="view"></param>
        void uni_Init(IUniViewControl view);

        /// <summary>
        /// 컨트롤의 내용을 로드한다.
        /// </summary>
        void uni_Load();

        /// <summary>
        /// 다음의 비트들에 참여하는가 (다중으로)
        /// 
        /// </summary>
        /// <param name="bits"></param>
        /// <returns></returns>
        bool uni_ParticipateIn(int bits);
        /// <summary>
        /// 비트를 추가한다.
        /// ( 0의 비트는 반영시키지 않는다.)
        /// </summary>
        /// <param name="bits"></param>
        void uni_AddOperation(int bits);


        /// <summary>
        /// 비트를 제거한다. 아니면 하나만..
        /// </summary>
        /// <param name="bits"></param>
        void uni_RemoveOperation(int bits);

        /// <summary>
        /// Uni 컨트롤의 타입을  반환한다.
        /// </summary>
        /// <returns></returns>
        UniCntrolType uni_GetControlType();
    }
}
