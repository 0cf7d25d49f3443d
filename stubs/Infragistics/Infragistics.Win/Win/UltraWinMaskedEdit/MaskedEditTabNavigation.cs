// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation): only the members the project calls.
namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskedEditTabNavigation
    {
        NextControl,
    }
}
