using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.UniCrypt;

namespace ZvitShared.Helpers
{
    /// <summary>The partners' book kept up with what a received message tells of its sender.</summary>
    public static class CheckUpdate
    {
        /// <summary>
        /// The sender's partner (the EDRPOU of the certificate the message was enciphered with, else the header's,
        /// the header's department, the buyer's IPN when given) gets its certificate's state renewed in the firm's book
        /// (ICert.UpdatePartnerCert).
        /// </summary>
        public static void CheckUpdatePartner(Ctx ctx, MailHeader header, UAExtCertInfo sender, byte[] encipherCert, string ipn = null)
        {
            string edrpou = string.IsNullOrEmpty(sender.EDRPOU) ? header.GetValue(MailHeader.HeaderKeys.SenderEDRPOU, string.Empty) : sender.EDRPOU;
            if (string.IsNullOrEmpty(edrpou) || encipherCert == null)
                return;
            ObjHelper.GetCert.UpdatePartnerCert(ctx.FirmCode, ctx.IdUser, new PartnerInfo
            {
                EDRPOU = edrpou,
                Dept = header.GetValue(MailHeader.HeaderKeys.SenderDepartmentName, string.Empty),
                IPN = ipn
            });
        }
    }
}
