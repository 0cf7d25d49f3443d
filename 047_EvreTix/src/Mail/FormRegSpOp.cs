/*
 * Runs a modal registration wizard whose first page asks whether to register a new user or update
 * an existing user's data. "Next" then hides that page and shows either the card-and-contract page
 * or the change-card page. Filling the card creates a document, keeps its code in FDocCd and
 * unlocks the later buttons. Sending reads FDocCd, so it only makes sense after the card has been
 * filled. Reading the contract unwraps a signed and zipped resource file and writes it to a temp
 * file, while sending signs the card (plus the contract on the first page) and mails the register
 * records.
 */
using System;
using System.IO;
using MELVILIA.Config;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface.Mail;
using ZvitShared.Mechanics;
using ZvitClientInterface;
using ZvitShared.Resource;
using EvreTix.Doc;
using ZvitData;

namespace EvreTix.Mail
{
    using Utils = ZvitClientInterface.Utils;
    public class FormRegSpOp : FormZBase
    {
        /// <summary>
        /// Form code given to DocCrtParam when btnFillCard_Click creates the registration card
        /// document.
        /// </summary>
        const decimal FormCode = 4837;
        /// <summary>
        /// Code of the card document; zero until btnFillCard_Click runs, and each further fill
        /// creates a new document and overwrites it, so btnSend_Click always sends the latest card.
        /// </summary>
        private long FDocCd;
        /// <summary>
        /// Resource directory and file read by both btnReadDog_Click and btnSend_Click; the file
        /// name also names the temp copy and the contract's register entry.
        /// </summary>
        const string Dir = "HELP";
        const string dataFileName = "dog_so.rtf";

        private System.ComponentModel.IContainer components;

        public FormRegSpOp()
        {
            FDocCd = 0;

            InitializeComponent();

            // Shared button styling is applied only when the interop mode is anything other than
            // Nat.
            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Nat)
            {
                Common.UI.CustomControls.SetButtonsStyle
                    (btCancel1, btCancel2, btCancel3, btnSend, btnReadDog, btnFillCard, btnChCard, bntSendCard);
            }

            // The designer client area is 518x674, enough for three stacked 190-pixel panels, so
            // the form is shrunk to show one page; because the panels dock to the top, hiding a
            // panel lets the next visible one move up into its place.
            Size = new System.Drawing.Size(450, 227);
            ultraPanel1.Visible = true;
            ultraPanel2.Visible = false;
            ultraPanel3.Visible = false;
        }

        /// <summary>
        /// Shows the dialog modally and returns true only when it closes with DialogResult.OK;
        /// Cancel or closing the window gives false, and the form is disposed only after the result
        /// is read.
        /// </summary>
        new public static bool Run()
        {
            bool res = false;
            FormRegSpOp f = new FormRegSpOp();
            f.ShowDialog();
            res = f.DialogResult == DialogResult.OK;
            f.Dispose();
            return res;
        }

        /// <summary>
        /// Index 0 (new user) shows the card-and-contract page and index 1 (update) shows the
        /// change-card page; with no item checked neither is shown, yet the first page is still
        /// hidden.
        /// </summary>
        private void btOK1_Click(object sender, EventArgs e)
        {
            if (ultraOptionSet.CheckedIndex == 0)
            {
                ultraPanel2.Visible = true;
            }
            else if (ultraOptionSet.CheckedIndex == 1)
            {
                ultraPanel3.Visible = true;
            }

            ultraPanel1.Visible = false;
        }

        private void btnFillCard_Click(object sender, EventArgs e)
        {
            // The wait indicator is hidden in the finally block, so it closes on the cancel return
            // and on exceptions too.
            object o = Client.Globals.MainWindow.ShowWait(MailResource.WaitOpenDocument);
            try
            {
                // Pumps messages so the wait window can paint before the blocking document calls.
                Application.DoEvents();

                // The period is the first day of the current month, e.g. any day in a month gives
                // day 1 of that month, with no period type.
                DateTime date = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                ZvitInterface.EPeriodType perType = ZvitInterface.EPeriodType.None;

                ZvitInterface.DocCrtParam docCrtPar = new ZvitInterface.DocCrtParam();
                docCrtPar.FormCode = FormCode;
                docCrtPar.PerDate = date;
                docCrtPar.PerType = perType;
                docCrtPar.IDOrg = Client.Globals.CurrentFirm;
                docCrtPar.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                docCrtPar.CrtUserId = Client.Globals.UserID;

                ZvitInterface.IReps rSc = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;

                // FDocCd is set before the editor opens, so a cancelled edit still leaves the new
                // document code in it, though the buttons stay disabled.
                FDocCd = rSc.CreateDocument(docCrtPar);

                // створюємо документ
                Form form = new Form();

                DevExpress.XtraEditors.SimpleButton m_BtnOK = new DevExpress.XtraEditors.SimpleButton();
                DevExpress.XtraEditors.SimpleButton m_BtnCancel = new DevExpress.XtraEditors.SimpleButton();

                var pnlButtons = new Infragistics.Win.Misc.UltraPanel();
                // The panel is two 8-pixel margins taller than a button; with the default
                // 300-pixel form width, Cancel sits at X = 300 - 8 - 75 = 217 and OK at 217 - 8 -
                // 75 = 134, and the right anchors keep them in place once maximized.
                pnlButtons.Size = new Size(form.Size.Width, 16 + m_BtnOK.Size.Height);
                pnlButtons.Parent = form;
                pnlButtons.Dock = DockStyle.Bottom;
                pnlButtons.Show();

                m_BtnCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
                m_BtnCancel.DialogResult = DialogResult.Cancel;
                m_BtnCancel.Size = new Size(75, 23);
                m_BtnCancel.Location = new Point(pnlButtons.Size.Width - 8 - m_BtnCancel.Size.Width, 8);
                m_BtnCancel.Text = "Скасувати";
                m_BtnCancel.Parent = pnlButtons.ClientArea;

                m_BtnOK.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
                m_BtnOK.DialogResult = DialogResult.OK;
                m_BtnOK.Size = new Size(75, 23);
                m_BtnOK.Location = new Point(m_BtnCancel.Location.X - 8 - m_BtnOK.Size.Width, 8);
                m_BtnOK.Text = "ОК";
                m_BtnOK.Parent = pnlButtons.ClientArea;

                form.WindowState = FormWindowState.Maximized;

                // Both usings dispose the opened document data and the host form after the editor
                // closes, including on the early return.
                using (ZvitInterface.ZDocumentImplData reps_doc = rSc.OpenDocument(FDocCd, false))
                using (form)
                {
                    UCDocEdit docEdit = new UCDocEdit(reps_doc, 0, false, ZvitInterface.SubSystems.SubSys_Mail);
                    docEdit.Parent = form;
                    docEdit.Location = new Point(0, 0);
                    docEdit.Dock = DockStyle.Fill;
                    docEdit.BringToFront();
                    form.Text = docEdit.Doc.FDocumentName;

                    // Once the editor control loads, the handler moves keyboard focus into it.
                    docEdit.Load += new EventHandler(docEdit_Load);

                    form.ShowDialog(this);
                    // Anything but OK leaves without saving; the return skips the button enabling
                    // after the try block.
                    if (form.DialogResult != DialogResult.OK) { return; }
                    docEdit.SaveDocument(true);
                }

            }
            finally
            {
                Client.Globals.MainWindow.HideWait(o);
            }
            // These buttons unlock only after the card was saved on OK.
            btnReadDog.Enabled = true;
            bntSendCard.Enabled = true;
        }

        private void docEdit_Load(object sender, EventArgs e)
        {
            (sender as UCDocEdit).SetFocus();
        }

        /// <summary>
        /// Unwraps the contract resource one layer per pass, then writes the innermost data it
        /// reached to a temp file and opens it.
        /// </summary>
        private void btnReadDog_Click(object sender, EventArgs e)
        {
            byte[] bufOut = null;
            byte[] signerCert = null;
            int res = 0;
            string signerInn, outDataS = string.Empty;
            // The fixed name under TEMP means each call overwrites the previous copy.
            string tempFile = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), dataFileName);
            ZvitInterface.UniCrypt.VALRERELBuffType buffType;

            // The MailHeader is used only to unpack ZIP layers in the loop below.
            MailHeader mailHeader = new MailHeader(false, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Nat, 1);

            Application.DoEvents();

            Stream st = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IZStream)) as ZvitInterface.IZStream).GetFileStream(Dir, dataFileName);
            // The buffer is sized to the stream length so the whole resource is read before its
            // type is checked.
            byte[] bufIn = new byte[st.Length];
            st.Read(bufIn, 0, (int)st.Length);
            st.Close();
            st.Dispose();

            buffType = ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(bufIn);

            // Each pass strips one layer, e.g. a signed ZIP: pass one verifies and removes the
            // signature, pass two unpacks the ZIP, and the loop stops once the type reads INVALID
            // or res becomes nonzero.
            while (res == 0 && buffType != ZvitInterface.UniCrypt.VALRERELBuffType.INVALID)
            {
                switch (buffType)
                {
                    case ZvitInterface.UniCrypt.VALRERELBuffType.CADES_SIGNED:
                    case ZvitInterface.UniCrypt.VALRERELBuffType.CMS_SIGNED:
                    case ZvitInterface.UniCrypt.VALRERELBuffType.PKCS7_SIGNED:
                        res = SkipSign(bufIn, out bufOut, out signerInn, out signerCert);
                        // Only the first, outermost signer's identifier is kept.
                        if (outDataS == string.Empty) outDataS = signerInn;
                        // On a failed check res ends the loop and bufIn keeps the still-signed
                        // data, which is what gets written.
                        if (res == 0) bufIn = bufOut;
                        break;

                    case ZvitInterface.UniCrypt.VALRERELBuffType.ZIP:
                        if (!mailHeader.ParseBlock(bufIn, ref bufOut))
                        {
                            res = 14;
                        }
                        // bufIn takes bufOut even when parsing failed; the nonzero res then stops
                        // the loop.
                        bufIn = bufOut;
                        break;
                    default:
                        break;
                }
                // перевіряємо тип згорнутого буфера
                if (res == 0)
                {
                    buffType = ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(bufIn);
                }
            }
            // Whatever bufIn holds when the loop ends is written, before the file is passed to
            // Process.Start.
            using (FileStream sw = new FileStream(tempFile, FileMode.Create))
            {
                sw.Write(bufIn, 0, bufIn.Length);
                sw.Close();
            }
            System.Diagnostics.Process.Start(tempFile);

            // Signing and sending is unlocked only after the contract has been opened.
            btnSend.Enabled = true;
        }

        /// <summary>
        /// Verifies the signature and returns the inner content and signer certificate; the
        /// identifier is DRFO, or EDRPOU when DRFO is empty. If the certificate cannot be parsed,
        /// bufOut is still set but res carries that error, so the caller keeps its buffer.
        /// </summary>
        private static int SkipSign(byte[] bufIn, out byte[] bufOut, out string signerInn, out byte[] signerCert)
        {
            byte[] outBuf = new byte[0];
            int verifyTime = 0;
            signerCert = null;
            int res = ZvitInterface.UniCrypt.UniCryptWrapper.SignCheckValid(bufIn, out outBuf, out signerCert, out verifyTime);
            if (res == ZvitInterface.UniCrypt.UCErrors.SC_ERR_NO_ERROR)
            {
                ZvitInterface.UniCrypt.UACertInfo certinfo = new ZvitInterface.UniCrypt.UACertInfo();
                res = ZvitInterface.UniCrypt.UniCryptWrapper.UCL_Cert_GetStructB(signerCert, ref certinfo);
                if (res == ZvitInterface.UniCrypt.UCErrors.SC_ERR_NO_ERROR)
                {
                    signerInn = certinfo.DRFO == string.Empty ? certinfo.EDRPOU : certinfo.DRFO;
                }
                else
                {
                    signerInn = string.Empty;
                }
                bufOut = outBuf;
            }
            else
            {
                signerInn = string.Empty;
                bufOut = null;
                signerCert = null;
            }
            return res;
        }

        /// <summary>
        /// Shared by btnSend and bntSendCard; the sender decides whether the contract goes out with
        /// the card.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<ZvitInterface.ExpItemInfo> expFiles;

            ZvitInterface.IReps rSc = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;
            // Registers the FDocCd card for signing and returns its export files.
            RepDS.DOCSIGNDataTable docsDs = DocOperations.SetDocumentToSigningReestr(FDocCd, true, out expFiles, ZvitInterface.SubSystems.SubSys_MailSO, true);
            // The exported data becomes the signature file only when there is exactly one register
            // row.
            if (expFiles != null && expFiles.Count > 0 && docsDs.Count == 1)
            {
                docsDs[0].SIGNFILE = expFiles[0].Data;
                docsDs[0].AcceptChanges();
            }

            docsDs.Rows[0]["STATE"] = 2;

            // Only the card-and-contract page's button adds the contract; bntSendCard sends the
            // card alone.
            if (sender.Equals(btnSend))
            {
                Stream st = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IZStream)) as ZvitInterface.IZStream).GetFileStream(Dir, dataFileName);
                // A missing resource ends the handler before signing or mailing.
                if (st == null) return;
                byte[] bufIn = new byte[st.Length];
                st.Read(bufIn, 0, (int)st.Length);
                st.Close();
                st.Dispose();

                RepDS.DOCSIGNDataTable templateDocsDs = rSc.SetDocumentToSigningReestr(0, bufIn, dataFileName, 2);
                templateDocsDs.Rows[0]["STATE"] = 2;

                // Importing the contract row makes the card and contract be signed in one pack.
                docsDs.ImportRow(templateDocsDs.Rows[0]);
            }
            // If pack signing fails, nothing is mailed.
            if (!Doc.DocSigner.MakePackDocsSign(docsDs, ZvitInterface.ZFormPartSubSys.None, ZvitInterface.SubSystems.SubSys_MailSO)) return;

            Mailer.SendRecipientList recList = new Mailer.SendRecipientList();

            // With two or more rows, the first two signature files are joined, e.g. 1000 and 500
            // bytes give 1500 with the second at offset 1000. Every row's register entry is
            // deleted and one entry under the first row's file name replaces them.
            if (docsDs.Rows.Count > 1)
            {

                string fileName = docsDs.Rows[0]["FILENAME"].ToString();
                byte[] sign1 = docsDs.Rows[0]["SIGNFILE"] as byte[];
                byte[] sign2 = docsDs.Rows[1]["SIGNFILE"] as byte[];

                foreach (var registerData in docsDs)
                {
                    rSc.DeleteFromDocSigningReestr((long)registerData.CODE, null);
                }

                byte[] packSign = new byte[sign1.Length + sign2.Length];
                sign1.CopyTo(packSign, 0);
                Array.Copy(sign2, 0, packSign, sign1.Length, sign2.Length);

                RepDS.DOCSIGNDataTable docsPackDs = rSc.SetDocumentToSigningReestr(0, packSign, fileName, 2);
                docsPackDs.Rows[0]["STATE"] = 2;
                docsDs.Clear();
                docsDs.ImportRow(docsPackDs.Rows[0]);
            }

            // One recipient is added per remaining row code, so a joined pack is sent as a single
            // item.
            foreach (RepDS.DOCSIGNRow templateDoc in docsDs)
            {
                recList.Add(new Mailer.SendRecipient((long)templateDoc.CODE, string.Empty));
            }
            Utils.GetMailer().Send(new SendParams(recList, ZvitInterface.MailAddrType.OUTLook) { SoEnabled = true });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three top-docked 514x190 pages with item 0 checked by default; btnChCard
        /// reuses btnFillCard_Click and bntSendCard reuses btnSend_Click.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRegSpOp));
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.btCancel1 = new DevExpress.XtraEditors.SimpleButton();
            this.btOK1 = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.btnReadDog = new DevExpress.XtraEditors.SimpleButton();
            this.btnFillCard = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel2 = new DevExpress.XtraEditors.SimpleButton();
            this.btOK2 = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.btnChCard = new DevExpress.XtraEditors.SimpleButton();
            this.bntSendCard = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel3 = new DevExpress.XtraEditors.SimpleButton();
            this.btOK3 = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraOptionSet);
            this.ultraPanel1.ClientArea.Controls.Add(this.btCancel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.btOK1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(2, 2);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(514, 190);
            this.ultraPanel1.TabIndex = 8;
            // 
            // ultraOptionSet
            // 
            this.ultraOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSet.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Реєстрація нового користувача";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Оновлення реєстраційних даних існуючого користувача";
            this.ultraOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSet.ItemSpacingVertical = 25;
            this.ultraOptionSet.Location = new System.Drawing.Point(14, 12);
            this.ultraOptionSet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraOptionSet.Name = "ultraOptionSet";
            this.ultraOptionSet.Size = new System.Drawing.Size(490, 143);
            this.ultraOptionSet.TabIndex = 11;
            this.ultraOptionSet.Text = "Реєстрація нового користувача";
            // 
            // btCancel1
            // 
            this.btCancel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel1.Appearance.Options.UseFont = true;
            this.btCancel1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel1.Location = new System.Drawing.Point(412, 158);
            this.btCancel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btCancel1.Name = "btCancel1";
            this.btCancel1.Size = new System.Drawing.Size(88, 23);
            this.btCancel1.TabIndex = 9;
            this.btCancel1.Text = "Скасувати";
            // 
            // btOK1
            // 
            this.btOK1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOK1.Appearance.Options.UseFont = true;
            this.btOK1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOK1.Location = new System.Drawing.Point(310, 158);
            this.btOK1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btOK1.Name = "btOK1";
            this.btOK1.Size = new System.Drawing.Size(88, 23);
            this.btOK1.TabIndex = 8;
            this.btOK1.Text = "Далі >>";
            this.btOK1.Click += new System.EventHandler(this.btOK1_Click);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.btnSend);
            this.ultraPanel2.ClientArea.Controls.Add(this.btnReadDog);
            this.ultraPanel2.ClientArea.Controls.Add(this.btnFillCard);
            this.ultraPanel2.ClientArea.Controls.Add(this.btCancel2);
            this.ultraPanel2.ClientArea.Controls.Add(this.btOK2);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(2, 192);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(514, 190);
            this.ultraPanel2.TabIndex = 9;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel3.Location = new System.Drawing.Point(14, 107);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(22, 19);
            this.ultraLabel3.TabIndex = 14;
            this.ultraLabel3.Text = "3.";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel2.Location = new System.Drawing.Point(14, 78);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(22, 19);
            this.ultraLabel2.TabIndex = 13;
            this.ultraLabel2.Text = "2.";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(14, 46);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(22, 19);
            this.ultraLabel1.TabIndex = 12;
            this.ultraLabel1.Text = "1.";
            // 
            // btnSend
            // 
            this.btnSend.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSend.Appearance.Options.UseFont = true;
            this.btnSend.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnSend.Enabled = false;
            this.btnSend.Location = new System.Drawing.Point(63, 103);
            this.btnSend.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(392, 23);
            this.btnSend.TabIndex = 12;
            this.btnSend.Text = "Підписати та відправити картку реєстрації та договір";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnReadDog
            // 
            this.btnReadDog.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnReadDog.Appearance.Options.UseFont = true;
            this.btnReadDog.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnReadDog.Enabled = false;
            this.btnReadDog.Location = new System.Drawing.Point(63, 74);
            this.btnReadDog.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReadDog.Name = "btnReadDog";
            this.btnReadDog.Size = new System.Drawing.Size(392, 23);
            this.btnReadDog.TabIndex = 11;
            this.btnReadDog.Text = "Ознайомитися з договором надання послуг";
            this.btnReadDog.Click += new System.EventHandler(this.btnReadDog_Click);
            // 
            // btnFillCard
            // 
            this.btnFillCard.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFillCard.Appearance.Options.UseFont = true;
            this.btnFillCard.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnFillCard.Location = new System.Drawing.Point(63, 45);
            this.btnFillCard.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFillCard.Name = "btnFillCard";
            this.btnFillCard.Size = new System.Drawing.Size(392, 23);
            this.btnFillCard.TabIndex = 10;
            this.btnFillCard.Text = "Заповнити картку реєстрації";
            this.btnFillCard.Click += new System.EventHandler(this.btnFillCard_Click);
            // 
            // btCancel2
            // 
            this.btCancel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel2.Appearance.Options.UseFont = true;
            this.btCancel2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel2.Location = new System.Drawing.Point(412, 158);
            this.btCancel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btCancel2.Name = "btCancel2";
            this.btCancel2.Size = new System.Drawing.Size(88, 23);
            this.btCancel2.TabIndex = 9;
            this.btCancel2.Text = "Скасувати";
            // 
            // btOK2
            // 
            this.btOK2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOK2.Appearance.Options.UseFont = true;
            this.btOK2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOK2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK2.Enabled = false;
            this.btOK2.Location = new System.Drawing.Point(310, 158);
            this.btOK2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btOK2.Name = "btOK2";
            this.btOK2.Size = new System.Drawing.Size(88, 23);
            this.btOK2.TabIndex = 8;
            this.btOK2.Text = "ОК";
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel3.ClientArea.Controls.Add(this.btnChCard);
            this.ultraPanel3.ClientArea.Controls.Add(this.bntSendCard);
            this.ultraPanel3.ClientArea.Controls.Add(this.btCancel3);
            this.ultraPanel3.ClientArea.Controls.Add(this.btOK3);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel3.Location = new System.Drawing.Point(2, 382);
            this.ultraPanel3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(514, 190);
            this.ultraPanel3.TabIndex = 10;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel4.Location = new System.Drawing.Point(14, 88);
            this.ultraLabel4.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(22, 19);
            this.ultraLabel4.TabIndex = 15;
            this.ultraLabel4.Text = "2.";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel5.Location = new System.Drawing.Point(14, 56);
            this.ultraLabel5.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(22, 19);
            this.ultraLabel5.TabIndex = 14;
            this.ultraLabel5.Text = "1.";
            // 
            // btnChCard
            // 
            this.btnChCard.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnChCard.Appearance.Options.UseFont = true;
            this.btnChCard.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnChCard.Location = new System.Drawing.Point(63, 55);
            this.btnChCard.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnChCard.Name = "btnChCard";
            this.btnChCard.Size = new System.Drawing.Size(392, 23);
            this.btnChCard.TabIndex = 12;
            this.btnChCard.Text = "Змінити реєстраційні дані в картці";
            this.btnChCard.Click += new System.EventHandler(this.btnFillCard_Click);
            // 
            // bntSendCard
            // 
            this.bntSendCard.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bntSendCard.Appearance.Options.UseFont = true;
            this.bntSendCard.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bntSendCard.Enabled = false;
            this.bntSendCard.Location = new System.Drawing.Point(63, 84);
            this.bntSendCard.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.bntSendCard.Name = "bntSendCard";
            this.bntSendCard.Size = new System.Drawing.Size(392, 23);
            this.bntSendCard.TabIndex = 11;
            this.bntSendCard.Text = "Підписати та відправити картку реєстрації";
            this.bntSendCard.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btCancel3
            // 
            this.btCancel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel3.Appearance.Options.UseFont = true;
            this.btCancel3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel3.Location = new System.Drawing.Point(412, 158);
            this.btCancel3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btCancel3.Name = "btCancel3";
            this.btCancel3.Size = new System.Drawing.Size(88, 23);
            this.btCancel3.TabIndex = 9;
            this.btCancel3.Text = "Скасувати";
            // 
            // btOK3
            // 
            this.btOK3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOK3.Appearance.Options.UseFont = true;
            this.btOK3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOK3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK3.Enabled = false;
            this.btOK3.Location = new System.Drawing.Point(310, 158);
            this.btOK3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btOK3.Name = "btOK3";
            this.btOK3.Size = new System.Drawing.Size(88, 23);
            this.btOK3.TabIndex = 8;
            this.btOK3.Text = "ОК";
            // 
            // FormRegSpOp
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 674);
            this.Controls.Add(this.ultraPanel3);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormRegSpOp.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "FormRegSpOp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Реєстрація у системі \"Спецоператор\"";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls created in InitializeComponent; the three panels are the wizard pages switched
        /// by the constructor and btOK1_Click.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton btCancel1;
        private DevExpress.XtraEditors.SimpleButton btOK1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private DevExpress.XtraEditors.SimpleButton btCancel2;
        private DevExpress.XtraEditors.SimpleButton btOK2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private DevExpress.XtraEditors.SimpleButton btCancel3;
        private DevExpress.XtraEditors.SimpleButton btOK3;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet;
        private DevExpress.XtraEditors.SimpleButton btnSend;
        private DevExpress.XtraEditors.SimpleButton btnReadDog;
        private DevExpress.XtraEditors.SimpleButton btnFillCard;
        private DevExpress.XtraEditors.SimpleButton btnChCard;
        private DevExpress.XtraEditors.SimpleButton bntSendCard;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    }
}
