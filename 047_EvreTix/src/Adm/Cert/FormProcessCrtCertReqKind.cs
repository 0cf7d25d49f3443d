/*
 * Lets the user choose how to request a certificate and reports the choice through three boolean
 * flags that the caller reads after the modal dialog closes. The prolong and reissue buttons set
 * the flags in their click handlers, then close the dialog with OK because the designer gives them
 * that DialogResult. The new-certificate button opens a web page in the default browser and closes
 * the form. Escape and the close button give Cancel.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Properties;
using ZvitInterface;

namespace EvreTix.Adm.Cert
{
    public partial class FormProcessCrtCertReqKind : FormZBase
    {
        /// <summary>
        /// All three flags false is both the initial state and the answer for prolongation, so
        /// callers must check DialogResult to tell prolongation from a cancelled dialog.
        /// </summary>
        private bool _NewCertReq = false;
        private bool _CertReissue = false;
        private bool _ProlongEndedAfter2402 = false;

        public bool NewCertReq
        {
            get
            {
                return _NewCertReq;
            }
            set
            {
                _NewCertReq = value;
            }
        }

        public bool CertReissue
        {
            get
            {
                return _CertReissue;
            }
            set
            {
                _CertReissue = value;
            }
        }
        public bool ProlongEndedAfter2402   // added 16.01.2025
        {
            get
            {
                return _ProlongEndedAfter2402;
            }
            set
            {
                _ProlongEndedAfter2402 = value;
            }
        }

        public FormProcessCrtCertReqKind()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so it replaces the designer's background image.
            if (Globals.InteropMode == PrgInteropMode.Zalsaria)
            {
                this.BackgroundImage = Properties.Resources.FormCrtCertReqKindBkgZalsariaNw;
            }
        }

        private void utbNewCert_Click(object sender, EventArgs e)
        {
            string url = "https://uakey.com.ua/page/getnewsignature";
            try
            {
                // UseShellExecute lets the shell hand the URL to the default browser instead of
                // treating it as a program to run.
                Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true });
                // The modal dialog closes with no DialogResult set, so the caller sees Cancel and
                // no request kind.
                this.Close();
            }
            catch
            {
                // On any failure the form stays open, so the user can still choose another option.
                MsgBox.Show("Не вдалося відкрити сторінку. Перевірте інтернет-з'єднання або відкрийте посилання вручну:\n" + url, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void utbProLong_Click(object sender, EventArgs e)
        {
            // Prolongation is the all-false state; the button's OK result closes the dialog once
            // this handler returns.
            _NewCertReq = false;
            _CertReissue = false;
            _ProlongEndedAfter2402 = false;
            return;
        }

        private void utbReissueCert_Click(object sender, EventArgs e)
        {
            _NewCertReq = false;
            _CertReissue = true;
            _ProlongEndedAfter2402 = false;
            return;
        }

        private void utbProlongAfter2402_Click(object sender, EventArgs e)
        {
            _NewCertReq = false;
            _CertReissue = false;
            _ProlongEndedAfter2402 = true;
            return;
        }

        private void FormProcessCrtCertReqKind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Setting DialogResult on a modal form also closes it.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_NCRBUTTONUP = 0xA5;
            // Only the right-click system menu is blocked; the hit-test is passed on so the form
            // still gets its mouse messages. Removing this check restores the system menu.
            if (m.Msg == WM_NCRBUTTONUP)
            {
                return;
            }
            base.WndProc(ref m);
        }
    }
}
