// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.NumericType): only the members the project calls.
namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType
    {
        Integer,
        Decimal,
        Double,
    }
}
