namespace miraVio.AppFramework.UI.Controls.uniControls
{
    /// <summary>
    /// 이런 형태로라도 타입 판정... 혹시 몰라 제공한다
    /// </summary>
    public enum UniCntrolType
    {
        /// <summary>
        /// No explicit value, so None is 0, one below InputSingle.
        /// </summary>
        None,
        InputSingle = 1,
        InputTextSingle = 2,
        NoneInputSingle = 3,
        NoneInputComposite = 4,
        InputComposite = 5,
        CompositeTab = 6,
        SplitContainer = 7
    }
}
