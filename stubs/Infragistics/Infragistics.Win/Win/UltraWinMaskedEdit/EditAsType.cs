// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinMaskedEdit.EditAsType): only the members the project calls.
namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum EditAsType
    {
        UseSpecifiedMask,
        AllASCII,
        Currency,
        Date,
        DateTime,
        Decimal,
        DecimalNumber,
        Double,
        Int16,
        Int32,
        Integer,
        String,
        Text,
    }
}
