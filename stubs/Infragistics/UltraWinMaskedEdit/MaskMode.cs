// Stand-in for Infragistics.Win.UltraWinMaskedEdit.MaskMode: which literals and prompts a masked value keeps.
namespace Infragistics.Win.UltraWinMaskedEdit
{
	public enum MaskMode { Raw = 0, IncludeLiterals, IncludePromptChars, IncludeBoth, IncludeLiteralsWithPadding }
}
