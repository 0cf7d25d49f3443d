/*
 * Lets the user pick a certificate file, parses it into two info structures through
 * UniCryptWrapper, shows the parsed values in read-only editors, and on confirmation passes the
 * raw bytes and selected values to CertRootAdd. Run is the only entry point. It reads the file,
 * calls Init, and opens the dialog only when both parse calls return zero. The fields certBuf,
 * info and Extinfo are filled before the dialog is shown and are read later by the add handler.
 * The add button is enabled only when the issuer serial matches one of two prefixes.
 */
namespace EvreTix.Adm.Cert
{
    public class FormCertRootAdd : ZvitClientInterface.FormZBase
    {
        public FormCertRootAdd()
        {
            InitializeComponent();
            // Button styling is skipped in OleDbCaller interop mode, and only the cancel button is
            // restyled.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.OleDbCaller)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubtCnacel });
            }
        }

        public static void Run(
            System.Windows.Forms.IWin32Window owner)
        {
            using (System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                fileDialog.Filter = "Файли сертифікатів (*.crt;*.cer;*.jks)|*.crt;*.cer;*.jks|Всі файли (*.*)|*.*";
                if (fileDialog.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                {
                    using (FormCertRootAdd Form = new FormCertRootAdd())
                    {
                        // The bytes are kept in certBuf so the add click stores exactly the bytes
                        // that were parsed. No exception from the file read is caught here.
                        Form.certBuf = System.IO.File.ReadAllBytes(fileDialog.FileName);
                        // When Init fails, the dialog is never shown and the nonzero parse code is
                        // reported instead. For example, a code of 5 shows "CryptError = 5".
                        if (Form.Init(Form.certBuf))
                            Form.ShowDialog(owner);
                        else
                        {
                            if (Form.iCryptErrors != 0)
                            {
                                int err = Form.iCryptErrors;
                                ZvitClientInterface.MsgBox.SafeMsgBox("CryptError = " + err.ToString(), "Помилка",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the basic parse and then the extended parse, stopping at the first nonzero code.
        /// That code stays in iCryptErrors for Run to report, and no editor is filled on failure.
        /// </summary>
        private bool Init(byte[] cert)
        {
            bool Result = false;
            iCryptErrors = ZvitInterface.UniCrypt.UniCryptWrapper.UCL_Cert_GetStructB(cert, ref info);
            if(iCryptErrors != 0)
            {
                return Result;
            }
            iCryptErrors = ZvitInterface.UniCrypt.UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref Extinfo);
            if (iCryptErrors != 0)
            {
                return Result;
            }

            edDRFO.Text = info.DRFO;
            edFIO.Text = info.Name;
            edEMail.Text = info.Email;
            edEDRPOU.Text = info.EDRPOU;
            // The unit name is shown only when it is null, empty, or at most four characters. A
            // four-character name is displayed, while a five-character one leaves the field blank.
            edDEPT.Text = !string.IsNullOrEmpty(info.UnitName) && info.UnitName.Length > 4 ? string.Empty : info.UnitName;
            // Only null falls back to the owner name. An empty organization name is kept and shows
            // as a blank field.
            if (Extinfo.OrganizationName != null)
            {
                edName.Text = Extinfo.OrganizationName;
            }          
            else
            {
                edName.Text = info.Name;
            }
            edType.Text = info.Type.ToString();
            edSerial.Text = Extinfo.subjectKeyIdentifier;
            edDtEnd.Text = info.GetDateEnd.ToShortDateString();
            edDtBeg.Text = info.GetDateBeg.ToShortDateString();
            edIssuer.Text = info.Issuer;
            edIssuerEdrpou.Text = info.IssuerSN;
            // The issuer serial decides whether adding is allowed. A serial without either prefix
            // is coloured red and the add button is disabled.
            if (info.IssuerSN.StartsWith("UA-00015622")
                || info.IssuerSN.StartsWith("UA-43220851"))
            {
                edIssuerEdrpou.Appearance.ForeColor = System.Drawing.Color.Black;
                utbAdd.Enabled = true;
            }
            else
            {
                edIssuerEdrpou.Appearance.ForeColor = System.Drawing.Color.Red;
                utbAdd.Enabled = false;
            }
            uteCertApp.Text = Extinfo.KeyUsage.ToString();
            uteUserSerialNumber.Text = Extinfo.UserSerialNumber;
            // The number computed from the user serial is only a default. This editor is not
            // read-only, so the user may overwrite it, and the click handler parses whatever text
            // it holds.
            uteACSKNum.Text = ZvitInterface.UniCrypt.UniCryptWrapper.GetCertACSK(Extinfo.UserSerialNumber).ToString();
            Result = true;
            return Result;
        }
        /// <summary>
        /// These are filled by Init and read again by utbAdd_Click, so they must come from a
        /// successful Init.
        /// </summary>
        private ZvitInterface.UniCrypt.UACertInfo info;
        private ZvitInterface.UniCrypt.UAExtCertInfo Extinfo;
        private int iCryptErrors;
        private byte[] certBuf;

        private void utbAdd_Click(object sender, System.EventArgs e)
        {
            int iACSKNum = -1;
            // Non-numeric text such as "12a" shows a message and keeps the dialog open, and
            // nothing is stored.
            if (int.TryParse(uteACSKNum.Text, out iACSKNum))
            {
                ZvitInterface.ObjHelper.GetCert.CertRootAdd(
                    certBuf
                   , iACSKNum
                   , info.Name
                   , Extinfo.subjectKeyIdentifier
                   , Extinfo.UserSerialNumber
                   , info.GetDateBeg
                   , info.GetDateEnd
                   , System.DateTime.Now
                   );
                // Setting DialogResult closes the modal dialog opened by Run.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                ZvitClientInterface.MsgBox.Show("ACSKNum = " + uteACSKNum.Text);
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, and never when the form is
        /// being finalized.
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
        /// Both group boxes are docked to the top and the button panel fills the rest of the form.
        /// Enter triggers the add button, and Escape triggers the cancel button, which closes the
        /// form with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uteUserSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.edDEPT = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.edEMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edEDRPOU = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.edDRFO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edFIO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.edIssuer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.utbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.edDtBeg = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.edIssuerEdrpou = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.uteCertApp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.edSerial = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edDtEnd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel = new System.Windows.Forms.Panel();
            this.ubtCnacel = new DevExpress.XtraEditors.SimpleButton();
            this.uteACSKNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteUserSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDEPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEDRPOU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDRFO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edIssuer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDtBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIssuerEdrpou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCertApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDtEnd)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteACSKNum)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.uteUserSerialNumber);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox1.Controls.Add(this.edDEPT);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.edEMail);
            this.ultraGroupBox1.Controls.Add(this.edEDRPOU);
            this.ultraGroupBox1.Controls.Add(this.edName);
            this.ultraGroupBox1.Controls.Add(this.edType);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.edDRFO);
            this.ultraGroupBox1.Controls.Add(this.edFIO);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 193);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(826, 244);
            this.ultraGroupBox1.TabIndex = 3;
            this.ultraGroupBox1.Text = "Власник";
            // 
            // uteUserSerialNumber
            // 
            this.uteUserSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uteUserSerialNumber.Location = new System.Drawing.Point(184, 199);
            this.uteUserSerialNumber.Name = "uteUserSerialNumber";
            this.uteUserSerialNumber.ReadOnly = true;
            this.uteUserSerialNumber.Size = new System.Drawing.Size(628, 21);
            this.uteUserSerialNumber.TabIndex = 19;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel15.Location = new System.Drawing.Point(16, 200);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel15.TabIndex = 18;
            this.ultraLabel15.Text = "Власник SN:";
            // 
            // edDEPT
            // 
            this.edDEPT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edDEPT.Location = new System.Drawing.Point(184, 150);
            this.edDEPT.Name = "edDEPT";
            this.edDEPT.ReadOnly = true;
            this.edDEPT.Size = new System.Drawing.Size(628, 21);
            this.edDEPT.TabIndex = 17;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(14, 150);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel6.TabIndex = 16;
            this.ultraLabel6.Text = "Філія:";
            // 
            // edEMail
            // 
            this.edEMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edEMail.Location = new System.Drawing.Point(184, 174);
            this.edEMail.Name = "edEMail";
            this.edEMail.ReadOnly = true;
            this.edEMail.Size = new System.Drawing.Size(628, 21);
            this.edEMail.TabIndex = 14;
            // 
            // edEDRPOU
            // 
            this.edEDRPOU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edEDRPOU.Location = new System.Drawing.Point(184, 126);
            this.edEDRPOU.Name = "edEDRPOU";
            this.edEDRPOU.ReadOnly = true;
            this.edEDRPOU.Size = new System.Drawing.Size(628, 21);
            this.edEDRPOU.TabIndex = 12;
            // 
            // edName
            // 
            this.edName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edName.Location = new System.Drawing.Point(184, 102);
            this.edName.Name = "edName";
            this.edName.ReadOnly = true;
            this.edName.Size = new System.Drawing.Size(628, 21);
            this.edName.TabIndex = 11;
            // 
            // edType
            // 
            this.edType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edType.Location = new System.Drawing.Point(184, 78);
            this.edType.Name = "edType";
            this.edType.ReadOnly = true;
            this.edType.Size = new System.Drawing.Size(628, 21);
            this.edType.TabIndex = 10;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel7.Location = new System.Drawing.Point(14, 174);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel7.TabIndex = 8;
            this.ultraLabel7.Text = "E-Mail:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(14, 126);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(107, 14);
            this.ultraLabel5.TabIndex = 6;
            this.ultraLabel5.Text = "ЄДРПОУ установи:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(14, 102);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel4.TabIndex = 5;
            this.ultraLabel4.Text = "Установа:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(14, 78);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Тип:";
            // 
            // edDRFO
            // 
            this.edDRFO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edDRFO.Location = new System.Drawing.Point(184, 54);
            this.edDRFO.Name = "edDRFO";
            this.edDRFO.ReadOnly = true;
            this.edDRFO.Size = new System.Drawing.Size(628, 21);
            this.edDRFO.TabIndex = 3;
            // 
            // edFIO
            // 
            this.edFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edFIO.Location = new System.Drawing.Point(184, 30);
            this.edFIO.Name = "edFIO";
            this.edFIO.ReadOnly = true;
            this.edFIO.Size = new System.Drawing.Size(628, 21);
            this.edFIO.TabIndex = 2;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(14, 54);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(132, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Код за ЄДРПОУ/ДРФО:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(14, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "ПІБ/Назва:";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel11.Location = new System.Drawing.Point(14, 102);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(109, 14);
            this.ultraLabel11.TabIndex = 4;
            this.ultraLabel11.Text = "Дата закінчення дії:";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel10.Location = new System.Drawing.Point(14, 78);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel10.TabIndex = 3;
            this.ultraLabel10.Text = "Дата початку дії:";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(14, 126);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(119, 14);
            this.ultraLabel12.TabIndex = 5;
            this.ultraLabel12.Text = "Ідентифікатор ключа:";
            // 
            // edIssuer
            // 
            this.edIssuer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edIssuer.Location = new System.Drawing.Point(182, 30);
            this.edIssuer.Name = "edIssuer";
            this.edIssuer.ReadOnly = true;
            this.edIssuer.Size = new System.Drawing.Size(628, 21);
            this.edIssuer.TabIndex = 6;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel9.Location = new System.Drawing.Point(14, 30);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(59, 14);
            this.ultraLabel9.TabIndex = 2;
            this.ultraLabel9.Text = "Видавець:";
            // 
            // utbAdd
            // 
            this.utbAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.utbAdd.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.utbAdd.Appearance.Options.UseFont = true;
            this.utbAdd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.utbAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.utbAdd.Location = new System.Drawing.Point(590, 498);
            this.utbAdd.Name = "utbAdd";
            this.utbAdd.Size = new System.Drawing.Size(107, 23);
            this.utbAdd.TabIndex = 2;
            this.utbAdd.Text = "Додати";
            this.utbAdd.Click += new System.EventHandler(this.utbAdd_Click);
            // 
            // edDtBeg
            // 
            this.edDtBeg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edDtBeg.Location = new System.Drawing.Point(182, 78);
            this.edDtBeg.Name = "edDtBeg";
            this.edDtBeg.ReadOnly = true;
            this.edDtBeg.Size = new System.Drawing.Size(628, 21);
            this.edDtBeg.TabIndex = 7;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.edIssuerEdrpou);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox2.Controls.Add(this.uteCertApp);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox2.Controls.Add(this.edSerial);
            this.ultraGroupBox2.Controls.Add(this.edDtEnd);
            this.ultraGroupBox2.Controls.Add(this.edDtBeg);
            this.ultraGroupBox2.Controls.Add(this.edIssuer);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(826, 193);
            this.ultraGroupBox2.TabIndex = 4;
            this.ultraGroupBox2.Text = "Сертифікат";
            // 
            // edIssuerEdrpou
            // 
            this.edIssuerEdrpou.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edIssuerEdrpou.Location = new System.Drawing.Point(182, 54);
            this.edIssuerEdrpou.Name = "edIssuerEdrpou";
            this.edIssuerEdrpou.ReadOnly = true;
            this.edIssuerEdrpou.Size = new System.Drawing.Size(628, 21);
            this.edIssuerEdrpou.TabIndex = 13;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel8.Location = new System.Drawing.Point(15, 55);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel8.TabIndex = 12;
            this.ultraLabel8.Text = "Видавець SN:";
            // 
            // uteCertApp
            // 
            this.uteCertApp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uteCertApp.Location = new System.Drawing.Point(182, 150);
            this.uteCertApp.Name = "uteCertApp";
            this.uteCertApp.ReadOnly = true;
            this.uteCertApp.Size = new System.Drawing.Size(628, 21);
            this.uteCertApp.TabIndex = 11;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel13.Location = new System.Drawing.Point(16, 154);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(99, 14);
            this.ultraLabel13.TabIndex = 10;
            this.ultraLabel13.Text = "Призначення код:";
            // 
            // edSerial
            // 
            this.edSerial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edSerial.Location = new System.Drawing.Point(182, 126);
            this.edSerial.Name = "edSerial";
            this.edSerial.ReadOnly = true;
            this.edSerial.Size = new System.Drawing.Size(628, 21);
            this.edSerial.TabIndex = 9;
            // 
            // edDtEnd
            // 
            this.edDtEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edDtEnd.Location = new System.Drawing.Point(182, 102);
            this.edDtEnd.Name = "edDtEnd";
            this.edDtEnd.ReadOnly = true;
            this.edDtEnd.Size = new System.Drawing.Size(628, 21);
            this.edDtEnd.TabIndex = 8;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.ubtCnacel);
            this.panel.Controls.Add(this.uteACSKNum);
            this.panel.Controls.Add(this.ultraLabel14);
            this.panel.Controls.Add(this.utbAdd);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(826, 533);
            this.panel.TabIndex = 5;
            // 
            // ubtCnacel
            // 
            this.ubtCnacel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtCnacel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtCnacel.Appearance.Options.UseFont = true;
            this.ubtCnacel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtCnacel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtCnacel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtCnacel.Location = new System.Drawing.Point(703, 498);
            this.ubtCnacel.Name = "ubtCnacel";
            this.ubtCnacel.Size = new System.Drawing.Size(107, 23);
            this.ubtCnacel.TabIndex = 13;
            this.ubtCnacel.Text = "Скасувати";
            // 
            // uteACSKNum
            // 
            this.uteACSKNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uteACSKNum.Location = new System.Drawing.Point(184, 464);
            this.uteACSKNum.Name = "uteACSKNum";
            this.uteACSKNum.Size = new System.Drawing.Size(628, 21);
            this.uteACSKNum.TabIndex = 12;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel14.Location = new System.Drawing.Point(14, 464);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel14.TabIndex = 11;
            this.ultraLabel14.Text = "КНЕДП №:";
            // 
            // FormCertRootAdd
            // 
            this.AcceptButton = this.utbAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtCnacel;
            this.ClientSize = new System.Drawing.Size(826, 533);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormCertRootAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Додати кореневий сертифікат";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteUserSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDEPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEDRPOU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDRFO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edIssuer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDtBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIssuerEdrpou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCertApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDtEnd)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteACSKNum)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This stays null unless designer components are added, which is why Dispose checks it
        /// before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edDEPT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edEMail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edEDRPOU;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edDRFO;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edFIO;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edIssuer;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private DevExpress.XtraEditors.SimpleButton utbAdd;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edDtBeg;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCertApp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edSerial;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edDtEnd;
        private System.Windows.Forms.Panel panel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edIssuerEdrpou;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteACSKNum;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteUserSerialNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private DevExpress.XtraEditors.SimpleButton ubtCnacel;
    }
}
