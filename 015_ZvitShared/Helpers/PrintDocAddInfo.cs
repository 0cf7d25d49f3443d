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
        AddPrintText = 262144
    }
}
