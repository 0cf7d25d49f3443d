// A stand-in for the certificate purchase flow (billing is not rebuilt): every check of money or payment answers
// unpaid, no invoice, payment document or purchase is made, and no purchase ever goes through. The licence check
// stays in force; nothing here passes it.
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Cert;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The certificate purchase flow as its callers (the request wizards, the request registers, the renewal
    /// banners) call it: money checks, invoices and payment. Billing is not rebuilt: the money checks answer
    /// unpaid and the steps that would invoice or pay tell the user that payment is unavailable.
    /// </summary>
    public static class CertReqHelper
    {
        const string PaymentUnavailable = "Оплата сертифікатів недоступна: рахунок не сформовано.";

        /// <summary>A firm is a legal entity when its code is the eight-digit EDRPOU (a person has ten digits or a passport).</summary>
        public static bool IsFirmJur(string edrpou)
        {
            return edrpou != null && edrpou.Length == 8 && char.IsDigit(edrpou[0]);
        }

        /// <summary>The money check of new cloud-key certificates: always unpaid.</summary>
        public static SmartIdMoneyCheckResult CheckSmartIdMoney(string edrpou, bool isJur, CertCounts counts, bool twoYears,
            List<string> drfos, bool isRRO, bool showBanner)
        {
            return SmartIdMoneyCheckResult.NoMoney;
        }

        /// <summary>The money check of reissued cloud-key certificates: always unpaid.</summary>
        public static SmartIdMoneyCheckResult CheckSmartIdMoneyReissue(string edrpou, bool isJur, CertCounts counts, bool twoYears,
            List<string> drfos, List<string> cerials, bool isRRO, bool hasSmartId)
        {
            return SmartIdMoneyCheckResult.NoMoney;
        }

        /// <summary>
        /// Creates the requests of the parameters' selection and counts the certificates they ask for; the requests
        /// are paid for by the purchase, which never goes through, so no new certificate is made.
        /// </summary>
        public static void CreateRequest(CertReqParams reqParams, CertDS certDS, bool newCertReq, ref CertCounts counts,
            bool showMessages, out List<long> newCertCodes)
        {
            newCertCodes = new List<long>();
            if (reqParams?.SelectedCertRequests != null)
                counts = reqParams.SelectedCertRequests.CoutnCerts();
        }

        /// <summary>The invoice for certificates: none is made.</summary>
        public static void GenerateInvoiceCert(bool fromExt, bool inv1, bool off1, bool off2, bool sollod, bool addFirm)
        {
            MsgBox.Show(PaymentUnavailable, MessageBoxIcon.Information);
        }

        /// <summary>The invoice for the counted certificates: none is made.</summary>
        public static void CrtInvoice(CertCounts counts, bool twoYears, bool reissue, string source, List<string> drfos,
            List<string> cerials, int timesert, int typesert, bool isRRO, bool isSmartId, bool prolong)
        {
            MsgBox.Show(PaymentUnavailable, MessageBoxIcon.Information);
        }

        /// <summary>The payment document of an invoice: none is made.</summary>
        public static void CreatePD(InvoceInfo invoiceInfo, bool p2, bool p3, bool p4, bool p5, bool p6, bool isProlong)
        {
            MsgBox.Show(PaymentUnavailable, MessageBoxIcon.Information);
        }

        /// <summary>The payment of new certificates: unpaid, nothing goes through.</summary>
        public static void DoAction(CertCounts certCounts, bool f2, List<long> certIdOfNewCerts, List<string> drfos,
            int timesert, int typesert, bool isRRO, bool reIssue, bool isSmartId, List<string> cerials)
        {
            MsgBox.Show(PaymentUnavailable, MessageBoxIcon.Information);
        }

        /// <summary>The payment of reissued certificates: unpaid, nothing goes through.</summary>
        public static void DoActionReissue(CertCounts certCounts, List<long> certCodes, bool p3, List<string> drfos,
            List<string> cerials, int timesert, int typesert, bool twoYears, bool isSmartId)
        {
            MsgBox.Show(PaymentUnavailable, MessageBoxIcon.Information);
        }

        /// <summary>The reissue of certificates whose e-mail is wrong: a purchase, so it does not go through.</summary>
        public static void BadEmailCertsReissue(CertDS.CERTIFDataTable certs, Dictionary<string, string> drfos)
        {
            MsgBox.Show(PaymentUnavailable, MessageBoxIcon.Information);
        }

        /// <summary>Opens the request's document (its card code) in its view, for reading.</summary>
        public static void OpenDocView(long cardCode, CertDS.CERTREQRow reqRow, object p3 = null, object p4 = null,
            object p5 = null, object p6 = null, object p7 = null, bool p8 = false, bool saveEnabled = false, bool p10 = false,
            bool p11 = false, long p12 = 0L, object p13 = null, object p14 = null, object p15 = null)
        {
            RTFDoc.PDRstUtils.OpenDocView(cardCode, false, false, Globals.CurrentFirm, false, saveEnabled);
        }
    }
}
