/*
 * Wraps mobile-ID certificate lookup and signing requests made for the current user, reporting
 * failures to the user. Signing runs the service calls on a worker thread while the calling thread
 * pumps window messages, so the cancelable wait window stays responsive; a flag set by that window
 * is shared with the worker and ends the polling.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ZvitInterface.UniCrypt;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using System.Collections.Generic;
using MELVILIA.Config;

namespace EvreTix.Signing
{
    public static class MobileSignHelper
    {
        /// <summary>
        /// Returns the certificate buffers only when the service reports Success; any other result
        /// shows the provider, result code and fault text in a message box and returns null, so
        /// callers must handle null.
        /// </summary>
        public static IEnumerable<byte[]> GetCertificates(MobileIdProvider provider, string phone)
        {
            MobileIdOperResult mobileIdOperResult = MELVILIAEnvironment.GetObject<IMobileId>().GetCertificates(Globals.UserID, provider, phone, out IEnumerable<byte[]> certificates);
            switch (mobileIdOperResult.Result)
            {
                case MobileIdResult.Success:
                    return certificates;
                default:
                    MsgBox.Show("Помилка обміну з оператором: " + provider.ToString() + ", " + mobileIdOperResult.Result.ToString() + Environment.NewLine + mobileIdOperResult.Fault);
                    return null;
            }
        }

        /// <summary>
        /// Outputs stay null unless a completion call filled them; the returned result carries the
        /// final status, including OperationCancelled or UnknownError.
        /// </summary>
        public static MobileIdOperResult MakeSign(MobileIdProvider provider, string phone, byte[] data, bool use_sign_format_p7s, out List<byte[]> p7sBufer, out byte[] signedData)
        {
            bool canceled = false;
            
            MobileIdOperResult result = new MobileIdOperResult();
            byte[] signed = null;
            List<byte[]> p7sBuf = null;
            // The cancel callback only raises the flag; the worker notices it after the current
            // completion call returns.
            object hw = Globals.MainWindow.ShowWaitCanceled("Зачекайте, виконується запит підпису", (s, e) => canceled = true);
            Thread th = new Thread((ThreadStart)delegate
            {
                try
                {
                    IMobileId imobId = MELVILIAEnvironment.GetObject<IMobileId>();
                    MobileIdTransaction transaction = imobId.StatSignTrans(Globals.UserID, provider, phone, MobileIdSignType.FileDetached, data);
                    result.Result = transaction.Result;
                    result.Fault = transaction.Fault;
                    // A first result that is not pending skips polling entirely, leaving the
                    // signed data null.
                    while (result.Result == MobileIdResult.TransactionIsPendingUser || result.Result == MobileIdResult.TransactionIsPendingSign)
                    {
                        if (result.Result == MobileIdResult.Success)
                        {
                            break;
                        }

                        var signFormat = use_sign_format_p7s ? MobileIdSignType.BinaryDetachedFormatP7S : MobileIdSignType.FileDetached;
                        result = imobId.EndSignTrans(Globals.UserID, provider, phone, transaction.TransId, transaction.MSSPTransID, signFormat,
                            data, out p7sBuf, out byte[] m14Buf, out signed);
                        // Forcing OperationCancelled is what ends the loop, since that value is
                        // not a pending state.
                        if (canceled)
                        {
                            result.Result = MobileIdResult.OperationCancelled;
                        }
                    }
                }
                catch (Exception err)
                {
                    // Exceptions become an UnknownError result carrying the exception message
                    // instead of propagating.
                    result.Result = MobileIdResult.UnknownError;
                    result.Fault = err.Message;
                }
            });
            th.Start();

            // Joining in 100 ms slices with DoEvents lets the wait window repaint and deliver the
            // cancel click.
            while (!th.Join(100))
            {
                Application.DoEvents();
            }
            Globals.MainWindow.HideWait(hw);
            signedData = signed;
            p7sBufer = p7sBuf;
            return result;
        }

    }
}
