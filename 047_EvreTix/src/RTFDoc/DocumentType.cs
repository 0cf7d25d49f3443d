using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    /// <summary>The register's document kinds (RDRST.SDOCTYPE) of tax invoices: bought (NaklBuy) and returned (NaklRet), the SpecDocType kinds the registers compare with.</summary>
    public static class DocumentType
    {
        public const SpecDocType NaklBuy = SpecDocType.Invoice_Nakl;
        public const SpecDocType NaklRet = SpecDocType.ReturnInvoice_Nakl;
    }
}
