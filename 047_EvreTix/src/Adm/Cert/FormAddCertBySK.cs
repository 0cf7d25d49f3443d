/*
 * Lets the user fetch certificates for a secret key, either from a key file or from a hardware
 * token, and hands the downloaded certificate bytes back to the caller through DownloadedCertifs.
 * For a file key, the key bytes and password yield up to two key identifiers, and CMP servers from
 * the repository table are asked for the matching certificates. A .jks container is instead
 * unpacked locally by ConvertSK and StoreKeyAndCerts. For a token, the password is first checked
 * by connecting and disconnecting the token, and the first two enumerated key ids are then looked
 * up on the CMP servers. The file fields and the selected server text shared between the handlers
 * are filled by the picker and combo handlers before the OK handlers read them.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Windows.Forms;
using Common.UI;
using DevExpress.XtraEditors;
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.UniCrypt;
using ZvitInterface.Utl;
using MELVILIA.Config;
using ZvitInterface.Doc;

#endregion

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// Modal dialog with two tabs, file key and token. Each tab has its own server combo, key
    /// picker, password box and OK/Cancel pair, and the dialog closes with DialogResult.OK only
    /// when at least one certificate was obtained.
    /// </summary>
    public class FormAddCertBySK : FormZBase
    {
        /// <summary>
        /// Raw bytes of the chosen key file, set by LoadSKFromDisc only when the file passes
        /// InputFileChecker, and passed to GetCertIdByKey by the file OK handler.
        /// </summary>
        private byte[] _SKbuffer;
        /// <summary>
        /// Token picked in LoadToken; after a failed connect it is replaced with freshly read token
        /// info so that its flags describe the token's state after the attempt.
        /// </summary>
        private UADonglesTokenInfo? _TokenKeys;
        /// <summary>
        /// Opaque handle from the caller, passed back unchanged to every
        /// UpdateWaitCaptionVisibility call to show or hide the wait caption.
        /// </summary>
        private object wait;
        /// <summary>
        /// Display text of the file tab's server combo; the literal auto-detect entry switches to
        /// trying every server, any other text is used as a CENTERNAME filter.
        /// </summary>
        private string _SelectedCmpServerForFileKey;
        private string _SelectedCmpServerForTokenKey;
        /// <summary>
        /// Results of ConvertSK: StoreFiles overwrites these only with non-null values, and the
        /// file OK handler resets them to null before each conversion.
        /// </summary>
        byte[] _ConvertedJksKey;
        byte[] _ConvertedKeysCert1;
        byte[] _ConvertedKeysCert2;
        /// <summary>
        /// Set only on success, to the list of certificate byte arrays returned by the CMP servers
        /// or taken from a converted container.
        /// </summary>
        List<byte[]> _DownloadedCertifs;
        private IContainer components;
        private UltraTabControl utcToken;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTextEditor uteSekretKey;
        private Infragistics.Win.Misc.UltraLabel lblResponsible;
        private UltraTextEditor uteSKpass;
        private UltraComboEditor uceKnedpFile;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private SimpleButton ubOkFile;
        private SimpleButton ubCancelFile;
        private SimpleButton ubOkToken;
        private SimpleButton ubCancelToken;
        private UltraTextEditor uteToken;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private UltraTextEditor uteTokenPass;
        private UltraComboEditor uceKnedpToken;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        public List<byte[]> DownloadedCertifs => _DownloadedCertifs;

        /// <summary>
        /// The caller's wait handle is kept so the OK handlers can toggle the main window's wait
        /// caption around long server calls.
        /// </summary>
        public FormAddCertBySK(object uwait)
        {
            InitializeComponent();
            wait = uwait;
            CustomControls.SetButtonsStyle(new[] { ubCancelFile, ubCancelToken });

            // The empty table is discarded at once; the repository table of names is the one both
            // combos bind to.
            var table = new DataTable();
            table = ObjHelper.GetReps.GetKnedpNames();
            // An extra row carrying the auto-detect text in CENTERNAME goes in at index 0, so it
            // is listed first ahead of the repository entries.
            DataRow row = table.NewRow();
            row["CENTERNAME"] = "Визначити автоматично";
            table.Rows.InsertAt(row, 0);
            uceKnedpFile.DataSource = table;
            uceKnedpFile.ValueMember = "Id";
            uceKnedpFile.DisplayMember = "Name";
            uceKnedpFile.Text = "Визначити автоматично";

            // Both combos share the same DataTable instance, so the row inserted above appears in
            // each.
            uceKnedpToken.DataSource = table;
            uceKnedpToken.ValueMember = "Id";
            uceKnedpToken.DisplayMember = "Name";
            uceKnedpToken.Text = "Визначити автоматично";

            // The OK buttons stay disabled until the ValueChanged handlers see a chosen key or
            // token and a password of at least three characters.
            ubOkFile.Enabled = false;
            ubOkToken.Enabled = false;

            utcToken.DrawFilter = new TabDrawFilter();
        }

        /// <summary>
        /// Opens the token picker limited to tokens. On OK it remembers the selected token and
        /// shows manufacturer, model and serial number joined by spaces. Setting that text raises
        /// uteToken_ValueChanged, which re-evaluates the token OK button.
        /// </summary>
        private void LoadToken(object sender, EditorButtonEventArgs e)
        {
            using var frmKeyType = new FormSelectToken(FormSelectToken.Mode.TokenOnly);
            if (frmKeyType.ShowDialog() == DialogResult.OK)
            {
                ZvitInterface.UniCrypt.UniCryptWrapper.Dongles_GetType(frmKeyType.Selected.Value);
                _TokenKeys = frmKeyType.Selected;
                uteToken.Text = frmKeyType.Selected.Value.TokenManufacturerID + " " + frmKeyType.Selected.Value.TokenModel + " " + frmKeyType.Selected.Value.TokenSerialNumber;
            }
        }

        /// <summary>
        /// Lets the user pick one key file; the editor is read-only, so this handler is the only
        /// way its text changes.
        /// </summary>
        private void LoadSKFromDisc(object sender, EditorButtonEventArgs e)
        {
            var openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "Файли секретних ключів (*.ZS2;*.dat;*.jks;*.pfx;*.sk)|*.ZS2;*.dat;*.jks;*.pfx;*.sk";
            openFileDialog.FilterIndex = 2;
            openFileDialog.Multiselect = false;
            openFileDialog.DereferenceLinks = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Multiselect is false, so this loop sees at most one file.
                foreach (string file in openFileDialog.FileNames)
                {
                    byte[] fileBuffer = File.ReadAllBytes(file);
                    // The file must have one of the listed extensions and fit the 50 * 1024 =
                    // 51200 byte limit. When the check fails, the earlier buffer and path stay as
                    // they were.
                    if (InputFileChecker.CheckFile(file, new[] { ".ZS2", ".dat", ".jks", ".pfx", ".sk" }, 50 * 1024L, true))
                    {
                        _SKbuffer = fileBuffer;
                        // Setting the path raises uteSekretKey_ValueChanged, which enables the OK
                        // button if the password is already long enough.
                        uteSekretKey.Text = file;
                    }
                }
            }
        }

        /// <summary>
        /// File-tab OK. A .jks file is converted locally. Any other key is resolved to two key ids,
        /// and each id is then asked of the CMP server(s). Every exit goes through the finally
        /// block, which makes the form visible again and hides the wait caption.
        /// </summary>
        private void ubFileOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait caption is shown and the form made fully transparent while the slow
                // work runs; the finally block reverses both.
                Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, true);
                Opacity = 0;
                if (string.IsNullOrEmpty(_SelectedCmpServerForFileKey))
                {
                    Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                    MsgBox.Show(this, "Оберіть секретний ключ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Only the path's extension, compared without case, decides the branch: "KEY.JKS"
                // also takes the local conversion path, and no server is contacted.
                if (uteSekretKey.Text.EndsWith(".jks", StringComparison.OrdinalIgnoreCase))
                {
                    // Clearing these first keeps a certificate from an earlier conversion attempt
                    // out of this result.
                    _ConvertedJksKey = null;
                    _ConvertedKeysCert1 = null;
                    _ConvertedKeysCert2 = null;

                    // ConvertSK reports its own errors to the user, so a false result just ends
                    // the handler.
                    if (!ConvertSK(uteSekretKey.Text, uteSKpass.Text))
                        return;

                    var lst = new List<byte[]>();

                    if (_ConvertedKeysCert1 != null)
                        lst.Add(_ConvertedKeysCert1);

                    if (_ConvertedKeysCert2 != null)
                        lst.Add(_ConvertedKeysCert2);

                    _DownloadedCertifs = lst;
                    // With the form shown modally, setting DialogResult closes it and ShowDialog
                    // returns OK to the caller.
                    DialogResult = DialogResult.OK;

                    return;
                }

                var needMessage = true;
                var res = 0;
                // Returns a status code and up to two key identifiers derived from the key bytes
                // and password.
                var err = ZvitInterface.UniCrypt.UniCryptWrapper.GetCertIdByKey(_SKbuffer, uteSKpass.Text, out string keyid1, out string keyid2);

                // Codes 8 and 9 are shown as a wrong password. Other non-zero codes are not
                // reported here and fall through to the empty-id check below.
                if (err == 8 || err == 9)
                {
                    Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                    MsgBox.Show(this, "Некоректний пароль", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (string.IsNullOrEmpty(keyid1) && string.IsNullOrEmpty(keyid2))
                {
                    Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                    MsgBox.Show(this, "За обраним секретним ключем не було знайдено сертифікатів", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                var downloadedCertifs = new List<byte[]>();
                long userID = Client.Globals.UserID;
                IReps rep = ObjHelper.GetReps;
                string CMPAddr = string.Empty;
                int CMPPort = 0;
                var dtblCMPServers = rep.GetCmpServersAddresses();
                // Auto mode tries the server rows in table order for keyid1 and stops at the first
                // that returns a body, then starts again from the first row for keyid2. So at most
                // one certificate is added per key id. Example: with servers A, B, C, where keyid1
                // is found on B and keyid2 on A, the calls go A, B, then A.
                if (_SelectedCmpServerForFileKey == "Визначити автоматично")
                {
                    // In auto mode an empty result always produces the "not found" message,
                    // because no single server's return code is kept.
                    needMessage = false;
                    byte[] resultBody;
                    try
                    {
                        foreach (DataRow item in dtblCMPServers.Rows)
                        {
                            // A DBNull address or port leaves the value from the previous row in
                            // place, because CMPAddr and CMPPort are declared outside the loop.
                            if (item["CMP_ADDR"].GetType().Name != "DBNull")
                                CMPAddr = item["CMP_ADDR"].ToString();

                            // The text "0" maps to port 0. Any other text goes through
                            // Convert.ToInt32, so a non-numeric port throws and ends the whole
                            // search in the catch below.
                            if (item["PORT"].GetType().Name != "DBNull")
                                CMPPort = item["PORT"].ToString() == "0" ? 0 : Convert.ToInt32(item["PORT"].ToString());

                            // The return code is ignored here; only a non-null body counts as
                            // success.
                            ZvitInterface.UniCrypt.UniCryptWrapper.RequestCMP(userID, keyid1, CMPAddr, CMPPort, out resultBody);
                            if (resultBody != null)
                            {
                                downloadedCertifs.Add(resultBody);
                                break;
                            }
                        }
                        foreach (DataRow item in dtblCMPServers.Rows)
                        {
                            if (item["CMP_ADDR"].GetType().Name != "DBNull")
                                CMPAddr = item["CMP_ADDR"].ToString();

                            if (item["PORT"].GetType().Name != "DBNull")
                                CMPPort = item["PORT"].ToString() == "0" ? 0 : Convert.ToInt32(item["PORT"].ToString());

                            ZvitInterface.UniCrypt.UniCryptWrapper.RequestCMP(userID, keyid2, CMPAddr, CMPPort, out resultBody);
                            if (resultBody != null)
                            {
                                downloadedCertifs.Add(resultBody);
                                break;
                            }
                        }


                    }
                    catch
                    {
                        // Any exception, from any server or either key id, abandons the search,
                        // and certificates already downloaded are dropped.
                        Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                        MsgBox.Show(this, "CMP сервер видавця тимчасово недоступний, повторіть спробу пізніше", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // Single quotes are doubled to escape them inside the DataTable filter
                    // expression, so a name A'B becomes the filter CENTERNAME = 'A''B'.
                    var selectedRow = dtblCMPServers.Select("CENTERNAME = '" + _SelectedCmpServerForFileKey.Replace("'", "''") + "'").FirstOrDefault();
                    if (selectedRow == null)
                    {
                        Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                        MsgBox.Show(this, "Відсутній доступ до CMP сервера видавця", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (selectedRow["CMP_ADDR"].GetType().Name != "DBNull")
                        CMPAddr = selectedRow["CMP_ADDR"].ToString();

                    if (selectedRow["PORT"].GetType().Name != "DBNull")
                        CMPPort = selectedRow["PORT"].ToString() == "0" ? 0 : Convert.ToInt32(selectedRow["PORT"].ToString());

                    try
                    {
                        // Both key ids are asked of the chosen server, and res keeps only the
                        // second call's code. Example: if keyid1 returns 0 and keyid2 returns 5,
                        // res is 5.
                        res = ZvitInterface.UniCrypt.UniCryptWrapper.RequestCMP(userID, keyid1, CMPAddr, CMPPort, out var resultBody);
                        if (resultBody != null)
                        {
                            downloadedCertifs.Add(resultBody);
                        }

                        res = ZvitInterface.UniCrypt.UniCryptWrapper.RequestCMP(userID, keyid2, CMPAddr, CMPPort, out resultBody);
                        if (resultBody != null)
                        {
                            downloadedCertifs.Add(resultBody);
                        }
                    }
                    catch
                    {
                        Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                        MsgBox.Show(this, "CMP сервер видавця тимчасово недоступний, повторіть спробу пізніше", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // The message depends on the mode. Only a manual server choice with a non-zero
                // last return code reports "no access to the server"; every other empty result
                // reports "certificate not found".
                if (downloadedCertifs.Count == 0)
                {
                    Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                    if (needMessage && res != 0)
                    {
                        MsgBox.Show(this, "Відсутній доступ до CMP сервера видавця", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    MsgBox.Show(this, "Сертифікат не знайдено на CMP сервері видавця", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                _DownloadedCertifs = downloadedCertifs;
                DialogResult = DialogResult.OK;
                return;
            }
            finally
            {
                // Runs on every return above, including the early ones, so the form is always made
                // visible again.
                Opacity = 1;
                Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
            }
        }

        /// <summary>
        /// Token-tab OK. It checks the cached PIN flags, verifies the password by connecting and
        /// then disconnecting the token, and then requests certificates for the token's first two
        /// key ids the same way the file tab does.
        /// </summary>
        private void ubOkToken_Click(object sender, EventArgs e)
        {
            try
            {
                Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, true);
                Opacity -= 1;

                // The token's keys are listed before the password is checked; only their keyId
                // values are used later, for the CMP requests.
                ZvitInterface.UniCrypt.UniCryptWrapper.Dongles_EnumTokenKeys(UADongleId.FromInfo(_TokenKeys.Value), out UADonglesKeyInfo[] keys);

                byte[] resultBody;
                var downloadedCertifs = new List<byte[]>();
                long userID = Client.Globals.UserID;
                IReps rep = ObjHelper.GetReps;
                string CMPAddr = string.Empty;
                int CMPPort = 0;
                var dtblCMPServers = rep.GetCmpServersAddresses();

                UADonglesTokenInfo info = default;
                // The flags cached from LoadToken are checked first, so a token already locked is
                // refused before any password is sent to it.
                if (((UADonglesFlags)_TokenKeys.Value.TokenFlags & UADonglesFlags.TokenUserPinLocked) == UADonglesFlags.TokenUserPinLocked)
                {
                    Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                    MsgBox.Show(Resources.TokenUserPinLocked, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // DialogResult.None keeps the modal form open so the user can pick another
                    // token or cancel.
                    DialogResult = DialogResult.None;
                    return;
                }

                // On the final PIN attempt the user must confirm with Yes. Choosing No leaves the
                // form open without trying the password.
                if (((UADonglesFlags)_TokenKeys.Value.TokenFlags & UADonglesFlags.TokenUserPinFinalTry) == UADonglesFlags.TokenUserPinFinalTry)
                {
                    Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                    if (MsgBox.Show(Resources.TokenUserPinFinalTry, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                }

                int res;
                int slotID;
                var dongles = MELVILIAEnvironment.GetObject<IUniCryptSrvTokens>();
                var id = UADongleId.FromInfo(_TokenKeys.Value);
                var password = uteTokenPass.Text;
                // The service object is used only when the slot carries the FilteredUniCrypt flag
                // and the object is remote (outside this AppDomain) or a proxy from the
                // Castle.Proxies namespace. Otherwise the in-process wrapper is called. The same
                // choice decides how the slot is disconnected.
                bool viaService = ((UADonglesFlags)_TokenKeys.Value.SlotFlags & UADonglesFlags.FilteredUniCrypt) != 0 && (RemotingServices.IsObjectOutOfAppDomain(dongles) || dongles.GetType().Namespace == "Castle.Proxies");
                if (viaService)
                    res = dongles.Dongles_ConnectKey(id, password, out slotID);
                else
                    res = ZvitInterface.UniCrypt.UniCryptWrapper.Dongles_ConnectKey(id, password, out slotID);
                // The connection serves only to check the password. The finally block disconnects
                // the slot on the same path right away, whether or not the connect succeeded, and
                // before any server request.
                try
                {
                    if (res != 0)
                    {
                        // After a failed connect the token info is read again, so the message
                        // reflects the token's state after this attempt. For example, a token that
                        // just became locked gets the "blocked" text.
                        ZvitInterface.UniCrypt.UniCryptWrapper.Dongles_GetTokenInfo(id, out info);
                        _TokenKeys = info;

                        string msg;
                        if (((UADonglesFlags)_TokenKeys.Value.TokenFlags & UADonglesFlags.TokenUserPinLocked) == UADonglesFlags.TokenUserPinLocked)
                            msg = Resources.TokenWrongPasswordBlocked;
                        else if (_TokenKeys?.UseNamedKeys() == true)
                            msg = DocSigner.BadPwd;
                        else
                            msg = Resources.TokenWrongPassword;

                        Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                        MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
                finally
                {
                    if (viaService)
                        dongles.Dongles_DisconnectKey(slotID);
                    else ZvitInterface.UniCrypt.UniCryptWrapper.Dongles_DisconnectKey(slotID);
                }

                var needMessage = true;
                var res1 = 0;
                // Only the first two enumerated keys are used. With one key, keyid2 is null; with
                // none, both are null.
                var keyid1 = keys != null && keys.Length > 0 ? keys[0].keyId : null;
                var keyid2 = keys != null && keys.Length > 1 ? keys[1].keyId : null;
                // Same server search as the file tab: auto mode scans every row for each key id,
                // and a named server is asked for both ids.
                if (_SelectedCmpServerForTokenKey == "Визначити автоматично")
                {
                    needMessage = false;
                    try
                    {
                        foreach (DataRow item in dtblCMPServers.Rows)
                        {
                            if (item["CMP_ADDR"].GetType().Name != "DBNull")
                                CMPAddr = item["CMP_ADDR"].ToString();

                            if (item["PORT"].GetType().Name != "DBNull")
                                CMPPort = item["PORT"].ToString() == "0" ? 0 : Convert.ToInt32(item["PORT"].ToString());

                            ZvitInterface.UniCrypt.UniCryptWrapper.RequestCMP(userID, keyid1, CMPAddr, CMPPort, out resultBody);
                            if (resultBody != null)
                            {
                                downloadedCertifs.Add(resultBody);
                                break;
                            }
                        }
                        foreach (DataRow item in dtblCMPServers.Rows)
                        {
                            if (item["CMP_ADDR"].GetType().Name != "DBNull")
                                CMPAddr = item["CMP_ADDR"].ToString();

                            if (item["PORT"].GetType().Name != "DBNull")
                                CMPPort = item["PORT"].ToString() == "0" ? 0 : Convert.ToInt32(item["PORT"].ToString());

                            ZvitInterface.UniCrypt.UniCryptWrapper.RequestCMP(userID, keyid2, CMPAddr, CMPPort, out resultBody);
                            if (resultBody != null)
                            {
                                downloadedCertifs.Add(resultBody);
                                break;
                            }
                        }


                    }
                    catch
                    {
                        Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                        MsgBox.Show(this, "CMP сервер видавця тимчасово недоступний, повторіть спробу пізніше", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // The null-conditional keeps a never-set selection from throwing; it then
                    // builds the filter CENTERNAME = '', which is expected to match no row and
                    // leads to the "no access" message.
                    var selectedRow = dtblCMPServers.Select("CENTERNAME = '" + _SelectedCmpServerForTokenKey?.Replace("'", "''") + "'").FirstOrDefault();
                    if (selectedRow == null)
                    {
                        Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                        MsgBox.Show(this, "Відсутній доступ до CMP сервера видавця", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (selectedRow["CMP_ADDR"].GetType().Name != "DBNull")
                        CMPAddr = selectedRow["CMP_ADDR"].ToString();

                    if (selectedRow["PORT"].GetType().Name != "DBNull")
                        CMPPort = selectedRow["PORT"].ToString() == "0" ? 0 : Convert.ToInt32(selectedRow["PORT"].ToString());

                    try
                    {
                        res1 = ZvitInterface.UniCrypt.UniCryptWrapper.RequestCMP(userID, keyid1, CMPAddr, CMPPort, out resultBody);
                        if (resultBody != null)
                        {
                            downloadedCertifs.Add(resultBody);
                        }

                        res1 = ZvitInterface.UniCrypt.UniCryptWrapper.RequestCMP(userID, keyid2, CMPAddr, CMPPort, out resultBody);
                        if (resultBody != null)
                        {
                            downloadedCertifs.Add(resultBody);
                        }
                    }
                    catch
                    {
                        Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                        MsgBox.Show(this, "CMP сервер видавця тимчасово недоступний, повторіть спробу пізніше", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Same message rule as the file tab, driven by res1 from the second request to a
                // named server.
                if (downloadedCertifs.Count == 0)
                {
                    Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
                    if (needMessage && res1 != 0)
                    {
                        MsgBox.Show(this, "Відсутній доступ до CMP сервера видавця", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    MsgBox.Show(this, "Сертифікат не знайдено на CMP сервері видавця", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                _DownloadedCertifs = downloadedCertifs;
                DialogResult = DialogResult.OK;
                return;
            }
            finally
            {
                Opacity = 1;
                Client.Globals.MainWindow.UpdateWaitCaptionVisibility(wait, false);
            }
        }

        /// <summary>
        /// Closes the dialog with Cancel, so DownloadedCertifs stays as it was.
        /// </summary>
        private void ubFileCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void ubCancelToken_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The combo text is kept as typed or selected, because the OK handler compares it with the
        /// auto-detect literal and uses it as a CENTERNAME filter.
        /// </summary>
        private void uceKnedpFile_ValueChanged(object sender, EventArgs e)
        {
            _SelectedCmpServerForFileKey = uceKnedpFile.Text;
        }

        private void uceKnedpToken_ValueChanged(object sender, EventArgs e)
        {
            _SelectedCmpServerForTokenKey = uceKnedpToken.Text;
        }

        /// <summary>
        /// File OK is enabled only when a key path is shown and the password has at least three
        /// characters. Example: "ab" disables it, "abc" enables it. Both this handler and the
        /// password handler apply the same rule, since either field may change last.
        /// </summary>
        private void uteSekretKey_ValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(uteSekretKey.Text) || uteSKpass.Text.Length < 3)
            {
                ubOkFile.Enabled = false;
                return;
            }

            ubOkFile.Enabled = true;
        }

        private void uteSKpass_ValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(uteSekretKey.Text) || uteSKpass.Text.Length < 3)
            {
                ubOkFile.Enabled = false;
                return;
            }

            ubOkFile.Enabled = true;
        }

        /// <summary>
        /// Same three-character rule as the file tab, applied to the token text and the token
        /// password.
        /// </summary>
        private void uteToken_ValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(uteToken.Text) || uteTokenPass.Text.Length < 3)
            {
                ubOkToken.Enabled = false;
                return;
            }

            ubOkToken.Enabled = true;
        }

        private void uteTokenPass_ValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(uteToken.Text) || uteTokenPass.Text.Length < 3)
            {
                ubOkToken.Enabled = false;
                return;
            }

            ubOkToken.Enabled = true;
        }

        /// <summary>
        /// Enter is mapped to the OK button of the visible tab, chosen by the tab caption; a tab
        /// with any other caption leaves AcceptButton unchanged.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.Tab.Text == "Файловий")
                AcceptButton = ubOkFile;
            else if (e.Tab.Text == "Токен")
                AcceptButton = ubOkToken;
        }
        /// <summary>
        /// Unpacks a password-protected container into certificate and key buffers. For each key
        /// whose ids can be read, it collects the certificates whose subjectKeyIdentifier matches
        /// either id, ignoring case, and passes them to StoreKeyAndCerts. Certificates matched to
        /// no key are stored on their own afterwards. It returns false after showing a message on
        /// any error.
        /// </summary>
        bool ConvertSK(string jksFile, string jksPassword)
        {
            UAExtCertInfo info1 = default;
            UAExtCertInfo info = default;

            try
            {
                int res = UniCryptWrapper.GetKeysFromPBContainer(File.ReadAllBytes(jksFile), jksPassword, out byte[][] certs, out byte[][] keys);
                if (res != 0)
                {
                    // Code 8 is shown as a wrong password. Other codes show the library's error
                    // text, or the bare number when that text is empty.
                    if (res == 8)
                    {
                        MsgBox.Show(this, "Некоректний пароль", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    string errStr = UniCryptWrapper.GetCryptErrorString(res);
                    if (string.IsNullOrEmpty(errStr))
                        errStr = res.ToString();

                    MsgBox.Show("Помилка розбору jks файла: " + errStr);
                    return false;
                }

                // The conversion fails only when the container has neither keys nor certificates;
                // certificates alone, or keys alone, are accepted.
                if (keys == null || keys.Length == 0)
                    if (certs == null || certs.Length == 0)
                    {
                        MsgBox.Show("jks файл не місттить ні секретних ключів ні сертифікатів");
                        return false;
                    }

                List<byte[]> lstCertBufs = new();
                if (certs != null)
                    foreach (var c in certs)
                        lstCertBufs.Add(c);

                if (keys != null)
                {
                    var lstExInfo = new List<UAExtCertInfo>();
                    var lstBufs = new List<byte[]>();
                    foreach (var k in keys)
                    {
                        // A key whose ids cannot be read is skipped; its certificates stay in the
                        // list and are later stored as unmatched.
                        var res1 = UniCryptWrapper.GetCertIdByKey(k, jksPassword, out string keyid1, out string keyid2);
                        if (res1 != 0)
                            continue;

                        string kid1 = keyid1;
                        string kid2 = keyid2;
                        lstExInfo.Clear();
                        lstBufs.Clear();
                        // After each removal the index is set to -1, so the loop's i++ restarts
                        // the scan at 0 over the shifted list. A certificate that cannot be parsed
                        // is dropped entirely and is never stored.
                        for (int i = 0; i < lstCertBufs.Count; i++)
                        {
                            var cert = lstCertBufs[i];
                            res = UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref info);
                            if (res != 0)
                            {
                                lstCertBufs.RemoveAt(i);
                                if (lstCertBufs.Count == 0)
                                    break;

                                i = -1;
                                continue;
                            }

                            // Once an id has matched, it is set to null, so later certificates
                            // with the same identifier are no longer attached to this key through
                            // that id.
                            if (string.Compare(info.subjectKeyIdentifier, kid1, true) == 0 ||
                                string.Compare(info.subjectKeyIdentifier, kid2, true) == 0)
                            {
                                if (string.Compare(info.subjectKeyIdentifier, kid1, true) == 0)
                                    kid1 = null;

                                if (string.Compare(info.subjectKeyIdentifier, kid2, true) == 0)
                                    kid2 = null;

                                lstExInfo.Add(info);
                                lstBufs.Add(cert);
                                lstCertBufs.RemoveAt(i);
                                if (lstCertBufs.Count == 0)
                                    break;

                                i = -1;
                                continue;
                            }
                        }

                        // Called even when no certificate matched. StoreKeyAndCerts then stores
                        // the key alone.
                        StoreKeyAndCerts(lstExInfo, lstBufs, k, keyid1, keyid2);
                    }
                }

                // Whatever is left matched no key. Each certificate is stored by itself, without a
                // key, and ones that fail to parse are skipped.
                for (int i = 0; i < lstCertBufs.Count; i++)
                {
                    byte[] buf = lstCertBufs[i];
                    if (UniCryptWrapper.UCL_Cert_GetExtStructB(buf, ref info1) != 0)
                        continue;

                    StoreKeyAndCerts(new() { info1 }, new() { buf }, null, null, null);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as the container file being unreadable, is shown with its
                // message and turns into a false result.
                MsgBox.Show(string.Concat("Помилка: ", ex.Message));
                return false;
            }

            return true;
        }


        /// <summary>
        /// Builds names for a key and its one or two certificates in the form EDRPOU_DRFO + "_" +
        /// type symbol + the start time as 14 digits (ddMMyyyyHHmmss), then calls StoreFiles. The
        /// two certificate lists are filled in parallel, so keyCert[i] describes keyCertData[i].
        /// </summary>
        void StoreKeyAndCerts(List<UAExtCertInfo> keyCert, List<byte[]> keyCertData, byte[] key, string keyid1, string keyid2)
        {
            string keyName = string.Empty, cert1Name = string.Empty, cert2Name = string.Empty;
            // With no certificates, only the key is stored, under a GUID name in "N" format (32
            // hex digits without dashes).
            if (keyCert == null || keyCert.Count == 0)
            {
                if (key != null)
                    this.StoreFiles(null, null, null, null, key, Guid.NewGuid().ToString("N"));
                return;
            }

            bool forSign, forCrypt;

            UAExtCertInfo info = keyCert[0];
            if (key != null)
            {
                keyName = GetEdrpouDrfoFName(info.EDRPOU, info.DRFO) + "_";
                // The key counts for both signing and encryption when it has two certificates, or
                // when both key ids are non-empty and neither begins with '\0'. Otherwise the
                // first certificate's KeyUsage decides it.
                if (keyCert.Count > 1 || !string.IsNullOrEmpty(keyid1) && !string.IsNullOrEmpty(keyid2) && keyid1.Length > 0 && keyid1[0] != 0 && keyid2.Length > 0 && keyid2[0] != 0)
                {
                    forSign = true;
                    forCrypt = true;
                }
                else
                {
                    // Shift binds tighter than &, so this tests KeyUsage & 128. The encryption
                    // mask adds 8 + 16 + 32 = 56. Example: KeyUsage 136 (128 + 8) sets both flags;
                    // KeyUsage 0 sets neither, so both default to true.
                    forSign = (info.KeyUsage & 1 << 7) != 0;
                    forCrypt = (info.KeyUsage & (1 << 3) + (1 << 4) + (1 << 5)) != 0;
                    if (!forSign && !forCrypt)
                    {
                        forSign = true;
                        forCrypt = true;
                    }
                }

                keyName += GetCertTypeString(info.Type, forSign, forCrypt);
                keyName += info.GetDateBeg.ToString("ddMMyyyyHHmmss");
            }

            cert1Name = GetEdrpouDrfoFName(info.EDRPOU, info.DRFO) + "_";
            forSign = (info.KeyUsage & 1 << 7) != 0;
            forCrypt = (info.KeyUsage & (1 << 3) + (1 << 4) + (1 << 5)) != 0;
            if (!forSign && !forCrypt)
            {
                forSign = true;
                forCrypt = true;
            }
            cert1Name += GetCertTypeString(info.Type, forSign, forCrypt);
            cert1Name += info.GetDateBeg.ToString("ddMMyyyyHHmmss");

            // When both certificate names come out equal, ignoring case, each is replaced by its
            // id prefix plus a fresh GUID so the two names differ.
            if (keyCert.Count > 1)
            {
                info = keyCert[1];
                cert2Name = GetEdrpouDrfoFName(info.EDRPOU, info.DRFO) + "_";
                forSign = (info.KeyUsage & 1 << 7) != 0;
                forCrypt = (info.KeyUsage & (1 << 3) + (1 << 4) + (1 << 5)) != 0;
                if (!forSign && !forCrypt)
                {
                    forSign = true;
                    forCrypt = true;
                }
                cert2Name += GetCertTypeString(info.Type, forSign, forCrypt);
                cert2Name += info.GetDateBeg.ToString("ddMMyyyyHHmmss");

                if (string.Compare(cert1Name, cert2Name, true) == 0)
                {
                    cert1Name = GetEdrpouDrfoFName(keyCert[0].EDRPOU, keyCert[0].DRFO) + "_" + Guid.NewGuid().ToString();
                    cert2Name = GetEdrpouDrfoFName(keyCert[1].EDRPOU, keyCert[1].DRFO) + "_" + Guid.NewGuid().ToString();
                }
            }

            // keyCertData[0] always exists here, because an empty keyCert list returned earlier.
            this.StoreFiles(keyCertData[0], cert1Name, keyCert.Count > 1 ? keyCertData[1] : null, cert2Name, key, keyName);
        }

        /// <summary>
        /// Joins the Latin-converted EDRPOU and DRFO with an underscore, skipping empty parts.
        /// Example: "12" and "34" give "12_34", only DRFO "34" gives "34", and both empty give "".
        /// </summary>
        string GetEdrpouDrfoFName(string edrpou, string drfo)
        {
            string es = string.Empty;
            if (!string.IsNullOrEmpty(edrpou))
                es += TextUtil.ConvertCyrillicToLatin(edrpou);
            if (!string.IsNullOrEmpty(drfo))
            {
                if (!string.IsNullOrEmpty(es))
                    es += '_';
                es += TextUtil.ConvertCyrillicToLatin(drfo);
            }
            return es;
        }

        /// <summary>
        /// Only the byte arrays are kept; the file names are ignored. A null argument leaves the
        /// earlier value in place, so with several keys in one container the last non-null values
        /// win.
        /// </summary>
        void StoreFiles(byte[] cert1, string cert1FileName, byte[] cert2, string cert2FileName, byte[] key, string keyFileName)
        {
            if (cert1 != null)
                _ConvertedKeysCert1 = cert1;

            if (cert2 != null)
                _ConvertedKeysCert2 = cert2;

            if (key != null)
                _ConvertedJksKey = key;
        }

        /// <summary>
        /// Returns true when any non-null part already has a file named name + suffix + extension
        /// (.CRT for certificates, .ZS2 for the key). A null suffix counts as empty, so
        /// cert1FileName "X" with suffix "_1" checks "X_1.CRT".
        /// </summary>
        bool CheckFilesExists(string suffix, byte[] cert1, string cert1FileName, byte[] cert2, string cert2FileName, byte[] key, string keyFileName)
        {
            suffix = suffix ?? string.Empty;
            if (cert1 != null && File.Exists(cert1FileName + suffix + ".CRT"))
                return true;

            if (cert2 != null && File.Exists(cert2FileName + suffix + ".CRT"))
                return true;

            if (key != null && File.Exists(keyFileName + suffix + ".ZS2"))
                return true;

            return false;
        }

        /// <summary>
        /// Maps a certificate type and usage pair to a request-type symbol from CertUtils. An
        /// unknown type, or both usage flags false, gives an empty string.
        /// </summary>
        private string GetCertTypeString(int certType, bool forSign, bool forCrypt)
        {
            switch (certType)
            {
                case (int)ZvitInterface.CertType.Employee:
                    if (forSign && forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.RoleSignCrypt);
                    if (forSign)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.RoleSign);
                    if (forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.RoleCrypt);
                    break;
                case (int)ZvitInterface.CertType.Autonomus:
                    if (forSign && forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.SelfSignCrypt);
                    if (forSign)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.SelfSign);
                    if (forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.SelfCrypt);
                    break;
                case (int)ZvitInterface.CertType.Entity:
                    if (forSign && forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.UsersSignCrypt);
                    if (forSign)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.UsersSign);
                    if (forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.UsersCrypt);
                    break;
                case (int)ZvitInterface.CertType.OCSP:
                    if (forSign && forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.OcspSignCrypt);
                    if (forSign)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.OcspSign);
                    if (forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.OcspCrypt);
                    break;
                case (int)ZvitInterface.CertType.TSA:
                    if (forSign && forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.TsaSignCrypt);
                    if (forSign)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.TsaSign);
                    if (forCrypt)
                        return CertUtils.GetReqTypeSymbol(CertReqTypes.TsaCrypt);
                    break;
            }

            return string.Empty;
        }

        /// <summary>
        /// Disposes the designer components container before the base form cleanup.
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
        /// Builds the two-tab layout and wires the handlers. The "…" editor buttons call
        /// LoadSKFromDisc and LoadToken. The key and token text boxes are read-only, so their
        /// ValueChanged handlers fire only when those pickers set text. The tab change handler
        /// swaps AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("edit");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("edit");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ubOkFile = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancelFile = new DevExpress.XtraEditors.SimpleButton();
            this.uteSekretKey = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblResponsible = new Infragistics.Win.Misc.UltraLabel();
            this.uteSKpass = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceKnedpFile = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ubOkToken = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancelToken = new DevExpress.XtraEditors.SimpleButton();
            this.uteToken = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uteTokenPass = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceKnedpToken = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.utcToken = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteSekretKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSKpass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKnedpFile)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteToken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTokenPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKnedpToken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcToken)).BeginInit();
            this.utcToken.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ubOkFile);
            this.ultraTabPageControl1.Controls.Add(this.ubCancelFile);
            this.ultraTabPageControl1.Controls.Add(this.uteSekretKey);
            this.ultraTabPageControl1.Controls.Add(this.lblResponsible);
            this.ultraTabPageControl1.Controls.Add(this.uteSKpass);
            this.ultraTabPageControl1.Controls.Add(this.uceKnedpFile);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(533, 185);
            // 
            // ubOkFile
            // 
            this.ubOkFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubOkFile.Location = new System.Drawing.Point(361, 152);
            this.ubOkFile.Name = "ubOkFile";
            this.ubOkFile.Size = new System.Drawing.Size(84, 23);
            this.ubOkFile.TabIndex = 39;
            this.ubOkFile.Text = "Завантажити";
            this.ubOkFile.Click += new System.EventHandler(this.ubFileOk_Click);
            // 
            // ubCancelFile
            // 
            this.ubCancelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubCancelFile.Location = new System.Drawing.Point(451, 152);
            this.ubCancelFile.Name = "ubCancelFile";
            this.ubCancelFile.Size = new System.Drawing.Size(75, 23);
            this.ubCancelFile.TabIndex = 40;
            this.ubCancelFile.Text = "Скасувати";
            this.ubCancelFile.Click += new System.EventHandler(this.ubFileCancel_Click);
            // 
            // uteSekretKey
            // 
            this.uteSekretKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.uteSekretKey.Appearance = appearance1;
            this.uteSekretKey.BackColor = System.Drawing.SystemColors.Window;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            editorButton1.Appearance = appearance2;
            editorButton1.Key = "edit";
            editorButton1.Text = "…";
            editorButton1.Click += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.LoadSKFromDisc);
            this.uteSekretKey.ButtonsRight.Add(editorButton1);
            this.uteSekretKey.Location = new System.Drawing.Point(7, 94);
            this.uteSekretKey.MaxLength = 50;
            this.uteSekretKey.Name = "uteSekretKey";
            appearance3.ForeColor = System.Drawing.Color.Silver;
            this.uteSekretKey.NullTextAppearance = appearance3;
            this.uteSekretKey.ReadOnly = true;
            this.uteSekretKey.Size = new System.Drawing.Size(438, 21);
            this.uteSekretKey.TabIndex = 9;
            this.uteSekretKey.ValueChanged += new System.EventHandler(this.uteSekretKey_ValueChanged);
            // 
            // lblResponsible
            // 
            this.lblResponsible.AutoSize = true;
            this.lblResponsible.Location = new System.Drawing.Point(7, 134);
            this.lblResponsible.Name = "lblResponsible";
            this.lblResponsible.Size = new System.Drawing.Size(141, 14);
            this.lblResponsible.TabIndex = 10;
            this.lblResponsible.Text = "Пароль секретного ключа";
            // 
            // uteSKpass
            // 
            this.uteSKpass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uteSKpass.Location = new System.Drawing.Point(7, 154);
            this.uteSKpass.MaxLength = 50;
            this.uteSKpass.Name = "uteSKpass";
            appearance4.ForeColor = System.Drawing.Color.Silver;
            this.uteSKpass.NullTextAppearance = appearance4;
            this.uteSKpass.PasswordChar = '*';
            this.uteSKpass.Size = new System.Drawing.Size(158, 21);
            this.uteSKpass.TabIndex = 5;
            this.uteSKpass.ValueChanged += new System.EventHandler(this.uteSKpass_ValueChanged);
            // 
            // uceKnedpFile
            // 
            this.uceKnedpFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uceKnedpFile.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Визначити автоматично";
            this.uceKnedpFile.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.uceKnedpFile.Location = new System.Drawing.Point(7, 36);
            this.uceKnedpFile.Name = "uceKnedpFile";
            this.uceKnedpFile.Size = new System.Drawing.Size(438, 21);
            this.uceKnedpFile.TabIndex = 7;
            this.uceKnedpFile.ValueChanged += new System.EventHandler(this.uceKnedpFile_ValueChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(7, 74);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(133, 14);
            this.ultraLabel2.TabIndex = 8;
            this.ultraLabel2.Text = "Оберіть секретний ключ";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(7, 16);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(292, 14);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "Кваліфікований надавач електронних довірчих послуг";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ubOkToken);
            this.ultraTabPageControl2.Controls.Add(this.ubCancelToken);
            this.ultraTabPageControl2.Controls.Add(this.uteToken);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl2.Controls.Add(this.uteTokenPass);
            this.ultraTabPageControl2.Controls.Add(this.uceKnedpToken);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(533, 185);
            // 
            // ubOkToken
            // 
            this.ubOkToken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubOkToken.Location = new System.Drawing.Point(361, 152);
            this.ubOkToken.Name = "ubOkToken";
            this.ubOkToken.Size = new System.Drawing.Size(84, 23);
            this.ubOkToken.TabIndex = 47;
            this.ubOkToken.Text = "Завантажити";
            this.ubOkToken.Click += new System.EventHandler(this.ubOkToken_Click);
            // 
            // ubCancelToken
            // 
            this.ubCancelToken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubCancelToken.Location = new System.Drawing.Point(451, 152);
            this.ubCancelToken.Name = "ubCancelToken";
            this.ubCancelToken.Size = new System.Drawing.Size(75, 23);
            this.ubCancelToken.TabIndex = 48;
            this.ubCancelToken.Text = "Скасувати";
            this.ubCancelToken.Click += new System.EventHandler(this.ubCancelToken_Click);
            // 
            // uteToken
            // 
            this.uteToken.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.uteToken.Appearance = appearance5;
            this.uteToken.BackColor = System.Drawing.SystemColors.Window;
            appearance6.TextHAlignAsString = "Center";
            appearance6.TextVAlignAsString = "Middle";
            editorButton2.Appearance = appearance6;
            editorButton2.Key = "edit";
            editorButton2.Text = "…";
            editorButton2.Click += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.LoadToken);
            this.uteToken.ButtonsRight.Add(editorButton2);
            this.uteToken.Location = new System.Drawing.Point(7, 94);
            this.uteToken.MaxLength = 50;
            this.uteToken.Name = "uteToken";
            appearance7.ForeColor = System.Drawing.Color.Silver;
            this.uteToken.NullTextAppearance = appearance7;
            this.uteToken.ReadOnly = true;
            this.uteToken.Size = new System.Drawing.Size(438, 21);
            this.uteToken.TabIndex = 45;
            this.uteToken.ValueChanged += new System.EventHandler(this.uteToken_ValueChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(7, 134);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(74, 14);
            this.ultraLabel3.TabIndex = 46;
            this.ultraLabel3.Text = "Пароль носія";
            // 
            // uteTokenPass
            // 
            this.uteTokenPass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uteTokenPass.Location = new System.Drawing.Point(7, 154);
            this.uteTokenPass.MaxLength = 50;
            this.uteTokenPass.Name = "uteTokenPass";
            appearance8.ForeColor = System.Drawing.Color.Silver;
            this.uteTokenPass.NullTextAppearance = appearance8;
            this.uteTokenPass.PasswordChar = '*';
            this.uteTokenPass.Size = new System.Drawing.Size(158, 21);
            this.uteTokenPass.TabIndex = 41;
            this.uteTokenPass.ValueChanged += new System.EventHandler(this.uteTokenPass_ValueChanged);
            // 
            // uceKnedpToken
            // 
            this.uceKnedpToken.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uceKnedpToken.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem2.DataValue = 0;
            valueListItem2.DisplayText = "Всіх документів";
            valueListItem3.DataValue = 1;
            valueListItem3.DisplayText = "Вхідних документів";
            valueListItem4.DataValue = 2;
            valueListItem4.DisplayText = "Вихідних документів";
            this.uceKnedpToken.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.uceKnedpToken.Location = new System.Drawing.Point(7, 36);
            this.uceKnedpToken.Name = "uceKnedpToken";
            this.uceKnedpToken.Size = new System.Drawing.Size(438, 21);
            this.uceKnedpToken.TabIndex = 43;
            this.uceKnedpToken.ValueChanged += new System.EventHandler(this.uceKnedpToken_ValueChanged);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(7, 74);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(137, 14);
            this.ultraLabel4.TabIndex = 44;
            this.ultraLabel4.Text = "Оберіть захищений носій";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(7, 16);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(292, 14);
            this.ultraLabel5.TabIndex = 42;
            this.ultraLabel5.Text = "Кваліфікований надавач електронних довірчих послуг";
            // 
            // utcToken
            // 
            appearance9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.utcToken.ActiveTabAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.utcToken.Appearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.utcToken.ClientAreaAppearance = appearance11;
            this.utcToken.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcToken.Controls.Add(this.ultraTabPageControl1);
            this.utcToken.Controls.Add(this.ultraTabPageControl2);
            this.utcToken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcToken.Location = new System.Drawing.Point(0, 0);
            this.utcToken.Name = "utcToken";
            this.utcToken.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcToken.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.utcToken.ShowToolTips = false;
            this.utcToken.Size = new System.Drawing.Size(537, 211);
            this.utcToken.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            appearance12.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.utcToken.TabHeaderAreaAppearance = appearance12;
            this.utcToken.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Файловий";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Токен";
            this.utcToken.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.utcToken.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(533, 185);
            // 
            // FormAddCertBySK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 211);
            this.Controls.Add(this.utcToken);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormAddCertBySK";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Завантаження сертифікатів";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteSekretKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSKpass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKnedpFile)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteToken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTokenPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKnedpToken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcToken)).EndInit();
            this.utcToken.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
