/*
 * Shows banner forms one at a time, in the order they were queued. A caller passes a form to
 * ShowDialog. If another banner is already on screen, the form is only queued and the call
 * returns. Otherwise the oldest queued form is taken and shown, chosen either by the
 * ISmartIdBannerForm interface or by its runtime type name, with a handler for each kind. After
 * each banner closes, the method calls itself with null to show the next one. The static queue and
 * isShowing flag are shared by every caller, and only isShowing stops one banner from opening
 * while another is still showing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvreTix.Adm.Cert.SmartIdBanners;
using ZvitInterface;
using ZvitClientInterface;

namespace EvreTix
{
    // Допоміжний статичний клас для відображення "баннерів" в правильному порядку.
    // "баннери" відображаються в порядку додавання (FIFO-"черга")
    //
    // Спосіб використання: BannersQueue.ShowDialog(form);

    public static class BannersQueue
    {
        /// <summary>
        /// Shared by all callers; a banner's OK or Ignore result can clear it, which drops every
        /// banner still waiting.
        /// </summary>
        static private Queue<Form> bannersQueue = new Queue<Form>();
        /// <summary>
        /// True while a banner is being handled. It is public, so outside code can read it or
        /// change it.
        /// </summary>
        static public bool isShowing = false;
        static public void ShowDialog( Form form )
        {
            // The form is queued when a banner is already showing or the queue is empty; a null
            // form, used for the self-call below, is never queued.
            if( isShowing || bannersQueue.Count == 0 )
            {
                if( form != null )
                {
                    bannersQueue.Enqueue( form );
                }
            }

            // якщо вже баннер вискаує - продовжувати не потрібно (бо одні баннери після виклику 
            // "старшого" можуть визвати виконання "молодшого")
            if( isShowing )
                return;

            // FIFO order: with A queued before B, A is taken first, and B is shown only after A's
            // handler returns.
            Form frm = bannersQueue.Count > 0 ? bannersQueue.Dequeue() : null;
            Dictionary<string, string> configDict = null;

            if( frm != null )
            {
                isShowing = true;
                try
                {

                // For these forms the form itself is not shown here:
                // SmartIdBanner.ShowExtBanner(true) is called, and a true result clears the queue.
                if( frm is ISmartIdBannerForm )
                {
                    if( SmartIdBanner.ShowExtBanner(true) )
                        bannersQueue.Clear();
                }
                else
                {
                    // The form is matched by its type name as text, so renaming one of these
                    // classes sends it to no case. A form that matches no case is taken from the
                    // queue and never shown.
                    switch (frm.GetType().Name)
                    {
                        case "FormLicenseActionWebBanner":
                        case "FormWebBanner":
                            DialogResult res1 = frm.ShowDialog();

                            // OK clears the queue and creates the PD01 document for the dealers of
                            // the current action; Ignore only clears the queue. Any other result
                            // leaves the queued banners to be shown.
                            if (res1 == DialogResult.OK)
                            {
                                bannersQueue.Clear();
                                RTFDoc.PDRstUtils.CreatePD01(WebSupportActionHelper.GetActionParams(Client.Globals.Action).Dealers, "PD010125", false);
                            }
                            else if (res1 == DialogResult.Ignore)
                                bannersQueue.Clear();
                            break;

                        case "FormSertifChangesNotify":
                            frm.ShowDialog();
                            break;

                        case "FormCertEmailsWarning":
                            // The config is loaded before showing because the non-OK branch writes
                            // the result for the current firm into it.
                            configDict = UserConfig.GetConfig("ShowWarningBadCertEmails");
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                bannersQueue.Clear();
                                Adm.Cert.CertReqHelper.BadEmailCertsReissue(
                                    (frm as Adm.Cert.FormCertEmailsWarning).GetCertsTable(),
                                    (frm as Adm.Cert.FormCertEmailsWarning).GetDrfos());
                            }
                            else
                            {
                                if ((frm as Adm.Cert.FormCertEmailsWarning).DontShow)
                                {
                                    // The key is CurrentFirmEDRPOU. The value is "true" if the
                                    // user ticked DontShow, and today's date otherwise.
                                    configDict[Client.Globals.CurrentFirmEDRPOU] = "true";
                                    UserConfig.SaveConfig("ShowWarningBadCertEmails", configDict);
                                }
                                else
                                {
                                    configDict[Client.Globals.CurrentFirmEDRPOU] = DateTime.Today.ToString();
                                    UserConfig.SaveConfig("ShowWarningBadCertEmails", configDict);
                                }
                                if (Client.Globals.MainWindow != null)
                                {
                                    // isShowing is still true here, so any banner that this call
                                    // routes through ShowDialog is queued and shown after this
                                    // one.
                                    Client.Globals.MainWindow.ShowCertContBanner();
                                }
                            }
                            break;

                        case "FormCertContBanner1C":
                        case "FormCertContBanner":
                            configDict = UserConfig.GetConfig("showCertContBanner");
                            bool crtInvoice = true;
                            bool isUsedToken = false;
                            if (Client.Globals.InteropMode == PrgInteropMode.IPM_PROGRAM)
                            {
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    bannersQueue.Clear();
                                    crtInvoice = (frm as Adm.Cert.FormCertContBanner1C).crtInvoice;
                                    // In this mode isUsedToken stays false. Both calls pass
                                    // CanProlong, or false when CertExtInfo is null.
                                    Adm.Cert.CertReqHelper.GenerateInvoiceCert(true, crtInvoice, isUsedToken, false, false, Client.Globals.CertExtInfo?.CanProlong ?? false);
                                }
                            }
                            else
                            {
                                // Outside IPM_PROGRAM the date is saved before the form opens, so
                                // it is recorded whatever the user chooses.
                                configDict[Client.Globals.CurrentFirmEDRPOU] = DateTime.Now.ToShortDateString();
                                UserConfig.SaveConfig("showCertContBanner", configDict);
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    bannersQueue.Clear();
                                    // When ShowMoreInfoForm is set the token banner runs instead,
                                    // and no invoice is generated.
                                    if ((frm as Adm.Cert.FormCertContBanner).ShowMoreInfoForm)
                                    {
                                        Adm.Cert.FormTokenBanner2.Run();
                                    }
                                    else
                                    {
                                        crtInvoice = (frm as Adm.Cert.FormCertContBanner).crtInvoice;
                                        isUsedToken = (frm as Adm.Cert.FormCertContBanner).isUsedToken;
                                        Adm.Cert.CertReqHelper.GenerateInvoiceCert(true, crtInvoice, isUsedToken, false, false, Client.Globals.CertExtInfo?.CanProlong ?? false);
                                    }
                                }
                            }

                            break;
                    }
                }

                }
                finally
                {
                    // Resets the flag if a handler throws, so later calls can show banners again.
                    // The exception still propagates, so the banners left in the queue are not
                    // shown by this call.
                    isShowing = false;
                }

                isShowing = false;
                if( bannersQueue.Count > 0 )
                {
                    // Each remaining banner adds one level of recursion. Passing null means
                    // nothing new is queued.
                    ShowDialog( null );
                }
            }
        }
    }
}
