/*
 * Defines a set of named settings kinds, each bound to an explicit integer from 0 to 32 with no
 * gaps.
 */
namespace BrineLorDoc.AccOpenClose
{
    /// <summary>
    /// Every member has its value written out, so inserting or reordering members does not shift
    /// existing numbers; giving a new member a number already used would make two names share one
    /// value.
    /// </summary>
    public enum AutoSendSettKind
    {
        DateAll = 0,
        PerDate = 1,
        NaklRstRecMailDocCounter = 2,
        AutoExportResponse = 3,
        AutoExportPath = 4,
        AutoSign1 = 5,
        AutoSign2 = 6,
        AutoSign3 = 7,
        AutoSignBankInc1 = 8,
        AutoSignBankInc2 = 9,
        AutoSignStatements1 = 10,
        AutoSignStatements2 = 11,
        AutoImport = 12,
        AutoSend = 13,
        AutoSendKvtU = 14,
        RunInterval = 15,
        AutoSignDRFO1 = 16,
        AutoSignDRFO2 = 17,
        AutoSignDRFO3 = 18,
        AutoSignBankIncDRFO1 = 19,
        AutoSignBankIncDRFO2 = 20,
        AutoSignStatementsDRFO1 = 21,
        AutoSignStatementsDRFO2 = 22,
        AutoExportFormat = 23,
        AutoSendDPI20101 = 24,
        AutoSendDPI20201 = 25,
        AutoSendDPI20301 = 26,
        PrRemindEmail = 27,
        PrEmail = 28,
        PrHour = 29,
        RcvMail = 30,
        AutoSendBankInc = 31,
        AutoSendJ13099 = 32,
    }
}
