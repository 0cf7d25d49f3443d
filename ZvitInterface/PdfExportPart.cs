namespace ZvitInterface
{
    /// <summary>The part of the program whose documents are exported to PDF; each part has its own export settings.</summary>
    public enum PdfExportPart
    {
        None,
        Reports,
        Zvit,
        Nakl,
        ERPNM,
        GovRequest,
        Packets,
        Registry,
        PDC,
        XML,
        CorpIncMail,
        PDC_ExportRelativeToOpenDocs,
        PDC_ExportRelativeToGovReport,
        PDC_ExportRelativeToTicket,
        PDC_ExportRelativeToGovQuery,
        PDC_ExportRelativeToCorpReceipt,
        PDC_ExportRelativeToMailFilter
    }
}
