// Stand-in for Infragistics.Win.UltraWinMaskedEdit.MaskMode: which literals and prompts a masked value keeps.
namespace Infragistics.Win.UltraWinMaskedEdit
{
	public enum MaskMode { IncludeBoth = 1 }
}
