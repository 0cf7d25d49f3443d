
/*
 * Declares the page data change callback, which takes a table, a row and a field name, plus enums
 * for table aggregates and period kinds.
 */
namespace MELVILIA.Document
{
    [System.Serializable]
    public delegate void PageDataChangedEventHandler(string table, int row, string field_name);

    public enum TableOperationType
    {
        Sum,
        Max,
        Min,
        Avg
    }

    public enum ZPeriodType
    {
        dptNone = -1,
        dptMonth = 0,
        dptQuarter = 10,
        dptHalfYear = 20,
        dpt9Mnth = 25,
        dptYear = 30,
        dptDay = 40,
        dptWeek = 50,
        dptTenDays = 60,
        dptCustomDate = 100
    }
}
