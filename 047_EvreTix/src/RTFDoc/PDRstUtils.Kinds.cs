using ZvitInterface;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The families of the document kinds (SDoc) by which the registers' kind lists are cut: tax invoices, fuel and
    /// alcohol excise invoices, waybills.
    /// </summary>
    public static partial class PDRstUtils
    {
        /// <summary>A tax invoice, its appendix 2 or its correction (not an excise invoice).</summary>
        public static bool IsNaklDoc(SDoc kind)
        {
            switch (kind)
            {
                case SDoc.Nakl:
                case SDoc.NAKLRET:
                case SDoc.NAKLREG:
                case SDoc.NAKLCORRECT:
                case SDoc.NAKLCORRECTRET:
                case SDoc.D2:
                case SDoc.D2ZM:
                case SDoc.sdocNakl:
                case SDoc.dnNakl:
                case SDoc.dtNakl:
                case SDoc.SdNakl:
                case SDoc.sdNakl:
                case SDoc.sdNakl2:
                case SDoc.NakladnaIn:
                case SDoc.NakladnaPrd:
                case SDoc.NakladnaVyp:
                case SDoc.NakladnaCorPrd:
                case SDoc.NakladnaCorVyp:
                case SDoc.TaxInvoice:
                case SDoc.TaxInvoiceAdjustment:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>An excise invoice of fuel or its correction, with their registration.</summary>
        public static bool IsExciseDoc(SDoc kind)
        {
            switch (kind)
            {
                case SDoc.NAKLEXCISE:
                case SDoc.NAKLEXCISEREG:
                case SDoc.NAKLCORREXCISE:
                case SDoc.NAKLCORREXCISEREG:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>The fuel register's kinds: the fuel excise invoices.</summary>
        public static bool IsFuelExciseDoc(SDoc kind)
        {
            return IsExciseDoc(kind);
        }

        /// <summary>An excise invoice of alcohol.</summary>
        public static bool IsAlcoExciseDoc(SDoc kind)
        {
            return kind == SDoc.NaklAlco || kind == SDoc.dtAlcoExciseInvoice;
        }

        /// <summary>A waybill: the incoming one and the goods' waybills with their registration.</summary>
        public static bool IsWayBillDoc(SDoc kind)
        {
            return kind == SDoc.IncomingTN || kind == SDoc.TON2Single || kind == SDoc.TONRegSingle;
        }
    }
}
