/*
 * Works out which document actions the main window offers for the document open in this editor,
 * and what state text it shows. RefreshControlStateOperation sets a baseline for each DocState,
 * then applies a fixed chain of overrides: form kind, template flags, user permissions, packet and
 * read-only rules, and re-send visibility. Each later step can overwrite an earlier one, so the
 * order of the blocks decides the final enabled state. EnableScriptActionList and
 * EnableDocReestrActions are the shared helpers that the state branches call. RefreshDocSendStt
 * builds the state label, the sign button caption and the status line, then refills document info
 * and signers and rebuilds the report.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using MELVILIA.DocEngine;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using ZvitClientInterface;
using EvreTix.Adm;
using EvreTix.Adm.Cert;
using EvreTix.Doc;
using EvreTix.Mail;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitShared;
using ZvitShared.Mechanics;
using System.Windows.Forms;
using System.Timers;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System.Diagnostics.Eventing.Reader;
using EvreTix.Backup;
using Infragistics.Win.UltraWinTree;
using DocSigner = EvreTix.Doc.DocSigner;

namespace EvreTix
{
    /// <summary>
    /// Клас контролу для введення документа
    /// </summary>
    /// 

    public partial class UCDocEdit : UserControl, IDocumentOperation, IUCDocEdit
    {
        /// <summary>
        /// Перевіряє, чи обрано контрагента
        /// </summary>
        /// <returns>Обрано чи ні</returns>
        private bool CheckPartnerExist(bool disableUsePostamt)
        {
            // The list holds exactly one entry, built from the document data and the document's
            // SendDpa value cast to NaklStatus. The updater receives the same list instance, and
            // the result is read back from checkedPartners[0] after Update.
            List<PartnerInfo> checkedPartners = new List<PartnerInfo>();
            checkedPartners.Add(PartnerInfo.GetInfoFromNaklDoc(FDocData, (NaklStatus) _DocInfo.SendDpa));

            // Postamt lookup is allowed only when the caller has not disabled it and the address
            // type for Add2 is MailAddrType.Add2. If either condition fails, CanUsePostamt is
            // false.
            var updater = new RefBookUpdaterClient(Client.Globals.Ctx)
            {
                CanUsePostamt = !disableUsePostamt && AddrTypeForNaklAdd2 == MailAddrType.Add2,
                PartnersInfo = checkedPartners
            };
            // Update runs before IsFailed and EDRPOU are read, so the check below sees the state
            // Update left on the entry.
            updater.Update();
            if (checkedPartners[0].IsFailed)
            {
                // On failure the cached partner code is cleared, so an EDRPOU from an earlier
                // successful check is not kept.
                _ChosenPartnerEdrpou = null;
                return false;
            }
            else
            {
                // On success the partner's EDRPOU is cached in _ChosenPartnerEdrpou alongside the
                // true result.
                _ChosenPartnerEdrpou = checkedPartners[0].EDRPOU;
                return true;
            }
        }
        
        /// <summary>
        /// Обновим ітоговий стан.
        /// </summary>
        public virtual void RefreshControlStateOperation()
        {
            // All tools are looked up by name on the shared main window, because the buttons and
            // menu items being switched belong to it and not to this control.
            IMainWindow mainProc = Client.Globals.MainWindow;

            ButtonTool btSendAgainMain = mainProc.GetButtonToolByName(btSendAgain.Name);
            ButtonTool btSignMain = mainProc.GetButtonToolByName(btSign.Name);

            // When every operation is disabled, only the disable steps and the re-send visibility
            // run. The state switch and all later overrides are skipped by the early return.
            if (disableAllOperation) 
            {
                DisableAllDocOperation();
                DocDisabledMenuItemsList();
                DocMakeInVisibleMenuItemsList();
                if (btSendAgainMain != null) 
                {
                    btSendAgainMain.SharedProps.Visible = false;
                    // The re-send button is hidden first and shown again only when a re-send is
                    // ready, so its visibility never carries over from a previous refresh.
                    if (HasReadyToReSend()) 
                    {
                        btSendAgainMain.SharedProps.Visible = true;            
                    }
                }

                return;
            }

            ButtonTool btEditMain = mainProc.GetButtonToolByName(btEdit.Name);
            ButtonTool btCheckMain = mainProc.GetButtonToolByName(btCheck.Name);
            ButtonTool btSendMain = mainProc.GetButtonToolByName(btSend.Name);
            ButtonTool btSendDPAMain = mainProc.GetButtonToolByName(tsSendDPA.Name);
            ButtonTool btSendPersonalMain = mainProc.GetButtonToolByName(tsSendPerson.Name);
            
            ToolBase set_sign_reestr = mainProc.GetMenuItemByName("set_sign_reestr");
            ToolBase saveItem = mainProc.GetMenuItemByName("save");
            ToolBase recalcDoc = mainProc.GetMenuItemByName("recalc_doc");
            ToolBase autocalcDoc = mainProc.GetMenuItemByName("autocalc_doc");
            ToolBase refresh_sysfld = mainProc.GetMenuItemByName("refresh_sysfld");
            ToolBase check_NDS = mainProc.GetMenuItemByName("check_NDS");
            ButtonTool saveMain = mainProc.GetButtonToolByName("save");
            ToolBase save_crypt_doc = mainProc.GetMenuItemByName("save_crypt_doc");

            // The send-to-partner button's baseline comes from CanProccessSendPartner. It is set
            // before the state switch, and only the FSS and permission blocks further down change
            // it.
            btSendPersonalMain.SharedProps.Enabled = CanProccessSendPartner();

            DocState docState = CurrDocState;
            switch (docState)
            {
                case DocState.Main:
                    // In GRN interop mode a read-only document becomes editable again unless the
                    // DocSendSttFixed bit is set in the card flags. A null FLAGS value is treated
                    // as 0, so its bit is clear and ReadOnly is dropped.
                    if (Client.Globals.InteropMode == PrgInteropMode.GRN)
                    {
                        int flags = FDocData.FCardData.IsFLAGSNull() ? 0 : FDocData.FCardData.FLAGS;
                        if (ReadOnly && ((flags & (int)DocFlags.DocSendSttFixed) == 0))
                        {
                            ReadOnly = false;
                        }
                    }

                    saveMain.SharedProps.Enabled = true;
                    saveItem.SharedProps.Enabled = true;

                    // While the document's send status is Outbox, recalculation, system-field
                    // refresh and autocalc are all disabled. Otherwise recalc and refresh are
                    // enabled, and autocalc is enabled for every form part except Reestr.
                    if (Doc.FDocSendStt == DocSendStt.Outbox)
                    {
                        recalcDoc.SharedProps.Enabled = false;
                        refresh_sysfld.SharedProps.Enabled = false;
                        autocalcDoc.SharedProps.Enabled = false;
                    }
                    else
                    {
                        recalcDoc.SharedProps.Enabled = true;
                        refresh_sysfld.SharedProps.Enabled = true;
                        if ((FDocData.FTmpl.FormPart == (int)FormPart.Reestr))
                        {
                            autocalcDoc.SharedProps.Enabled = false;
                        }
                        else
                        {
                            autocalcDoc.SharedProps.Enabled = true;
                        }                        
                    }

                    if (btEditMain != null)
                        btEditMain.SharedProps.Enabled = BtEditDocEnabled();

                    // With no USDOCMAIN the check button defaults to enabled; otherwise that
                    // object decides.
                    if (btCheckMain != null) btCheckMain.SharedProps.Enabled = (USDOCMAIN == null) ? true  :  USDOCMAIN.IsCheckActionEnabled();
                    // Signing is offered only when the template's EMAILABLE value is exactly 1.
                    if (btSignMain != null) btSignMain.SharedProps.Enabled = FDocData.FTmpl.FTmplData.EMAILABLE == 1;

                    if (set_sign_reestr != null)
                    {
                        // The signing-registry item is disabled only for the combination of
                        // CAN_NOT_BE_SEND status and Outbox send status. Any other combination
                        // enables it.
                        if (this.Doc.FStatus == DocStatus.CAN_NOT_BE_SEND && this.Doc.FDocSendStt == DocSendStt.Outbox)
                        {
                            set_sign_reestr.SharedProps.Enabled = false;
                        }
                        else
                        {
                            set_sign_reestr.SharedProps.Enabled = true;
                        }
                    }

                    if (check_NDS != null)
                        check_NDS.SharedProps.Enabled = true;

                    // In the Main state neither send button is enabled, whatever the multisend
                    // setting is.
                    if (btSendMain != null) btSendMain.SharedProps.Enabled = false;
                    if (btSendDPAMain != null) btSendDPAMain.SharedProps.Enabled = false;

                    if (save_crypt_doc != null)
                    {
                        save_crypt_doc.SharedProps.Enabled = true;
                    }
                    // save_crypt_doc is first enabled, then disabled only if the form row has a
                    // non-null EMAILABLE equal to 0. A null table, an empty table or a DBNull
                    // value all leave it enabled. For example, EMAILABLE 0 disables it and
                    // EMAILABLE 1 keeps it enabled.
                    if ((Doc != null) && save_crypt_doc != null)
                    {
                        System.Data.DataTable tmpl = RepManagerObject.GetFormByCODE((int)Doc.FCardData.FORM);
                        if (tmpl != null && tmpl.Rows.Count > 0 && tmpl.Rows[0]["EMAILABLE"] != System.DBNull.Value && Convert.ToInt32(tmpl.Rows[0]["EMAILABLE"]) == 0)
                        {
                            save_crypt_doc.SharedProps.Enabled = false;
                        }
                    }
                    EnableScriptActionList(true);
                    // In the Main state add, delete and copy of registry entries are all enabled.
                    EnableDocReestrActions(true, true, true);
                    break;

                case DocState.CheckOrSign:
                    saveMain.SharedProps.Enabled = true;
                    saveItem.SharedProps.Enabled = true;

                    // The same Outbox and Reestr rules as in the Main state decide recalc, refresh
                    // and autocalc here.
                    if (Doc.FDocSendStt == DocSendStt.Outbox)
                    {
                        recalcDoc.SharedProps.Enabled = false;
                        refresh_sysfld.SharedProps.Enabled = false;
                        autocalcDoc.SharedProps.Enabled = false;
                    }
                    else
                    {
                        recalcDoc.SharedProps.Enabled = true;
                        refresh_sysfld.SharedProps.Enabled = true;
                            if ((FDocData.FTmpl.FormPart == (int)FormPart.Reestr))
                            {
                                autocalcDoc.SharedProps.Enabled = false;
                            }
                            else
                            {
                                autocalcDoc.SharedProps.Enabled = true;
                            }
                    }

                    if (btEditMain != null)
                        btEditMain.SharedProps.Enabled = BtEditDocEnabled();

                    // Unlike the Main state, the check button here is always enabled.
                    if (btCheckMain != null)
                        btCheckMain.SharedProps.Enabled = true;

                    // For the CAN_NOT_BE_SEND plus Outbox combination, both the registry-sign item
                    // and the sign button are disabled. Otherwise the sign button again depends on
                    // EMAILABLE being 1.
                    if (this.Doc.FStatus == DocStatus.CAN_NOT_BE_SEND && this.Doc.FDocSendStt == DocSendStt.Outbox)
                    {
                        if (set_sign_reestr != null) set_sign_reestr.SharedProps.Enabled = false;
                        if (btSignMain != null)
                            btSignMain.SharedProps.Enabled = false;
                    }
                    else
                    {
                        if (set_sign_reestr != null) set_sign_reestr.SharedProps.Enabled = true;
                        if (btSignMain != null)
                            btSignMain.SharedProps.Enabled = FDocData.FTmpl.FTmplData.EMAILABLE == 1;
                    }

                    if (check_NDS != null)
                        check_NDS.SharedProps.Enabled = true;

                    // Both send buttons follow the firm's multisend setting in this state.
                    if (btSendMain != null) btSendMain.SharedProps.Enabled = Client.Globals.IsCurrFirmMultisend;
                    if (btSendDPAMain != null) btSendDPAMain.SharedProps.Enabled = Client.Globals.IsCurrFirmMultisend;
                    if (save_crypt_doc != null)
                    {
                        save_crypt_doc.SharedProps.Enabled = true;
                    }
                    if ((Doc != null) && save_crypt_doc != null)
                    {
                        System.Data.DataTable tmpl = RepManagerObject.GetFormByCODE((int)Doc.FCardData.FORM);
                        if (tmpl != null && tmpl.Rows.Count > 0 && tmpl.Rows[0]["EMAILABLE"] != System.DBNull.Value && Convert.ToInt32(tmpl.Rows[0]["EMAILABLE"]) == 0)
                        {
                            save_crypt_doc.SharedProps.Enabled = false;
                        }
                    }
                    EnableScriptActionList(true);
                    EnableDocReestrActions(true, true, true);
                    break;

                case DocState.Send:
                    // Once the document is in the Send state, saving, recalculation, autocalc and
                    // system-field refresh are all disabled.
                    saveMain.SharedProps.Enabled = false;
                    saveItem.SharedProps.Enabled = false;

                    recalcDoc.SharedProps.Enabled = false;
                    autocalcDoc.SharedProps.Enabled = false;
                    refresh_sysfld.SharedProps.Enabled = false;

                    if (btEditMain != null) btEditMain.SharedProps.Enabled = BtEditDocEnabled();
                    if (btCheckMain != null) btCheckMain.SharedProps.Enabled = false;
                    // The sign button stays enabled only while DocSigner reports that not all
                    // required signatures are made for this subsystem.
                    if (btSignMain != null) btSignMain.SharedProps.Enabled = !DocSigner.IsAllSignMake(FDocData.FDocSignData, FDocData.SubSystemType, _SubSystem);
                    if (set_sign_reestr != null) set_sign_reestr.SharedProps.Enabled = false;

                    if (check_NDS != null)
                        check_NDS.SharedProps.Enabled = false;

                    // The send buttons are assigned here only when the template forbids sending
                    // with errors and the status is ERR. In every other case this branch leaves
                    // them as they were.
                    if (!this.FDocData.FTmpl.AllowSendWithError
                        && FDocData.FStatus == DocStatus.ERR)
                    {
                        btSendDPAMain.SharedProps.Enabled
                            = btSendMain.SharedProps.Enabled
                            = Client.Globals.IsCurrFirmMultisend;
                    }

                    if (save_crypt_doc != null)
                    {
                        save_crypt_doc.SharedProps.Enabled = true;
                    }
                    if ((Doc != null) && save_crypt_doc != null)
                    {
                        System.Data.DataTable tmpl = RepManagerObject.GetFormByCODE((int)Doc.FCardData.FORM);
                        if (tmpl != null && tmpl.Rows.Count > 0 && tmpl.Rows[0]["EMAILABLE"] != System.DBNull.Value && Convert.ToInt32(tmpl.Rows[0]["EMAILABLE"]) == 0)
                        {
                            save_crypt_doc.SharedProps.Enabled = false;
                        }
                    }
                    // Script actions are disabled from the Send state onward.
                    EnableScriptActionList(false);
                    EnableDocReestrActions(true, true, true);
                    break;

                case DocState.Outbox:
                    saveMain.SharedProps.Enabled = false;
                    saveItem.SharedProps.Enabled = false;

                    recalcDoc.SharedProps.Enabled = false;
                    autocalcDoc.SharedProps.Enabled = false;
                    refresh_sysfld.SharedProps.Enabled = false;

                    // This baseline is replaced by the send-status rule further down whenever
                    // btEditMain exists.
                    if (btEditMain != null) btEditMain.SharedProps.Enabled = BtEditDocEnabled();
                    if (btCheckMain != null) btCheckMain.SharedProps.Enabled = false;
                    if (btSignMain != null) btSignMain.SharedProps.Enabled = false;
                    if (set_sign_reestr != null) set_sign_reestr.SharedProps.Enabled = false;

                    if (check_NDS != null)
                        check_NDS.SharedProps.Enabled = false;

                    if (save_crypt_doc != null)
                    {
                        save_crypt_doc.SharedProps.Enabled = true;
                    }
                    if ((Doc != null) && save_crypt_doc != null)
                    {
                        System.Data.DataTable tmpl = RepManagerObject.GetFormByCODE((int)Doc.FCardData.FORM);
                        if (tmpl != null && tmpl.Rows.Count > 0 && tmpl.Rows[0]["EMAILABLE"] != System.DBNull.Value && Convert.ToInt32(tmpl.Rows[0]["EMAILABLE"]) == 0)
                        {
                            save_crypt_doc.SharedProps.Enabled = false;
                        }
                    }

                    DocSendStt docSendStt = FDocData.FDocSendStt;
                    if (btEditMain != null)
                    {
                        // Editing an outbox document needs BtEditDocEnabled plus a send status
                        // from an allowed set, and the set depends on the form. Covering forms
                        // accept ReceivedForCheck, status 0, ProcessingAtUser, ProcessingAtDPA,
                        // DeliveryInServer or DudeDelivered. Other forms accept ReceivedForCheck,
                        // ProcessingAtPartner or DudeChecking.
                        if (NaklFunction.IsCoveringForm(FDocData.FormCode))
                        {
                            btEditMain.SharedProps.Enabled = ((docSendStt == DocSendStt.ReceivedForCheck) || ((int)docSendStt == 0) || (docSendStt == DocSendStt.ProcessingAtUser) || (docSendStt == DocSendStt.ProcessingAtDPA) || (docSendStt == DocSendStt.DeliveryInServer) || (docSendStt == DocSendStt.DudeDelivered)) && BtEditDocEnabled();
                        }
                        else
                        {
                            btEditMain.SharedProps.Enabled = ((docSendStt == DocSendStt.ReceivedForCheck) || (docSendStt == DocSendStt.ProcessingAtPartner) || (docSendStt == DocSendStt.DudeChecking)) && BtEditDocEnabled();
                        }
                    }

                    EnableScriptActionList(false);
                    // In Outbox, deleting registry entries is disabled while add and copy stay
                    // enabled.
                    EnableDocReestrActions(true, false, true);
                    break;

                default:
                    // Any state without a branch falls back to disabling all document operations.
                    DisableAllDocOperation();
                    break;
            }
            // This override runs after the state switch, so for this form sign and all send
            // buttons end disabled and check and edit end enabled in every state.
            if (IsFSSDodForm)
            {
                btSignMain.SharedProps.Enabled = false;
                btSendMain.SharedProps.Enabled = false;
                btSendDPAMain.SharedProps.Enabled = btSendPersonalMain.SharedProps.Enabled = false;
                btCheckMain.SharedProps.Enabled = true;
                btEditMain.SharedProps.Enabled = true;
            }

            if (IsFSSMainForm)
            {
                // For this form, in the Send, CheckOrSign and Main states, signing is forced off
                // and sending, checking and editing are forced on. The Outbox state keeps its
                // state-based values.
                if (CurrDocState == DocState.Send ||
                    CurrDocState == DocState.CheckOrSign ||
                    CurrDocState == DocState.Main)
                {
                    btSignMain.SharedProps.Enabled = false;
                    btSendDPAMain.SharedProps.Enabled
                        = btSendMain.SharedProps.Enabled = true;                        
                    btCheckMain.SharedProps.Enabled = true;
                    btEditMain.SharedProps.Enabled = true;
                }
            }

            if (IsEFormMode)
            {
                eForm.RefreshEFormMenu();
            }

            DocDisabledMenuItemsList();
            DocMakeInVisibleMenuItemsList();

            // This check reads EMAILABLE from the template's own data row instead of the form
            // table, and runs after the menu-list calls. A non-null 0 there leaves save_crypt_doc
            // disabled at the end of the refresh.
            if ((Doc != null) && save_crypt_doc != null && ((System.Data.DataRow)Doc.FTmpl.FTmplData)["EMAILABLE"] != System.DBNull.Value && Convert.ToInt32(((System.Data.DataRow)Doc.FTmpl.FTmplData)["EMAILABLE"]) == 0)
            {
                save_crypt_doc.SharedProps.Enabled = false;
            }
            // For nakl forms, user permissions are applied on top of the state-based settings.
            if (Doc != null && _IsNaklForm)
            {

                bool exportEnable = IsUserAccessible(SettingsType.Backup);
                bool importEnable = IsUserAccessible(SettingsType.Restore);
                bool sendDpaEnable = IsUserAccessible(SettingsType.executions_sendToDpa);
                bool sendPartnerEnable = IsUserAccessible(SettingsType.executions_sendToPartners);
                bool deleteEnable = IsUserAccessible(SettingsType.DelRepDoc);
                bool printEnable = IsUserAccessible(SettingsType.PrintRepDoc);
                IsUserAccessible(SettingsType.ModifyF1NakladList);

                // These menu assignments replace the values set above rather than combining with
                // them. System-field refresh follows the Backup right; recalc, registry signing,
                // add and copy follow the Restore right; delete and print follow their own rights.
                var CheckMenu = Client.Globals.MainWindow.GetMenuItemByName("exportAll");

                if (CheckMenu != null)
                    CheckMenu.SharedProps.Enabled = exportEnable;

                CheckMenu = Client.Globals.MainWindow.GetMenuItemByName("importAll");

                if (CheckMenu != null)
                    CheckMenu.SharedProps.Enabled = importEnable;

                CheckMenu = Client.Globals.MainWindow.GetMenuItemByName("refresh_sysfld");
                if (CheckMenu != null)
                    CheckMenu.SharedProps.Enabled = exportEnable;

                CheckMenu = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
                if (CheckMenu != null)
                    CheckMenu.SharedProps.Enabled = importEnable;

                CheckMenu = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
                if (CheckMenu != null)
                    CheckMenu.SharedProps.Enabled = importEnable;

                CheckMenu = Client.Globals.MainWindow.GetMenuItemByName("add");
                if (CheckMenu != null)
                    CheckMenu.SharedProps.Enabled = importEnable;

                CheckMenu = Client.Globals.MainWindow.GetMenuItemByName("del");
                if (CheckMenu != null)
                    CheckMenu.SharedProps.Enabled = deleteEnable;

                CheckMenu = Client.Globals.MainWindow.GetMenuItemByName("copy");
                if (CheckMenu != null)
                    CheckMenu.SharedProps.Enabled = importEnable;

                CheckMenu = Client.Globals.MainWindow.GetMenuItemByName("print");
                if (CheckMenu != null)
                    CheckMenu.SharedProps.Enabled = printEnable;

                // For the edit, check and sign buttons, a missing Restore right can only turn them
                // off; having the right leaves the earlier value in place.
                if (btEditMain != null && !importEnable)
                {
                    btEditMain.SharedProps.Enabled = false;
                }
                if (btCheckMain != null && !importEnable)
                {
                    btCheckMain.SharedProps.Enabled = false;
                }
                if (btSignMain != null && !importEnable)
                {
                    btSignMain.SharedProps.Enabled = false;
                }
                // With the DPA send right, the button's state is recomputed from
                // CanProcessSendToDPAOperation. This can enable it even where the state branch had
                // disabled it.
                if (btSendDPAMain != null)
                {
                    if (!sendDpaEnable)
                    {btSendDPAMain.SharedProps.Enabled = false;}
                    else
                    { btSendDPAMain.SharedProps.Enabled = CanProcessSendToDPAOperation(); }
                }

                if (btSendPersonalMain != null && !sendPartnerEnable)
                {
                    btSendPersonalMain.SharedProps.Enabled = false;
                }
            }


            // For certificate request forms, system-field refresh is always disabled, and print is
            // disabled while the memo value in the visual document is null.
            if (CertReqFunction.IsCertReqForm((long)this.FDocData.FormCode))
            {
                if (CertReqDocEditParams.IsMemoValNull(this.visualDoc))
                {
                    ButtonTool printToolBase = Client.Globals.MainWindow.GetButtonToolByName("print");
                    if (printToolBase != null)
                    {
                        printToolBase.SharedProps.Enabled = false;
                    }
                }

                refresh_sysfld.SharedProps.Enabled = false;
            }
              
            // Packet controls appear only for packet forms that are not in the trash. The send
            // status is taken from the parent document when one exists (id > 0) and otherwise from
            // this document.
            if (_IsPacketForm && FDocData.FCardData.INTRASH == 0)
            {
                var mainDocId = RepManagerObject.GetIDParentByCardCode(FDocData.FCardCode);
                int mainClouseLock = mainDocId > 0 ?
                                     RepManagerObject.GetDocSendStt(mainDocId) :
                                     (int)FDocData.FDocSendStt
                                     ;
                // Buttons are added only while that status is below 1, meaning not yet sent. For
                // example, with no parent and send status 0, the buttons are built from this
                // card's code, form code and period. With a parent whose status is 3, the
                // drop-down is hidden.
                if (mainClouseLock < 1)
                {
                    packDropDwnBtn.AddButtons(
                    mainDocId > 0 ? mainDocId : FDocData.FCardCode,
                    mainDocId > 0 ? RepManagerObject.GetFormCodeByCardCode(mainDocId) : FDocData.FormCode,
                    FDocData.FCardData.PERDATE,
                    (ZvitInterface.EPeriodType)FDocData.FCardData.PERTYPE
                    );
                }
                else
                {
                    packDropDwnBtn.Hide();
                }
            }
            else
            {
                packDropDwnBtn.Hide();
            }

            // A read-only nakl loses the save menu item, edit and check. Check is disabled both on
            // this control's button and on the main window button.
            if (IsReadOnlyNakl)
            {
                saveItem.SharedProps.Enabled = false;

                btCheck.Enabled = btCheckMain.SharedProps.Enabled = false;
                btEditMain.SharedProps.Enabled = false;
            }

            if (btSendAgainMain != null)
            {
                btSendAgainMain.SharedProps.Visible = false;
                // When a re-send is ready, the tsDropSend popup is hidden and the re-send button
                // is shown in its place.
                if (HasReadyToReSend())
                {
                    var clientDropSendMainMenu = Client.Globals.MainWindow.GetPopupMenuToolByName("tsDropSend");
                    if (clientDropSendMainMenu != null)
                    {
                        clientDropSendMainMenu.SharedProps.Visible = false;
                    }
                    btSendAgainMain.SharedProps.Visible = true;
                }
            }
            
            
            // These two setters run last, so nothing earlier in this method overwrites what they
            // decide.
            SetCalculatePdfoEnabled();
            SetChange1DF_A5_A31Enabled();
        }

        private void EnableScriptActionList(bool enable)
        {
            // The popup is found through the main window by the name of this control's script
            // drop-down.
            var popup = Client.Globals.MainWindow.GetPopupMenuToolByName(tSDropDownBtScriptProgramList.Name);
            if (popup != null)
            {
                // An empty script list is always disabled. For example, with zero tools and enable
                // true, enable_ is false.
                var enable_ = (popup.Tools.Count > 0) && enable;
                if (IsEFormMode)
                {
                    // In e-form mode the popup is hidden instead, and the Enabled values of the
                    // popup and its items are left unchanged.
                    popup.SharedProps.Visible = false;
                }
                else
                {
                    popup.SharedProps.Enabled = enable_;
                    // Each item is given the same value as the popup, so the items cannot stay
                    // enabled under a disabled popup.
                    foreach (var item in popup.Tools)
                    {
                        item.SharedProps.Enabled = enable_;
                    }
                }
            }
        }
        /// <summary>
        /// Управляет доступностью основного и дополнительного меню для работы с реестром нового СНО
        /// </summary>
        /// <param name="enable_add">Доступность кнопки добавления ("add")</param>
        /// <param name="enable_del">Доступность кнопки удаления (del)</param>
        /// <param name="enable_copy">Доступность кнопки копирования (copy)</param>
        public virtual void EnableDocReestrActions(bool enable_add, bool enable_del, bool enable_copy)
        {
            IMainWindow mainWindow = Client.Globals.MainWindow;

            // The menu item and the toolbar button for each action are set to the same value. All
            // six tools are dereferenced without null checks, so each one must be found by name.
            ToolBase addDocMenuItem = mainWindow.GetMenuItemByName("add");
            ButtonTool addDocButton = mainWindow.GetButtonToolByName("add");

            ToolBase delDocMenuItem = mainWindow.GetMenuItemByName("del");
            ButtonTool delDocButton = mainWindow.GetButtonToolByName("del");

            ToolBase copyDocMenuItem = mainWindow.GetMenuItemByName("copy");
            ButtonTool copyDocButton = mainWindow.GetButtonToolByName("copy");

            addDocMenuItem.SharedProps.Enabled = enable_add;
            delDocMenuItem.SharedProps.Enabled = enable_del;
            copyDocMenuItem.SharedProps.Enabled = enable_copy;

            addDocButton.SharedProps.Enabled = enable_add;
            delDocButton.SharedProps.Enabled = enable_del;
            copyDocButton.SharedProps.Enabled = enable_copy;
        }

        /// <summary>
        /// Обновить состояние документа - статус документа, название на кнопках главного окна и печать состояния в статусной строке.
        /// </summary>
        public virtual void RefreshDocSendStt()
        {
            IMainWindow mainWindow = Client.Globals.MainWindow;

            ButtonTool btSignMain = mainWindow.GetButtonToolByName(btSign.Name);

            // The label text and the sign button caption are chosen from the document state, and
            // within each state from the document status or send status.
            switch (CurrDocState)
            {
                case DocState.Main:
                    // Status is checked in order: CHECKFSS, SIGNED, then a missing control sum,
                    // and only then the default text. In every case the sign caption is the same.
                    if (FDocData.FStatus == DocStatus.CHECKFSS)
                    {
                        ultraLabelDocState.Text = DocEdit.DocSendSttStr21;
                        if (btSignMain != null)
                            btSignMain.SharedProps.Caption = DocEdit.DocSendSttStr2;
                    }
                    else if (FDocData.FStatus == DocStatus.SIGNED)
                    {
                        ultraLabelDocState.Text = DocEdit.DocSendSttStr22;
                        if (btSignMain != null)
                            btSignMain.SharedProps.Caption = DocEdit.DocSendSttStr2;
                    }
                    else
                        if (FDocData.FCtrlSum == null)
                    {
                        ultraLabelDocState.Text = DocEdit.DocSendSttStr20;
                        if (btSignMain != null)
                            btSignMain.SharedProps.Caption = DocEdit.DocSendSttStr2;
                    }
                    else
                    {
                        ultraLabelDocState.Text = DocEdit.DocSendSttStr1;
                        if (btSignMain != null)
                            btSignMain.SharedProps.Caption = DocEdit.DocSendSttStr2;
                    }
                    break;

                case DocState.CheckOrSign:
                    // The CheckOrSign text is a format string filled with the error wording when
                    // the status is ERR, and with the other wording otherwise.
                    ultraLabelDocState.Text = string.Format(DocEdit.DocSendSttStr3, FDocData.FStatus == DocStatus.ERR ? DocEdit.DocSendSttStr15 : DocEdit.DocSendSttStr16);
                    if (btSignMain != null)
                        btSignMain.SharedProps.Caption = DocEdit.DocSendSttStr2;
                    break;

                case DocState.Send:
                    // AcceptedForCheck has its own text. Other send statuses fill the format with
                    // the wording for ProcessingAtUser, ProcessingAtDPA or DeliveryInServer, and
                    // with a fallback wording for anything else.
                    if (FDocData.FDocSendStt == DocSendStt.AcceptedForCheck)
                        ultraLabelDocState.Text = DocEdit.DocSendSttStr4;
                    else
                        ultraLabelDocState.Text = string.Format(DocEdit.DocSendSttStr5, FDocData.FDocSendStt == DocSendStt.ProcessingAtUser ? DocEdit.DocSendSttStr17 : FDocData.FDocSendStt == DocSendStt.ProcessingAtDPA ? DocEdit.DocSendSttStr18 : FDocData.FDocSendStt == DocSendStt.DeliveryInServer ? DocEdit.DocSendSttStr19 : DocEdit.DocSendSttStr23);
                    if (btSignMain != null)
                        btSignMain.SharedProps.Caption = DocEdit.DocSendSttStr7;
                    break;

                case DocState.Outbox:
                    // In the Outbox state the sign caption is not changed. OK and any send status
                    // not listed leave the label text as it was.
                    switch (FDocData.FDocSendStt)
                    {
                        case DocSendStt.OK:
                            break;

                        case DocSendStt.ProcessingAtPartner:
                        case DocSendStt.DudeReceivingConfirmation:
                            ultraLabelDocState.Text = DocEdit.DocSendSttStr8;
                            break;

                        case DocSendStt.ReceivedForCheck:
                            ultraLabelDocState.Text = DocEdit.DocSendSttStr9;
                            break;

                        case DocSendStt.ReceivedWithError:
                            ultraLabelDocState.Text = DocEdit.DocSendSttStr10;
                            break;

                        case DocSendStt.Revoked1:
                            ultraLabelDocState.Text = DocEdit.DocSendSttStr11;
                            break;

                        case DocSendStt.Revoked2:
                            ultraLabelDocState.Text = DocEdit.DocSendSttStr12;
                            break;

                        case DocSendStt.ReceiveRejection:
                            ultraLabelDocState.Text = DocEdit.DocSendSttStr24;
                            break;

                        case DocSendStt.Blocked:
                            ultraLabelDocState.Text = DocEdit.DocSendSttStr13;
                            break;

                        case DocSendStt.TransferredToOVD:
                            ultraLabelDocState.Text = DocEdit.DocSendSttStr14;
                            break;
                    }
                    break;

                default:
                    // An unknown state clears the label, so that part of the status line is empty.
                    ultraLabelDocState.Text = "";
                    break;
            }
            // The printed page count is stored in currPageCount and used both for the status line
            // and for the visible-pages comparison.
            currPageCount = viewVisualDocument.Report.PrintPageCount;

            // The status line joins period name, the um_name attribute, the state label and the
            // page count with " | " separators. A visible-page segment is added only when fewer
            // pages are visible than printed; for example, 5 printed and 3 visible adds a segment
            // showing 3.
            string docStatus =  PeriodInfo.GetPeriodAnsiName(FDocData.FCardData.PERDATE, (EPeriodType)FDocData.FCardData.PERTYPE, true) + "   |   " + visualDoc.GetAttribute("um_name") + "   |   " + ultraLabelDocState.Text
                + "   |   " + string.Format(DocEdit.StatusRepPageCountStr, currPageCount) + ((viewVisualDocument.VisiblePageCount < currPageCount) ? ("   |   " + string.Format(DocEdit.StatusRepPageAvailableCountStr, viewVisualDocument.VisiblePageCount)) : "")
                ;

            mainWindow.SetStatusText(docStatus);

            // Document info, the QR block and the signers are filled after the status text. The
            // report is rebuilt last, so it reflects those values.
            FillDocInfo();
            PrintingBase.SetDocInfoQR(Client.Globals.Ctx, Doc, viewVisualDocument.VisualDocument);
            PrintingBase.FillSigners(Client.Globals.Ctx, true, Doc, RebuildReport, false);

            if (viewVisualDocument != null) viewVisualDocument.RebuildReport();
        }
    }
}
