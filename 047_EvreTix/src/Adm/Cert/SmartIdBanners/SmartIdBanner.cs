/*
 * Fetches certificate-extension data for the current user and firm into shared Globals state, then
 * drives the dialogs that follow from it. DownloadExtInfo reads Globals.CertExtInfo before
 * replacing it, so that object must already exist, and ShowExtBanner relies on the fresh
 * CanProlong value it leaves behind. ShowExtBanner either runs a 1C-mode dialog or picks a banner
 * form through GetBannerForm, and the banner's answer leads to an invoice, a certificate-request
 * wizard or a false return. ShowNewBanner always ends in an invoice, and SetToBannersQueue queues
 * the banner instead of showing it directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Cert;

namespace EvreTix.Adm.Cert.SmartIdBanners
{
    public static class SmartIdBanner
    {
        public static void DownloadExtInfo()
        {
            // The current CertDaysRemain is passed in, so a null Globals.CertExtInfo throws here
            // before anything is fetched.
            var r = ObjHelper.GetCert.ExtGetAdmRegIdAndCheckMoney(
                Globals.UserID,
                Globals.CurrentFirmEDRPOU,
                Globals.IsCurrFirmJur,
                Globals.CertExtInfo.CertDaysRemain,
                Globals.CurrentFirm);

            Globals.CertExtInfo = r;

            // Must follow the assignment above, so CertExtAvailable mirrors the newly fetched info
            // rather than the old one.
            Globals.CertExtAvailable = Globals.CertExtInfo.CanProlong;
        }

        /// <summary>
        /// Returns false when the user cancels a dialog or the request wizard fails, and true
        /// otherwise, including when extension is unavailable and only an invoice or a message is
        /// shown.
        /// </summary>
        public static bool ShowExtBanner(bool invoiceIfUnavialable)
        {
            // Set only from the banner's InvoiceKind, so on the 1C path and on the unavailable
            // path it stays false.
            var defaultInvoiceIsSollod = false;
            if (Globals.CertExtInfo.CanProlong)
            {
                if (Globals.InteropMode == PrgInteropMode._1C)
                {
                    using (var frm = new FormCertContBanner1C())
                    {
                        // A cancelled 1C dialog returns false and creates no invoice.
                        if (frm.ShowDialog() != DialogResult.OK)
                            return false;
                        CertReqHelper.GenerateInvoiceCert(
                            fromExt: true,
                            inv1: frm.crtInvoice,
                            off1: false,
                            off2: false,
                            sollod: false,
                            addFirm: true);
                    }
                }
                else
                {
                    var form = GetBannerForm(Globals.CertExtInfo);

                    if (form == null)
                        return true;

                    var res = form.Show(Globals.MainForm);
                    // InvoiceKind is read before Dispose, and a Collateral kind makes the
                    // generated invoice a sollod one.
                    defaultInvoiceIsSollod = form.InvoiceKind == CertExtInfoDefaultInvoice.Collateral;
                    form.Dispose();
                    // The full and add invoice results differ only in addFirm, which is true just
                    // for CreateAddInvoice.
                    if (
                        res == SmartIdBannerFormResult.CreateFullInvoice ||
                        res == SmartIdBannerFormResult.CreateAddInvoice)
                    {
                        CertReqHelper.GenerateInvoiceCert(
                            fromExt: true,
                            inv1: true,
                            off1: false,
                            off2: false,
                            sollod: defaultInvoiceIsSollod,
                            addFirm: res == SmartIdBannerFormResult.CreateAddInvoice);
                    }
                    else if (res == SmartIdBannerFormResult.CreateCertRequest)
                    {
                        CertReqParams cr = null;

                        var dt = ObjHelper.GetCert.ExtGetAdmRegId(
                            Globals.UserID,
                            Globals.CurrentFirmEDRPOU,
                            Globals.CurrentFirm,
                            false,
                            false);

                        // Without registration data the wizard cannot be built, so the method
                        // reports failure.
                        if (dt == null)
                            return false;

                        using (var f = new FormCrtCertExtReq(dt, false, false, null, false, Globals.CertExtInfo.CanSmartId, false))
                        {
                            // On a non-OK close the wizard either asks to open the organisation
                            // card or shows a cancellation message, and both paths return false.
                            if (f.ShowDialog() != DialogResult.OK)
                            {
                                if (f.OpenOrgCard)
                                    EvreTix.Org.UCOrg.RunAsModified(Globals.MainWindow);
                                else
                                    MsgBox.Show("Операцію скасовано. Для формування сертифікатів необхідно знову скористатись майстром оновлення сертифікатів", System.Windows.Forms.MessageBoxButtons.OK);
                                return false;
                            }

                            try
                            {
                                bool cancel;
                                // CreateReqParams can signal a user cancel through the out flag or
                                // fail with an exception; the exception's message is shown, and
                                // both cases return false.
                                cr = f.CreateReqParams(out cancel);

                                if (cancel)
                                    return false;
                            }
                            catch (Exception exc)
                            {
                                MsgBox.Show("Помилка: " + exc.Message, MessageBoxIcon.Error);
                                return false;
                            }
                        }


                        if (cr != null)
                        {
                            var counts = new CertCounts();

                            var certDS = new ZvitData.CertDS();

                            // When extension info is missing or Smart ID is not allowed, the
                            // request is forced to NoMoney, whatever the wizard set.
                            if (!(Globals.CertExtInfo?.CanSmartId ?? false))
                                cr.SmartIdMoney = SmartIdMoneyCheckResult.NoMoney;

                            // CreateRequest fills counts and the ids of the new certificates,
                            // which DoAction then consumes; f2 is true only when the request's
                            // Year is 2.
                            CertReqHelper.CreateRequest(cr, certDS, false, ref counts, false, 
                                out List<long> certIdOfNewCerts);

                            CertReqHelper.DoAction(
                                certCounts: counts, 
                                f2: cr.Year == 2, 
                                certIdOfNewCerts,
                                cr.drfos,
                                cr.Timesert, 
                                cr.Typesert,
                                false, 
                                cr.ReIssue,
                                cr.IsSmartId, 
                                cr.Cerials);
                        }
                    }
                    else
                        return false;
                }
                }
            else if (invoiceIfUnavialable)
            {
                // Extension is not possible, so a plain invoice is made without the extension
                // flag; sollod is always false here.
                CertReqHelper.GenerateInvoiceCert(
                    fromExt: false,
                    inv1: true,
                    off1: false,
                    off2: false,
                    sollod: defaultInvoiceIsSollod,
                    addFirm: false);
            }
            else
            {
                // The method still returns true after this message.
                MsgBox.Show("Спробуйте пізніше");
            }

            return true;
        }

        public static void ShowNewBanner()
        {
            // An OK result makes the invoice a sollod one, and any other result still produces a
            // regular invoice.
            bool isSollod = false;

            using (var form = new FormNoMoneyForKeys())
                isSollod = form.ShowDialog() == DialogResult.OK;

            CertReqHelper.GenerateInvoiceCert(
                fromExt: false,
                inv1: true,
                off1: false,
                off2: false,
                sollod: isSollod,
                addFirm: false);
        }

        public static void SetToBannersQueue()
        {
            // The banner is queued only when it is a Form; GetBannerForm never returns null, so
            // this depends just on the form type.
            if(GetBannerForm(Globals.CertExtInfo) is Form frm)
                BannersQueue.ShowDialog(frm);
        }

        /// <summary>
        /// Null info or CanSend false gives FormBannerExt1, and otherwise CanSmartId chooses
        /// between FormBannerExt3 (true) and FormBannerExt2 (false). For example, CanSend true with
        /// CanSmartId false yields FormBannerExt2.
        /// </summary>
        private static ISmartIdBannerForm GetBannerForm(CertExtInfo extInfo)
        {
            if (extInfo != null && extInfo.CanSend && !extInfo.CanSmartId)
                return new FormBannerExt2();

            if (extInfo != null && extInfo.CanSend && extInfo.CanSmartId)
                return new FormBannerExt3();

            return new FormBannerExt1();
        }
    }
}
