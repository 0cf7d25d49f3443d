/*
 * Fetches a signed agreement by date and number, strips its CAdES signature, and lists each
 * signer's certificate, timestamp and OCSP status in a read-only log before showing a modal
 * dialog. Run is the entry point: it creates the form, logs a header, calls Parse and then sets
 * NumDog, which both button handlers use to name their files. Parse keeps both the signed envelope
 * and the unwrapped content, and it enables the view and save buttons only after unwrapping
 * succeeds. The view handler writes the unwrapped content to a temp PDF and opens it, and the save
 * handler writes the signed envelope to a file the user picks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win.Misc;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.MessageParsingData;
using ZvitInterface.Utl;
using ZvitShared;
using ZvitShared.MessageParsing;

namespace EvreTix.Doc
{
    public partial class FormNaklDogPdf : FormZBase
    {
        /// <summary>
        /// Whole signed envelope as received; the save handler writes it out unchanged.
        /// </summary>
        private byte[] signPdf;
        /// <summary>
        /// Content left after the signature is stripped; the view handler writes it to the temp
        /// PDF.
        /// </summary>
        private byte[] pdf;
        /// <summary>
        /// Agreement number that names both output files; it stays unset when no agreement was
        /// found.
        /// </summary>
        private string NumDog;
        public static void Run(DateTime dateDog, string numDog)
        {
            byte[] naklDogovorPdf = ObjHelper.GetRefBook.GetNaklDogPdf(dateDog, numDog);
            using (FormNaklDogPdf f = new FormNaklDogPdf())
            {
                // A null or empty result takes the not-found branch, so Parse runs only on real
                // data.
                if (naklDogovorPdf != null && naklDogovorPdf.Length > 0)
                {
                    f.AddLog(string.Format("Договір про визнання електронних документів від {0} №{1} \n", dateDog.ToShortDateString(), numDog));
                    f.Parse(naklDogovorPdf);
                    // Set after Parse, which is fine because the buttons that read it cannot be
                    // clicked until ShowDialog runs.
                    f.NumDog = numDog;
                }
                else
                {
                    f.AddLog("За вказаними датою і номером не знайдено відповідного договору");
                }
                // Modal over the main form; the using block disposes the form once it closes.
                f.ShowDialog(Client.Globals.MainForm);
            }
        }

        public FormNaklDogPdf()
        {
            this.InitializeComponent();
            // Button styling is skipped in this interop mode.
            if(Client.Globals.InteropMode != PrgInteropMode.SurskAutomation)
                CustomControls.SetButtonsStyle(this.ubnView, this.ultraBtCancel);
        }
        /// <summary>
        ///  Парсинг конверта свозможностью проверки Ockp статуса
        /// </summary>
        private void Parse(byte[] buf)
        {
            byte[] content = buf;
            
            byte[] contentSign = null;
            OpInfo opInfo = new OpInfo();
            SignCheckParams signCheckParams = new SignCheckParams();
            int parseRes = ZvitShared.MessageParsing.DocOpParser.SkipCadesSign(content, out contentSign, opInfo, signCheckParams, Client.Globals.UserID, false, false);
            // Any non-zero result leaves Parse early, so both buttons stay disabled and the log
            // shows only the header.
            if (parseRes == 0)
            {
                // Falls back to the raw buffer when the parser did not fill the signed block.
                if (opInfo.SignedBlock == null)
                {
                    opInfo.SignedBlock = content;
                }
            }
            else
            {
                return;
            }

            signPdf = buf;
            pdf = contentSign;
            byte[] sign = null;
            if (opInfo.Signers.Count > 0)
            {
                sign = opInfo.Signers[opInfo.Signers.Count - 1].Cert;
            }
            ZvitInterface.UniCrypt.UACertInfo certInfo = new ZvitInterface.UniCrypt.UACertInfo();
            // Signers, timestamps and OCSP entries are matched by index, and a shorter list just
            // drops that detail. For example, two signers with one timestamp log a time only for
            // the first signer.
            for (int i = 0; i < opInfo.Signers.Count; i++)
            {
                ZvitInterface.UniCrypt.UniCryptWrapper.UCL_Cert_GetStructB(opInfo.Signers[i].Cert, ref certInfo);
                AddLog("Підписано з використанням сертифіката");
                AddLog(certInfo);

                if (opInfo.TimeStamps != null)
                {
                    if (opInfo.TimeStamps.Count > i)
                    {
                        // DateTime.MinValue marks a signer with no timestamp.
                        if (opInfo.TimeStamps[i] != DateTime.MinValue)
                        {
                            AddLog("Позначка часу: " + opInfo.TimeStamps[i].ToString("dd.MM.yyyy HH:mm:ss"));
                        }
                    }
                }
                if (opInfo.OCSP != null)
                {
                    if (opInfo.OCSP.Count > i)
                    {
                        ZvitInterface.UniCrypt.UAOCSPCertInfo ocsp = opInfo.OCSP[i];
                        // Status 0 logs success, status 1 logs the revocation date and reason, and
                        // any other status logs nothing.
                        if (ocsp.certStatus == 0)
                        {
                            AddLog("На час підписання перевірка сертифіката сервером OCSP проведена вдало.");
                        }
                        else if (ocsp.certStatus == 1)
                        {
                            AddLog("На час підписання: " + string.Format(DocSignSttRes.OSCPCertInvalid, ocsp.GetRevocationDate, OSCPCertSttToString(ocsp.crlReason)));
                        }
                    }
                }

                // A blank line separates one signer's block from the next.
                AddLog(string.Empty);
            }

            ubnView.Enabled = true;
            ubnSave.Enabled = true;

        }

        /// <summary>
        /// Turns a revocation reason code into text prefixed with the code, e.g. 4 gives "(4)
        /// сертифікат ключа замінений"; codes with no case, such as 7, get the same text as 0.
        /// </summary>
        private static string OSCPCertSttToString(int stt)
        {
            string desc;
            switch (stt)
            {
                case 0:
                    desc = "причина не визначена";
                    break;
                case 1:
                    desc = "компрометація особистого ключа";
                    break;
                case 2:
                    desc = "компрометація особистого ключа акредитованого центру";
                    break;
                case 3:
                    desc = "зміна даних про власника сертифіката";
                    break;
                case 4:
                    desc = "сертифікат ключа замінений";
                    break;
                case 5:
                    desc = "припинення операцій";
                    break;

                case 6:
                    desc = "сертифікат ключа блоковано";
                    break;
                case 8:
                    desc = "сертифікат ключа поновлено";
                    break;
                case 9:
                    desc = "повноваження скасовано";
                    break;
                default:
                    desc = "причина не визначена";
                    break;
            }
            return "(" + stt + ") " + desc;
        }

        private void ClearLog()
        {
            richTextBox.Clear();
        }
        private void LogScrollToEnd()
        {
            richTextBox.ScrollToCaret();
        }

        private void AddLog(ZvitInterface.UniCrypt.UACertInfo certInfo)
        {
            // Each of the four certificate fields goes on its own line.
            this.AddLog(string.Format("ДРФО особи: {0}\r\nНайменування: {1}\r\nКНЕДП: {2}\r\nСерійний номер: {3}",
                        certInfo.DRFO, certInfo.Name, certInfo.Issuer, certInfo.SN));
        }

        private void AddObjectLog(object data)
        {
            this.AddLog(Var_Dump.ToString(data, 0));
        }

        private void AddLog(string text)
        {
            // Each entry gets a trailing CRLF, so text that already ends in \n, as Run's header
            // does, leaves a blank line after it.
            richTextBox.AppendText(text + "\r\n");
        }

        private void AddSubLog()
        {
            richTextBox.AppendText("    " + "\r\n");
        }

        private void AddSubLog(string text)
        {
            richTextBox.AppendText("    " + text + "\r\n");
        }

        private void ubnView_Click(object sender, EventArgs e)
        {
            try
            {
                // Characters not allowed in file names are replaced by underscores through the
                // split and join, so "12/3" gives "12_3.pdf". Any existing file with that name is
                // deleted first, and errors are shown in an error box.
                var pdfPath = Path.Combine(Path.GetTempPath(), $"{string.Join("_", NumDog.Split(Path.GetInvalidFileNameChars()))}.pdf");
                if (File.Exists(pdfPath))
                    File.Delete(pdfPath);
                File.WriteAllBytes(pdfPath, pdf);
                // Opens the file with the shell's default handler for PDF.
                System.Diagnostics.Process.Start(pdfPath);
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ubnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // The saved file keeps its signature, hence the .p7s suffix after .pdf.
                saveFileDialog.FileName = NumDog + ".pdf.p7s";
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    File.WriteAllBytes(saveFileDialog.FileName, signPdf);
                }
            }
        }
    }
}
