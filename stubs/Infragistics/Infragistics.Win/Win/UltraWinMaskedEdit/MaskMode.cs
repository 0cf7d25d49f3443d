// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinMaskedEdit.MaskMode): only the members the project calls.
namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode
    {
        IncludeLiterals,
        IncludeLiteralsWithPadding,
        Raw,
        IncludePromptChars,
        IncludeBoth,
    }
}
