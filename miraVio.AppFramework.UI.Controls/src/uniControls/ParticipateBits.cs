namespace miraVio.AppFramework.UI.Controls.uniControls
{
    /// <summary>
    /// 컨트롤이 여러 기능에 참여,사용할 경우 다중 비트값을 가진다.
    /// </summary>
    public static class ParticipateBits
    {
        /// <summary>
        /// 입력 컨트롤의 Dirty Check 대상
        /// </summary>
        public const int DIRTY_CHECK    = 0x00000001;
        /// <summary>
        /// 입력 컨트롤의 다국어 대상
        /// </summary>
        public const int MULTI_LANGUAGE = 0x00000002;
        /// <summary>
        /// 드릴다운의 레이블 컨트롤 대상
        /// </summary>
        public const int DRILL_DOWN_LABEL = 0x00000004;

        /// <summary>
        /// 조회조건으로 활용 대상
        /// </summary>
        public const int CONDITION = 0x00000008;

        #region 반전 비트

        /// <summary>
        /// Each MASK value is the inverse of its flag; AND it with a control's bits to clear only
        /// that flag, e.g. 0x0F &amp; MASK_DIRTY_CHECK = 0x0E.
        /// </summary>
        public const int MASK_DIRTY_CHECK = ~DIRTY_CHECK;
        public const int MASK_MULTI_LANGUAGE = ~MULTI_LANGUAGE;
        public const int MASK_DRILL_DOWN_LABEL = ~DRILL_DOWN_LABEL;
        public const int MASK_CONDITION = ~CONDITION;

        #endregion
    }
}
