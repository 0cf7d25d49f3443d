using ZvitInterface;

namespace EvreTix.Spr
{
    /// <summary>
    /// A partner whose VAT registration is being checked, and the code (EDRPOU or IPN) it was
    /// asked by.
    /// </summary>
    internal class UpdatingPartner
    {
        public PartnerInfo Partner { get; }
        public PartnerField Field { get; }

        public UpdatingPartner(PartnerInfo partner, PartnerField field)
        {
            Partner = partner;
            Field = field;
        }
    }
}
