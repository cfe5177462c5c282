namespace miraVio.AppFramework.UI.Controls.uniControls
{
    /// <summary>
    /// 드릴다운(줌기능,점프...)을 위해서 소스 및 타겟 View로부터 각각 Key, Value로 현재의 데이터를 채취하하는 것과 추후 View에 전송하는 기능까지 가지고 있다
    /// 더불어 스펙을 특정 View 타입에 종속되지 않는 범위에서 정의한다.
    /// </summary>
    public interface IDrillDownDataContainer
    {
        /// <summary>
        /// Invoked Control (EasyLabel) Id
        /// </summary>
        string InvokerName { get;}

        /// <summary>
        /// 값을 가져온다.
        /// </summary>
        /// <returns></returns>
        string GetValue(string controlName);
        /// <summary>
        /// Returns a bool so the caller can tell whether the named control took the value.
        /// </summary>
        bool SetValue(string controlName, object val);
    }
}
