using System.Collections.Generic;
using System.Windows.Forms;

using miraVio.AppFramework.UI.Variables;
using System.Data;


namespace miraVio.AppFramework.UI.Controls.uniControls
{
    /// <summary>
    ///  점프의 소스(이지라벨)와 목표 화면(View)가 구현해야할 표면적인 스펙.
    ///  View는 IUniViewControl 와 Merge하는 것으로 시작한다.
    /// </summary>
    public interface IDrillDownView
    {
        /// <summary>
        /// View에 부착된 이지라벨 (JumpLabel)들 중 해당 ID를 가진 것을 반환..
        /// </summary>
        /// <param name="controlID"></param>
        /// <returns></returns>
        IJumpLabel GetJumpLabel( string controlID );

        /// <summary>
        /// 점프되는 파라미터의 타입과 파라미터(코드)값으로 해당 화면 고유의 코드(상...)를 돌려준다.
        /// </summary>
        /// <param name="paramType"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        string GetParamValue(enumDef.JumpParmType paramType, string paramValue);

        /// <summary>
        /// 실제 필드와 관계없이, ConditionArea에 값을 셋팅한다.
        /// </summary>
        /// <param name="controlID"></param>
        /// <param name="ctlvalue"></param>
        void SetControlValue(string controlID, string ctlvalue, ref bool isInCondition);

        /// <summary>
        /// 조건부에 조회조건이 모두 채워졌는지 검사해서 되돌려 준다.
        /// </summary>
        /// <returns></returns>
        bool ConditionAreaReady();


        /// <summary>
        /// 설정된 값으로 각 툴바버튼의 Enable을 설정한다.
        /// </summary>
        /// <param name="cType"></param>
        /// <returns></returns>
        bool Commands(string cType);

        /// <summary>
        /// query & return dataset
        /// </summary>
        /// <param name="sqlIDs"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        DataSet DBAgentQryRS(string[] sqlIDs, string[][] parameters);

        /// <summary>
        /// 실질적으로 프로그램 오픈
        /// </summary>
        /// <param name="parameters"></param>
        void PostJumpProgram(System.Collections.Generic.Dictionary<string, string> parameters);

    }
}
