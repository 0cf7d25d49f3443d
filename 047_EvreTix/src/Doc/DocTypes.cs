using System;

namespace EvreTix.Doc
{
    /// <summary>
    /// None is -1, so All is 0 and OnlySelected 1; same values as
    /// EvreTix.TELDANEX.Contribution.CheckSelectedType, but a distinct type that needs a cast.
    /// </summary>
    public enum CheckSelectedType
    {
        None = -1,
        All,
        OnlySelected
    }

    /// <summary>
    /// Returns bool, unlike a plain EventHandler, so the raiser can act on the handler's answer.
    /// </summary>
    public delegate bool DocUpdateJournalEventHandler(ZvitData.DocJournalDS docJournalDS);

    public interface IDocJrnViewFilter : IDisposable
    {
        /// <summary>
        /// Operation type, date and name are passed by ref, so the filter may rewrite them before
        /// they are used.
        /// </summary>
        bool PreFilterMessage(ref ZvitInterface.DocSendStt operType, ref DateTime operDate, ref string operName);
    }

    public interface IDocJrnViewFilterFactory
    {
        IDocJrnViewFilter CreateFilter(ZvitInterface.ZDocumentImplData doc);
    }

    /// <summary>
    /// Disposable; the owner must dispose the editor when its tab closes.
    /// </summary>
    public interface IUCDocEdit : IDisposable
    {
        long CtrlSum { get; }
        bool ReadOnly { get; set; }
        ZvitInterface.ZDocumentImplData Doc { get; }
        bool IsFirstTimeOpen { get; }
        ZvitClientInterface.IDocumentOperation DocOperationInterface { get; }
        MELVILIA.Document.VisualDocument VisualDoc { get; }
        bool IsEForm { get; }
        void SetFocus();
        void SaveDocument(bool doCheck);
        /// <summary>
        /// Two-argument overload also states whether errors are shown.
        /// </summary>
        void SaveDocument(bool doCheck, bool showErrors);
        void PrintDocument();
    }

    /// <summary>
    /// All is 0 and the default.
    /// </summary>
    public enum ImportKind
    {
        All,
        Xml,
        PckZvb,
        NBU2GNAU,
        VATReturn,
        FDMU,
        XmlPckZvb,
        XmlPckZvbZdi,
        ZDI,
        WayBill,
        XML = Xml,
        // the names of the accounts' opening and closing view (BrineLorDoc.AccOpenClose): the bank's NBU-to-tax-office
        // files and the XML, PCK, ZVB and ZDI files (also the bank income and RRO registers' tool importXMLPCKZVBZDI)
        FileNBU2GNAU = NBU2GNAU,
        XMLPCKZVBZDI = XmlPckZvbZdi,
        ZvitPack = XmlPckZvbZdi,
        // the document flow register's tool importXMLPCKZVBZDI names the same files as the program's own
        Zvit = XmlPckZvbZdi,
        // the document flow register UCDFDocsRstNew imports the XML and ZVB (PCK) files of its documents
        AllXmlAndZvb = XmlPckZvb,
        // the excise registers' tool importXMLPCKZVBZDI (equipment: FileXmlPCKZVBZDI, fuel: Reestr105) names the same files
        FileXmlPCKZVBZDI = XmlPckZvbZdi,
        Reestr105 = XmlPckZvbZdi,
        // the excise register's import of the treasury's PCK/ZVB files
        KaznPCZB = PckZvb,
        // the alcohol excise register's tool importXMLPCKZVBZDI
        ImportKind_XML_PCK_ZV_BZ_DI = XmlPckZvbZdi,
        // the IFRS register's tool importXMLPCKZVBZDI names the same files so
        PifAdvDiXml = XmlPckZvbZdi,
        // the five-period view's (ZvitPlusGUI) tools importXMLPCKZVBZDI, importNBU2GNAU and importFDMU
        PCKZVBZDIXmlKind = XmlPckZvbZdi, XPKKODZGNAUKind = NBU2GNAU, FININFOKind = FDMU
    }

    public enum ScriptEditMode
    {
        FileMode,
        BASMode,
        UBSMode
    }
}
