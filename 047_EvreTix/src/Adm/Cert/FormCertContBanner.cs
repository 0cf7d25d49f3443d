/*
 * Shows a borderless banner counting down the days until the user's certificates expire, drawn as
 * two digit images plus a Ukrainian day word, and offers three ways out. The constructor reads
 * Globals.CertExtInfo to pick button images and digits. The invoice and next buttons close the
 * form with OK, and the invoice button also sets crtInvoice. The load button fetches certificates
 * from a service, parses and checks each buffer into certDS.CERTIF, and saves the accepted rows.
 * It can then open the signature settings dialog and sync the organisation's strong-stamp flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;

using ZvitData;
using ZvitInterface;
using ZvitInterface.UniCrypt;
using ZvitClientInterface;
using ZvitClientInterface.Client;

using MELVILIA.Config;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace EvreTix.Adm.Cert
{
    public class FormCertContBanner : FormZBase
    {
        public bool isUsedToken = false;
        public bool ShowMoreInfoForm = false;
        /// <summary>
        /// Created once in the constructor and kept for the form's lifetime, so rows from earlier
        /// loads stay in CERTIF and count as duplicates in SetNewCertRow.
        /// </summary>
        CertDS certDS = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton utbNext;
        private Infragistics.Win.Misc.UltraButton utbInv;
        private Infragistics.Win.Misc.UltraButton utbLoad;
        private System.Windows.Forms.Label lblEst;
        private System.Windows.Forms.PictureBox pbRightNum;
        private System.Windows.Forms.PictureBox pbLeftNum;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private Infragistics.Win.Misc.UltraButton btnClose;

        public FormCertContBanner()
        {
            // Controls must exist before SetStage and ChooseNumbers change their images and text.
            InitializeComponent();
            SetStage();
            ChooseNumbers();
            // Colours the first 6 and the last 11 characters of the notice set in
            // InitializeComponent; editing that text moves the coloured span.
            richTextBox1.SelectionStart = 0;
            richTextBox1.SelectionLength = 6;
            richTextBox1.SelectionColor = Color.FromArgb(110, 0, 0);
            richTextBox1.SelectionStart = richTextBox1.Text.Length - 11;
            richTextBox1.SelectionLength = 11;
            richTextBox1.SelectionColor = Color.FromArgb(110, 0, 0);
            certDS = new CertDS();
        }

        /// <summary>
        /// Escape closes the form; returning true marks the key handled so it goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The button's designer DialogResult is OK, so the form closes right after this and the
        /// caller can read crtInvoice.
        /// </summary>
        private void utbInv_Click(object sender, EventArgs e)
        {
            crtInvoice = true;
        }

        public bool crtInvoice { get; set; }

        /// <summary>
        /// Setting DialogResult closes the form as Cancel whether or not the load and the settings
        /// step succeed.
        /// </summary>
        private void utbLoad_Click(object sender, EventArgs e)
        {
            this.Hide();//нам важливо відкрити лоадер без форми на видному місці
            if (LoadCertFromInternet())
            {
                CheckValidCertSet();
            }
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Stage 2 or CanSend swaps the next button's images, stage 1 swaps the invoice button's,
        /// and any other stage keeps the designer images.
        /// </summary>
        private void SetStage()
        {
            if (Globals.CertExtInfo.CanSend || Globals.CertExtInfo.BannerStage == 2)
            {
                utbNext.Appearance.ImageBackground = Properties.Resources.BannerCertExtSendPhBtnNormal;
                utbNext.HotTrackAppearance.ImageBackground = Properties.Resources.BannerCertExtSendPhBtnHover;
                utbNext.PressedAppearance.ImageBackground = Properties.Resources.BannerCertExtSendPhBtnActive;
            }
            else if (Globals.CertExtInfo.BannerStage == 1)
            {
                utbInv.Appearance.ImageBackground = Properties.Resources.BannerCertExtInvPhBtnNormal;
                utbInv.HotTrackAppearance.ImageBackground = Properties.Resources.BannerCertExtInvPhBtnHover;
                utbInv.PressedAppearance.ImageBackground = Properties.Resources.BannerCertExtInvPhBtnActive;
            }
        }

        /// <summary>
        /// Called once from the constructor; days of 15 or fewer switch the labels to red and
        /// change the title.
        /// </summary>
        private void ChooseNumbers()
        {
            int days = Globals.CertExtInfo.CertDaysRemain;
            bool isRed = days <= 15;

            // Picks the Ukrainian plural: 1, 21, 31 give "день"; 0, 5–20 and 25 give "днiв" (11–14
            // caught by the range test); 2, 3, 4, 22 give "днi".
            if ((days % 10 == 1 && days != 11))
                lblDays.Text = "день";
            else if (((days % 10 > 4 || days % 10 == 0) || (days >= 11 && days <= 14)))
                lblDays.Text = "днiв";
            else
                lblDays.Text = "днi";

            // Uses the current label text as the format string, with days as {0} and the day word
            // as {1}.
            lblEst.Text = string.Format(lblEst.Text, days, lblDays.Text);

            if (isRed)
            {
                lblEst.ForeColor = lblTitle.ForeColor = Color.FromArgb(110, 0, 0);
                lblTitle.Text = "Встигніть продовжити дію сертифікатів БЕЗ відвідування офісу прямо зараз в програмі!";
            }

            // On the last day the digit images and day word are hidden and one sentence replaces
            // the estimate.
            if (days == 0)
            {
                pbLeftNum.Visible = pbRightNum.Visible = lblDays.Visible = false;
                lblEst.Text = "Дія Ваших сертифікатів ЕП закінчиться сьогодні!";
            }
            else
            {
                // Pads to two characters, so 7 becomes "07" and yields left '0' and right '7'.
                // Only the first two characters are read.
                string dday = days.ToString().PadLeft(2, '0');

                switch (dday[0])
                {
                    // A leading '0' only occurs for days 1–9, which are always red.
                    case '0':
                        pbLeftNum.Image = Properties.Resources.LeftRed0;
                        break;
                    case '1':
                        // Ten to fifteen days are red, sixteen to nineteen black.
                        pbLeftNum.Image = isRed ? Properties.Resources.LeftRed1 : Properties.Resources.LeftBlack1;
                        break;
                    case '2':
                        pbLeftNum.Image = Properties.Resources.LeftBlack2;
                        break;
                    case '3':
                        pbLeftNum.Image = Properties.Resources.LeftBlack3;
                        break;
                    case '4':
                        pbLeftNum.Image = Properties.Resources.LeftBlack4;
                        break;
                    // Left digits 5–9, or any other character, leave the image already shown.
                    default:
                        break;
                }

                switch (dday[1])
                {
                    case '0':
                        pbRightNum.Image = isRed ? Properties.Resources.RightRed0 : Properties.Resources.RightBlack0;
                        break;
                    case '1':
                        pbRightNum.Image = isRed ? Properties.Resources.RightRed1 : Properties.Resources.RightBlack1;
                        break;
                    case '2':
                        pbRightNum.Image = isRed ? Properties.Resources.RightRed2 : Properties.Resources.RightBlack2;
                        break;
                    case '3':
                        pbRightNum.Image = isRed ? Properties.Resources.RightRed3 : Properties.Resources.RightBlack3;
                        break;
                    case '4':
                        pbRightNum.Image = isRed ? Properties.Resources.RightRed4 : Properties.Resources.RightBlack4;
                        break;
                    case '5':
                        pbRightNum.Image = isRed ? Properties.Resources.RightRed5 : Properties.Resources.RightBlack5;
                        break;
                    case '6':
                        pbRightNum.Image = isRed ? Properties.Resources.RightRed6 : Properties.Resources.RightBlack6;
                        break;
                    case '7':
                        pbRightNum.Image = isRed ? Properties.Resources.RightRed7 : Properties.Resources.RightBlack7;
                        break;
                    case '8':
                        pbRightNum.Image = isRed ? Properties.Resources.RightRed8 : Properties.Resources.RightBlack8;
                        break;
                    case '9':
                        pbRightNum.Image = isRed ? Properties.Resources.RightRed9 : Properties.Resources.RightBlack9;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true only when CreateCertData accepted at least one buffer. Each known failure
        /// result shows its own message, an empty list returns false silently, and any exception
        /// shows a generic error.
        /// </summary>
        private bool LoadCertFromInternet()
        {
            object wait = null;
            try
            {
                if (Globals.MainWindow != null)
                {
                    wait = Globals.MainWindow.ShowWait(Properties.Resources.WebLoadCertMassage);
                    (wait as UserControl).Refresh();
                }
                ICert srv = MELVILIAEnvironment.GetObject<ICert>();
                List<byte[]> list_cert_buff = null;
                LoadCertResult res = srv.LoadCertFromInternet(Client.Globals.UserID, Client.Globals.CurrentFirmEDRPOU, out list_cert_buff, false);
                if (res == LoadCertResult.SideServiceError)
                {
                    MsgBox.Show(string.Format(Properties.Resources.LoadCertErrorNotFoundInACSK), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else if (res == LoadCertResult.DateTimeError)
                {
                    MsgBox.Show(string.Format(Properties.Resources.LoadCertErrorConnectACSK), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else if (res == LoadCertResult.AlreadyPresentAll)
                {
                    ZvitClientInterface.MsgBox.Show(Properties.Resources.LoadCertAllPresent, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else if (list_cert_buff == null || list_cert_buff.Count == 0)
                    return false;
                else 
                    return CreateCertData(list_cert_buff);
            }
            catch
            {
                MsgBox.Show(Properties.Resources.LoadCertError1, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including the early returns, so the wait control is always
                // removed.
                if (wait != null)
                    Globals.MainWindow.HideWait(wait);
            }
            return false;
        }

        /// <summary>
        /// Returns true only if at least one buffer became a row and the save did not throw.
        /// </summary>
        private bool CreateCertData(List<byte[]> bufferList)
        {
            if (bufferList.Count == 0)
            {
                MsgBox.Show(Properties.Resources.LoadCertNotFound, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            try
            { 
                int invalid_edrpou_count = 0;
                foreach (byte[] cert_buff in bufferList)
                {
                    // Each rejected buffer adds one. For example, 3 buffers with 1 duplicate give
                    // 1, not 3, so the rows are saved.
                    if (!SetNewCertRow(certDS.CERTIF, cert_buff, ref invalid_edrpou_count))
                        invalid_edrpou_count++;
                }
                if (invalid_edrpou_count == bufferList.Count)
                {
                    MsgBox.Show(Properties.Resources.LoadCertError, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    ObjHelper.GetCert.SaveCertReestr(certDS.CERTIF);//сертифікати уже були завантажені тому не запитую з ДФС
                }
            }
            catch (Exception ex)
            {
                ZvitClientInterface.MsgBox.Show(ex.Message);
                return false;
            }
            finally
            {
                // Runs even on failure, marking every row in CERTIF as unchanged, including rows
                // added before an exception.
                certDS.CERTIF.AcceptChanges();
            }
            return true;
        }

        /// <summary>
        /// Rejects a buffer (returns false) when parsing or verification returns non-zero, when it
        /// is a FYSODOS certificate (with a message), when its subject key identifier is already in
        /// SERIAL, or when it is a FOP certificate of the New type. The ref counter is not changed
        /// here.
        /// </summary>
        public bool SetNewCertRow(CertDS.CERTIFDataTable CERTIF, byte[] cert_buff, ref int invalid_edrpou_count)
        {
            UAExtCertInfo cert_info = default(UAExtCertInfo);
            if (UniCryptWrapper.UCL_Cert_GetExtStructB(cert_buff, ref cert_info) != 0)
                return false;

            if (cert_info.Type == (int)CertificateType.FYSODOS)
            {
                MsgBox.Show(Properties.Resources.CertForPhysRefused, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            bool expired = false;
            if (UniCryptWrapper.CertVerify(cert_buff, ref expired) != 0)
                return false;

            string serial = cert_info.subjectKeyIdentifier;
            DataRow[] rows = CERTIF.Select(string.Format("SERIAL='{0}'", serial));
            if (rows != null && rows.Length > 0)
                return false;

            int cert_type = UniCryptWrapper.GetCertACSK(cert_info.iUserSerialNumber);

            if (cert_info.Type == (int)CertificateType.FOP && cert_type == (int)CertificateTypes.New)
                return false;

            CertDS.CERTIFRow row = null;
            // The row is added to the table before its fields are filled, so it already sits in
            // CERTIF as the remaining columns are set.
            row = CERTIF.NewCERTIFRow();
            row.CERTBLOCK = 0;
            CERTIF.AddCERTIFRow(row);

            row.SERIAL = cert_info.subjectKeyIdentifier;
            row.CERTDATA = cert_buff;
            row.DTFROM = cert_info.GetDateBeg;
            row.DTEND = cert_info.GetDateEnd;
            row.DTIMP = DateTime.Now.Date;
            row.EDRPOU = cert_info.EDRPOU;
            // Marks the certificate for encryption if any of the key-encipherment,
            // data-encipherment or key-agreement bits is set.
            if ((cert_info.KeyUsage & ((byte)UACrtKeyUsage.KeyEncipherment_0x20 | (byte)UACrtKeyUsage.DataEncipherment_0x10 | (byte)UACrtKeyUsage.KeyAgreement_0x08)) != 0)
                row.FORCRYPT = 1;
            else
                row.FORCRYPT = 0;

            if ((cert_info.KeyUsage & (byte)UACrtKeyUsage.DigitalSignature_0x80) != 0)//Електронний підпис
                row.FORSIGN = 1;
            else
                row.FORSIGN = 0;

            // With no DRFO the EDRPOU is used in both the row and cert_info, so the DRFO == EDRPOU
            // test below then matches.
            if (string.IsNullOrEmpty(cert_info.DRFO))
            {
                row.DRFO = cert_info.EDRPOU;
                cert_info.DRFO = cert_info.EDRPOU;
            }
            else
                row.DRFO = cert_info.DRFO;

            StringBuilder SB = GetFullNameFromCertif(cert_info);
            row.ISNAME = SB.ToString();
            row.ISSUERNAME = cert_info.issuer;
            row.EMAIL = cert_info.Email;
            row.CERTTYPE = cert_type;
            row.SIGNLEVEL = -1;
            row.SN = cert_info.serialNumber;
            // Keeps the unit name only when it is empty or at most 4 characters; "ABCDE" would be
            // stored as empty.
            row.DEPT = (!string.IsNullOrEmpty(cert_info.OrganizationalUnitName) && cert_info.OrganizationalUnitName.Length > 4) ? string.Empty : cert_info.OrganizationalUnitName;

            // Overrides the -1 set above: New and Trial types take the certificate's own Type, and
            // otherwise a matching DRFO and EDRPOU gives FYSOSPD_PSGP.
            if ((cert_type == (int)CertificateTypes.New) || (cert_type == (int)CertificateTypes.Trial))
                row.SIGNLEVEL = cert_info.Type;
            else if (cert_info.DRFO == cert_info.EDRPOU)
                row.SIGNLEVEL = (int)CertificateType.FYSOSPD_PSGP;
            else
                row.SIGNLEVEL = -1;
            return true;
        }

        /// <summary>
        /// Uses "Surname GivenName" when both are present and the surname has no space. A surname
        /// with a space is used alone, and if either part is missing the Name field is used.
        /// </summary>
        private StringBuilder GetFullNameFromCertif(UAExtCertInfo cert_info)
        {
            StringBuilder SB = new StringBuilder();
            if (!string.IsNullOrEmpty(cert_info.Surname) && !string.IsNullOrEmpty(cert_info.GivenName))
            {
                if (!cert_info.Surname.Contains(" "))
                {
                    SB.Append(cert_info.Surname);
                    SB.Append(" ");
                    SB.Append(cert_info.GivenName);
                }
                else
                    SB.Append(cert_info.Surname);
            }
            else
                SB.Append(cert_info.Name);
            return SB;
        }

        /// <summary>
        /// Runs only after a successful load. If the user answers Yes and the settings dialog
        /// returns true, the settings table and the isChange flag are written back.
        /// </summary>
        private void CheckValidCertSet()
        {
            ISignSettings srv_sign = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ISignSettings)) as ISignSettings;
            SignSetDS.AllSettingsDataTable dt = srv_sign.GetAllSettings(Globals.CurrentFirm);
            bool isChange;
            if (ZvitClientInterface.MsgBox.Show(Properties.Resources.LoadCert_ChangeSign, Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (FormMSignSett.Run(ref dt, out isChange))
                {
                    IOrg srv_org = MELVILIAEnvironment.GetObject<IOrg>();
                    OrgDS dsOrg = srv_org.GetOrgByCode(Globals.CurrentFirm);
                    if (dsOrg != null && dsOrg.ORG.Count > 0)
                    {
                        // True when the stored flag (null or 0 counting as off) differs from
                        // isChange. For example, stored off with isChange true gives true != false
                        // and writes 1; stored on with isChange true makes no update.
                        if ((dsOrg.ORG[0].IsSIGNSTAMPSTRONGNull() || dsOrg.ORG[0].SIGNSTAMPSTRONG == 0) != !isChange)
                        {
                            dsOrg.ORG[0].SIGNSTAMPSTRONG = (byte)(isChange ? 1 : 0);
                            srv_org.UpdateOrg(dsOrg);
                        }                            
                    }
                    srv_sign.UpdateAllSettings(Globals.CurrentFirm, dt, isChange);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container holding non-control components before the base form
        /// cleans up the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 860x492 borderless form. utbNext is the AcceptButton, so Enter closes
        /// it with OK like utbInv, while btnClose returns Cancel. The digit images set here are
        /// shown only until ChooseNumbers replaces them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Adm.Cert.FormCertContBanner));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.pbLeftNum = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblEst = new System.Windows.Forms.Label();
            this.utbLoad = new Infragistics.Win.Misc.UltraButton();
            this.utbInv = new Infragistics.Win.Misc.UltraButton();
            this.utbNext = new Infragistics.Win.Misc.UltraButton();
            this.pbRightNum = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLeftNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRightNum)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Controls.Add(this.pbLeftNum);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.lblDays);
            this.panel1.Controls.Add(this.lblEst);
            this.panel1.Controls.Add(this.utbLoad);
            this.panel1.Controls.Add(this.utbInv);
            this.panel1.Controls.Add(this.utbNext);
            this.panel1.Controls.Add(this.pbRightNum);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(860, 492);
            this.panel1.TabIndex = 0;
            // 
            // btnClose
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ImageBackground = global::EvreTix.Properties.Resources.btnCloseCross;
            this.btnClose.Appearance = appearance1;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.HotTrackAppearance = appearance2;
            this.btnClose.Location = new System.Drawing.Point(833, 9);
            this.btnClose.Name = "btnClose";
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.PressedAppearance = appearance3;
            this.btnClose.ShowFocusRect = false;
            this.btnClose.ShowOutline = false;
            this.btnClose.Size = new System.Drawing.Size(18, 18);
            this.btnClose.TabIndex = 26;
            this.btnClose.UseAppStyling = false;
            this.btnClose.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.richTextBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.richTextBox1.Location = new System.Drawing.Point(176, 365);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(563, 63);
            this.richTextBox1.TabIndex = 14;
            this.richTextBox1.Text = "Увага! Відповідно до змін у законодавстві отримати ЕП в усіх центрах можна ЛИШЕ " +
    "за особистої присутності кожного: директора, бухгалтера, співробітника.\n\nНадання " +
    "послуг ЕП за довіреністю скасовано!";
            // 
            // pbLeftNum
            // 
            this.pbLeftNum.BackColor = System.Drawing.Color.Transparent;
            this.pbLeftNum.Image = global::EvreTix.Properties.Resources.LeftBlack3;
            this.pbLeftNum.Location = new System.Drawing.Point(619, 241);
            this.pbLeftNum.Name = "pbLeftNum";
            this.pbLeftNum.Size = new System.Drawing.Size(57, 62);
            this.pbLeftNum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLeftNum.TabIndex = 9;
            this.pbLeftNum.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lblTitle.Location = new System.Drawing.Point(86, 31);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(691, 59);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Text = "Скористайтесь можливістю продовжити дію сертифікатів БЕЗ відвідування офісу прямо" +
    " зараз в програмі!";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.BackColor = System.Drawing.Color.Transparent;
            this.lblDays.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lblDays.Location = new System.Drawing.Point(663, 306);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(33, 14);
            this.lblDays.TabIndex = 12;
            this.lblDays.Text = "днів";
            // 
            // lblEst
            // 
            this.lblEst.AutoSize = true;
            this.lblEst.BackColor = System.Drawing.Color.Transparent;
            this.lblEst.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEst.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lblEst.Location = new System.Drawing.Point(103, 259);
            this.lblEst.Name = "lblEst";
            this.lblEst.Size = new System.Drawing.Size(519, 23);
            this.lblEst.TabIndex = 8;
            this.lblEst.Text = "Дія Ваших сертифікатів ЕП закінчиться через";
            // 
            // utbLoad
            // 
            appearance4.ImageBackground = global::EvreTix.Properties.Resources.BannerCertExtLoadBtnNormal;
            this.utbLoad.Appearance = appearance4;
            this.utbLoad.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.ImageBackground = global::EvreTix.Properties.Resources.BannerCertExtLoadBtnHover;
            this.utbLoad.HotTrackAppearance = appearance5;
            this.utbLoad.Location = new System.Drawing.Point(596, 147);
            this.utbLoad.Name = "utbLoad";
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = global::EvreTix.Properties.Resources.BannerCertExtLoadBtnActive;
            this.utbLoad.PressedAppearance = appearance6;
            this.utbLoad.ShowFocusRect = false;
            this.utbLoad.ShowOutline = false;
            this.utbLoad.Size = new System.Drawing.Size(146, 42);
            this.utbLoad.TabIndex = 2;
            this.utbLoad.UseAppStyling = false;
            this.utbLoad.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbLoad.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utbLoad.Click += new System.EventHandler(this.utbLoad_Click);
            // 
            // utbInv
            // 
            appearance7.ImageBackground = global::EvreTix.Properties.Resources.BannerCertExtInvBtnNormal;
            this.utbInv.Appearance = appearance7;
            this.utbInv.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbInv.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            appearance8.ImageBackground = global::EvreTix.Properties.Resources.BannerCertExtInvBtnHover;
            this.utbInv.HotTrackAppearance = appearance8;
            this.utbInv.Location = new System.Drawing.Point(119, 147);
            this.utbInv.Name = "utbInv";
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            appearance9.ImageBackground = global::EvreTix.Properties.Resources.BannerCertExtInvBtnActive;
            this.utbInv.PressedAppearance = appearance9;
            this.utbInv.ShowFocusRect = false;
            this.utbInv.ShowOutline = false;
            this.utbInv.Size = new System.Drawing.Size(146, 42);
            this.utbInv.TabIndex = 1;
            this.utbInv.UseAppStyling = false;
            this.utbInv.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbInv.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utbInv.Click += new System.EventHandler(this.utbInv_Click);
            // 
            // utbNext
            // 
            appearance10.ImageBackground = global::EvreTix.Properties.Resources.BannerCertExtSendBtnNormal;
            this.utbNext.Appearance = appearance10;
            this.utbNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance11.BorderColor = System.Drawing.Color.Transparent;
            appearance11.ImageBackground = global::EvreTix.Properties.Resources.BannerCertExtSendBtnHover;
            this.utbNext.HotTrackAppearance = appearance11;
            this.utbNext.Location = new System.Drawing.Point(357, 147);
            this.utbNext.Name = "utbNext";
            appearance12.BorderColor = System.Drawing.Color.Transparent;
            appearance12.ImageBackground = global::EvreTix.Properties.Resources.BannerCertExtSendBtnHover;
            this.utbNext.PressedAppearance = appearance12;
            this.utbNext.ShowFocusRect = false;
            this.utbNext.ShowOutline = false;
            this.utbNext.Size = new System.Drawing.Size(146, 42);
            this.utbNext.TabIndex = 0;
            this.utbNext.UseAppStyling = false;
            this.utbNext.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbNext.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // pbRightNum
            // 
            this.pbRightNum.BackColor = System.Drawing.Color.Transparent;
            this.pbRightNum.Image = global::EvreTix.Properties.Resources.RightBlack5;
            this.pbRightNum.Location = new System.Drawing.Point(679, 241);
            this.pbRightNum.Name = "pbRightNum";
            this.pbRightNum.Size = new System.Drawing.Size(60, 62);
            this.pbRightNum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbRightNum.TabIndex = 10;
            this.pbRightNum.TabStop = false;
            // 
            // FormCertContBanner
            // 
            this.AcceptButton = this.utbNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(860, 492);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCertContBanner";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Продовження сертифікатів";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLeftNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRightNum)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
