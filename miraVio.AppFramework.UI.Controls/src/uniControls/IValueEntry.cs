namespace miraVio.AppFramework.UI.Controls.uniControls
{
    /// <summary>
    /// UI 의 요소(입력가능한 클립란 , 또는 레이블(이지라벨))의 ValueEntry를 담당하는 요소다.
    /// </summary>
    public interface IValueEntry
    {
        /// <summary>
        /// 프로퍼티의 이름들
        /// </summary>
        string[] PropertyNames { get;}
        /// <summary>
        /// 값을 셋한다.
        /// </summary>
        /// <param name="nameIdx"></param>
        /// <param name="val"></param>
        void SetValue(int nameIdx, object val);
        /// <summary>
        /// 값을 돌려준다.
        /// </summary>
        /// <param name="nameIdx"></param>
        /// <returns></returns>
        object GetValue( int nameIdx );
    }
}
