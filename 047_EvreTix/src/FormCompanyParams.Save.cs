/*
 * Checks and then saves the company settings dialog. Save first runs the validation checks and
 * returns false before anything is written, focusing the tab or control at fault. It then writes
 * organisation parameters and the organisation row, SIUR parameters, mailbox settings, signature
 * and certificate-check settings, user proxy data, and corporate, backup and document defaults.
 * Alongside these it sets the matching Client.Globals values that the rest of the client reads.
 * The SIUR and proxy-address checks run after some writes, so a false return from them leaves the
 * earlier parts saved. Only UnauthorizedAccessException is caught at the top level; it becomes a
 * message naming the file.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using MELVILIA.Config;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using ZvitClientInterface;
using ZvitData;
using EvreTix.Org;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.MessageParsingData;
using ZvitInterface.Utl;

using MsgBox = ZvitClientInterface.MsgBox;

namespace EvreTix
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>Сведения об организации</summary>
    public partial class FormCompanyParams : FormZBase
    {
        /// <summary>
        /// Returns true once everything is saved. It returns false when a check fails; the user is
        /// shown why and usually moved to the field or tab at fault.
        /// </summary>
        private bool Save()
        {
            // When the access check for editing organisations fails, nothing is validated or
            // saved.
            if (!SubSystemAccess.IsAccess(SubSystems.Orgs, SettingsType.Edit, true))
                return false;

            try
            {
                // Sending to the main organisation needs three values, the department, the
                // exchange certificate and the main organisation address. Each is read from the
                // control's Tag, not its text. Only the first missing one is reported, in that
                // order.
                if (cbSendToMainOrg.Checked)
                {
                    Control errCtrl = null;
                    string errText = string.Empty;

                    if (cbDeptPdr.Tag == null
                        || string.IsNullOrEmpty(cbDeptPdr.Tag.ToString()))
                    {
                        errText = EvreTix.Properties.Resources.DeptPdrEmpty;
                        errCtrl = cbDeptPdr;
                    }
                    else
                        if (edMainXchgCert.Tag == null
                            || string.IsNullOrEmpty(edMainXchgCert.Tag.ToString()))
                        {
                            errText = EvreTix.Properties.Resources.DeptXchgCertEmpty;
                            errCtrl = edMainXchgCert;
                        }
                        else
                            if (edMainOrgAddr.Tag == null
                                || string.IsNullOrEmpty(edMainOrgAddr.Tag.ToString()))
                            {
                                errText = EvreTix.Properties.Resources.DeptMainAddrEmpty;
                                errCtrl = edMainOrgAddr;
                            }

                    // The message and focus go to the notify tab control's TAB_PDRZVIT tab,
                    // whichever of the three fields failed.
                    if (errCtrl != null)
                    {
                        ErrorControlSetFocus(errCtrl, ultraTabCtrlNotify.Tabs[TAB_PDRZVIT], errText);
                        return false;
                    }
                }

                // Calls the login control's leave handler directly, so its focus-loss handling
                // also runs when the user saves without leaving that field.
                login_Leave(null, null);

                //Проверяем имя домена прокси
                if (ultraTabCtrlNotify.Tabs[TAB_PROXY].Enabled && utEdProxyLogin.Enabled && !new Regex("^(([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\\-]*[a-zA-Z0-9])\\.)*([A-Za-z0-9]|[A-Za-z0-9][A-Za-z0-9\\-]*[A-Za-z0-9])$").IsMatch(uteDomainName.Text))
                {
                    // A domain name that fails the hostname-style pattern (dot-separated labels of
                    // letters, digits and inner hyphens) blocks saving only when it is not empty.
                    // An empty domain passes.
                    if (!string.IsNullOrEmpty(uteDomainName.Text))
                    {
                        ZvitClientInterface.MsgBox.Show("", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uteDomainName.Select();
                        return false;
                    }
                }
                // Проверяем параметры вкладки "Почта"
                if (ultraTabCtrlNotify.Tabs[TAB_EMAIL].Enabled)
                {
                    // The mail checks form one if/else chain, so only the first failing rule is
                    // reported. The Azure ID check is the last link and runs only when all the
                    // other mail fields passed.
                    Control errCtrl = null;
                    string errText = string.Empty;

                    if (string.IsNullOrEmpty(edEMail.Text))
                    {
                        errCtrl = edEMail;
                        errText = EvreTix.Properties.Resources.EmptyEmail;
                    }
                    else
                        if (!OrgFunc.EMailCheck(edEMail.Text))
                        {
                            errCtrl = edEMail;
                            errText =EvreTix.Properties.Resources.WrongEmailConfig;
                        }
                        else
                            if (string.IsNullOrEmpty(edPOPSrv.Text))
                            {
                                errCtrl = edPOPSrv;
                                errText = EvreTix.Properties.Resources.EmptyPop;
                            }
                            else
                                if (string.IsNullOrEmpty(edSMTPSrv.Text))
                                {
                                    errCtrl = edSMTPSrv;
                                    errText = EvreTix.Properties.Resources.EmptySmtp;
                                }
                                else
                                    if (cbPOPAuth.Checked && string.IsNullOrEmpty(edPOPLogin.Text))
                                    {
                                        errCtrl = cbPOPAuth;
                                        errText = EvreTix.Properties.Resources.EmptyLoginMail;
                                    }
                                    else
                                        if (cbSMTPAuth.Checked && string.IsNullOrEmpty(edSMTPLogin.Text))
                                        {
                                            errCtrl = cbSMTPAuth;
                                            errText = EvreTix.Properties.Resources.EmptyLoginMail;
                                        }
                    else if(UseAzureApp)
                    {
                        // When either ID is missing, focus goes to the Application ID first if it
                        // is empty, otherwise to the Tenant ID.
                        if(string.IsNullOrEmpty(AzureAppId_Ute.Text) || string.IsNullOrEmpty(AzureTenantId_Ute.Text))
                        {
                            if (string.IsNullOrEmpty(AzureAppId_Ute.Text))
                            {
                                errCtrl = AzureAppId_Ute;
                            }
                            else
                            {
                                errCtrl = AzureTenantId_Ute;
                            }
                            errText = "Поля Application (client) ID та Tenant ID повинні бути заповнені";
                        }
                    }

                    if (errCtrl != null)
                    {
                        ErrorControlSetFocus(errCtrl, ultraTabCtrlNotify.Tabs[TAB_EMAIL], errText);
                        return false;
                    }
                }

                // When PdfParams rejects the PDF copy settings, the navigation list item whose Tag
                // is that tab is selected and activated so the user lands on it.
                if (ultraTabCtrlNotify.Tabs[TAB_PDF].Enabled && !PdfParams.ValidateParams())
                {
                    MsgBox.Show(Properties.Resources.ErrorPDFSavePathNotExists, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UltraTab pdfCopySettingsTab =
                        ultraTabCtrlNotify.Tabs[TAB_PDF];
                    foreach (UltraListViewItem item in lvNav.Items)
                    {
                        if (item.Tag == pdfCopySettingsTab)
                        {
                            lvNav.SelectedItems.Clear();
                            lvNav.SelectedItems.Add(item);
                            item.Activate();
                            break;
                        }
                    }
                    return false;
                }

                // The same ISignSettings instance validates the settings here and saves them later
                // in this method.
                ISignSettings ss =
                        MELVILIAEnvironment.GetObject<ISignSettings>();
                // Signature settings are checked only when signSettData was loaded. The control's
                // own error text is checked first, then ss.ValidateSettings, which depends on
                // whether the current firm is a legal entity.
                if (signSettData != null)
                {
                    string serr = string.Empty;
                    serr = ucSignSettings.CheckError();
                    if (!string.IsNullOrEmpty(serr))
                    {
                        MsgBox.Show(serr, MessageBoxIcon.Warning);
                        return false;
                    }
                    signSettData = ucSignSettings.GetSettings();
                    string result;
                    if (!ss.ValidateSettings(signSettData, Client.Globals.IsCurrFirmJur, out result))
                    {
                        MsgBox.Show(result, MessageBoxIcon.Hand);
                        return false;
                    }
                }

                // These two checks and CheckSEVOVVPrm are the last validations before any write.
                // The first two move the navigation list to their tab on failure.
                if (!CheckSigSecureSettings())
                {
                    ActivatelvNavTab(TAB_SECURESIGN);
                    return false;
                }

                if(!CheckSecureSettings())
                {
                    ActivatelvNavTab(TAB_SECURE);
                    return false;
                }

                if (!CheckSEVOVVPrm())
                    return false;

                // From here on, settings are being written. A later false return does not undo
                // what was already saved above it.
                Client.Globals.FillSigner = uceFillSigner.Checked;
                Client.Globals.ShowSigner = urbPrintQRcode.Checked;
                // The keys of this dictionary are the parameter names passed to IOrg.UpdateParams
                // for the current firm. Checkbox values are passed as 1/0 integers or as booleans,
                // as each line shows.
                var orgParams = new Dictionary<string, object>();
                orgParams.Add("signkeytype", (int)Client.Globals.SignKeyType);
                orgParams.Add("datebeg", dtpDateBeg.Value);
                orgParams.Add("fetchrowcnt", uneFetchRowCountRNN.Value);
                orgParams.Add("send_partner_ifreg", uChEdSendPartnerIfReg.Checked);
                orgParams.Add("binarizeimg", uceImgView.Value);
                orgParams.Add("allowgrpreject", uceAllowGrpReturn.Checked ? 1 : 0);
                orgParams.Add("caneditsyncpartner", uceCanEditSyncPartner.Checked ? 1 : 0);
                // org_ is reused further down for the organisation row, SIUR and SEVOVV
                // parameters.
                IOrg org_ = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
                org_.UpdateParams(orgParams, Client.Globals.CurrentFirm);
                ObjHelper.GetGlobalConfig.UseOcspTsp = cbUseOCSP_TSP.Checked;
                Client.Globals.LowEDKPriority = uceCanEditSyncPartner.Checked;

                // The organisation row is read fresh and edited in place. When no row exists, none
                // of the row-based settings below are saved, including PdfParams.SaveData and the
                // document flow resets.
                OrgDS ds_ = org_.GetOrgByCode(Client.Globals.CurrentFirm);
                if (ds_.ORG.Rows.Count != 0)
                {
                    OrgDS.ORGRow row_ = ds_.ORG[0];
                    row_.MULTISEND = (short)(cbMultisend.Checked ? 1 : 0);
                    row_.CDOCCNTUSR = (short)(cbCDOCCNTUSR.Checked ? 1 : 0);
                    row_.PRINTIMGSIGN = (short)(uceRTFPrintStamps.Checked ? 1 : 0);
                    row_.PRINTIMGSTAMP = (short)(uceRTFPrintStatuses.Checked ? 1 : 0);
                    row_.PRINTNAMEPARTNER = (short)(ucePartnerName.Checked ? 1 : 0);

                    // Turning sending to the main organisation off clears the send flag, the
                    // exchange certificate and the department to DB nulls rather than zeros.
                    if (cbSendToMainOrg.Checked)
                    {
                        row_.MAINORGSEND = 1;
                        if (edMainXchgCert.Tag != null)
                            row_.MAINORGXCHGSERT = edMainXchgCert.Tag.ToString();
                        else
                            row_.SetMAINORGXCHGSERTNull();
                        if (cbDeptPdr.Tag != null)
                            row_.DEPTPDR = cbDeptPdr.Tag.ToString();
                        else
                            row_.SetDEPTPDRNull();
                    }
                    else
                    {
                        row_.SetMAINORGSENDNull();
                        row_.SetMAINORGXCHGSERTNull();
                        row_.SetDEPTPDRNull();
                    }
                    row_.NNSIGNERCHECK = (short)(uceCheckSigner.Checked ? 1 : 0);
                    row_.RTFSIGNERCHECK = uceRTFCheckSigner.Checked ? 1 : 0;
                    row_.RROSIGNERCHECK= uceRROCheckSigner.Checked ? 1 : 0;
                    Client.Globals.RTFCheckSigner = uceRTFCheckSigner.Checked;
                    Client.Globals.RROCheckSigner = uceRROCheckSigner.Checked;
                    row_.SIGNSTAMPSTRONG = (byte)(cbSignStampStrong.Checked ? 1 : 0);

                    // сохранить параметры экспорта pdf
                    #region сохранить параметры автоэкспорта PDF
                    if (PdfParams.AutoExportPdf && PdfParams.AutoExportXml)
                        row_.AUTOEXPORTPDF = 3;
                    else if (PdfParams.AutoExportPdf && !PdfParams.AutoExportXml)
                        row_.AUTOEXPORTPDF = 1;
                    else if (!PdfParams.AutoExportPdf && PdfParams.AutoExportXml)
                        row_.AUTOEXPORTPDF = 2;
                    else if (!PdfParams.AutoExportPdf && !PdfParams.AutoExportXml)
                        row_.AUTOEXPORTPDF = 0;

                    // An all-whitespace path is stored as DB null; a non-blank path is stored
                    // untrimmed.
                    String path = PdfParams.PdfExpPath;
                    if (path.Trim().Length == 0)
                        row_.SetPDFEXPPATHNull();
                    else
                        row_.PDFEXPPATH = path;

                    // Exporting on mail receipt is stored as -1 in the interval column. Otherwise
                    // the interval from PdfParams is stored.
                    if (PdfParams.AutoExportOnRcvMail)
                        row_.PDFEXPORTINTERVAL = -1;
                    else
                        row_.PDFEXPORTINTERVAL = PdfParams.AutoExportInterval;
                    PdfParams.SaveData();
                    #endregion

                    // The main organisation mail address is kept when either main-organisation
                    // option is on. Its Tag is converted with Convert.ToInt32.
                    if (cbSendToMainOrg.Checked ||
                        cbAutoSendKVTToMain.Checked)
                    {
                        if (edMainOrgAddr.Tag != null)
                            row_.MAINORGMAIL = Convert.ToInt32(edMainOrgAddr.Tag);
                        else
                            row_.SetMAINORGMAILNull();
                    }
                    else
                        row_.SetMAINORGMAILNull();
                    // USESDOMAIL is always set to 1 here, whatever the dialog shows.
                    row_.USESDOMAIL = 1;

                    // The checkbox meaning is inverted: checked stores null, unchecked stores 1.
                    if (cbProcPtaxMessages.Checked)
                    {
                        row_.SetPROCPTAXNull();
                    }
                    else
                        row_.PROCPTAX = 1;

                    // Синхронизация документов с платформой ПТАХ
                    if (ObjHelper.GetSpecOp.GetSdoUseSync(Client.Globals.CurrentFirm) != cbUseSdoSync.Checked)
                    {
                        if (cbUseSdoSync.Checked)
                            Client.Globals.CurrentEvent(LogEnum.NaklSetFlags, "Увімкнення синхронізації документів з платформи ПТАХ");
                        else
                            Client.Globals.CurrentEvent(LogEnum.NaklSetFlags, "Вимкнення синхронізації документів з платформи ПТАХ");
                    }
                    ObjHelper.GetSpecOp.SetSdoUseSync(Client.Globals.CurrentFirm, cbUseSdoSync.Checked);
                    MainOrgFlagsToDB(row_);
                    row_.USESHORTCURRENCY = (short)(uChEdUseShortCurrency.Checked ? 1 : 0);

                    //Оновлення
                    if (uChEdCheckForNewPatches.Visible && uChEdCheckForNewPatches.Enabled)
                    {
                        Client.Globals.HasUpdaterTimer = uChEdCheckForNewPatches.Checked;
                        if (uChEdCheckForNewPatches.Checked)
                            UpdaterTimer.InitCheckRuntimeTimer();
                        else
                            UpdaterTimer.StopCheckForNewPatches();
                    }

                    //Отображать Предупреждения об Общей сумме в валюте, Суммы в Объект по справке ПЗ-1 и Суммы в Объект по справке ПЗ-2
                    row_.REGLIMITHIDE = (short)(uChEdNdsRegLimit.Checked ? 0 : 1);
                    row_.EXCISESPOILERHIDE = (short)(uChSowExciseSpoiler.Checked ? 0 : 1);
                    // After the row is written, the organisation parameters in Client.Globals are
                    // reloaded from the saved code. The document flow and IDD subsystems are then
                    // reset and the route switch is checked against the new values.
                    org_.UpdateOrg(ds_);
                    Client.Globals.LoadOrgParams(row_.CODE);

                    DocFlowSubSys.Reset();
                    IDDSubSys.Reset(Client.Globals.CurrentFirm);
                    DocFlowSubSys.CheckSwitchRoute(Client.Globals.CurrentFirm);
                }

                // Параметры подключения к СИУР
                if (!CheckSIURPrm())
                    return false;

                // A non-null port value is converted to int; a null value gives 0.
                var port = ((tbxSIURPort.Value != null) ||
                            (Convert.ToInt32(tbxSIURPort.Value) > 0)) ?
                            Convert.ToInt32(tbxSIURPort.Value) : (int)0;
                // Errors from saving the SIUR parameters are swallowed, and saving continues. The
                // API name is always passed as "api.v1".
                try
                {
                    org_.SetOrgSIURPrm(Client.Globals.CurrentFirm,
                                       (short)(btChIsUseSIUR.Checked ? 1 : 0),
                                       tbxSIURIpAddr.Text,
                                       "api.v1",
                                       port,
                                       tbxSIURLogin.Text,
                                       tbxSIURPwd.Text,
                                       (short)(chbtAutoGetSIURPrmTime.Checked ? 1 : 0),
                                       tmspAutoGetSIURPrmTime.Value
                                       );
                }
                catch { }

                // почта
                // сохранить параметры ящика
                IZMail zm1 = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;
                // The firm's mailbox settings live in a single row. When none exists, a new one
                // with CODE 0 is added.
                MailAddrBookDS.MAILSERVERSDataTable dtbl = zm1.GetMailSettings(Client.Globals.CurrentFirm);
                MailAddrBookDS.MAILSERVERSRow rw;
                
                if (dtbl.Rows.Count == 0)
                { // добавить
                    rw = dtbl.NewRow() as MailAddrBookDS.MAILSERVERSRow;
                    rw.CODE = 0; // id
                    dtbl.Rows.Add(rw);
                }
                else
                    rw = dtbl.Rows[0] as MailAddrBookDS.MAILSERVERSRow; // обновить
                rw = dtbl.Rows[0] as MailAddrBookDS.MAILSERVERSRow;
                rw.IDORG = Client.Globals.CurrentFirm;  // обновить
                rw.POP3_SERVER = edPOPSrv.Text.Trim();
                if (edPOPPort.Value == DBNull.Value)
                    rw.SetPOP3_PORTNull();
                else
                    rw.POP3_PORT = Convert.ToInt32(edPOPPort.Value);
                rw.POP3_LOGIN = edPOPLogin.Text; // обновить
                // Both passwords are stored through XOREncoding with a fixed key per protocol.
                // IS_ENCODE is set to 1 further down.
                rw.POP3_PASS = XOREncoding.Encode(edPOPPasw.Text, "POP3_PASS_KEY_PLACEHOLDER");
                rw.POP3_SSL = cbPOPssl.Checked ? 1 : 0;
                rw.POP3_AUTH = (short)(cbPOPAuth.Checked ? 1 : 0);
                rw.SMTP_SERVER = edSMTPSrv.Text.Trim();
                if (edSMTPPort.Value == DBNull.Value)
                    rw.SetSMTP_PORTNull();
                else
                    rw.SMTP_PORT = Convert.ToInt32(edSMTPPort.Value);
                rw.SMTP_LOGIN = edSMTPLogin.Text;
                rw.SMTP_PASS = XOREncoding.Encode(edSMTPPasw.Text, "SMTP_PASS_KEY_PLACEHOLDER");
                rw.SMTP_SSL = cbSMTPssl.Checked ? 1 : 0;
                rw.SMTP_AUTH = (short)(cbSMTPAuth.Checked ? 1 : 0);
                rw.EMAIL = edEMail.Text.Trim();
                rw.CLEARMBOX = (short)(cbClearMBox.Checked ? 1 : 0);
                // SelectedIndex 0, or -1 for no selection, stores 0; any later entry stores 1.
                rw.USEFOLDERS = (short)(cbMailUseFolders.SelectedIndex >= 1 ? 1 : 0);
                // CRYPTMAIL, USEGATE and the gateway fields are written with fixed values,
                // whatever the dialog shows.
                rw.CRYPTMAIL = 1;
                rw.USEGATE = 0;
                rw.OWN_APPLICATION = UseAzureApp ? (short)1 : (short)0;
                rw.APPLICATION_ID = AzureAppId_Ute.Text;
                rw.TENANT_ID = AzureTenantId_Ute.Text;
                rw.OWN_GOOGLE_APPLICATION = UseGoogleApp ? (short)1 : (short)0;
                rw.CLIENT_ID = GoogleClientId_Ute.Text;
                rw.CLIENT_SECRET = GoogleClientSecret_Ute.Text;
                rw.GATEADDR = string.Empty;
                rw.GATENUM = string.Empty;
                rw.PROTO = (int)GetMailProto();
                rw.IS_ENCODE = 1;
                rw.OAUTH = (short)(ceOAuth2.Checked ? 1 : 0);
                try
                {
                    // mailRowS holds the settings as last loaded or saved. A config-change event
                    // is logged when it was never saved (CODE 0) or any listed field differs, and
                    // mailRowS then points at the new row. The Azure, Google, OAuth and folder
                    // fields are not compared, so changing only those logs nothing.
                    if ((mailRowS.CODE == 0)
                        || (rw.CLEARMBOX != mailRowS.CLEARMBOX)
                        || (rw.EMAIL != mailRowS.EMAIL)
                        || (rw.POP3_LOGIN != mailRowS.POP3_LOGIN)
                        || (rw.POP3_AUTH != mailRowS.POP3_AUTH)
                        || (rw.POP3_PASS != mailRowS.POP3_PASS)
                        || (rw.POP3_PORT != mailRowS.POP3_PORT)
                        || (rw.POP3_SERVER != mailRowS.POP3_SERVER)
                        || (rw.POP3_SSL != mailRowS.POP3_SSL)
                        || (rw.PROTO != mailRowS.PROTO)
                        || (rw.SMTP_AUTH != mailRowS.SMTP_AUTH)
                        || (rw.SMTP_LOGIN != mailRowS.SMTP_LOGIN)
                        || (rw.SMTP_PASS != mailRowS.SMTP_PASS)
                        || (rw.SMTP_PORT != mailRowS.SMTP_PORT)
                        || (rw.SMTP_SERVER != mailRowS.SMTP_SERVER)
                        || (rw.SMTP_SSL != mailRowS.SMTP_SSL)
                        )
                    {
                        Client.Globals.CurrentEvent(LogEnum.ChangeEMailConfig, "Зміна налаштувань електронної пошти");
                        mailRowS = rw;
                    }
                }
                catch(Exception ex)
                {
                    // Comparison errors are only logged; the mail settings are still saved below.
                    Logger.LogError("FormCompanyParams", ex.Message);
                }
                zm1.SaveMailSettings(dtbl);

                // The settings are read from the control again and saved with the strong stamp
                // flag. Certificate extension availability is then recomputed, and the
                // "cert_auto_ext" menu item is shown and enabled only when an admin registration
                // ID is found.
                if (signSettData != null)
                {
                    signSettData = ucSignSettings.GetSettings();
                    ss.UpdateAllSettings(Client.Globals.CurrentFirm, signSettData, cbSignStampStrong.Checked);

                    Client.Globals.CertExtAvailable = (ObjHelper.GetCert.ExtGetAdmRegId(Client.Globals.UserID,
                                Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirm, false, false) != null);
                    if (Client.Globals.MainWindow != null)
                    {
                        ToolBase btnAutoExt = Client.Globals.MainWindow.GetMenuItemByName("cert_auto_ext");
                        if (btnAutoExt != null)
                            btnAutoExt.SharedProps.Visible = btnAutoExt.SharedProps.Enabled = Client.Globals.CertExtAvailable;
                    }
                }

                // запомнить в базе состояние чек бокса uceSavePwd = ucsSavePwd.Checked
                if (!Client.Globals.TELDANEXArm)
                { 
                    // In TELDANEXArm mode the saved-password option is neither changed in
                    // Client.Globals nor stored.
                    Client.Globals.SaveSignKeyPwd = uceSavePwd.Checked;
                    ObjHelper.GetOrg.SetSavePwdForEnciph(Client.Globals.CurrentFirm,
                        Client.Globals.UserID, Client.Globals.SaveSignKeyPwd);
                }

                //Показаувати содержимое Пакетов в Журнале
                Client.Globals.ShowChildInPacks = cbShowChildInPacks.Checked;
                ObjHelper.GetOrg.SetShowChildInPacks(Client.Globals.CurrentFirm,
                        Client.Globals.UserID, Client.Globals.ShowChildInPacks);

                // -- интерфейс проверки подписантов
                IDocSignStatus ValidateInterface =
                    MELVILIAEnvironment.GetObject<IDocSignStatus>();
                // The check parameters for the current key type are loaded, only the OCSP and CRL
                // flags are changed, and the rest is saved back as it was.
                SignCheckParams par;
                ValidateInterface.LoadChkParams((int)Client.Globals.SignKeyType, out par);
                par.CheckByOCSP = cbUseOSCP.Checked;
                par.CheckByCRL = cbUseCrl.Checked;
                ValidateInterface.SaveChkParams((int)Client.Globals.SignKeyType, par);
                // Turning CRL checking on starts a CRL load through ICert.ThreadLoadCrl for the
                // current key type and user.
                if (par.CheckByCRL)
                {
                    ICert cert = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICert)) as ICert;
                    cert.ThreadLoadCrl((int)Client.Globals.SignKeyType, (int)Client.Globals.UserID, Client.Globals.SignCheckParams
                        , false);
                }

                Client.Globals.PrintDocRek = uCheckEditorPrintDokRek.Checked;

                // проверять логин пользаков перед запуском процессов
                Client.Globals.СheckUsrLoginProcess = uChEdCheckUsrLoginProcess.Checked;

                //Сделать резервную копию
                try
                {
                 
                    Client.Globals.NeedSaveBackup = cbSaveBackup.Checked;
       
                }
                catch (Exception exc)
                {

                    // Any exception from setting the backup flag is rethrown as its base
                    // exception. It is not an UnauthorizedAccessException case unless the base
                    // exception is one.
                    throw exc.GetBaseException();
                    

                }
                // The backup directory is updated only when backups are checked; otherwise the
                // previous value stays in Client.Globals.
                if (cbSaveBackup.Checked)
                {

                    Client.Globals.BackupDir = uTEdDstDir.Text;
                }


                //Показувати нові документи у відповідному режимі журналу РСТ
                Client.Globals.ShowNewRepsInRst = cbShowNewReps.Checked;
                // Stored inverted: allowing merged document editing means no restrictions.
                Client.Globals.MergedRstRestrictions = !uceMergedDocEditAllow.Checked;

                // Сохранять дубликаты архивных НАКЛ
                ObjHelper.GetGlobalConfig.SaveDuplicatesForArchivedNakl = uceDuplicateArchived.Checked;

                // Запрашивать пароль часто
                IUser iu = MELVILIAEnvironment.GetObject<IUser>();
                // The ask-password option is written only in Lim1C mode. The 1C user restriction
                // in that mode is saved only by users whose ID is not above AdministratorID.
                if (Client.Globals.InteropMode == PrgInteropMode.Lim1C)
                {
                    iu.SetAskPwdOpt(uChEdAskPassword.Checked ? 1 : 0);
                    //Ограничения прав пользователя в 1с
                    if (Client.Globals.UserID <= AdministratorID)
                    {
                        ObjHelper.GetGlobalConfig.SaveLim1CUsr(Lim1CUsr.Checked);
                    }
                }
                // Proxy settings are saved per user and only when the current user's row is found.
                UsersDS.UserDataTable ut = iu.GetUserData((int)Client.Globals.UserID);
                if (ut != null && ut.Rows.Count != 0)
                {
                    if (Client.Globals.UserID == AdministratorID)
                    {
                        ObjHelper.GetUser.ChangeProxyForAllUsers(chkEdSetAllUser.Checked);
                    }

                    //Читаем Параметры Прокси
                    if (utEdProxyLogin.Text.Trim().Length > 0)
                        ut[0].PXLOGIN = utEdProxyLogin.Text.Trim();
                    else
                        ut[0].SetPXLOGINNull();

                    if (utEdProxyPwd.Text.Trim().Length > 0)
                        ut[0].PXPWD = utEdProxyPwd.Text.Trim();
                    else
                        ut[0].SetPXPWDNull();

                    // Index 4 of the authentication list stores DB null. Any other index is stored
                    // as the AUTHTYPE value.
                    if (uceA10nSettings.SelectedIndex == 4)
                        ut[0].SetAUTHTYPENull();
                    else
                        ut[0].AUTHTYPE = (short)uceA10nSettings.SelectedIndex;


                    ut[0].SPLITLOGIN = (short)(uceBreakDomain.Checked ? 1 : 0);

                    if (uteDomainName.Text.Trim().Length == 0)
                        ut[0].SetPXDOMAINNull();
                    else
                        ut[0].PXDOMAIN = uteDomainName.Text.Trim();

                    ut[0].PX = Convert.ToInt16(uosProxyUsage.Value);

                    ut[0].SHOWALLEVENTS = (short)(uceShowAllEvents.Checked ? 1 : 0);

                    // A change of proxy mode is logged with the mode's text for values 0, 1 and 2.
                    // Any other value logs only the prefix.
                    if ((short)uosProxyUsage.Value != (short)Client.Globals.UseProxy)
                    {
                        string logmsg = "Зміна налаштувань проксі серверу на ";
                        switch ((short)uosProxyUsage.Value)
                        {
                            case 2:
                                logmsg += "\"Налаштувати проксі вручну\"";
                                break;
                            case 1:
                                logmsg += "\"Використовувати системні налаштування\"";
                                break;
                            case 0:
                                logmsg += "\"Не використовувати\"";
                                break;
                        }
                        Client.Globals.CurrentEvent(LogEnum.ChangeEMailConfig, logmsg);
                    }
                    Client.Globals.ProxyAuthType = GetAuthType(uceA10nSettings.SelectedIndex);

                    if (utEdProxyUrl.Text.Trim().Length == 0)
                        ut[0].SetPXURLNull();
                    else
                    {
                        string uri = $"http://{utEdProxyUrl.Text}:{(unEdProxyPort.Value == null ? unEdProxyPort.NullText : unEdProxyPort.Value.ToString())}";
                        Uri u;
                        if (!Uri.TryCreate(uri, UriKind.Absolute, out u))
                        {
                            MessageBox.Show("Неправильна адреса проксі сервера", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        ut[0].PXURL = uri;
                    }


                    // The globals are read back through the row indexer, so a DB null becomes an
                    // empty string. An empty URL is turned into a null ProxyUrl.
                    Client.Globals.ProxyLogin = ut[0]["PXLOGIN"].ToString();
                    Client.Globals.ProxyPwd = ut[0]["PXPWD"].ToString();
                    Client.Globals.ProxyDomain = ut[0]["PXDOMAIN"].ToString();
                    if (ut[0]["PXURL"].ToString() == String.Empty)
                        Client.Globals.ProxyUrl = null;
                    else
                        Client.Globals.ProxyUrl = ut[0]["PXURL"].ToString();
                    // A null SPLITLOGIN counts as split login, while a null SHOWALLEVENTS counts
                    // as not showing all events.
                    Client.Globals.IsSplitLogin = ut[0].IsSPLITLOGINNull() || ut[0].SPLITLOGIN == 1;
                    Client.Globals.ShowAllUsersEventsInJournal = !ut[0].IsSHOWALLEVENTSNull() && ut[0].SHOWALLEVENTS != 0;
                    Client.Globals.UseProxy = ProxyUseVar;
                    // When one proxy applies to all users, only the administrator's save writes
                    // the user row and the proxy below. Otherwise every user saves their own.
                    if (ObjHelper.GetUser.IsProxyForAllUsers())
                    {
                        if (Client.Globals.UserID == AdministratorID) { 
                            iu.UpdateUser(ut);
                        }
                    }
                    else { 
                        iu.UpdateUser(ut);
                    }

                    //Экспортируем Настройки на ХСС
                    var url = ut[0].IsPXURLNull() ? string.Empty : ut[0].PXURL;
                    var login = ut[0].IsPXLOGINNull() ? string.Empty : ut[0].PXLOGIN;
                    var pass = ut[0].IsPXPWDNull() ? string.Empty : ut[0].PXPWD;
                    // The proxy description takes the domain straight from the text box,
                    // untrimmed, while PXDOMAIN above is trimmed.
                    var proxyDescr = new UserProxyDesc()
                    {
                        UseProxyVar = (int)Client.Globals.UseProxy,
                        Url = url,
                        Login = login,
                        Pass = pass,
                        Domain = uteDomainName.Text,
                        SplitLoginDomainPair = uceBreakDomain.Checked
                    };
                    if (ObjHelper.GetUser.IsProxyForAllUsers()) { 
                        if (Client.Globals.UserID == AdministratorID) { 
                            ObjHelper.GetUser.SetUserProxy(Client.Globals.UserID, proxyDescr);
                        }
                    }else { 
                        ObjHelper.GetUser.SetUserProxy(Client.Globals.UserID, proxyDescr);
                    }
                    IBlockResource i_exp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject
                        (typeof(IBlockResource)) as IBlockResource;
                    // After the proxy is stored, IBlockResource reconfigures it for this user and
                    // the user proxy config is written to shared memory.
                    i_exp.ReconfigureProxy(Client.Globals.UserID);

                    Client.Globals.WriteUserProxyToSHMem(Utils.SH_GET_USER_PROXY_CONFIG_INSTANCE);
                }

                // Корпоративные параметры
                ICorpParams corpParams = MELVILIAEnvironment.GetObject<ICorpParams>();
                // The enums are taken from the combo boxes' SelectedIndex, so the order of the
                // list items must match the enum values.
                CorpParams cp = new CorpParams();
                cp.AutoCreateAbsentOrg = cbCorpAutoCreateAbsentOrg.Checked;
                cp.DuplReps = (CorpDuplReps)cbCorpDuplReps.SelectedIndex;
                cp.SendKvt2 = (CorpSendKvt2)cbCorpSendKvt2.SelectedIndex;
                cp.UpdateOrgs = cbCorpUpdateOrgs.Checked;
                corpParams.Params = cp;

                // The current address type is kept unless the option is not banned and a transport
                // value is selected.
                MailAddrType ma2 = Client.Globals.AddrTypeForNaklAdd2;
                if (!_SwinedBanned && uosAdd2Transport.Value != null && uosAdd2Transport.Value != DBNull.Value)
                    ma2 = (MailAddrType)Convert.ToInt16(uosAdd2Transport.Value);

                ObjHelper.GetGlobalConfig.SaveUseDirectConnection(uceUseDirectConnection.Checked, uceUsePostConnection.Checked, ma2);

                // Stored inverted: a checked box saves false.
                ObjHelper.GetGlobalConfig.SaveSdo2(!cbSdo2.Checked);

                Client.Globals.ResetSignCheckParams();

                // Бэкапы
                if (ucheEnableBackUp.Checked)
                {
                    //хранить полные копии
                    BackConf.EnableChoose = true;
                    // A checked storage limit stores the count as a byte, and a value above 255
                    // makes Convert.ToByte throw. An unchecked limit, or backups turned off,
                    // stores 0.
                    BackConf.CreateOnFirmExitExtend = BackupEx;
                    BackConf.BackupDir = utePathToBackUps.Text;
                    if (ucheStorBackUps.Checked)
                        BackConf.StoreOnlyOfFiles = Convert.ToByte(uneCountStor.Value);
                    else
                        BackConf.StoreOnlyOfFiles = 0;
                }
                else
                {
                    BackConf.EnableChoose = false;
                    BackConf.CreateOnFirmExitExtend = 0;
                    BackConf.StoreOnlyOfFiles = 0;
                }
                //опция обрабатывается событиями выхода из программы
                BackConf.Save();
                ObjHelper.GetUser.UpdatePrintPageNumsSettings(Client.Globals.UserID,
                    ucePrintNumberPageRNN.Checked, ucbPrintFirstPageNum.Checked);

                // Общие настройки для документов
                bsAutoNum.EndEdit();      // Сохраняем автонумерации.
                if (_RTFDocSett.HasChanges())
                    ObjHelper.GetRTFs.SaveAutoNumParams(_RTFDocSett.RDAUTONUM);

                if (Client.Globals.MainWindow != null)
                    Client.Globals.MainWindow.EnablePDFExportTimer();

                SaveSignSecureSettings();
                SaveSecureSettings();

                // The same EndEdit step for invoice defaults. AcceptChanges after saving clears
                // the change state, so the next save sends nothing unless they are edited again.
                bsNaklDefaults.EndEdit();
                if (naklParamsDS.NAKL_DEFAULTS.GetChanges() != null)
                {
                    ObjHelper.GetNakl.SaveNaklDefaults(naklParamsDS.NAKL_DEFAULTS);
                    naklParamsDS.NAKL_DEFAULTS.AcceptChanges();
                }
                
                if (ultraTabCtrlNotify.Tabs[TAB_SEVOVV].Enabled)
                {
                    // A missing SEVOVV record is created for the current firm. After saving, a
                    // Code below 1 means the record is new and is reloaded to get its assigned
                    // code. Errors are ignored.
                    if (SEVOVVPrm == null)
                        SEVOVVPrm = new OrgSEVOVVPrm() { IdOrg = Client.Globals.CurrentFirm };
                    SEVOVVPrm.Login = tbSEVOVVLogin.Text;
                    SEVOVVPrm.Passw = tbSEVOVVPwd.Text;
                    SEVOVVPrm.EnablePrm = uceUseSevOvv.Checked ? 1 : 0;
                    try
                    {
                        org_.SetOrgSEVOVVPrm(SEVOVVPrm);
                        if (SEVOVVPrm.Code < 1)
                            SEVOVVPrm = org_.GetOrgSEVOVVPrm(Client.Globals.CurrentFirm);
                    }
                    catch { } // ошибку игнорировать
                }


                if (canNBURport && ultraTabCtrlNotify.Tabs[TAB_NBUAPI].Enabled)
                {
                    // The same create-save-reload pattern for NBU parameters, run only when NBU
                    // reporting is allowed and its tab is enabled.
                    if (NBUPrm == null)
                        NBUPrm = new OrgNBUPrm() { IdOrg = Client.Globals.CurrentFirm };
                    NBUPrm.Login = uteNbuApiLogin.Text;
                    NBUPrm.Pwd = uteNbuApiPwd.Text;
                    try
                    {
                        ObjHelper.NBUStat.SetOrgNBUPrm(NBUPrm);
                        if (NBUPrm.Code < 1)
                            NBUPrm = ObjHelper.NBUStat.GetOrgNBUPrm(Client.Globals.CurrentFirm);
                    }
                    catch { } // ошибку игнорировать
                }

                // The log level is saved last, and only then does Save report success.
                SaveLogLevel();
                return true;
            }
            catch (UnauthorizedAccessException uae)
            {
                // имя файла, к которому нет доступа, берём из текста исключения
                string fileName = string.Empty;
                // Takes the first single-quoted part of the exception message as the file name.
                // For a message like "Access to the path 'C:\a.cfg' is denied." that gives
                // C:\a.cfg; with no quotes the name is empty.
                Regex fileNameRegex = new Regex("\\'(?<val>.*?)\\'", RegexOptions.Compiled | RegexOptions.Singleline);
                foreach (Match match in fileNameRegex.Matches(uae.Message))
                {
                    if (match.Success)
                    {
                        fileName = match.Groups["val"].Value;
                        break;
                    }
                }
                MsgBox.Show(string.Format("Неможливо зберегти зміни у налаштуваннях через \n\rобмежений доступ до файлу {0}", fileName), MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
