using System;

namespace ZvitShared.Helpers
{
    /// <summary>
    /// What is printed or exported beside a document: receipts, copies, instances, the linked
    /// primary and purchase documents; flags, combined by the print dialogs.
    /// </summary>
    [Flags]
    public enum PrintDocAddInfo
    {
        None = 0,
        NoPrint = None,
        Kvt1 = 1,
        Kvt2 = 2,
        ItIsPrinting = 4,
        Copy = 8,
        Inst1 = 16,
        Inst2 = 32,
        PrintPrimaryDocument_D1 = 64,
        PrintPurchaseDocument_D2 = 128,
        ExportNaklOrigToPDF = 256,
        ExportNaklVerToPDF = 512,
        none = None,
        addDos = 1024,
        oneAddToIP = 2048,
        NotSet = None,
        pdaiNone = None,
        OnlyIdentParent = 4096,
        NotPersonIdent = 8192,
        OnlyIdentChild = 16384,
        PrintDocSelected = 32768,
        PrintPackCover = 65536,
        NotApprovedBackground = 131072,
        AddPrintText = 262144,
        // the five-period view's (ZvitPlusGUI) choices: the packet's documents exported to PDF with or without the second
        // receipt or with the stamps' receipts only, and the journal's data printed beside a document
        NONE = None, AddKvtTwo = Kvt2, All = 524288, OnlyStampKvts = 1048576,
        SHOW_ALL_PERIODS = 2097152, SHOW_REG_NUMB_ORIGINAL = 4194304, SHOW_REG_NUMB_CHANGED = 8388608, SHOW_DT_JOURNAL_ALL = 16777216
    }
}
