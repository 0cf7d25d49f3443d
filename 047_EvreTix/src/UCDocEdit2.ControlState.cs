/*
 * Code for the document editor's operations: it sets which main-window menu items and toolbar
 * buttons are enabled or visible, and also zooms the view, creates a child document, looks up
 * partners, checks the VAT register, sets action labels, exports to 1C and fills a date column.
 * Most methods read the same shared editor state: FDocData, Doc, visualDoc, _EditParams,
 * CurrDocState and _SubSystem. RefreshControlStateOperation works in layers. A per-state switch
 * enables tools first. Access checks and form-specific rules after it can only disable or hide
 * tools. DocDisabledMenuItemsList and DocMakeInVisibleMenuItemsList run last, so their lists
 * override everything set before them.
 */
using MELVILIA.Config;
using MELVILIA.DocEngine;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using MELVILIA.VbScript;
using Google.Apis.Auth.OAuth2.Requests;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Identity.Client;
using NPOI.HSSF.Record;
using NPOI.SS.Formula.Functions;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Mail;
using System.Resources;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;
using static EvreTix.RTFDoc.PDRstUtils;
using ParameterDirection = System.Data.ParameterDirection;


namespace EvreTix
{
    public partial class UCDocEdit2 : UserControl, 
        IDocumentOperation, 
        ITabUserControl4, ITabUserControl2, ITabUserControl,
        IMenuProc, 
        IUCDocEdit, 
        ITabPropsDocEditAdapter,
        ICustomToolCaption, ITabUserClose, ITabUserPopUp
    {
        #region Private Members


        #region Operations with doc
        /// <summary>
        /// Reads the values of fields "N5" and "N7" from the document opened by currentCardCode and
        /// stores them, as text from ToString, on the partner record picked by currentEdrpou. The
        /// partner is chosen only by the EDRPOU passed in, never by anything read from the
        /// document.
        /// </summary>
        private void FillAddresAndCertificate(long currentCardCode, string currentEdrpou)
        {
            // The source document is opened for this read and closed after the partner update,
            // also when the read throws.
            ZvitInterface.ZDocumentImplData docData = ObjHelper.GetReps.OpenDocument(currentCardCode, true);
            try
            {
                VisualDocument docFrom = docData.GetDocumentInstance();
                string mailAddres = docFrom.GetValue("N5").ToString();
                string certificate = docFrom.GetValue("N7").ToString();
                ObjHelper.GetIPartner.UpdateAddressAndCertificate(currentEdrpou, mailAddres, certificate);
            }
            finally
            {
                ObjHelper.GetReps.CloseDocument(currentCardCode);
            }
        }

        // метод определяет, есть ли контрагент уже в базе (по кодам еси кода - с такими адресами как в документе)
        private bool CheckPartnerExist(bool disableUsePostamt)
        {
            // Builds a one-entry list from the current invoice data and its send status cast to
            // NaklStatus. The reference-book updater works on that list in place, and the method
            // then reads the outcome back from the same entry.
            List<PartnerInfo> partInfos = new List<PartnerInfo>();
            PartnerInfo pinf = PartnerInfo.GetInfoFromNaklDoc(FDocData, (NaklStatus)_DocInfo.SendDpa);
            partInfos.Add(pinf);
            RefBookUpdaterClient refBookUpdaterClient = new RefBookUpdaterClient(ZvitClientInterface.Client.Globals.Ctx);
            // Post-office addresses are allowed only when the caller does not forbid them and the
            // editor's address type is UsePostAddr. For example, disableUsePostamt = true gives
            // false whatever the address type is.
            refBookUpdaterClient.CanUsePostamt = !disableUsePostamt && this.AddrTypeForNaklAdd2 == MailAddrType.UsePostAddr;
            refBookUpdaterClient.PartnersInfo = partInfos;
            refBookUpdaterClient.Update();
            // The EDRPOU is read back from the list entry after Update, so _ChosenPartnerEdrpou
            // holds what the updater left there, not what was read from the document beforehand.
            if (!partInfos[0].IsFailed)
            {
                _ChosenPartnerEdrpou = partInfos[0].EDRPOU;
                return true;
            }

            // Cleared on failure so that a partner chosen by an earlier check does not stay behind
            // for later code that reads _ChosenPartnerEdrpou.
            _ChosenPartnerEdrpou = null;
            return false;
        }

        /// <summary>
        /// Changes Zoom by 10% of its current value and clamps it to the trackbar range scaled by
        /// ZOOM_KOEF / 100. The step is relative, so the two directions do not cancel out: 100
        /// grows to 110, and 110 shrinks to 99.
        /// </summary>
        private void SetNewZoom(bool increase)
        {
            // The trackbar's range is converted with ZOOM_KOEF so the bounds use the same scale as
            // Zoom.
            decimal zoomMin = (decimal)ultraTBZoom.MinValue * ZOOM_KOEF / 100;
            decimal zoomMax = (decimal)ultraTBZoom.MaxValue * ZOOM_KOEF / 100;
            try
            {
                // When Zoom is already outside the bounds, nothing changes and the status bar is
                // not updated, so this method never pulls an out-of-range zoom back in.
                if (Zoom > zoomMax || Zoom < zoomMin)
                    return;
                decimal zoom;
                if (increase)
                {
                    zoom = Zoom + Zoom * 10 / (decimal)100.0;
                    // The result is clamped rather than rejected, so a step past the maximum lands
                    // exactly on zoomMax, and the next increase leaves it there.
                    Zoom = zoom < zoomMax ? zoom : zoomMax;
                }
                else
                {
                    zoom = Zoom - Zoom * 10 / (decimal)100.0;
                    Zoom = zoom > zoomMin ? zoom : zoomMin;
                }
                // The status bar shows the value after clamping.
                SetStatusPercent(Zoom);
            }
            catch { }
        }
        /// <summary>
        /// Creates a new document of the given form with the same period date and period type as
        /// the one being edited, under the current firm, its EDRPOU and the current user, and then
        /// opens it in this editor's subsystem.
        /// </summary>
        private void CreateDoc(long formCode, long idParent)
        {
            IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

            DocCrtParam param = new DocCrtParam();
            param.FormCode = formCode;
            param.PerDate = this.FDocData.FCardData.PERDATE;
            param.PerType = (EPeriodType)(this.FDocData.FCardData.PERTYPE);
            param.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            param.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
            param.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
            
            // A parent is set only for a positive id. Zero or a negative id leaves IDParent at the
            // DocCrtParam default.
            if (idParent > 0)
            {
                param.IDParent = idParent;
            }

            long newCardCode = reps.CreateDocument(param);
            // The new document already exists on the server at this point. If opening it returns
            // null, no view is shown, but the created document stays.
            ZvitInterface.ZDocumentImplData DocData = RepManagerObject.OpenDocument(newCardCode, false);
            if (DocData != null)
            {
                DocManager.OpenDocView(DocData, _SubSystem);
            }
        }

        /// <summary>
        /// Recomputes the enabled and visible state of the main-window tools for the current
        /// document. Order matters: each later block can override an earlier one, and the two list
        /// methods at the end have the final say.
        /// </summary>
        public virtual void RefreshControlStateOperation()
        {
            // The "add" item is hidden for excise license forms before the disableAllOperation
            // check, so this runs even when all operations are disabled.
            if (this.FDocData != null)
            {
                if (ZvitInterface.NaklFunction.IsExciseForm((long)this.FDocData.FormCode))
                {
                    if (ZvitInterface.NaklFunction.IsExicseLicenseForm((long)this.FDocData.FormCode))
                    {
                        ToolBase tool_addexcise_copy = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add");
                        if (tool_addexcise_copy != null)
                        {
                            tool_addexcise_copy.SharedProps.Enabled = false;
                            tool_addexcise_copy.SharedProps.Visible = false;
                        }
                    }
                }
            }
            // With disableAllOperation set, everything is disabled and only the two final list
            // methods run. None of the per-state or access rules below are applied.
            if (disableAllOperation)
            {
                DisableAllDocOperation();
                DocDisabledMenuItemsList();
                DocMakeInVisibleMenuItemsList();
            }
            else
            {
                IMainWindow mw = ZvitClientInterface.Client.Globals.MainWindow;
                // The button form of check_NDS is enabled and shown here only for invoice forms.
                // For any other form its current state is left as it is. Further down, the menu
                // form of the same key is set again by the state switch and by the makeNACP access
                // check.
                ToolBase tool_NDS_copy = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("check_NDS");

                if ((tool_NDS_copy != null) && this.Doc != null)
                {
                    if (ZvitInterface.NaklFunction.IsNaklForm((long)this.Doc.FCardData.FORM))
                    {
                        tool_NDS_copy.SharedProps.Enabled = true;
                        tool_NDS_copy.SharedProps.Visible = true;
                    }
                }

                ToolBase tool_setSignReestr = mw.GetMenuItemByName("set_sign_reestr");
                ToolBase tool_save = mw.GetMenuItemByName("save");
                ToolBase tool_recalc = mw.GetMenuItemByName("recalc_doc");
                ToolBase tool_autocalc = mw.GetMenuItemByName("autocalc_doc");
                ToolBase tool_sysrecalc = mw.GetMenuItemByName("refresh_sysfld");
                ToolBase tool_nds = mw.GetMenuItemByName("check_NDS");
                ButtonTool tool_savedoc = mw.GetButtonToolByName("save");
                ToolBase tool_encrypt_save = mw.GetMenuItemByName("save_crypt_doc");
                ToolBase tool_exportPDF = mw.GetMenuItemByName("exportPDF");
                

                // PDF export is shown and enabled only with ExportAsPdfFromDoc access. ShowMsg =
                // false keeps the check silent, which is needed because this runs on every
                // refresh.
                if (tool_exportPDF != null && _EditParams != null)
                {
                    AccessSettingsEventArgs eCAArgs = new AccessSettingsEventArgs();

                    eCAArgs.SettingsType = SettingsType.ExportAsPdfFromDoc;
                    eCAArgs.ShowMsg = false;

                    _EditParams.OnAccessSettingCheck(this, eCAArgs);
                    bool CanAccess = eCAArgs.CanAccess;

                    tool_exportPDF.SharedProps.Visible = tool_exportPDF.SharedProps.Enabled = CanAccess;
                }
                ToolBase tool_1 = mw.GetMenuItemByName("page_nums_on_print");
                // The page-number option is shown only for invoice forms with a FORM value. For
                // other documents it is left untouched, not hidden.
                if ((tool_1 != null) && (FDocData.FCardData != null) && !FDocData.FCardData.IsFORMNull() && ZvitInterface.NaklFunction.IsNaklForm(FDocData.FCardData.FORM))
                {
                    tool_1.SharedProps.Visible = true;
                    tool_1.SharedProps.Enabled = true;
                }

                // For a read-only template these items are only hidden. The switch below can still
                // set Enabled on save, but the item stays invisible.
                if (_templateReadOnly)
                {
                    ToolBase[] tools = new ToolBase[]
                    {
                        tool_save, tool_savedoc,
                        tool_encrypt_save,
                        mw.GetMenuItemByName("copy"), tool_exportPDF,
                        mw.GetMenuItemByName("exportAll"),
                        mw.GetMenuItemByName("export"),
                        mw.GetMenuItemByName("print"),
                        mw.GetMenuItemByName("print_doc")
                    };
                    foreach (ToolBase tool in tools)
                    {
                        if (tool != null)
                        {
                            tool.SharedProps.Visible = false;
                        }
                    }
                }

                switch (this.CurrDocState)
                {
                    // A document that cannot be edited can still be saved, recalculated and
                    // signed. Recalculation and save are blocked once the send status is
                    // SendResponseBuh or SendResponseBuhStored, or the form is a covering form
                    // that was received.
                    case DocState.docNoEditAble:
                        {
                            tool_savedoc.SharedProps.Enabled = true;
                            tool_save.SharedProps.Enabled = true;
                            if (this.Doc.FDocSendStt == DocSendStt.SendResponseBuh ||
                                this.Doc.FDocSendStt == DocSendStt.SendResponseBuhStored ||
                                ((this.FDocData != null) && ZvitInterface.NaklFunction.IsCoveringForm(this.FDocData.FormCode) && this.DocWasReceived))
                            {
                                tool_recalc.SharedProps.Enabled = false;
                                tool_sysrecalc.SharedProps.Enabled = false;
                                tool_autocalc.SharedProps.Enabled = false;
                                tool_save.SharedProps.Enabled = false;
                            }
                            else
                            {
                                tool_recalc.SharedProps.Enabled = true;
                                tool_sysrecalc.SharedProps.Enabled = true;
                                // Autocalculation is never enabled for template form parts F74,
                                // F76 and F7, even when recalculation is allowed.
                                if (this.FDocData.FTmpl.FormPart != (long)FrmCode.F74 && this.FDocData.FTmpl.FormPart != (long)FrmCode.F76 && this.FDocData.FTmpl.FormPart != (long)FrmCode.F7)
                                    tool_autocalc.SharedProps.Enabled = true;
                                else tool_autocalc.SharedProps.Enabled = false;
                            }

                            // draft: можно редактировать (даже в пакете!) (но нельзя подписывать!)
                            if (this.Doc.FStatus == DocStatus.nsDraft)
                            {
                                // A draft cannot be signed under the same blocking conditions as
                                // recalculation. Any non-draft status always gets signing enabled
                                // here.
                                if (this.Doc.FDocSendStt == DocSendStt.SendResponseBuh ||
                                    this.Doc.FDocSendStt == DocSendStt.SendResponseBuhStored ||
                                    ((this.FDocData != null) && ZvitInterface.NaklFunction.IsCoveringForm(this.FDocData.FormCode) && this.DocWasReceived))
                                {
                                    tool_setSignReestr.SharedProps.Enabled = false;
                                }
                                else
                                {
                                    tool_setSignReestr.SharedProps.Enabled = true;
                                }
                            }
                            else
                            {
                                tool_setSignReestr.SharedProps.Enabled = true;
                            }

                            tool_nds.SharedProps.Enabled = true;
                            EnableScriptActionList(true);
                            EnableDocEditCtrlActions(true);
                            EnableDocReestrActions(true, true, true);
                            break;
                        }

                    // opened onto the client (the server's OpenDocument), where this editor edits it (its load's rule)
                    case DocState.Client:
                    case DocState.ClientPacket:
                    case DocState.docEditAble:
                        {

                            tool_savedoc.SharedProps.Enabled = true;
                            tool_save.SharedProps.Enabled = true;

                            // Editable and client-side states block recalculation and save only
                            // for SendResponseBuh. Unlike docNoEditAble, SendResponseBuhStored and
                            // received covering forms are not checked here. Signing is disabled
                            // only when the document is both a draft and in SendResponseBuh.
                            if (this.Doc.FDocSendStt == DocSendStt.SendResponseBuh)
                            {
                                tool_recalc.SharedProps.Enabled = false;
                                tool_sysrecalc.SharedProps.Enabled = false;
                                tool_autocalc.SharedProps.Enabled = false;
                                tool_save.SharedProps.Enabled = false;
                            }
                            else
                            {
                                tool_recalc.SharedProps.Enabled = true;
                                tool_sysrecalc.SharedProps.Enabled = true;
                                if (this.FDocData.FTmpl.FormPart != (long)FrmCode.F74 && this.FDocData.FTmpl.FormPart != (long)FrmCode.F76 && this.FDocData.FTmpl.FormPart != (long)FrmCode.F7)
                                    tool_autocalc.SharedProps.Enabled = true;
                                else tool_autocalc.SharedProps.Enabled = false;
                            }


                            // draft: нельзя подписывать!
                            if (this.Doc.FStatus == DocStatus.nsDraft && this.Doc.FDocSendStt == DocSendStt.SendResponseBuh)
                            {
                                tool_setSignReestr.SharedProps.Enabled = false;
                            }
                            else
                            {
                                tool_setSignReestr.SharedProps.Enabled = true;
                            }

                            tool_nds.SharedProps.Enabled = true;
                            EnableScriptActionList(true);
                            EnableDocEditCtrlActions(true);
                            EnableDocReestrActions(true, true, true);
                            break;
                        }
                    // A non-writable document loses saving, recalculation, signing, the VAT check,
                    // script actions and edit actions, but all three registry-action flags stay
                    // true.
                    case DocState.DocNoWrite:
                        {
                            tool_savedoc.SharedProps.Enabled = false;
                            tool_save.SharedProps.Enabled = false;

                            tool_recalc.SharedProps.Enabled = false;
                            tool_autocalc.SharedProps.Enabled = false;
                            tool_sysrecalc.SharedProps.Enabled = false;
                            tool_setSignReestr.SharedProps.Enabled = false;
                            tool_nds.SharedProps.Enabled = false;
                            EnableScriptActionList(false);
                            EnableDocEditCtrlActions(false);
                            EnableDocReestrActions(true, true, true);
                            break;
                        }
                    // A closed document is handled like DocNoWrite, except that the second
                    // registry-action flag is false.
                    case DocState.DocClosed:
                        {
                            tool_savedoc.SharedProps.Enabled = false;
                            tool_save.SharedProps.Enabled = false;

                            tool_recalc.SharedProps.Enabled = false;
                            tool_autocalc.SharedProps.Enabled = false;
                            tool_sysrecalc.SharedProps.Enabled = false;
                            tool_setSignReestr.SharedProps.Enabled = false;
                            tool_nds.SharedProps.Enabled = false;

                            EnableScriptActionList(false);
                            EnableDocEditCtrlActions(false);
                            EnableDocReestrActions(true, false, true);
                            break;
                        }
                    // Any other state disables everything. The blocks after the switch still run,
                    // and they can only narrow this further.
                    default:
                        {
                            DisableAllDocOperation();
                            break;
                        }
                }

                // The e-form menu is refreshed after the switch so it builds on the state set
                // above.
                if (IsEFormMode)
                {
                    this.eForm.RefreshEFormMenu();
                }

                // Access rules for invoice forms. Each check here only disables or hides tools, so
                // a denial overrides whatever the state switch enabled.
                if (this.Doc != null && _EditParams != null && NaklFunction.IsNaklForm(this.Doc.FormCode))
                {
                    // Проверяем наличие прав на скачку zip
                    AccessSettingsEventArgs eCAArgs = new AccessSettingsEventArgs();

                    eCAArgs.SettingsType = SettingsType.makeZipFromDoc;
                    eCAArgs.ShowMsg = false;

                    _EditParams.OnAccessSettingCheck(this, eCAArgs);
                    bool CanAccess = eCAArgs.CanAccess;

                    // Since && binds tighter than ||, encrypted save is hidden when zip access is
                    // denied, or when NAKL_TYPE is 0 and the form is either not D2 or has N22 = 0.
                    // For example, with access granted, NAKL_TYPE 0, a D2 form and N22 = 5, it
                    // stays.
                    if (!CanAccess || visualDoc.GetLongValue("NAKL_TYPE") == 0 && (!NaklFunction.IsD2Form(this.Doc.FormCode) || visualDoc.GetLongValue("N22") == 0))
                    {
                        tool_encrypt_save.SharedProps.Enabled = false;
                        tool_encrypt_save.SharedProps.Visible = false;
                    }

                    ToolBase tool_exportAll_copy = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("exportAll");

                    // The export-all item follows the same zip access result as encrypted save.
                    if (!CanAccess)
                    {
                        tool_exportAll_copy.SharedProps.Visible = false;
                        tool_exportAll_copy.SharedProps.Enabled = false;
                    }

                    // One variable is reused for each tool looked up in turn. Only the three
                    // lookups below check it for null.
                    tool_exportAll_copy = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("importAll");

                    eCAArgs = new AccessSettingsEventArgs();

                    eCAArgs.SettingsType = SettingsType.docXmlImport;
                    eCAArgs.ShowMsg = false;

                    _EditParams.OnAccessSettingCheck(this, eCAArgs);
                    bool ImportXmlCanAccess = eCAArgs.CanAccess;

                    // Without XML-import access, save is hidden too. The same denial then hides
                    // refresh_sysfld, recalc_doc and set_sign_reestr, overriding the enabled state
                    // set by the switch.
                    if (!ImportXmlCanAccess)
                    {
                        tool_exportAll_copy.SharedProps.Enabled = false;
                        tool_exportAll_copy.SharedProps.Visible = false;
                        tool_save.SharedProps.Visible = false;
                    }

                    tool_exportAll_copy = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("refresh_sysfld");

                    if (tool_exportAll_copy != null)
                    {
                        if (!ImportXmlCanAccess)
                        {
                            tool_exportAll_copy.SharedProps.Enabled = false;
                            tool_exportAll_copy.SharedProps.Visible = false;
                        }
                    }

                    tool_exportAll_copy = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");

                    if (tool_exportAll_copy != null)
                    {
                        if (!ImportXmlCanAccess)
                        {
                            tool_exportAll_copy.SharedProps.Enabled = false;
                            tool_exportAll_copy.SharedProps.Visible = false;
                        }
                    }

                    tool_exportAll_copy = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");

                    if (tool_exportAll_copy != null)
                    {
                        if (!ImportXmlCanAccess)
                        {
                            tool_exportAll_copy.SharedProps.Enabled = false;
                            tool_exportAll_copy.SharedProps.Visible = false;
                        }

                    }

                    eCAArgs = new AccessSettingsEventArgs();

                    eCAArgs.SettingsType = SettingsType.makeNACP;
                    eCAArgs.ShowMsg = false;

                    _EditParams.OnAccessSettingCheck(this, eCAArgs);
                    bool NACPCanAccess = eCAArgs.CanAccess;

                    // Without makeNACP access, the VAT check item is hidden. This is decided
                    // before the exchange narrowing below, so that narrowing affects only
                    // NaklOp_5.
                    if (!NACPCanAccess)
                    {
                        tool_exportAll_copy = mw.GetMenuItemByName("check_NDS");
                        tool_exportAll_copy.SharedProps.Enabled = false;
                        tool_exportAll_copy.SharedProps.Visible = false;
                    }
                    // Even with access, NaklOp_5 is removed for invoice forms under the new
                    // exchange mode when the current forward exchange code is not Dod. It is also
                    // removed when the outgoing status is Fulfilled, DontFulfilled, SigningError
                    // or Sending.
                    if(NACPCanAccess)
                    {
                        if (this.FDocData != null && NaklFunction.IsNaklForm(this.FDocData.FormCode) && ZvitClientInterface.Client.Globals.NewPDocXchg)
                        {
                            DFXchgCode? xchCode = MELVILIAEnvironment.GetObject<IDFDocs>().GetCurXchgCode(Client.Globals.CurrentFirm,
                                FDocData.FCardCode, SDoc.NaklInfo, ZvitInterface.RTFDoc.RTFDocRoute.Forward);

                            if (!(xchCode.HasValue && xchCode.Value == DFXchgCode.Dod))
                                NACPCanAccess = false;
                            else
                            {
                                int statusOut, statusIn;
                                // Only the outgoing status is compared. The incoming status is
                                // fetched but does not affect the result.
                                ObjHelper.GetNakl.GetNaklSendStatuses(FDocData.FCardCode, null, out statusOut, out statusIn);
                                if (statusOut == (long)NaklStatus.Fulfilled || statusOut == (long)NaklStatus.DontFulfilled
                                   || statusOut == (long)NaklStatus.SigningError || statusOut == (long)NaklStatus.Sending)
                                    NACPCanAccess = false;
                            }
                        }
                    }
                    if (!NACPCanAccess)
                    {
                        tool_exportAll_copy = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("NaklOp_5");
                        tool_exportAll_copy.SharedProps.Enabled = false;
                        tool_exportAll_copy.SharedProps.Visible = false;
                    }
                }
                // For certificate request templates, matched by their CHARCODE, the system-field
                // refresh stays disabled whatever the state switch set.
                if (ZvitInterface.CertReqFunction.IsCertReqForm(this.FDocData.FTmpl.FTmplData.CHARCODE))  
                {
                    tool_sysrecalc.SharedProps.Enabled = false;
                }
                // The packet drop-down is offered only for packet forms that are not in the trash.
                // When the document belongs to a packet, the packet's send status decides.
                // Otherwise the document's own status decides, and adding is allowed only while
                // the status is below SendToPartner.
                if (_IsPacketForm && this.FDocData.FCardData.INTRASH == 0)
                {
                    bool addToPacket;
                    long idPacket = this.RepManagerObject.GetIDParentByCardCode(this.FDocData.FCardCode);
                    if (idPacket > 0)
                    {
                        addToPacket = RepManagerObject.GetDocSendStt(idPacket) < (int)DocSendStt.SendToPartner ;
                    }
                    else
                    {
                        addToPacket = (int)this.FDocData.FDocSendStt < (long)ZvitInterface.DocSendStt.SendToPartner;
                    }

                    if (addToPacket)
                    {
                        if (this.FDocData.FTmpl == null || this.FDocData.FTmpl.FormPart != (long)FrmCode.F56)
                        {
                            // Buttons are built for the parent packet when there is one, using its
                            // form code, and for the document itself otherwise. The period always
                            // comes from the current document.
                            if (!IsEsv1Df)
                                packDropDwnBtn.AddButtons(idPacket > 0 ? idPacket : FDocData.FCardCode, idPacket > 0 ? RepManagerObject.GetFormCodeByCardCode(idPacket) : FDocData.FormCode, FDocData.FCardData.PERDATE,
                                (ZvitInterface.EPeriodType)FDocData.FCardData.PERTYPE);
                            else
                                packDropDwnBtn.Hide();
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
                }
                else
                {
                    // Outside packet mode, the drop-down is hidden. For covering forms, excise
                    // licenses, the listed government query types and certificate requests, the
                    // "add" button is also hidden, but only when it is already disabled.
                    packDropDwnBtn.Hide();
                    if (this.FDocData != null)
                    {
                        if ((ZvitInterface.NaklFunction.IsCoveringForm(this.FDocData.FormCode) 
                            || ZvitInterface.NaklFunction.IsExicseLicenseForm(this.FDocData.FormCode) || 
                            (this.Doc != null && !this.Doc.FCardData.IsCHARCODENull() && (ZvitInterface.NaklFunction.IsAnswerGovQryMainTypes(this.Doc.FormCode, this.Doc.FCardData.CHARCODE) ||
                            ZvitInterface.NaklFunction.isRequestGovQryMainTypes(this.Doc.FormCode, this.Doc.FCardData.CHARCODE) ||
                            ZvitInterface.NaklFunction.isRequestGovQry(GovQryType.AdditionalAgr, this.Doc.FormCode, this.Doc.FCardData.CHARCODE) ||
                            ZvitInterface.NaklFunction.isAnswerGovQry(GovQryType.AdditionalAgr, this.Doc.FormCode, this.Doc.FCardData.CHARCODE) ||
                            ZvitInterface.CertReqFunction.IsCertReqForm(this.Doc.FormCode)))))
                        {
                            tool_1 = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("add");
                            if (tool_1 != null)
                            {
                                if (!tool_1.SharedProps.Enabled)
                                {
                                    tool_1.SharedProps.Visible = false;
                                }
                            }
                        }
                    }
                }

                // These helpers run after the packet logic, so each can still change its own
                // tools.
                SetCalculatePdfoEnabled();
                SetChange1DF_A5_A31Enabled();
                SetExportDataFromDod1Enabled();

                // Encrypted save is disabled, but not hidden, for forms matched by isGnauKvtDoc
                // and for blocked documents. This overrides the zip access result above.
                if (tool_encrypt_save != null && this.Doc != null && NaklFunction.isGnauKvtDoc(this.Doc.FormCode))
                {
                    tool_encrypt_save.SharedProps.Enabled = false;
                }

                if (tool_encrypt_save != null && this.Doc != null && this.Doc.IsBlocked)
                {
                    tool_encrypt_save.SharedProps.Enabled = false;
                }

                // In the MakeFormRRO subsystem, RRO forms show their own add item. The packet
                // drop-down and the record-editing buttons are hidden, and missing buttons are
                // skipped.
                if (this.Doc != null && NaklFunction.IsRRO(this.Doc.FormCode) && _SubSystem == ZvitInterface.SubSystems.MakeFormRRO)
                {
                    ToolBase tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addrro");
                    if (tool != null)
                    {
                        tool.SharedProps.Visible = true;
                        tool.SharedProps.Enabled = true;                      
                    }
                    packDropDwnBtn.Hide();
                    string[] menuItems = { "rro_free_Form", "add_rec", "edit_rec", "del_rec", "move", "add" };
                    foreach (string item in menuItems)
                    {
                        ToolBase tool2 = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(item);
                        if (tool2 != null)
                        {
                            tool2.SharedProps.Visible = false;
                        }
                    }
                }

                // Fuel excise license requests get the same treatment with the addexcise item,
                // except that rro_free_Form is not in the list.
                if (this.Doc != null && NaklFunction.IsExciseLicenseFuelRequestForm(this.Doc.FormCode))
                {
                    ToolBase tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addexcise");
                    if (tool != null)
                    {
                        tool.SharedProps.Visible = true;
                        tool.SharedProps.Enabled = true;
                    }
                    packDropDwnBtn.Hide();
                    string[] menuItems = { "add_rec", "edit_rec", "del_rec", "move", "add" };
                    foreach (string item in menuItems)
                    {
                        ToolBase tool2 = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(item);
                        if (tool2 != null)
                        {
                            tool2.SharedProps.Visible = false;
                        }
                    }
                }

                if (_SubSystem == ZvitInterface.SubSystems.Nakl2PacketForm)
                {
                    // Packet-form subsystems call UpdateMenuItemsState with both flags false for
                    // addPachkaDoc and add.
                    UpdateMenuItemsState(false, false, "addPachkaDoc", "add");
                }



                // Called last so that their item lists override anything this method set before
                // them.
                DocDisabledMenuItemsList();
                DocMakeInVisibleMenuItemsList();
            }
        }

        /// <summary>
        /// Checks the counterparty of the current invoice against the VAT payer register and shows
        /// a message saying whether it was present on the document's issue date.
        /// </summary>
        public void check_NDS_ExecuteNakl(ToolBase tool)
        {
            NDSChkState registerState = NDSChkState.No;
           
            List<PartnerInfo> partInfos = new List<PartnerInfo>();
            List<AccountNDSItem> accountItems = new List<AccountNDSItem>();
            PartnerInfo pinf = new PartnerInfo();

            long naklType = this.visualDoc.GetLongValue("NAKL_TYPE");

            pinf.CardCode = this.FDocData.FCardCode;

            DateTime? dt;

            dt = null;

            // With NAKL_TYPE 1, the counterparty's EDRPOU and IPN come from EDR_POK and N4. Any
            // other type uses the firm's own FIRM_EDRPOU and FIRM_INN.
            if (naklType == 1)
            {
                pinf.EDRPOU = visualDoc.GetStringValue("EDR_POK");
                pinf.IPN = visualDoc.GetStringValue("N4");
                
            }
            else
            {
                pinf.EDRPOU = visualDoc.GetStringValue("FIRM_EDRPOU");
                pinf.IPN = visualDoc.GetStringValue("FIRM_INN");
            }

            // PN forms take the date from N11, all others from N15. When the date is empty, stDate
            // keeps its PartnerInfo default.
            if (ZvitInterface.NaklFunction.IsPNForm((long)FDocData.FormCode))
            {
                dt = visualDoc.GetDateValue("N11");
            }
            else
            {
                dt = visualDoc.GetDateValue("N15");
            }

            if (dt != null)
            {
                pinf.stDate = dt.Value;
            }
            
            partInfos.Add(pinf);

            AccountNDSItemList accList = ZvitInterface.ObjHelper.GetRTFs.GetAccountsByNDSAccessory(ZvitClientInterface.Client.Globals.CurrentFirm, ref accountItems, partInfos, false);
            EvreTix.Doc.DocManager.CheckAccountByNDSAccessoryCommon(accList, ref accountItems, false, false, true);
            // A result is used only when exactly one account comes back. Zero or several leave the
            // state at No, so the "absent from the register" message is shown.
            if (accList.AccountList.Count == 1)
            {
                registerState = accList.AccountList[0].CheckState;
            }
            if (registerState == NDSChkState.Yes)
            {
                ZvitClientInterface.MsgBox.Show("Контрагент наявний в реєстрі платників ПДВ на дату виписки документа", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            ZvitClientInterface.MsgBox.Show("Контрагент відсутній в реєстрі платників ПДВ на дату виписки документа", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        
        /// <summary>
        /// Gets the action text from the edit parameters and shows it on the label and in the main
        /// document view. When no handler reports Performed, the default labels are used instead.
        /// </summary>
        private void SetActionLabels()
        {
            GetActionTextEventArgs e = new GetActionTextEventArgs();
            e.DocChanged = DocumentChanged;

            // Archived documents do not call the handler. Whether the branch below runs then
            // depends only on how the arguments were initialised.
            if (EditParams != null && !FDocData.IsArchivedDoc)
            {
                EditParams.OnGetActionText(this.Doc, e);
            }
            if (e.Performed)
            {
                lblAction.Value = e.Text;
                if (USDOCMAIN != null)
                {
                    if (FDocData.IsArchivedDoc)
                    {
                        string text = string.Empty;
                        string caption = string.Empty;
                        // For archived documents, the archive helper replaces the caption and
                        // text. The label above has already taken the handler's text, so only the
                        // main view and SetActions get the archive version.
                        ZvitShared.Helpers.PossibleActionsPreparer.SetArchivesActionIfNeeded(USDOCMAIN.CurDoc.Doc.FCardCode, ref text, ref caption);
                        e.CaptionText = caption;
                        e.Text = text;
                    }
                    USDOCMAIN.SetStateCaption(e.CaptionText.ToString());
                    USDOCMAIN.SetStateActions(e.Text.ToString());
                    SetActions(e.Text.ToString());
                }
            }
            else
            {
                SetDefaultActionLabels();
            }
            //Toggle buttons by changes
            EnableSendMenuItems();
        }
        #endregion

        /// <summary>
        /// Only invoice forms can be exported to 1C. Other forms get a message, and a document with
        /// no data does nothing.
        /// </summary>
        public void send_to_1C_Execute(ToolBase tool)
        {
            if (FDocData == null)
                return;
            if (!ZvitInterface.NaklFunction.IsNaklForm(FDocData.FormCode))
            {
                ZvitClientInterface.MsgBox.Show(ZvitInterface.Doc.DocEdit.CannotExportDocTo1C);
                return;
            }
            // PN forms are looked up as NaklInfo and all others as NakladnaInfo. When no info is
            // found, the method returns without any message.
            SDoc doctype = ZvitInterface.NaklFunction.IsPNForm(FDocData.FormCode) ? SDoc.NaklInfo : SDoc.NakladnaInfo;
            PDRstUtils.DocInfo docinfo = RTFDoc.PDRstUtils.GetDocInfo(FDocData.FCardCode, doctype);

            if (docinfo == null)
                return;

            PDRstUtils.send_to_1C_Execute(new PDRstUtils.DocInfoList { docinfo });
        }

        /// <summary>
        /// Works only for templates in group C11002. It asks for the payment date for insured
        /// persons and writes it into TAB1_A8 of every row of TAB1.
        /// </summary>
        public void Fill_C1100201_Date_Group_Execute(ToolBase tool)
        {
            if (FDocData.FTmpl.FTmplData.GRPCODE == "C11002")
            {
                var tab = viewVisualDocument.VisualDocument.GetTable("TAB1");
                var datePicker = new FormDateTimePick("Оберіть дату виплати коштів застрахованим особам. Дата буде автоматично встановлена для всіх записів");
                datePicker.ShowDialog();

                // Rows change only when the dialog is confirmed. With an empty table, the loop
                // does nothing.
                if (datePicker.DialogResult == DialogResult.OK)
                    for (int i = 0; i < tab.Count(); i++)
                        tab.GetRow(i).SetValue("TAB1_A8", datePicker.selectedDate);
                // The dialog is disposed and the document refreshed whatever the dialog result, so
                // a cancelled dialog still causes a refresh.
                datePicker.Dispose();
                RefreshDocument();
            }
        }
        #endregion
    }
}
