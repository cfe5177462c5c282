namespace miraVio.AppFramework.UI.Controls
{
	/// <summary>The data filter of a check-box cell of the grid: a CheckEditorDataFilter with the same codes.</summary>
	public class uniCheckBoxOnCellDataFilter : CheckEditorDataFilter
	{
		public uniCheckBoxOnCellDataFilter(string checkMinorCd, string uncheckMinorCd, bool effectSelectorImage)
			: base(checkMinorCd, uncheckMinorCd, effectSelectorImage)
		{
		}
	}
}
