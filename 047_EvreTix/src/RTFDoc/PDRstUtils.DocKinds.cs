using ZvitInterface;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The document kinds each register shows (the list editor of the V2 registers, UCSprComboVert, keeps a register's
    /// own kinds by these): the tax invoices as the automatic sending tells them apart (PrimarySendToContProcItem), the fuel
    /// excise documents as the fuel excise register (UCExciseRst) names them, the alcohol ones as UCExciseAlcoRst does,
    /// and the waybill register's (UCWayBillRst) primary documents.
    /// </summary>
    public static partial class PDRstUtils
    {
        public static bool IsNaklDoc(SDoc kind)
        {
            switch (kind)
            {
                case SDoc.ВидНакладная:
                case SDoc.ВидДод2:
                case SDoc.NAKLRET:
                case SDoc.NAKLREG:
                case SDoc.D2:
                case SDoc.D2ZM:
                case SDoc.NAKLEXCISE:
                case SDoc.NAKLEXCISEREG:
                case SDoc.NAKLCORREXCISE:
                case SDoc.NAKLCORREXCISEREG:
                case SDoc.NAKLCORRECT:
                case SDoc.NAKLCORRECTRET:
                    return true;
            }
            return false;
        }

        public static bool IsFuelExciseDoc(SDoc kind)
        {
            switch (kind)
            {
                case SDoc.AUDocSA2:
                case SDoc.NUDSR3:
                case SDoc.ENZ4:
                case SDoc.NaklAFOp1:
                case SDoc.EZD5:
                    return true;
            }
            return false;
        }

        public static bool IsAlcoExciseDoc(SDoc kind)
        {
            return kind == SDoc.NaklAlco || kind == SDoc.Nakl10_136 || kind == SDoc.Nakl10_137 || kind == SDoc.dtAlcoExciseInvoice;
        }

        /// <summary>The excise register's documents (the fuel ones); the alcohol ones are asked apart.</summary>
        public static bool IsExciseDoc(SDoc kind)
        {
            return IsFuelExciseDoc(kind);
        }

        public static bool IsWayBillDoc(SDoc kind)
        {
            return kind == SDoc.PrimaryDocX10_10_70 || kind == SDoc.PrimaryDocX10_10_71;
        }
    }
}
