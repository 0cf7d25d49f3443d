/*
 * Builds the settings window, opens it from static entry points on a chosen page, and handles its
 * controls' events. The constructor places the two security pages' user controls and fills the
 * navigation list with one item per tab, each item's Tag holding its tab, so picking an item shows
 * that page. Every edit funnels into Somethingchanged, which sets SomethingChanged and enables
 * Save and Accept; Accept saves only when something changed, and Save clears the flag only on
 * success. Page helpers load, check and save values through ObjHelper services, and the mail check
 * runs on a worker thread while the window keeps pumping messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using ZvitClientInterface;
using EvreTix.Signing;
using ZvitInterface;

namespace EvreTix
{
    /// <summary>
    /// The piece of the settings window that the first commit lacks: its construction, the runs that open it on a
    /// given page, the navigation list, and the handlers that its designer pieces wire to the controls.
    /// </summary>
    public partial class FormCompanyParams : FormZBase
    {
        /// <summary>
        /// The parameterless form uses the main window and does not make it the owner.
        /// </summary>
        public FormCompanyParams() : this(Client.Globals.MainWindow, false) { }

        /// <param name="mainWindow">The main window the form belongs to.</param>
        /// <param name="setOwner">True: the main window owns the form while it is shown.</param>
        public FormCompanyParams(IMainWindow mainWindow, bool setOwner)
        {
            _MainWindow = mainWindow;
            _IsSetOwner = setOwner;
            AdministratorID = 0;
            InitializeComponent();

            // The pages of the signing security and of the security hold no controls in the designer: their
            // user controls are placed here.
            ucSignSecure = new UCSignSecure { Dock = DockStyle.Fill, ChangesHandler = Somethingchanged };
            // Edits on the signing page enable saving through ChangesHandler; ucSecure gets no
            // change handler here.
            ultraTabPageControl5.Controls.Add(ucSignSecure);
            ucSecure = new Adm.UCSecure { Dock = DockStyle.Fill };
            ultraTabPageControl11.Controls.Add(ucSecure);

            // The pages are chosen in the list on the left; the tab headers are not shown.
            ultraTabCtrlNotify.CreationFilter = new HideTabHeaders();
            // Each item is keyed and titled like its tab and holds the tab itself in Tag, which
            // ActivatelvNavTab and lvNav_ItemActivated match by reference.
            foreach (UltraTab tab in ultraTabCtrlNotify.Tabs)
                lvNav.Items.Add(tab.Key, tab.Text).Tag = tab;
            uosAdd2Transport.DrawFilter = new UltraOptionSetDrawFilter(this);
        }

        #region Runs
        /// <summary>
        /// Each of these three sets one page flag on the created form before Run shows it.
        /// </summary>
        public static void RunWithCommonsTabOpen(IMainWindow mainWindow) { Run(mainWindow, f => f.showCommonsTab = true); }

        public static void RunWithSigningTabOpen(IMainWindow mainWindow) { Run(mainWindow, f => f.showSigningTab = true); }

        public static void RunWithProxyTabOpen(IMainWindow mainWindow) { Run(mainWindow, f => f.showProxyTab = true); }

        /// <summary>Shows the settings window over a window that is not the main window (the monitor's).</summary>
        public static void RunForWin32Window(IWin32Window owner)
        {
            // The form is created directly rather than through the main window; the given window
            // owns the dialog, and the using block disposes the form once it closes.
            using (FormCompanyParams f = new FormCompanyParams(Client.Globals.MainWindow, false))
                f.ShowDialog(owner);
        }

        private static void Run(IMainWindow mainWindow, Action<FormCompanyParams> setPage)
        {
            // The main window creates the form with setOwner true and shows it. The finally block
            // disposes it through the main window even when setPage or the dialog throws.
            FormCompanyParams f = mainWindow.CreateForm<FormCompanyParams>(mainWindow, true);
            try
            {
                setPage(f);
                mainWindow.SafeShowDialog(f);
            }
            finally
            {
                mainWindow.SafeDispose(f);
            }
        }

        /// <summary>
        /// The registers' menu item "page numbers on print": the user's setting follows the state of the item.
        /// </summary>
        public static void PrintPageNumsHandler(object sender, ToolClickEventArgs e)
        {
            // Only a StateButtonTool carries a Checked state; a click from any other tool is
            // ignored.
            if (e.Tool is StateButtonTool stateTool)
                ObjHelper.GetUser.UpdatePrintPageNumsSettings(Client.Globals.UserID, stateTool.Checked);
        }
        #endregion

        #region Pages
        /// <summary>Selects the page of the key in the list on the left and shows it.</summary>
        private void ActivatelvNavTab(string tabKey)
        {
            // An unknown key does nothing, so neither the list nor the tab changes.
            if (!ultraTabCtrlNotify.Tabs.Exists(tabKey))
                return;
            UltraTab tab = ultraTabCtrlNotify.Tabs[tabKey];
            foreach (UltraListViewItem item in lvNav.Items)
            {
                if (item.Tag == tab)
                {
                    lvNav.SelectedItems.Clear();
                    lvNav.SelectedItems.Add(item);
                    item.Activate();
                    break;
                }
            }
            // The tab is selected even when no list item holds it.
            ultraTabCtrlNotify.SelectedTab = tab;
        }

        private void lvNav_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            // An activated item without a tab in its Tag leaves the page unchanged.
            if (e.Item != null && e.Item.Tag is UltraTab tab)
                ultraTabCtrlNotify.SelectedTab = tab;
        }

        /// <summary>Shows the page of the control, tells the error and puts the focus on the control.</summary>
        private void ErrorControlSetFocus(Control errCtrl, UltraTab tab, string errText)
        {
            // The page is shown first, so the control is visible by the time it takes the focus
            // after the message is closed.
            ActivatelvNavTab(tab.Key);
            MsgBox.Show(errText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            errCtrl.Focus();
        }

        private void ultraTabPageControl3_Paint(object sender, PaintEventArgs e)
        {
            // The common page draws nothing of its own beyond its controls.
        }
        #endregion

        #region Buttons of the form
        /// <summary>A value was changed: saving becomes possible.</summary>
        private void Somethingchanged()
        {
            SomethingChanged = true;
            sbSave.Enabled = true;
            sbAccept.Enabled = true;
        }

        /// <summary>
        /// This EventHandler form lets the method be subscribed directly to the controls' change
        /// events.
        /// </summary>
        private void Somethingchanged(object sender, EventArgs e)
        {
            Somethingchanged();
        }

        /// <summary>Wires the change handler to the controls whose designer wires no handler of their own.</summary>
        private void AddEvent()
        {
            // These controls get no handler of their own in the designer, so any change to them
            // only enables saving.
            foreach (UltraCheckEditor check in new[] { cbMultisend, cbCDOCCNTUSR, uceRTFPrintStamps, uceRTFPrintStatuses,
                ucePartnerName, uceCheckSigner, uceRTFCheckSigner, uceRROCheckSigner, cbSignStampStrong, cbProcPtaxMessages,
                cbUseSdoSync, uChEdUseShortCurrency, uChEdCheckForNewPatches, uChEdNdsRegLimit, uChSowExciseSpoiler,
                uceSavePwd, cbShowChildInPacks, uCheckEditorPrintDokRek, uChEdCheckUsrLoginProcess, cbShowNewReps,
                uceMergedDocEditAllow, uceDuplicateArchived, uceAllowGrpReturn, uceCanEditSyncPartner, uChEdSendPartnerIfReg,
                cbCorpAutoCreateAbsentOrg, cbCorpUpdateOrgs, uceBreakDomain, chkEdSetAllUser, cbClearMBox, cbRcvChildReps,
                uceUseDirectConnection, uceUsePostConnection, cbSdo2, cbUseOCSP_TSP, uceFillSigner, uceShowAllEvents,
                ucbPrintFirstPageNum, uChEdAskPassword, Lim1CUsr, uceUseSevOvv, ceOAuth2, useAzureApp, useGoogleCloudApp })
                check.CheckedChanged += Somethingchanged;
            foreach (UltraComboEditor combo in new[] { uceImgView, cbCorpDuplReps, cbCorpSendKvt2, uceA10nSettings })
                combo.ValueChanged += Somethingchanged;
            foreach (UltraTextEditor text in new[] { edPOPLogin, edPOPPasw, edSMTPLogin, edSMTPPasw, utEdProxyLogin,
                utEdProxyPwd, uteDomainName, tbxSIURIpAddr, tbxSIURLogin, tbxSIURPwd, tbSEVOVVLogin, tbSEVOVVPwd,
                uteNbuApiLogin, uteNbuApiPwd, AzureAppId_Ute, AzureTenantId_Ute, GoogleClientId_Ute, GoogleClientSecret_Ute })
                text.ValueChanged += Somethingchanged;
            unEdProxyPort.ValueChanged += Somethingchanged;
            uneFetchRowCountRNN.ValueChanged += Somethingchanged;
            uneCountStor.ValueChanged += Somethingchanged;
            uosAdd2Transport.ValueChanged += Somethingchanged;
            urbPrintQRcode.CheckedChanged += Somethingchanged;
            urbFillSigner.CheckedChanged += Somethingchanged;
        }

        private void sbSave_Click(object sender, EventArgs e)
        {
            // When Save fails, the flag and the buttons stay as they are, so the user can retry.
            if (!Save())
                return;
            SomethingChanged = false;
            sbSave.Enabled = false;
            sbAccept.Enabled = false;
        }

        private void sbAccept_Click(object sender, EventArgs e)
        {
            // Accept with nothing changed closes with OK without saving; a failed Save keeps the
            // window open.
            if (SomethingChanged && !Save())
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FormCompanyParams_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape acts exactly like the Cancel button and discards unsaved changes.
            if (e.KeyCode == Keys.Escape)
                sbCancel_Click(sender, e);
        }
        #endregion

        #region Common page
        private void dtpDateBeg_ValueChanged(object sender, EventArgs e)
        {
            Somethingchanged();
        }

        private void cbSaveBackup_CheckedChanged(object sender, EventArgs e)
        {
            // The folder editor and its clear button can be used only while the backup is checked.
            uTEdDstDir.Enabled = cbSaveBackup.Checked;
            ultraButtonClearPath.Enabled = cbSaveBackup.Checked;
            Somethingchanged();
        }

        private void uTEdDstDir_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            SelectFolder(uTEdDstDir);
        }

        private void ultraButtonClearPath_Click(object sender, EventArgs e)
        {
            uTEdDstDir.Text = string.Empty;
            Somethingchanged();
        }

        private void ucePrintNumberPageRNN_CheckedChanged(object sender, EventArgs e)
        {
            ucbPrintFirstPageNum.Enabled = ucePrintNumberPageRNN.Checked;
            // A call with a null sender only refreshes the dependent control and flags no change;
            // a user's click does both.
            if (sender != null)
                Somethingchanged();
        }

        private void SelectFolder(UltraTextEditor editor)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The dialog starts in the editor's folder only when that folder exists. If the
                // dialog is cancelled, the editor keeps its text and no change is flagged.
                if (Directory.Exists(editor.Text))
                    dialog.SelectedPath = editor.Text;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                editor.Text = dialog.SelectedPath;
                Somethingchanged();
            }
        }

        /// <summary>The kind of connection to the gates and the post office.</summary>
        private void LoadConnectionType()
        {
            uceUseDirectConnection.Checked = ObjHelper.GetGlobalConfig.UseDirectConnection;
            uceUsePostConnection.Checked = ObjHelper.GetGlobalConfig.UsePostConnection;
        }

        /// <summary>The transport of the invoices' appendix 2, as the settings hold it.</summary>
        private void LoaduosAdd2Transport()
        {
            // The stored transport value is cast to short, the type of the option set's values.
            // While _SwinedBanned is set, the notice panel is shown and the choice is locked.
            uosAdd2Transport.Value = (short)Client.Globals.AddrTypeForNaklAdd2;
            pnlSwined.Visible = _SwinedBanned;
            uosAdd2Transport.Enabled = !_SwinedBanned;
        }
        #endregion

        #region Log level
        /// <summary>The level of the server's log that the slider shows.</summary>
        private LogLevel GetLogLevel()
        {
            // The slider's position is read directly as the LogLevel's number.
            return (LogLevel)Convert.ToInt32(barLogLevel.Value);
        }

        private void SetLogLevel(LogLevel level)
        {
            lblLogLevelName.Text = level.ToString();
        }

        private void LoadLogLevel()
        {
            LogLevel level = ObjHelper.GetUser.GetSystemLogLevel();
            // The stored level is clamped into the slider's range; for example, with a slider from
            // 0 to 4, a stored 6 is shown as 4.
            int value = Math.Max(barLogLevel.MinValue, Math.Min(barLogLevel.MaxValue, (int)level));
            // The handler is detached, so setting the loaded value raises no
            // barLogLevel_ValueChanged.
            barLogLevel.ValueChanged -= barLogLevel_ValueChanged;
            barLogLevel.Value = value;
            barLogLevel.ValueChanged += barLogLevel_ValueChanged;
            // The label names the clamped level that the slider now shows, which may differ from
            // the stored one.
            SetLogLevel(GetLogLevel());
        }

        private void SaveLogLevel()
        {
            // The level is written only when it differs from the server's, at the cost of one more
            // read.
            if (ObjHelper.GetUser.GetSystemLogLevel() != GetLogLevel())
                ObjHelper.GetUser.SetSystemLogLevel(GetLogLevel());
        }
        #endregion

        #region Security pages
        private bool CheckSigSecureSettings()
        {
            // These four methods delegate the checks and the saving to the security pages' own
            // user controls.
            return ucSignSecure.CheckParams();
        }

        private bool CheckSecureSettings()
        {
            return ucSecure.CheckParams();
        }

        private void SaveSignSecureSettings()
        {
            ucSignSecure.SaveParams();
        }

        private void SaveSecureSettings()
        {
            ucSecure.SaveParams();
        }

        private void cbUseOSCP_CheckedChanged(object sender, EventArgs e)
        {
            Somethingchanged();
        }

        private void cbUseCrl_CheckedChanged(object sender, EventArgs e)
        {
            Somethingchanged();
        }
        #endregion

        #region Main organisation (PDR) page
        /// <summary>The flags of the sending to and from the main organisation (ORG.CHILDORGSEND): 1 the receipts
        /// go on to the main organisation, 2 the reports of the child organisations are received.</summary>
        private const short CHILDORGSEND_KVT_TO_MAIN = 1;
        private const short CHILDORGSEND_RCV_CHILD_REPS = 2;

        private void MainOrgFlagsFromDB(ZvitData.OrgDS.ORGRow row)
        {
            // A null CHILDORGSEND reads as 0, leaving both boxes unchecked.
            short flags = row.IsCHILDORGSENDNull() ? (short)0 : row.CHILDORGSEND;
            cbAutoSendKVTToMain.Checked = (flags & CHILDORGSEND_KVT_TO_MAIN) != 0;
            cbRcvChildReps.Checked = (flags & CHILDORGSEND_RCV_CHILD_REPS) != 0;
        }

        private void MainOrgFlagsToDB(ZvitData.OrgDS.ORGRow row)
        {
            // Both boxes checked give 3, only receipts give 1, and neither gives 0, which is
            // stored as a null column rather than as 0.
            short flags = (short)((cbAutoSendKVTToMain.Checked ? CHILDORGSEND_KVT_TO_MAIN : 0)
                | (cbRcvChildReps.Checked ? CHILDORGSEND_RCV_CHILD_REPS : 0));
            if (flags == 0)
                row.SetCHILDORGSENDNull();
            else
                row.CHILDORGSEND = flags;
        }

        /// <summary>Shows the tax office department of the main organisation's reports by its code.</summary>
        private void ReloadDeptPdr(string deptPdr)
        {
            cbDeptPdr.Text = deptPdr;
            // Tag holds the code, or null for an empty one, so an empty text reads as no
            // department chosen.
            cbDeptPdr.Tag = string.IsNullOrEmpty(deptPdr) ? null : deptPdr;
        }

        private void cbSendToMainOrg_CheckedValueChanged(object sender, EventArgs e)
        {
            edMainXchgCert.Enabled = cbSendToMainOrg.Checked;
            cbDeptPdr.Enabled = cbSendToMainOrg.Checked;
            // The address is needed when either sending to the main organisation or forwarding
            // receipts is on, so either box enables it.
            edMainOrgAddr.Enabled = cbSendToMainOrg.Checked || cbAutoSendKVTToMain.Checked;
            Somethingchanged();
        }

        private void cbAutoSendKVTToMain_CheckedValueChanged(object sender, EventArgs e)
        {
            edMainOrgAddr.Enabled = cbSendToMainOrg.Checked || cbAutoSendKVTToMain.Checked;
            Somethingchanged();
        }

        private void edMainXchgCert_ValueChanged(object sender, EventArgs e)
        {
            // Tag mirrors the chosen item's Tag, or null when no item is selected, for example
            // when only text was typed.
            edMainXchgCert.Tag = edMainXchgCert.SelectedItem == null ? null : edMainXchgCert.SelectedItem.Tag;
            Somethingchanged();
        }

        /// <summary>The editor's button takes the typed department code as the chosen one.</summary>
        private void cbDeptPdr_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ReloadDeptPdr(cbDeptPdr.Text.Trim());
            Somethingchanged();
        }

        /// <summary>The editor's button finds the typed address among the address book's manual addresses and
        /// takes its record.</summary>
        private void edMainOrgAddr_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            string address = edMainOrgAddr.Text.Trim();
            ZvitData.MailAddrBookDS.ADDRBOOKRow found = null;
            // An empty address skips the lookup. Otherwise the first manual address of the current
            // firm whose RCVEMAIL matches, ignoring case, is taken.
            if (address.Length > 0)
                found = ObjHelper.GetIMail.GetAddrListByType(MailAddrType.ManualAddr, Client.Globals.CurrentFirm, string.Empty)
                    .Cast<ZvitData.MailAddrBookDS.ADDRBOOKRow>()
                    .FirstOrDefault(r => !r.IsRCVEMAILNull() && string.Equals(r.RCVEMAIL, address, StringComparison.OrdinalIgnoreCase));
            if (found == null)
            {
                // When no record matches, the Tag is cleared and the typed text stays, and no
                // change is flagged.
                edMainOrgAddr.Tag = null;
                MsgBox.Show(Properties.Resources.DeptMainAddrEmpty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            edMainOrgAddr.Text = found.RCVEMAIL;
            // The text takes the stored spelling of the address, and the Tag takes the record's
            // CODE.
            edMainOrgAddr.Tag = found.CODE;
            Somethingchanged();
        }
        #endregion

        #region Mail pages
        /// <summary>The protocol of receiving chosen in the list: the first item POP3, the second IMAP4.</summary>
        private MailProto GetMailProto()
        {
            // Any index other than 1, including -1 when nothing is selected, gives POP3.
            return cbProto.SelectedIndex == 1 ? MailProto.IMAP4 : MailProto.POP3;
        }

        /// <summary>A parameter of the mail servers changed: the check of the mail is possible once both servers are
        /// named.</summary>
        private void EnableCheckOperation_ValueChanged(object sender, EventArgs e)
        {
            btnCheckMail.Enabled = !string.IsNullOrEmpty(edPOPSrv.Text) && !string.IsNullOrEmpty(edSMTPSrv.Text);
            // While _LockEMailChanged is set, the button still follows the servers' names, but no
            // change is flagged.
            if (!_LockEMailChanged)
                Somethingchanged();
        }

        private void cbProto_ValueChanged(object sender, EventArgs e)
        {
            EnableCheckOperation_ValueChanged(sender, e);
        }

        private void cbPOPAuth_CheckedChanged(object sender, EventArgs e)
        {
            pLogin.Enabled = cbPOPAuth.Checked;
            pPassword.Enabled = cbPOPAuth.Checked;
            EnableCheckOperation_ValueChanged(sender, e);
        }

        private void cbSMTPAuth_CheckedChanged(object sender, EventArgs e)
        {
            pSMTPLogin.Enabled = cbSMTPAuth.Checked;
            pSMTPPassword.Enabled = cbSMTPAuth.Checked;
            EnableCheckOperation_ValueChanged(sender, e);
        }

        private void cbPOPssl_CheckedChanged(object sender, EventArgs e)
        {
            EnableCheckOperation_ValueChanged(sender, e);
        }

        private void cbSMTPssl_CheckedChanged(object sender, EventArgs e)
        {
            EnableCheckOperation_ValueChanged(sender, e);
        }

        /// <summary>The log-in and password of receiving are copied to sending.</summary>
        private void ultraBtCopyParam_Click(object sender, EventArgs e)
        {
            cbSMTPAuth.Checked = cbPOPAuth.Checked;
            edSMTPLogin.Text = edPOPLogin.Text;
            edSMTPPasw.Text = edPOPPasw.Text;
            Somethingchanged();
        }

        /// <summary>The address changed: a server that takes the full address as its log-in gets it as both
        /// log-ins (an empty log-in too).</summary>
        private void edEMail_TextChanged(object sender, EventArgs e)
        {
            if (_LockEMailChanged)
                return;
            // The test uses ToUpper, so it ignores case. For such a server both log-ins are
            // overwritten; otherwise only an empty log-in takes the address.
            bool fullAddressLogin = edPOPSrv.Text.ToUpper().Contains("UKR.NET");
            if (fullAddressLogin || string.IsNullOrEmpty(edPOPLogin.Text))
                edPOPLogin.Text = edEMail.Text;
            if (fullAddressLogin || string.IsNullOrEmpty(edSMTPLogin.Text))
                edSMTPLogin.Text = edEMail.Text;
            Somethingchanged();
        }

        /// <summary>No white space in an address.</summary>
        private void edEMail_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only typed whitespace is swallowed, so a space key does nothing in the address.
            if (char.IsWhiteSpace(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>The log-in lost the focus: its surrounding blanks are dropped.</summary>
        private void login_Leave(object sender, EventArgs e)
        {
            edPOPLogin.Text = edPOPLogin.Text.Trim();
            edSMTPLogin.Text = edSMTPLogin.Text.Trim();
            utEdProxyLogin.Text = utEdProxyLogin.Text.Trim();
        }

        private void cbMailUseFolders_ValueChanged(object sender, EventArgs e)
        {
            Somethingchanged();
        }

        /// <summary>The mail servers are checked with the values on the page, in a thread of their own so that the
        /// window keeps answering.</summary>
        private void btnCheckMail_Click(object sender, EventArgs e)
        {
            // The log-ins are trimmed in their editors first, so the check uses the same values
            // that the page shows.
            login_Leave(null, null);
            // When authentication is unchecked, the log-in and the password are passed as empty
            // strings.
            ChkThParams param = new ChkThParams
            {
                PopProto = GetMailProto(),
                Pop3Srv = edPOPSrv.Text,
                Pop3Port = Convert.ToInt32(edPOPPort.Value),
                Pop3User = cbPOPAuth.Checked ? edPOPLogin.Text : string.Empty,
                Pop3Pwd = cbPOPAuth.Checked ? edPOPPasw.Text : string.Empty,
                Pop3SSL = cbPOPssl.Checked,
                SmtpSrv = edSMTPSrv.Text,
                SmtpPort = Convert.ToInt32(edSMTPPort.Value),
                SmtpAuth = cbSMTPAuth.Checked,
                SmtpUser = cbSMTPAuth.Checked ? edSMTPLogin.Text : string.Empty,
                SmtpPwd = cbSMTPAuth.Checked ? edSMTPPasw.Text : string.Empty,
                SmtpSSL = cbSMTPssl.Checked,
                EMail = edEMail.Text
            };
            // The wait indicator is hidden in finally, even when the thread cannot be started.
            object waitIndicator = Client.Globals.MainWindow.ShowWait("Перевірка пошти...");
            try
            {
                // The worker gets the application's culture, so culture-dependent text and
                // formatting there match the interface.
                Thread th = new Thread(CheckMailThProc);
                th.CurrentCulture = MELVILIAEnvironment.AppCulture;
                th.CurrentUICulture = MELVILIAEnvironment.AppCulture;
                th.Start(param);
                // The join waits at most 100 ms at a time and pumps messages between waits, so the
                // window repaints until the thread ends.
                while (!th.Join(100))
                    Application.DoEvents();
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(waitIndicator);
            }
            // An ErrMsg other than the empty string, written by the thread, is reported as the
            // failure's text; otherwise success is shown.
            if (param.ErrMsg != string.Empty)
                MsgBox.Show(string.Format(ZvitShared.Resource.MailResource.ChkMailError, param.ErrMsg), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MsgBox.Show(ZvitShared.Resource.MailResource.ChkMailOk, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static void CheckMailThProc(object data)
        {
            ChkThParams param = (ChkThParams)data;
            try
            {
                IZMail threadObject = MELVILIAEnvironment.GetObject<IZMail>();
                // The parameters are cloned and cast to MailChkParams, so ChkThParams must clone
                // into that type, or the cast throws and is reported below.
                threadObject.CheckMailSettings((MailChkParams)param.Clone(), Client.Globals.UserID);
            }
            catch (Exception e)
            {
                // The exception is stored in ErrMsg rather than rethrown; the caller reads it only
                // after Join, once the thread has ended.
                param.ErrMsg = e.Message;
            }
        }

        /// <summary>The test of the mail: the same check of both servers.</summary>
        private void btMailTest_Click(object sender, EventArgs e)
        {
            btnCheckMail_Click(sender, e);
        }

        /// <summary>The organisation's database is registered with the special operator at the document flow's
        /// server.</summary>
        private void btnRegSpOp_Click(object sender, EventArgs e)
        {
            // The registration uses the user and the document flow's address from the globals, not
            // the page's values.
            ObjHelper.GetSpecOp.CheckDbId(Client.Globals.UserID, Client.Globals.SDOAddr);
        }
        #endregion

        #region Proxy page
        /// <summary>The use of the proxy chosen on the page.</summary>
        private ProxyUsageVariant ProxyUseVar
        {
            // A null option value counts as 0.
            get { return (ProxyUsageVariant)Convert.ToInt16(uosProxyUsage.Value ?? (short)0); }
        }

        /// <summary>The proxy's address, port and log-in are edited only for a proxy set by hand (value 2).</summary>
        private void uosProxyUsage_ValueChanged(object sender, EventArgs e)
        {
            // Value 2 means a proxy set by hand; any other value or null disables the address, the
            // port and authorisation.
            bool manual = uosProxyUsage.Value != null && Convert.ToInt16(uosProxyUsage.Value) == 2;
            utEdProxyUrl.Enabled = manual;
            unEdProxyPort.Enabled = manual;
            chkEdAuthorization.Enabled = manual;
            // The authorisation controls depend on whether the box is enabled, so they are
            // refreshed. The null sender keeps that call from flagging a change of its own.
            chkEdAuthorization_CheckedChanged(null, null);
            if (sender != null)
                Somethingchanged();
        }

        private void chkEdAuthorization_CheckedChanged(object sender, EventArgs e)
        {
            // A disabled box counts as unchecked, so a proxy that is not set by hand leaves the
            // log-in fields off.
            bool auth = chkEdAuthorization.Enabled && chkEdAuthorization.Checked;
            utEdProxyLogin.Enabled = auth;
            utEdProxyPwd.Enabled = auth;
            uceA10nSettings.Enabled = auth;
            uceBreakDomain.Enabled = auth;
            uteDomainName.Enabled = auth;
            if (sender != null)
                Somethingchanged();
        }

        private void utEdProxyUrl_TextChanged(object sender, EventArgs e)
        {
            Somethingchanged();
        }

        /// <summary>The proxy as the page gives it.</summary>
        private UserProxyDesc PageProxyDesc()
        {
            return new UserProxyDesc()
            {
                UseProxyVar = (int)ProxyUseVar,
                Url = ProxyPageUrl(),
                Login = utEdProxyLogin.Text.Trim(),
                Pass = utEdProxyPwd.Text.Trim(),
                Domain = uteDomainName.Text,
                SplitLoginDomainPair = uceBreakDomain.Checked
            };
        }

        private string ProxyPageUrl()
        {
            return utEdProxyUrl.Text.Trim().Length == 0 ? string.Empty
                : $"http://{utEdProxyUrl.Text.Trim()}:{(unEdProxyPort.Value == null ? unEdProxyPort.NullText : unEdProxyPort.Value.ToString())}";
        }

        private void uBtCheckProxyConnection_Click(object sender, EventArgs e)
        {
            IBlockResource resource = MELVILIAEnvironment.GetObject<IBlockResource>();
            string message;
            // The check uses the page's unsaved values; the service's message is shown either way,
            // with the icon telling success from failure.
            bool ok = resource.CheckProxyConnection((int)ProxyUseVar, ProxyPageUrl(), utEdProxyLogin.Text.Trim(), utEdProxyPwd.Text.Trim(),
                uteDomainName.Text, uceBreakDomain.Checked, out message);
            MsgBox.Show(message, MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        /// <summary>The connection through the page's proxy to every gate and server is checked and its protocol
        /// shown.</summary>
        private void ubCheckAllAddresses_Click(object sender, EventArgs e)
        {
            FormGatesConnProto.CheckConnections(PageProxyDesc());
        }
        #endregion

        #region Backup page
        private void ucheEnableBackUp_CheckedChanged(object sender, EventArgs e)
        {
            // The whole backup group follows the box.
            ugbBackUp.Enabled = ucheEnableBackUp.Checked;
            Somethingchanged();
        }

        private void ucheStorBackUps_CheckedChanged(object sender, EventArgs e)
        {
            uneCountStor.Enabled = ucheStorBackUps.Checked;
            Somethingchanged();
        }

        private void utePathToBackUps_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            SelectFolder(utePathToBackUps);
        }
        #endregion

        #region Numbering page
        private ZvitData.RTFDocDS.RDAUTONUMRow CurrentAutoNum
        {
            // Null when the binding source's current item is not a row view of an RDAUTONUM row,
            // for example when the list is empty.
            get { return bsAutoNum.Current is System.Data.DataRowView view ? view.Row as ZvitData.RTFDocDS.RDAUTONUMRow : null; }
        }

        /// <summary>The next number as the numbering of the current document kind gives it: prefix, the counter's
        /// next value (filled with zeroes to the length when asked), suffix.</summary>
        private void ShowNextNum()
        {
            ZvitData.RTFDocDS.RDAUTONUMRow row = CurrentAutoNum;
            // Without a current row, the parameter group is disabled and the preview is blank.
            ugbAutonumParams.Enabled = row != null;
            if (row == null)
            {
                lblNextNum.Text = string.Empty;
                return;
            }
            // The next number is STARTVAL plus 1, and a null or non-numeric STARTVAL counts as 0.
            // For example, "41" gives 42, which is padded to length 6 as "000042", and prefix "N"
            // with suffix "/A" makes "N000042/A"; PadLeft leaves a longer number unchanged.
            long next = (long.TryParse(row.IsSTARTVALNull() ? null : row.STARTVAL, out long start) ? start : 0) + 1;
            string number = next.ToString();
            if (ucePadZeroes.Checked && uneMaxNumberLen.Value != null && uneMaxNumberLen.Value != DBNull.Value)
                number = number.PadLeft(Convert.ToInt32(uneMaxNumberLen.Value), '0');
            lblNextNum.Text = utePrefix.Text + number + uteSuffix.Text;
        }

        private void autoNumCtrl_ValueOrTextChanged(object sender, EventArgs e)
        {
            ShowNextNum();
            Somethingchanged();
        }

        private void bsAutoNum_CurrentChanged(object sender, EventArgs e)
        {
            ShowNextNum();
        }

        private void ugAutoNum_CellChange(object sender, CellEventArgs e)
        {
            // UpdateData commits the grid's pending cell edit to the bound row before the change
            // is flagged.
            ugAutoNum.UpdateData();
            Somethingchanged();
        }

        /// <summary>The count of months is given only for a numbering that starts again each such period (30).</summary>
        private void cbPerType_ValueChanged(object sender, EventArgs e)
        {
            // Only period type 30 takes a month count; a null or DBNull value disables it.
            cntNumber.Enabled = cbPerType.Value != null && cbPerType.Value != DBNull.Value && Convert.ToInt32(cbPerType.Value) == 30;
            Somethingchanged();
        }

        /// <summary>No character that a file name cannot hold in the prefix and suffix of the numbers.</summary>
        private void utePrefixSuffix_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass, so editing keys still work in the prefix
            // and suffix.
            if (!char.IsControl(e.KeyChar) && Path.GetInvalidFileNameChars().Contains(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>The parameters of the current numbering are copied to the numbering of every document kind.</summary>
        private void ubCopyParams_Click(object sender, EventArgs e)
        {
            // EndEdit commits pending edits to the current row first, so the copied values are the
            // ones on screen.
            bsAutoNum.EndEdit();
            ZvitData.RTFDocDS.RDAUTONUMRow source = CurrentAutoNum;
            if (source == null)
                return;
            foreach (ZvitData.RTFDocDS.RDAUTONUMRow row in _RTFDocSett.RDAUTONUM)
            {
                if (row == source)
                    continue;
                // Only these seven columns are copied; STARTVAL and each row's own keys stay as
                // they were.
                foreach (string column in new[] { "NMPREFIX", "NMSUFFIX", "PADZEROES", "MAXNUMLEN", "PERTYPE", "PERTYPEMCNT", "SETONIMPORT" })
                    row[column] = source[column];
            }
            Somethingchanged();
        }
        #endregion

        #region Invoice defaults page
        private void ucForPN_CheckedChanged(object sender, EventArgs e)
        {
            gbInvoice.Enabled = ucForPN.Checked;
            // A null sender only refreshes the group's state and flags no change.
            if (sender != null)
                Somethingchanged();
        }

        private void ucForAdd_CheckedChanged(object sender, EventArgs e)
        {
            gbAdd2.Enabled = ucForAdd.Checked;
            if (sender != null)
                Somethingchanged();
        }

        /// <summary>The signer's tax number is given only when the signer is checked (value 1).</summary>
        private void uosUseSignCheck_ValueChanged(object sender, EventArgs e)
        {
            // A null or DBNull value, or any value other than 1, disables the tax number editor.
            uteInvIPN.Enabled = uosUseSignCheck.Value != null && uosUseSignCheck.Value != DBNull.Value && Convert.ToInt16(uosUseSignCheck.Value) == 1;
            if (sender != null)
                Somethingchanged();
        }

        private void uosUseSignCheckAdd2_ValueChanged(object sender, EventArgs e)
        {
            uteIPN.Enabled = uosUseSignCheckAdd2.Value != null && uosUseSignCheckAdd2.Value != DBNull.Value && Convert.ToInt16(uosUseSignCheckAdd2.Value) == 1;
            if (sender != null)
                Somethingchanged();
        }

        /// <summary>The editor's button takes the director's tax number of the organisation.</summary>
        private void uteInvIPN_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            TakeLeaderIndTax(uteInvIPN);
        }

        private void uteIPN_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            TakeLeaderIndTax(uteIPN);
        }

        private void TakeLeaderIndTax(UltraTextEditor editor)
        {
            ZvitData.OrgDS org = ObjHelper.GetOrg.GetOrgByCode(Client.Globals.CurrentFirm);
            // When the organisation is missing or has no LEADINDTAX, the editor keeps its value
            // and no change is flagged.
            if (org.ORG.Rows.Count == 0 || org.ORG[0].IsLEADINDTAXNull())
                return;
            editor.Value = org.ORG[0].LEADINDTAX;
            Somethingchanged();
        }
        #endregion

        #region SIUR page
        private void SetBtChIsUseSIURState()
        {
            ultraGroupBox10.Enabled = btChIsUseSIUR.Checked;
            // The time can be edited only while both the service and its automatic fetch are on.
            tmspAutoGetSIURPrmTime.Enabled = btChIsUseSIUR.Checked && chbtAutoGetSIURPrmTime.Checked;
        }

        /// <summary>With the service turned on, its address and log-in are needed.</summary>
        private bool CheckSIURPrm()
        {
            // With the service off, nothing is required.
            if (!btChIsUseSIUR.Checked)
                return true;
            Control ctrl = null;
            string msg = string.Empty;
            if (string.IsNullOrEmpty(tbxSIURIpAddr.Text))
            {
                ctrl = tbxSIURIpAddr;
                msg = "Вкажіть адресу";
            }
            else if (string.IsNullOrEmpty(tbxSIURLogin.Text))
            {
                ctrl = tbxSIURLogin;
                msg = "Вкажіть логін";
            }
            if (ctrl == null)
                return true;
            // Only the first missing field is reported: its page is shown, the message is given,
            // and the focus moves to the field.
            ErrorControlSetFocus(ctrl, ultraTabCtrlNotify.Tabs[TAB_SIUR], msg);
            return false;
        }

        private void btChIsUseSIUR_CheckedChanged(object sender, EventArgs e)
        {
            SetBtChIsUseSIURState();
            Somethingchanged();
        }

        private void chbtAutoGetSIURPrmTime_CheckedChanged(object sender, EventArgs e)
        {
            SetBtChIsUseSIURState();
            Somethingchanged();
        }

        private void tmspAutoGetSIURPrmTime_ValueChanged(object sender, EventArgs e)
        {
            Somethingchanged();
        }

        /// <summary>Digits only in the port.</summary>
        private void tbxSIURPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass, so Backspace still edits the port.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>The connection is checked by a load of the service's data (the saved parameters).</summary>
        private void btCheckSIURConnect_Click(object sender, EventArgs e)
        {
            LoadSIURData(false);
        }

        /// <summary>All the service's tables are loaded again.</summary>
        private void btReFillAllSIURTable_Click(object sender, EventArgs e)
        {
            LoadSIURData(true);
        }

        private void LoadSIURData(bool refillAll)
        {
            if (!CheckSIURPrm())
                return;
            // The call fills apiErrors, and its ErrorText is shown when the load fails.
            APIErrorInfo apiErrors = new APIErrorInfo(ErrorRequestType.Host);
            bool result = false;
            // result is read only after Utils.RunInThread returns.
            Utils.RunInThread(() => result = ObjHelper.GetWebSupport.LoadSIURData(Client.Globals.CurrentFirm, Client.Globals.UserID, refillAll, apiErrors));
            // Both the check and the full reload report success with the same message about the
            // connection.
            if (result)
                MsgBox.Show("Перевірка з’єднання пройшла успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MsgBox.Show(apiErrors.ErrorText, MessageBoxIcon.Stop);
        }
        #endregion

        #region Document flow page
        /// <summary>The connection to the document flow's server is checked through the page's proxy.</summary>
        private void checkDocFlow_Click(object sender, EventArgs e)
        {
            IWebGate webgate = MELVILIAEnvironment.GetObject<IWebGate>();
            string htmlDoc;
            // The connection is checked with the page's unsaved proxy against the service path
            // under SDOAddr, with 10000 as the call's timeout argument.
            bool ok = webgate.CheckConnection(Client.Globals.UserID, out htmlDoc, 10000, Client.Globals.SDOAddr + "/ZvitPost3/SDOWeb.asmx", PageProxyDesc());
            MsgBox.Show(ok ? "Перевірка з’єднання пройшла успішно" : "Сервер Документообігу недоступний", MessageBoxButtons.OK,
                ok ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }
        #endregion
    }
}
