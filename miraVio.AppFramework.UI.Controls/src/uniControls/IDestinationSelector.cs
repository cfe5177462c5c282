using System.Collections.Generic;

namespace miraVio.AppFramework.UI.Controls.uniControls
{
    /// <summary>
    /// 이지라벨 점프시 목적필드를 어떻게 선택할 것인가..
    /// </summary>
    public interface IDestinationSelector
    {
        /// <summary>
        /// 목적필드 (리스트로 갖고 있는 컨트롤ID)를 선정해서 되돌려 준다.
        /// </summary>
        /// <param name="orgDest"></param>
        /// <param name="sourceView"></param>
        /// <returns></returns>
        List<string> SelectDestinations(List<string> orgDest, IDrillDownView  sourceView  );
    }
}
