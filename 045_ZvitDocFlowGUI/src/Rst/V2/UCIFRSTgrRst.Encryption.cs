/*
 * Signs the current document when the sign button is clicked, then stores the signed result and
 * reports what happened. On the first click it checks whether the document corrects other
 * documents and stops if it does. It then requires internet access and an accepted certificate
 * selection. The file bytes pass through PdfFix and are signed on a background task while a modal
 * wait form is shown. A successful signature is saved through GetRowBytes and may add an XBRL card
 * code on a BackgroundWorker. Both success branches reload the data and set bwChoice to false and
 * docFinalized to true.
 */
using DevExpress.XtraEditors;
using MELVILIA;
using MELVILIA.Config;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface.UniCrypt;
using ZvitInterface;
using ZvitClientInterface.Client;
using EvreTix;
using ZvitCorpGUI;
namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCIFRSTgrRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp
    {
        private delegate void InvokeDelegate(bool loadDataOnly);

        #region Methods

        /// <summary>
        /// Runs the one-time correction check, then signs, stores and reports; every failure path
        /// ends in a message box, a log entry or a silent return.
        /// </summary>
        private void btnCrypt_Click(object sender, EventArgs e)
        {
            // The title marks the form as busy signing and is reset only on a successful
            // signature.
            Text = string.Format("Form_{0}_Crypt - {1}", m_DocType, DateTime.Now);

            // The check runs at most once per control, because the finally block sets the flag on
            // every exit path; a second click after the warning goes straight on to signing.
            if (!_shownAldocfromdoc)
            {
                try
                {
                    var list = new Aldocfromdoc().GetAldocs(m_DocumentId);
                    // Any linked document at all stops this click before signing, with only a
                    // warning shown.
                    if (list.Count > 0)
                    {
                        XtraMessageBox.Show("Документ є виправленням інших документів (для перегляду за посиланнями в нижній частині форми). Крок підписання пропущено.");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // A failed lookup is only logged, and signing goes ahead as if no links
                    // existed.
                    Logger.Log($"AlDocFromDoc {ex.Message}");
                }
                finally
                {
                    _shownAldocfromdoc = true;
                }
            }

            // With no internet the click ends here without any message.
            if (!CommonAdapter.InternetIsAvailable)
                return;

            FormSelectCert fSelCert = CommonAdapter.CertificateDialog.EHSelectCert;
            if (fSelCert.DialogResult == DialogResult.OK)
            {
                // The stored file is read and passed through PdfFix with the PDF extension before
                // it is signed.
                byte[] fileBytes = GetFileBytes(m_DocumentId, 2, m_DocumentType);
                fileBytes = PdfFix(fileBytes, f_GetFileExtPDF());
                byte[] cryptBuf = null;
                int res = 0;
                Exception signError = null;
                // Signing runs off the UI thread. Its result code, the signed buffer and any
                // exception come back through the captured locals, so a throw inside the task is
                // reported instead of being lost.
                System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    try
                    {
                        res = UniCryptWrapper.MakeSign(fileBytes, ref cryptBuf, fSelCert.SelSKeyBuffer, fSelCert.TokenId, fSelCert.SelCertBuffer, fSelCert.SelSKeyPwd, true, Globals.UserID, true, false, true, Globals.InteropMode, true, true);
                    }
                    catch (Exception ex)
                    {
                        signError = ex;
                    }
                });
                // The locals above are read only after the wait dialog built around the task has
                // closed.
                using (FormWait fWait = new FormWait(task)
                {
                    Text = @"Зачекайте, виконується операція направлення документу на підпис<br>
яка виконується в фоновому режимі для усунення ефекту зависання програми."
                }) fWait.ShowDialog();

                // An exception is handled first; otherwise a zero code means success and any other
                // code is described by ErrorDescription.
                if (signError != null)
                {
                    Logger.LogException(signError);
                    DevExpress.XtraEditors.XtraMessageBox.Show(signError.Message, "Помилка криптографії", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (res == 0)
                {
                    Text = $@"Form_{m_DocType} - {DateTime.Now}";
                    // If a record comes back without bytes, the file is read again and the
                    // unsigned bytes are passed without the final true argument.
                    DocExp doc = ObjHelper.GetReps.GetRowBytes(m_DocumentId, 2, cryptBuf, true);
                    if (doc != null && doc.DocBytes == null)
                    {
                        cryptBuf = GetFileBytes(m_DocumentId, 2, m_DocumentType);
                        doc = ObjHelper.GetReps.GetRowBytes(m_DocumentId, 2, cryptBuf);
                    }
                    // A null record, or one that still has no bytes, is reported as a conversion
                    // error.
                    if (doc?.DocBytes != null)
                    {
                        doc.SetSaveStatus();
                        // The card code is kept in a field so that the worker lambdas below can
                        // use it.
                        cardCode = doc.CardCode;
                        if (!includedInForm)
                        {
                            var resAdd = false;
                            // Adding the XBRL entry runs on the worker, and the completion handler
                            // then shows the dialogs and runs the shared finishing steps.
                            var bw = new System.ComponentModel.BackgroundWorker();
                            bw.DoWork += (s, a) =>
                            {
                                try
                                {
                                    resAdd = ObjHelper.GetReps.AddXBRL(cardCode);
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogException(ex);
                                }
                            };
                            bw.RunWorkerCompleted += (s, a) =>
                            {
                                try
                                {
                                    if (resAdd)
                                    {
                                        // Only a Yes answer uploads the file with the card code;
                                        // No and Cancel leave it unchanged.
                                        if (XtraMessageBox.Show("XBRL ключ\\карт код для Excel файла додано в базу даних.\r\nВикористовується для вивантаження контрагентів.\r\nЗамінити вже наявний файл додавши КК?", "Запитання", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            DocFormHelper.UploadZvitDocXBRL(m_DocumentId, cardCode, 0);
                                        }
                                    }
                                    // Each status line is the success text only when its flag
                                    // equals true, so both false and null give the error text.
                                    XtraMessageBox.Show("Документ підписано!"  +
                                    (mkld == true ? "\nМКЛД успішно створений!" : "\nПомилка МКЛД !") + 
                                    (cmld == true ? "\nЦМЛД успішно створений!" : "\nПомилка ЦМЛД  !") +
                                    (pcmld == true ? "\nПІДМЛД :\nусі успішно створені!" : "\nпомилка одного або декількох ПІДМЛД  !")
                                    );
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogException(ex);
                                }
                                finally
                                {
                                    // The finally block makes the reload and the flag updates
                                    // happen even if showing the messages throws.
                                    _ = Task.Run(() => LoadData(true));
                                    bwChoice = false;
                                    docFinalized = true;
                                }
                            };
                            bw.RunWorkerAsync();
                        }
                        else
                        {                            
                            // When includedInForm is set, the XBRL step is skipped, and this
                            // branch reaches the same end state before the success message.
                            _ = Task.Run(() => LoadData(true));
                            bwChoice = false;
                            docFinalized = true;
                            XtraMessageBox.Show("Документ  підписано!" + 
                            (mkld == true ? "\nМКЛД успішно створений!" : "\nПомилка МКЛД !") + 
                            (cmld == true ? "\nЦМЛД успішно створений!" : "\nПомилка ЦМЛД  !") +
                            (pcmld == true ? "\nПІДМЛД :\nусі успішно створені!" : "\nпомилка одного або декількох ПІДМЛД  !")
                            );
                        }
                    }
                    else
                        DevExpress.XtraEditors.XtraMessageBox.Show("Помилка конвертації документу!", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // A nonzero result code is shown with its description and the code number.
                    DevExpress.XtraEditors.XtraMessageBox.Show(UniCryptWrapper.ErrorDescription(res) + "\n(helpLink: " + $"https://iit.com.ua/results?q={res})", "Помилка криптографії", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The selection form is disposed here, after whichever result branch has run.
                fSelCert.Dispose();
            }
        }

        #endregion
    }
}
