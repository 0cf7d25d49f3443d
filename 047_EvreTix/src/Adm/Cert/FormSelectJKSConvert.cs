/*
 * A dialog that takes a JKS key container, its password and an output directory, and when
 * confirmed unpacks the container into separate certificate files (.CRT) and key files (.ZS2) in
 * that directory. On OK the closing handler checks the inputs and calls Convert, which reads the
 * container through UniCryptWrapper. For each key it collects the certificates whose subject key
 * identifier matches one of the key's ids, and writes them with the key through StoreKeyAndCerts.
 * Certificates no key claimed are then written alone. File names come from the certificate's
 * EDRPOU/DRFO fields, a request-type symbol and the start date, and StoreFiles adds a numeric
 * suffix when a name is already taken.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Common;
using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface.UniCrypt;

namespace EvreTix.Adm.Cert
{
    public class FormSelectJKSConvert : FormZBase
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        /// <summary>
        /// Path of the source container; its button opens a file picker and its text is read again
        /// at close time.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edJKSFile;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        /// <summary>
        /// Output directory; it must exist when the dialog closes with OK, because nothing here
        /// creates it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edZS2Path;
        /// <summary>
        /// Password entered masked; Convert uses it both to open the container and to read each
        /// key's certificate ids.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edJKSPassword;

        public FormSelectJKSConvert()
        {
            InitializeComponent();
            // The shared button style is applied to Cancel in every interop mode except
            // OfficeJavaScript.
            if (Globals.InteropMode != PrgInteropMode.OfficeJavaScript)
                Common.UI.CustomControls.SetButtonsStyle(btCancel);
        }
        private void edJKSFile_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            using (OpenFileDialog odlg = new OpenFileDialog())
            {
                odlg.Filter = "Файл ключів jks|*.jks";
                odlg.Multiselect = false;
                odlg.AddExtension = true;
                odlg.CheckFileExists = true;
                odlg.CheckPathExists = true;
                try
                {
                    // GetDirectoryName can throw for a malformed or empty path, and the empty
                    // catch then leaves the dialog's default start directory in place.
                    odlg.InitialDirectory = System.IO.Path.GetDirectoryName(edJKSFile.Text);
                }
                catch {}

                if (odlg.ShowDialog(Globals.MainForm) == DialogResult.OK)
                {
                    edJKSFile.Text = odlg.FileName;
                }
            }
        }

        private void edZS2Path_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.ShowNewFolderButton = true;
                // Opens the browser at the current text so a repeat pick starts where the last one
                // ended.
                fbd.SelectedPath = edZS2Path.Text;
                if (fbd.ShowDialog(Globals.MainForm) == DialogResult.OK)
                {
                    edZS2Path.Text = fbd.SelectedPath;
                }
            }
        }
        private void FormSelectJKSConvert_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK result is checked; Cancel or the close box lets the form close with no
            // work done.
            if (DialogResult != DialogResult.OK)
                return;

            // Cancel is set first so that each early return below keeps the dialog open for
            // correction; only a successful Convert clears it.
            e.Cancel = true;

            if (!System.IO.File.Exists(edJKSFile.Text))
            { MsgBox.Show("Вкажіть файл ключів JKS"); edJKSFile.Focus(); return; }
            if (!System.IO.Directory.Exists(edZS2Path.Text))
            { MsgBox.Show("Вкажіть каталог результату"); edZS2Path.Focus(); return; }
            e.Cancel = !Convert(edJKSFile.Text, edJKSPassword.Text, edZS2Path.Text);
        }
        private bool CheckFilesExists(string suffix, byte[] cert1, string cert1FileName, byte[] cert2, string cert2FileName, byte[] key, string keyFileName)
        {
            // A null suffix is treated as no suffix, so the first check looks at the bare names.
            suffix = suffix ?? string.Empty;
            // Reports whether any of the up to three target names exists already, skipping the
            // parts passed as null; one hit is enough to mark the whole set as clashing.
            if (cert1 != null && System.IO.File.Exists(cert1FileName + suffix + ".CRT"))
                return true;
            if (cert2 != null && System.IO.File.Exists(cert2FileName + suffix + ".CRT"))
                return true;
            if (key != null && System.IO.File.Exists(keyFileName + suffix + ".ZS2"))
                return true;
            return false;
        }
        private void StoreFiles(
            string zs2Path, 
            byte[] cert1, string cert1FileName, 
            byte[] cert2, string cert2FileName, 
            byte[] key, string keyFileName)
        {
            // All files of one call share one suffix, so a key and its certificates keep matching
            // names.
            string fsuffix = string.Empty;

            if (cert1 != null)
                cert1FileName = System.IO.Path.Combine(zs2Path, cert1FileName);
            if (cert2 != null)
                cert2FileName = System.IO.Path.Combine(zs2Path, cert2FileName);
            if (key != null)
                keyFileName = System.IO.Path.Combine(zs2Path, keyFileName);

            // If any bare name is taken, _1 through _99 are tried in order and the first suffix
            // free for every part is used. For example, with X.CRT and X_1.CRT present the files
            // get _2. When all 99 are taken, the 32-hex-digit GUID suffix set just before the loop
            // remains.
            if (CheckFilesExists(null, cert1, cert1FileName, cert2, cert2FileName, key, keyFileName))
            {
                fsuffix = "_" + Guid.NewGuid().ToString("N");
                for (int i = 1; i < 100; i++)
                {
                    if (!CheckFilesExists("_" + i.ToString(), cert1, cert1FileName, cert2, cert2FileName, key, keyFileName))
                    {
                        fsuffix = "_" + i.ToString();
                        break;
                    }
                }
            }

            // Existing files are never overwritten here because of the suffix search, but a write
            // error throws out to Convert's catch.
            if (cert1 != null)
                System.IO.File.WriteAllBytes(cert1FileName + fsuffix + ".CRT", cert1);
            if (cert2 != null)
                System.IO.File.WriteAllBytes(cert2FileName + fsuffix + ".CRT", cert2);
            if (key != null)
                System.IO.File.WriteAllBytes(keyFileName + fsuffix + ".ZS2", key);
        }
        /// <summary>
        /// Maps the certificate type number and the sign/crypt usage pair to a request-type symbol.
        /// Only types 0, 1, 2, 3 and 7 are handled; any other type, or both flags false, gives an
        /// empty string, so that part of the file name is left out.
        /// </summary>
        private string GetCertTypeString(int certType, bool forSign, bool forCrypt)
        {
            switch (certType)
            {
                case 2:
                    if (forSign && forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.CertFactoryUAK_ForDocSignAndDataCrypt);
                    else if (forSign)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.CertFactoryUAK_ForDocSign);
                    else if (forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.CertFactoryUAK_ForDataCrypt);
                    break;
                case 0:
                    if (forSign && forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.UANBU_ForDocSignAndDataCrypt);
                    else if (forSign)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.UANBU_ForDocSign);
                    else if (forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.UANBU_ForDataCrypt);
                    break;
                case 1:
                    if (forSign && forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.UACSK_ForDocSignAndDataCrypt);
                    else if (forSign)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.UACSK_ForDocSign);
                    else if (forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.UACSK_ForDataCrypt);
                    break;
                case 3:
                    if (forSign && forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.SnglEntity_ForDocSignAndDataCrypt);
                    else if (forSign)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.SnglEntity_ForDocSign);
                    else if (forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.SnglEntity_ForDataCrypt);
                    break;
                case 7:
                    if (forSign && forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.HD_UAZK_ForDocSignAndDataCrypt);
                    else if (forSign)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.HD_UAZK_ForDocSign);
                    else if (forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.HD_UAZK_ForDataCrypt);
                    break;
            }
            return string.Empty;
        }
        /// <summary>
        /// Joins the EDRPOU and DRFO values, each converted from Cyrillic to Latin, with an
        /// underscore. For example "123" and "456" give "123_456", only a DRFO of "456" gives
        /// "456", and two empty values give an empty string.
        /// </summary>
        string GetEdrpouDrfoFName(string edrpou, string drfo)
        {
            string fName = string.Empty;
            if (!string.IsNullOrEmpty(edrpou))
                fName += ZvitInterface.Utl.TextUtil.ConvertCyrillicToLatin(edrpou);
            if (!string.IsNullOrEmpty(drfo))
            {
                if (!string.IsNullOrEmpty(fName))
                    fName += "_";
                fName += ZvitInterface.Utl.TextUtil.ConvertCyrillicToLatin(drfo);
            }
            return fName;
        }
        private void StoreKeyAndCerts(string zs2Path, 
            List<UAExtCertInfo> keyCert, List<byte[]> keyCertData, byte[] key, string keyid1, string keyid2)
        {
            string cert1FileName = string.Empty;
            string cert2FileName = string.Empty;
            string keyFileName = string.Empty;
            // A key with no matched certificate is saved under a bare GUID name, and with no key
            // either nothing is written.
            if (keyCert == null || keyCert.Count == 0)
            {
                if (key != null)
                    StoreFiles(zs2Path, null, null, null, null, key, Guid.NewGuid().ToString("N"));
                return;
            }
            bool forSign, forCrypt;
            UAExtCertInfo info = keyCert[0];
            if (key != null)
            {
                keyFileName = GetEdrpouDrfoFName(info.EDRPOU, info.DRFO) + "_";
                // The key is named as both signing and encryption when it has two certificates, or
                // when both of its ids are present and neither starts with a '\0' character.
                // Otherwise its name follows the first certificate's key usage.
                if (keyCert.Count > 1 || (
                    !string.IsNullOrEmpty(keyid1) && !string.IsNullOrEmpty(keyid2) &&
                    keyid1.Length > 0 && keyid1[0] != 0 && keyid2.Length > 0 && keyid2[0] != 0))
                {
                    forSign = forCrypt = true;
                }
                else
                {
                    forSign = (info.KeyUsage & CertX509KeyUsage.DigitalSignature) != 0;
                    forCrypt = (info.KeyUsage & CertX509KeyUsage.CryptUsage) != 0;
                    // A certificate that shows neither usage bit is named as covering both, and
                    // the same fallback is used for every certificate below.
                    if (!forSign && !forCrypt)
                        forSign = forCrypt = true;
                }
                keyFileName += GetCertTypeString(info.Type, forSign, forCrypt);
                // The start date is written as day, month, four-digit year, hour, minute and
                // second with no separators, giving 14 digits.
                keyFileName += info.GetDateBeg.ToString("ddMMyyyyHHmmss");
            }

            cert1FileName = GetEdrpouDrfoFName(info.EDRPOU, info.DRFO) + "_";
            forSign = (info.KeyUsage & CertX509KeyUsage.DigitalSignature) != 0;
            forCrypt = (info.KeyUsage & CertX509KeyUsage.CryptUsage) != 0;
            if (!forSign && !forCrypt)
                forSign = forCrypt = true;
            cert1FileName += GetCertTypeString(info.Type, forSign, forCrypt);
            cert1FileName += info.GetDateBeg.ToString("ddMMyyyyHHmmss");

            if (keyCert.Count > 1)
            {
                info = keyCert[1];
                cert2FileName = GetEdrpouDrfoFName(info.EDRPOU, info.DRFO) + "_";
                forSign = (info.KeyUsage & CertX509KeyUsage.DigitalSignature) != 0;
                forCrypt = (info.KeyUsage & CertX509KeyUsage.CryptUsage) != 0;
                if (!forSign && !forCrypt)
                    forSign = forCrypt = true;
                cert2FileName += GetCertTypeString(info.Type, forSign, forCrypt);
                cert2FileName += info.GetDateBeg.ToString("ddMMyyyyHHmmss");

                // Two certificates of one key that would get the same name, ignoring case, are
                // both renamed to EDRPOU/DRFO plus a fresh hyphenated GUID. The key file name is
                // left unchanged.
                if (string.Compare(cert1FileName, cert2FileName, true) == 0)
                {
                    cert1FileName = GetEdrpouDrfoFName(keyCert[0].EDRPOU, keyCert[0].DRFO) + "_" + Guid.NewGuid().ToString();
                    cert2FileName = GetEdrpouDrfoFName(keyCert[1].EDRPOU, keyCert[1].DRFO) + "_" + Guid.NewGuid().ToString();
                }
            }

            // keyCertData runs in step with keyCert, so index 0 is the first certificate and index
            // 1 is used only when a second exists.
            StoreFiles(zs2Path,
                keyCertData[0], cert1FileName, 
                keyCert.Count > 1 ? keyCertData[1] : null, cert2FileName,
                key, keyFileName);
        }

        private bool Convert(string jksFile, string jksPassword, string zs2Path)
        {
            try
            {
                byte[][] keys;
                List<byte[]> certs;
                byte[][] pairs;
                string errMsg;

                // The container gives two arrays: "keys" holds certificates, copied into certs
                // below, and "pairs" holds private keys. A nonzero result code is turned into a
                // message, and the raw number is shown when no text exists for it.
                int res = UniCryptWrapper.GetKeysFromPBContainer(System.IO.File.ReadAllBytes(jksFile), jksPassword, out keys, out pairs);
                if (res != 0)
                {
                    errMsg = UniCryptWrapper.GetCryptErrorString(res);
                    if (string.IsNullOrEmpty(errMsg))
                        errMsg = res.ToString();
                    MsgBox.Show("Помилка розбору jks файла: " + errMsg);
                    return false;
                }
                // Fails only when both arrays are null or empty; a container with just
                // certificates or just keys still converts.
                if ((pairs == null || pairs.Length == 0) && (keys == null || keys.Length == 0))
                {
                    MsgBox.Show("jks файл не місттить ні секретних ключів ні сертифікатів");
                    return false;
                }

                certs = new List<byte[]>();
                if (keys != null)
                {
                    foreach (byte[] cert in keys)
                    {
                        certs.Add(cert);
                    }
                }

                if (pairs != null)
                {
                    UAExtCertInfo ext = default(UAExtCertInfo);
                    List<UAExtCertInfo> keyCertExt = new List<UAExtCertInfo>();
                    List<byte[]> certPairs = new List<byte[]>();

                    foreach (byte[] key in pairs)
                    {
                        string keyid1, keyid2;
                        // A key whose certificate ids cannot be read is skipped, and no file is
                        // written for it.
                        if (UniCryptWrapper.GetCertIdByKey(key, jksPassword, out keyid1, out keyid2) == 0)
                        {
                            // The ids are copied so matching can clear the copies while
                            // StoreKeyAndCerts still gets the originals for its naming rule.
                            string _keyid1 = keyid1;
                            string _keyid2 = keyid2;
                            keyCertExt.Clear();
                            certPairs.Clear();
                            for (int i = 0; i < certs.Count; i++)
                            {
                                byte[] cert = certs[i];
                                res = UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref ext);
                                if (res != 0)
                                {
                                    // A certificate whose extensions fail to parse is removed from
                                    // the list, so it is neither matched nor written later.
                                    // Setting i to -1 restarts the scan at index 0 after the loop
                                    // increment.
                                    certs.RemoveAt(i);
                                    if (certs.Count == 0)
                                        break;
                                    i = -1;
                                    continue;
                                }
                                if (string.Compare(ext.subjectKeyIdentifier, _keyid1, true) == 0 ||
                                    string.Compare(ext.subjectKeyIdentifier, _keyid2, true) == 0)
                                {
                                    // Each matched id is cleared so the same id does not claim
                                    // another certificate. The matched certificate is moved out of
                                    // certs, so only unclaimed certificates reach the loop after
                                    // all keys.
                                    if (string.Compare(ext.subjectKeyIdentifier, _keyid1, true) == 0)
                                        _keyid1 = null;
                                    if (string.Compare(ext.subjectKeyIdentifier, _keyid2, true) == 0)
                                        _keyid2 = null;
                                    keyCertExt.Add(ext);
                                    certPairs.Add(cert);
                                    certs.RemoveAt(i);
                                    if (certs.Count == 0)
                                        break;
                                    i = -1;
                                    continue;
                                }
                            }
                            StoreKeyAndCerts(zs2Path, keyCertExt, certPairs, key, keyid1, keyid2);
                        }
                    }
                }
                // Each certificate left over is written alone with no key. A certificate that
                // fails to parse here is skipped without a message.
                UAExtCertInfo cext = default(UAExtCertInfo);
                byte[] cdata;
                for (int i = 0; i < certs.Count; i++)
                {
                    cdata = certs[i];
                    res = UniCryptWrapper.UCL_Cert_GetExtStructB(cdata, ref cext);
                    if (res == 0)
                        StoreKeyAndCerts(zs2Path, new List<UAExtCertInfo>() { cext }, new List<byte[]>() { cdata }, null, null, null);
                }
                MsgBox.Show("Ключі збережено у папку: " + zs2Path);
            }
            catch (Exception ex)
            {
                // Any exception, from reading the file or writing output, is shown and returns
                // false so the dialog stays open. Files written before the exception stay on disk.
                MsgBox.Show("Помилка: " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Ok carries DialogResult.OK and is the AcceptButton, so Enter also
        /// runs the closing check. Cancel is the CancelButton. Both editor buttons are wired to the
        /// pickers above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.edJKSFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edZS2Path = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edJKSPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edJKSFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edZS2Path)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edJKSPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btOk);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 104);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 36);
            this.panel1.TabIndex = 3;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(160, 23);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Файл ключів JKS";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(8, 40);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(160, 24);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Каталог результату";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(8, 72);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(160, 23);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Пароль ключів JKS";
            // 
            // edJKSFile
            // 
            this.edJKSFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Text = "…";
            this.edJKSFile.ButtonsRight.Add(editorButton1);
            this.edJKSFile.Location = new System.Drawing.Point(176, 8);
            this.edJKSFile.Name = "edJKSFile";
            this.edJKSFile.Size = new System.Drawing.Size(336, 21);
            this.edJKSFile.TabIndex = 0;
            this.edJKSFile.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edJKSFile_EditorButtonClick);
            // 
            // edZS2Path
            // 
            this.edZS2Path.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.Text = "…";
            this.edZS2Path.ButtonsRight.Add(editorButton2);
            this.edZS2Path.Location = new System.Drawing.Point(176, 40);
            this.edZS2Path.Name = "edZS2Path";
            this.edZS2Path.Size = new System.Drawing.Size(336, 21);
            this.edZS2Path.TabIndex = 1;
            this.edZS2Path.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edZS2Path_EditorButtonClick);
            // 
            // edJKSPassword
            // 
            this.edJKSPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edJKSPassword.Location = new System.Drawing.Point(176, 72);
            this.edJKSPassword.Name = "edJKSPassword";
            this.edJKSPassword.PasswordChar = '*';
            this.edJKSPassword.Size = new System.Drawing.Size(100, 21);
            this.edJKSPassword.TabIndex = 2;
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.AutoWidthInLayoutControl = true;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(280, 8);
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.Size = new System.Drawing.Size(112, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "Конвертувати";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(400, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.Size = new System.Drawing.Size(112, 23);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "Скасувати";
            // 
            // FormSelectJKSConvert
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(520, 140);
            this.Controls.Add(this.edJKSPassword);
            this.Controls.Add(this.edZS2Path);
            this.Controls.Add(this.edJKSFile);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectJKSConvert";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Конвертація ключа JKS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectJKSConvert_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edJKSFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edZS2Path)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edJKSPassword)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
