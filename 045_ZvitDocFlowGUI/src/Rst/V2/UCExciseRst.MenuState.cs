/*
 * Recomputes the state of the main window's toolbar and menu tools for the excise registry from
 * user permission settings, module licence checks, demo and interop modes, and the rows currently
 * selected in the grid. UpdateMenu first sets the tools that do not depend on the selection. It
 * then either scans the selected rows (or the current bound row) into a set of flags and applies
 * them, or, with no current document, switches the document actions off. Closed-registry and
 * permission overrides come last, so they win over anything set earlier. The two notation handlers
 * split the chosen documents into archived and non-archived ones, write the notation through a
 * different service for each group, report the outcome and reload the documents.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;
using ZvitInterface.ExeCryptor;
using EvreTix.Excise.Spoiler;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitInterface.DocFlow;
using MELVILIA.Config;
using ZvitInterface.Adm;
using ZvitInterface.Archive;

#endregion

namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// Реестр акцизных накладных
    /// </summary>
    public partial class UCExciseRst : UserControl
    {
        #region public void UpdateMenu()

        /// <summary>
        /// Later calls for the same tool replace earlier ones. For example, "exportRst" is switched
        /// on near the top, set again in the branch for the current document, and set a third time
        /// after that branch. The closed-registry block near the end turns off tools that were
        /// enabled above.
        /// </summary>
        public void UpdateMenu()
        {
            // curDoc is true only when GetCurDocInfo returns an object, and it chooses between the
            // branch that works per selection and the branch that switches document actions off.
            var curDoc = GetCurDocInfo() != null;
            var msp = MELVILIAEnvironment.GetObject<IProtect>();
            // Adding new documents needs the RstExciseEdit module for the current firm and demo
            // mode off. Inside the branch for the current document the flag is narrowed further by
            // the CHARCODE prefixes of the selected rows.
            var canAddNewDoc =
                msp.CanRunModule(Globals.CurrentFirm, SubSystems.RstExciseEdit) && !Globals.DemoMode;
            // "add" and "createlinkeddocs" get false for both state arguments here. Only the
            // branch for the current document turns "createlinkeddocs" on again.
            UpdateMenuItemsState(false, false,
                Globals.MainWindow.GetMenuItemByName("add")
                );
            UpdateMenuItemsState(false, false, "createlinkeddocs");

            var menu = Globals.MainWindow.GetMenuItemByName("page_nums_on_print");
            // The page-numbering tool's Visible and Enabled both follow MailIsPrintEnabled, and
            // the tool is skipped when the main window returns null for it.
            if (menu != null)
                menu.SharedProps.Visible = menu.SharedProps.Enabled = IsUserAccessible(SettingsType.MailIsPrintEnabled);

            // These permission flags are read once here and reused by many tools below.
            bool isUserCanSendKVT = IsUserAccessible(SettingsType.IsUserCanSendKVT);
            bool isUserCanEditPartnerDocs = IsUserAccessible(SettingsType.IsUserCanEditPartnerDocs);
            bool isUserCanSendKVTGrpReject = IsUserAccessible(SettingsType.IsUserCanSendKVTGrpReject);

            // The mt flags start from the user's mail settings, but the branch for the current
            // document overwrites several of them when no row counts as selected.
            bool mtPrint = IsUserAccessible(SettingsType.MailIsPrintEnabled);
            bool mtAddNew = IsUserAccessible(SettingsType.MailIsAddNewContent);
            bool mtCopy = IsUserAccessible(SettingsType.MailIsCopy);
            bool mtSendDPA = IsUserAccessible(SettingsType.MailIsSendToDPA);
            bool mtSendRTByDoc = IsUserAccessible(SettingsType.MailIsAddForDoc);
            bool mtDelete = IsUserAccessible(SettingsType.MailIsDelete);

            //Обновить
            menu = Globals.MainWindow.GetMenuItemByName("refresh");
            // This lookup is used without a null check, so the main window is expected to return a
            // "refresh" tool.
            menu.SharedProps.Visible = true;
            UpdateMenuItemsState(isUserCanSendKVT, isUserCanSendKVT,
                Globals.MainWindow.GetMenuItemByName("addnotifletter")
                );
            UpdateMenuItemsState(true, true,
                Globals.MainWindow.GetButtonToolByName("show_grid_controller")
                );
            UpdateMenuItemsState(true, true,
                Globals.MainWindow.GetMenuItemByName("select_all")
                );
            UpdateMenuItemsState(true, true,
                Globals.MainWindow.GetMenuItemByName("find")
                );
            UpdateMenuItemsState(true, true,
                Globals.MainWindow.GetMenuItemByName("deselect")
                );
            //Экспорт реестра
            UpdateMenuItemsState(true, true,
                Globals.MainWindow.GetMenuItemByName("exportRst")
                );

            // This caption is rewritten on every call, whatever the selection is.
            Globals.MainWindow.SetMenuItemCaption("comparisonERPN", "Звірка документів з ЄРАН");

            menu = Globals.MainWindow.GetMenuItemByName("groupby_action");
            if (menu != null)
            {
                // The tool is cast to StateButtonTool, so a "groupby_action" tool of another type
                // would throw InvalidCastException here. Its checked state mirrors
                // _GroupBoxEnabled.
                UpdateMenuItemsState(true, true, menu);
                ((StateButtonTool)menu).Checked = this._GroupBoxEnabled;
            }

            menu = Globals.MainWindow.GetMenuItemByName("importXMLPCKZVBZDI");
            // When IsParsingXMLAllowed is off, this tool is not touched at all and keeps whatever
            // state it had. When the setting is on, Independent interop mode enables the tool
            // unconditionally, and other modes require IsUserCanSendKVT.
            if (menu != null && IsUserAccessible(SettingsType.IsParsingXMLAllowed))
            {
                if (Globals.InteropMode == PrgInteropMode.Independent)
                {
                    UpdateMenuItemsState(true, true, menu);
                }
                else
                {
                    UpdateMenuItemsState(isUserCanSendKVT, isUserCanSendKVT, menu);
                }
            }


            //Новый
            UpdateMenuItemsState(isUserCanSendKVT, isUserCanSendKVT,
                "addnewexcise"
                );
            //Коментар до повідомлення про порушення
            UpdateMenuItemsState(true, true,
                "info_in_check_proto"
                );
            //Добавить запись
            UpdateMenuItemsState(false, false,
                "add_rec",
                    "del_rec",
                "edit_rec",
                "move"
                );

            // pDataRows stays null in the branch without a document and is used only inside the
            // branch for the current document.
            List<DataRow> pDataRows = null;
            if (curDoc)
            {
                // Every flag starts false and inside the loop is only ever raised, never lowered.
                // One qualifying row is therefore enough to turn a flag on for the whole
                // selection.
                bool mtSelected = false,
                    mtSendSpecSelected = false,
                    mtSelectedInTrash = false,
                    isDelAllowed = false,
                    addAllowed = false,
                    isCanEdit = false,
                    isCanSendAgain = false,
                    isCheckAllowed = false,
                    mtSendKVTSelected = false,
                    NTypeIsNotVR = false,
                    IsZvitFirmProc = false,
                    IsPartnerProc = false,
                    IsPartnerRoute = false,
                    CnDocNpp0 = false,
                    CnDocNpp1 = false,
                    CnDocNpp2 = false,
                    CnDocNpp3 = false,
                    SenderRejectRT = false,
                    FuelExciseNakl = false,
                    RTZvitFirmRoute = false,
                    SendNotation = false,
                    isSendNotationCmd = false,
                    IsSelectedSDocIsNakl = false;

                // If the selection list comes back empty, the row under bsDocs.Current is used
                // instead, so a focused but unselected row still drives the menu. If Current is
                // also null, the list stays empty and the loop does nothing.
                pDataRows = GetDocInfoListRst();
                if (pDataRows.Count == 0)
                {
                    if (bsDocs.Current != null)
                        pDataRows.Add((bsDocs.Current as DataRowView).Row);
                }
                // cnt1 is true only when exactly one row is in the list. Only "addproutANoninAN"
                // uses it.
                var cnt1 = pDataRows.Count == 1;

                IProtect msp2 = MELVILIAEnvironment.GetObject<IProtect>();
                // isInteropMode is true in demo mode, or when the client is not ClientRT and the
                // RstExcise send module cannot run. In that case send checks below run only for
                // excise-request rows with the RstExcise module available.
                bool isInteropMode = Globals.DemoMode || (Globals.InteropMode != PrgInteropMode.ClientRT &&
                    !msp2.CanRunModule(Globals.CurrentFirm, SubSystems.RstExciseSend));
                _ = Globals.CurrentFirmResolved;

                foreach (var row in pDataRows)
                {
                    // A row with a nonzero READONLYTMPL only raises IsSelectedSDocIsNakl and skips
                    // every other check. Such a row therefore never counts toward mtSelected, and
                    // it blocks both notation commands.
                    if (Convert.ToInt32(row["READONLYTMPL"]) != 0)
                    {
                        IsSelectedSDocIsNakl = true;
                        continue;
                    }
                    //Признак отправлено или нет
                    var sendStt = (DocSendStt)Convert.ToInt32(row["SENDSTT"]);

                    var route = (RTFDocRoute)Convert.ToInt16(row["ROUTE"]);
                    var PSpecActual = (NaklProcSpeciality)Convert.ToInt16(row["PROCSPEC"]);

                    // dpa is MailAddrType.DPA for any route other than ZvitFirm, and null for
                    // ZvitFirm.
                    MailAddrType? dpa = route != RTFDocRoute.ZvitFirm ? MailAddrType.DPA : (MailAddrType?)null;

                    NaklStatus statusDpa = (NaklStatus)(row.IsNull("SENDDPA") ? 100 : Convert.ToInt16(row["SENDDPA"]));//Если статуса ДПА нет - то значение 100 (отправлен)
                    NaklStatus statusPartner = (NaklStatus)(row.IsNull("SENDPERSON") ? 100 : Convert.ToInt16(row["SENDPERSON"]));//Если статуса от Партнёра нет - то значение 100 (отправлен)

                    // A DBNull XCHGCODE stays null instead of being converted, and is passed on to
                    // CanSendDoc as is.
                    DFXchgCode? pExchCode = row.IsNull("XCHGCODE") ? (DFXchgCode?)null : (DFXchgCode)Convert.ToInt16(row["XCHGCODE"]);

                    var SDocType_E = (SDoc)Convert.ToInt16(row["SDOCTYPE_E"]);

                    // DBNull values in HZ, COP and CCOP become 0, so a missing value never
                    // satisfies the comparisons with 1 or 2 below.
                    int cop = row.IsNull("HZ") ? 0 : Convert.ToInt32(row["HZ"]);
                    int cop2 = row.IsNull("COP") ? 0 : Convert.ToInt16(row["COP"]);
                    int ccop = row.IsNull("CCOP") ? 0 : Convert.ToInt16(row["CCOP"]);
                    // Any AUDocSA2 or NUDSR3 row whose HZ value is 1 raises CnDocNpp0, which
                    // together with IsUserCanSendKVT enables "addExciseMIorDI_HZU".
                    if (!CnDocNpp0)
                        CnDocNpp0 = ((SDocType_E == SDoc.AUDocSA2) || (SDocType_E == SDoc.NUDSR3)) && cop == 1;
                    // An ENZ4 or NaklAFOp1 row on the ZvitFirm route enables "addExciseEUonEI" for
                    // users with IsUserCanSendKVT.
                    if (!RTZvitFirmRoute)
                        RTZvitFirmRoute = ((SDocType_E == SDoc.ENZ4) || (SDocType_E == SDoc.NaklAFOp1)) && (route == RTFDocRoute.ZvitFirm);
                    // Any ENZ4 row, on any route, raises CnDocNpp1 for "addRefillOrd", and any
                    // EZD5 row raises CnDocNpp2 for "addExciseNaklP". Both also require
                    // canAddNewDoc.
                    if (!CnDocNpp1)
                        CnDocNpp1 = SDocType_E == SDoc.ENZ4;
                    if (!CnDocNpp2)
                        CnDocNpp2 = SDocType_E == SDoc.EZD5;
                    // CnDocNpp3 needs an old-format excise invoice CHARCODE, as judged by
                    // NaklFunction, on the ZvitFirm route, and it drives "addNewVerAN".
                    if (!CnDocNpp3)
                        CnDocNpp3 = NaklFunction.IsOldExciseInvoice(row["CHARCODE"].ToString()) && route == RTFDocRoute.ZvitFirm;
                    // SenderRejectRT uses the same ENZ4 test as CnDocNpp1, but it is combined with
                    // cnt1 and IsPartnerProc for "addproutANoninAN".
                    if (!SenderRejectRT && SDocType_E == SDoc.ENZ4)
                        SenderRejectRT = true;
                    // A fuel invoice or fuel update row qualifies only with COP equal to 1, CCOP
                    // equal to 2 and the ZvitFirm route. For example, a row with null COP becomes
                    // 0 and never qualifies.
                    if (!FuelExciseNakl)
                        FuelExciseNakl = (NaklFunction.IsFuelExciseInvoice(row["CHARCODE"].ToString()) || NaklFunction.IsFuelExciseUpdate(row["CHARCODE"].ToString())) && cop2 == 1 && ccop == 2 && route == RTFDocRoute.ZvitFirm;
                    // One unsent row is enough to allow "check_doc", "refresh_sysfld" and
                    // "recalc_doc", subject to the other flags they need.
                    if (!isCheckAllowed)
                        isCheckAllowed = sendStt == DocSendStt.NotSend;
                    if (!addAllowed)
                    {
                        // addAllowed needs either the ZvitFirm route or the ZvitFirm processing
                        // speciality, and it gates "save_crypt_doc".
                        if (route == RTFDocRoute.ZvitFirm || PSpecActual == NaklProcSpeciality.ZvitFirm)
                            addAllowed = true;
                    }
                    // Each row raises either IsZvitFirmProc or IsPartnerProc, so a mixed selection
                    // raises both. isCanEdit later checks each of them against a different
                    // permission.
                    if (route == RTFDocRoute.ZvitFirm)
                    {
                        IsZvitFirmProc = true;
                    }
                    else
                    {
                        //признак = зарезервированные документы
                        if (sendStt == DocSendStt.Reserved && dpa != MailAddrType.Partner)
                        {
                            // A reserved row on a non-ZvitFirm route raises IsPartnerRoute, which
                            // is used for "sendkvtgrp_reject". Unless its speciality is ZvitFirm,
                            // it also raises NTypeIsNotVR, which is used for "sendkvtgrp".
                            if (PSpecActual != NaklProcSpeciality.ZvitFirm)
                                NTypeIsNotVR = true; //Можно отправить ВР
                            IsPartnerRoute = true;
                        }
                        IsPartnerProc = true;
                    }
                    if (route == RTFDocRoute.ZvitFirm || PSpecActual == NaklProcSpeciality.ZvitFirm)
                    {
                        // Because && binds tighter than ||, re-sending is allowed in either of two
                        // cases. The first is that the DPA status is none of Sent,
                        // RefusedByClientInProcess or RefusedByClient and the row is not
                        // StornoDPA. The second is that the partner Rejected or Accepted the row,
                        // its send status is at least Sent but not StornoPartner, and the pair of
                        // route and speciality is not ZvitFirm/ZvitFirm with a refused DPA status.
                        if (statusDpa != NaklStatus.Sent && statusDpa != NaklStatus.RefusedByClientInProcess && statusDpa != NaklStatus.RefusedByClient && sendStt != DocSendStt.StornoDPA
                            || (statusPartner == NaklStatus.Rejected || statusPartner == NaklStatus.Accepted)
                               && (sendStt >= DocSendStt.Sent && sendStt != DocSendStt.StornoPartner)
                               && (route != RTFDocRoute.ZvitFirm || PSpecActual != NaklProcSpeciality.ZvitFirm
                                   || statusDpa != NaklStatus.RefusedByClientInProcess && statusDpa != NaklStatus.RefusedByClient))
                        {
                            isCanSendAgain = true;
                        }
                    }

                    //если признак - в корзине - не делать никаких проверок
                    if (!row.IsNull("INTRASH") && Convert.ToInt16(row["INTRASH"]) == 1)
                        mtSelectedInTrash = true;
                    // The trash flag is not reset for each row. Once a trashed row has been seen,
                    // CanSendDoc is skipped for that row and for every row after it.
                    if (!mtSelectedInTrash)
                    {
                        // && binds before ||, so CanSendDoc runs when isInteropMode is false, or
                        // when the row is an excise request and the RstExcise module can run.
                        if ((!isInteropMode || NaklFunction.IsExciseRequest(row["CHARCODE"].ToString()) && msp2.CanRunModule(Globals.CurrentFirm, SubSystems.RstExcise)))
                        {
                            // CanSendDoc's out parameters overwrite both flags, so their previous
                            // values are saved and OR-ed back in. This keeps the flags raised
                            // across rows.
                            var v = mtSendKVTSelected;
                            var v1 = mtSendSpecSelected;
                            long dCode = row.IsNull("CODE") ? 0 : Convert.ToInt64(row["CODE"]);
                            CanSendDoc(pExchCode, sendStt, route, statusDpa, statusPartner, PSpecActual, dpa,
                                       out mtSendKVTSelected, out mtSendSpecSelected, dCode);
                            mtSendKVTSelected |= v;
                            mtSendSpecSelected |= v1;
                        }
                    }

                    // Any row that passes the READONLYTMPL check raises both isDelAllowed and
                    // mtSelected.
                    if (!isDelAllowed)
                        isDelAllowed = true;

                    mtSelected = true;
                    // A notation is looked up for each row by CODE, which is 0 when the value is
                    // null. Any non-empty notation keeps "del_notation" available.
                    long docCode = row.IsNull("CODE") ? 0 : Convert.ToInt64(row["CODE"]);
                    if (!String.IsNullOrEmpty(ObjHelper.GetReps.GetDocNotation(docCode)))
                    {
                        SendNotation = true;
                    }
                    // Any row whose status is not FinMonitoringConfirm makes the notation commands
                    // possible.
                    if (!isSendNotationCmd)
                        isSendNotationCmd = sendStt != DocSendStt.FinMonitoringConfirm;
                }

                // "add_notation" and "del_notation" are set together first. "del_notation" is then
                // switched off if no row already has a notation, so deleting needs an existing
                // note.
                UpdateMenuItemsState(isSendNotationCmd && !IsSelectedSDocIsNakl, (isSendNotationCmd && !IsSelectedSDocIsNakl), "add_notation", "del_notation");
                if (!SendNotation)
                {
                    UpdateMenuItemsState(false, false, "del_notation");
                }

                UpdateMenuItemsState(mtCopy, mtCopy,
                    Globals.MainWindow.GetMenuItemByName("sendERANQuery")
                    );

                // When no row passed the READONLYTMPL filter, for example because every selected
                // row is read-only, print and add-new are forced on and the send, copy and DPA
                // flags are forced off, whatever the user settings say.
                if (!mtSelected)
                {
                    mtPrint = mtAddNew = true;
                    bool empty = false;
                    mtSendRTByDoc = empty;
                    mtSendKVTSelected = empty;
                    mtSendSpecSelected = empty;
                    mtSendDPA = empty;
                    mtCopy = empty;
                }

                // && binds before ||, so editing needs partner rows with IsUserCanEditPartnerDocs,
                // or ZvitFirm rows with IsUserCanSendKVTGrpReject. Either pair is enough.
                isCanEdit = IsPartnerProc && isUserCanEditPartnerDocs || IsZvitFirmProc && isUserCanSendKVTGrpReject;

                UpdateMenuItemsState(mtAddNew && addAllowed, mtAddNew && addAllowed,
                    Globals.MainWindow.GetButtonToolByName("save_crypt_doc")
                    );
                // "sendPartner" pairs mtSendDPA with the KVT flag from CanSendDoc, while "sendDPA"
                // pairs mtCopy with the spec flag. "sendPrimary" below is on when either pair
                // holds and the registry is not closed.
                UpdateMenuItemsState(mtSendDPA && mtSendKVTSelected, mtSendDPA && mtSendKVTSelected,
                    Globals.MainWindow.GetButtonToolByName("sendPartner")
                    );
                UpdateMenuItemsState(mtCopy && mtSendSpecSelected, mtCopy && mtSendSpecSelected,
                    Globals.MainWindow.GetButtonToolByName("sendDPA")
                    );

                bool primaryEnabled = !_RstClosed && (mtSendDPA && mtSendKVTSelected || mtCopy && mtSendSpecSelected);
                UpdateMenuItemsState(primaryEnabled, primaryEnabled,
                    Globals.MainWindow.GetMenuItemByName("sendPrimary")
                    );

                // "send" is always switched off when a document is current.
                UpdateMenuItemsState(false, false, Globals.MainWindow.GetMenuItemByName("send"));

                // MailIsAddNewContent is read again here instead of using mtAddNew, so the value
                // forced when no row is selected does not affect "exportERANKvt".
                var drawUPO = IsUserAccessible(SettingsType.MailIsAddNewContent);
                UpdateMenuItemsState(drawUPO, drawUPO, Globals.MainWindow.GetMenuItemByName("exportERANKvt"));
                UpdateMenuItemsState(isCheckAllowed && mtSendDPA, isCheckAllowed && mtSendDPA, "check_doc");
                UpdateMenuItemsState(isCheckAllowed && isCanEdit, isCheckAllowed && isCanEdit, "refresh_sysfld", "recalc_doc");

                var btnSendAgain = Globals.MainWindow.GetButtonToolByName("sendAgain");
                if (btnSendAgain != null)
                {
                    // "sendAgain" needs a row that meets the re-send condition plus either the
                    // DPA-send or the copy permission, and it is skipped when the tool is absent.
                    bool v = isCanSendAgain && (mtSendDPA || mtCopy);
                    UpdateMenuItemsState(v, v, btnSendAgain);
                }

                UpdateMenuItemsState(mtAddNew, mtAddNew, Globals.MainWindow.GetMenuItemByName("exportAll"),
                    Globals.MainWindow.GetMenuItemByName("export"));

                // Restoring needs at least one trashed row and the MailIsAddForDoc setting, which
                // is forced off when no row counts as selected.
                UpdateMenuItemsState(mtSelectedInTrash && mtSendRTByDoc, mtSelectedInTrash && mtSendRTByDoc,
                    Globals.MainWindow.GetMenuItemByName("restore_from_trash")
                    );

                UpdateMenuItemsState(mtPrint, mtPrint,
                    Globals.MainWindow.GetButtonToolByName("print")
                    );

                UpdateMenuItemsState(isUserCanSendKVT && mtSelected, isUserCanSendKVT && mtSelected,
                    Globals.MainWindow.GetMenuItemByName("copy")
                    );

                UpdateMenuItemsState(mtPrint, mtPrint,
                    Globals.MainWindow.GetMenuItemByName("exportPDF")
                    );

                //отправка квитанций группой
                UpdateMenuItemsState(NTypeIsNotVR && mtSendDPA, NTypeIsNotVR && mtSendDPA,
                    Globals.MainWindow.GetMenuItemByName("sendkvtgrp"));

                var sendGrpReject = IsPartnerRoute && mtSendDPA && Globals.AllowGrpReject;
                UpdateMenuItemsState(sendGrpReject, sendGrpReject, Globals.MainWindow.GetMenuItemByName("sendkvtgrp_reject"));

                // Deleting needs MailIsAddForDoc and at least one counted row. If a trashed row is
                // in the selection, MailIsDelete is also required.
                UpdateMenuItemsState((mtSendRTByDoc && (!mtSelectedInTrash || mtSelectedInTrash && mtDelete)) && isDelAllowed, (mtSendRTByDoc && (!mtSelectedInTrash || mtSelectedInTrash && mtDelete)) && isDelAllowed, Globals.MainWindow.GetMenuItemByName("del"));

                UpdateMenuItemsState(isCanEdit, isCanEdit,
                    Globals.MainWindow.GetMenuItemByName("edit")
                    );

                UpdateMenuItemsState(true, true, "exportExcel");

                // Any row whose CHARCODE starts with neither of the two six-character prefixes
                // clears canAddNewDoc, and the loop stops at the first such row. With an empty
                // list the flag keeps its licence-based value.
                if (canAddNewDoc)
                {
                    foreach (var row in pDataRows)
                    {
                        string c = row["CHARCODE"].ToString();
                        if (!c.StartsWith("J0210903".Substring(0, 6)) && !c.StartsWith("J1203202".Substring(0, 6)))
                        {
                            canAddNewDoc = false;
                            break;
                        }
                    }
                }
                // "createlinkeddocs" is switched back on for any current document after being
                // switched off at the top.
                UpdateMenuItemsState(true, true, "createlinkeddocs");

                UpdateMenuItemsState(isUserCanSendKVT && RTZvitFirmRoute, isUserCanSendKVT && RTZvitFirmRoute, "addExciseEUonEI");
                UpdateMenuItemsState(CnDocNpp1 && canAddNewDoc, CnDocNpp1 && canAddNewDoc, "addRefillOrd");
                UpdateMenuItemsState(CnDocNpp2 && canAddNewDoc, CnDocNpp2 && canAddNewDoc, "addExciseNaklP");
                UpdateMenuItemsState(isUserCanSendKVT && CnDocNpp0, isUserCanSendKVT && CnDocNpp0, "addExciseMIorDI_HZU");
                UpdateMenuItemsState(isUserCanSendKVT && CnDocNpp3, isUserCanSendKVT && CnDocNpp3, "addNewVerAN");
                UpdateMenuItemsState(isUserCanSendKVT && FuelExciseNakl, isUserCanSendKVT && FuelExciseNakl, "addSecondCopy");
                // Adding this document requires exactly one row in the list, from a partner route,
                // of type ENZ4.
                UpdateMenuItemsState(isUserCanSendKVT && cnt1 && IsPartnerProc && SenderRejectRT, isUserCanSendKVT && cnt1 && IsPartnerProc && SenderRejectRT, "addproutANoninAN");

                UpdateMenuItemsState(true, true, ("doc_info"));
            }
            else
            {
                // Without a current document, the listed document actions get false for the first
                // state argument and null for the second. "add_docs_to_rnn" gets the reverse pair.
                UpdateMenuItemsState(false, null,
                    "check_NDS", "check_Nakl",
                    "exportERANKvt",
                    "refresh_sysfld",
                    "save_crypt_doc",
                    "send",
                    "check_doc",
                    "copy",
                    "del",
                    "edit",
                    "print_rst",
                    "print",
                    "exportRst",
                    "sendPrimary",
                    "addprdodonnakl", "export",
                    "sendAgain",
                    "select_all", "deselect", "select",
                    "exportAll", "exportPDF", "print",
                    "query_paper", "sendkvtgrp", "sendPartner", "sendDPA", "sendPrimary",
                    "restore_from_trash", "archiveDocs", "archiveAllDocs",
                    "NextXchgStep", "set_conv_tax_payer", "copyoutgoingtoincoming", "add_merged_nakl",
                    "sendkvtgrp_reject",
                    "exportExcel",
                    "add_notation", "del_notation",
                    "add_procuratory",
                    "addproutconsolednakl",
                    "degroupdocs",
                    "addproutnakloninnakl",
                    "doc_info");
                UpdateMenuItemsState(null, false,
                    Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));
            }
            // The caption is fixed on every call. Print and export of the registry need both the
            // print flag, possibly forced on when no row counts as selected, and a current
            // document.
            var cbtn = Globals.MainWindow.GetButtonToolByName("print_rst");
            if (cbtn != null)
            {
                cbtn.SharedProps.Caption = "Друк реєстру";
                UpdateMenuItemsState(mtPrint && curDoc, mtPrint && curDoc, "print_rst", "exportRst");
            }
            // The grid filter operation follows _GridFilterEnabled on every call, and a closed
            // registry later overrides it with false, false.
            ZvitClientInterface.GridController.SetActiveFilterOperation(!_GridFilterEnabled, _GridFilterEnabled);

            var placeToolContainer = Globals.MainWindow.GetPopupControlContainerToolByName(MenuUtils.BTN_EXCISE_SPOILER);
            if (placeToolContainer != null)
            {
                // The excise spoiler tool is visible and enabled only outside demo mode and when
                // Globals.ShowExciseSpoiler is set.
                bool isAccess = !Globals.DemoMode && Globals.ShowExciseSpoiler;
                placeToolContainer.SharedProps.Visible = isAccess;
                placeToolContainer.SharedProps.Enabled = isAccess;

                //подгрузка спойлера при клике на кнопку
                placeToolContainer.BeforeToolDropdown -= Spoiler_BeforeToolDropdown;
                // UpdateMenu runs repeatedly, so the handler is removed before it is added. This
                // keeps exactly one subscription, since removing a handler that is not attached
                // does nothing for a .NET event.
                placeToolContainer.BeforeToolDropdown += Spoiler_BeforeToolDropdown;
            }

            // A closed registry forces these tools off last, overriding any state computed above.
            if (_RstClosed)
            {
                UpdateMenuItemsState(false, false, "copy", "print", "addprimarydoc", "send",
                    "sendPrimary", "show_grid_controller", "groupby_action", "sendAgain",
                    "sendkvtgrp_reject",
                "info_in_check_proto", "addproutnakloninnakl", "add_docs_to_rnn",
                "add_procuratory");
                ZvitClientInterface.GridController.SetActiveFilterOperation(false, false);
            }
            else
            {
                // "unarchive" is visible and enabled only when Globals.InZvit is set.
                // "add_docs_to_rnn" then gets null for the first state argument, and its second
                // requires IsUserCanSendKVT and a hardware key reported by the main window.
                var cButton = Globals.MainWindow.GetMenuItemByName("unarchive");
                if (cButton != null)
                {
                    cButton.SharedProps.Enabled = cButton.SharedProps.Visible = Globals.InZvit;
                }
                UpdateMenuItemsState(null, isUserCanSendKVT && Globals.MainWindow.HWKeyPresent,
                    Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));

            }
            // Without IsUserCanSendKVTGrp, group sending is switched off even if NTypeIsNotVR
            // enabled it earlier.
            if (!this.IsUserAccessible(SettingsType.IsUserCanSendKVTGrp))
            {
                UpdateMenuItemsState(false, false, "sendkvtgrp");
            }
            var butTool = Globals.MainWindow.GetMenuItemByName("sent_document_to_site");
            if (butTool != null)
            {
                // This tool is always enabled but is visible only when Globals.CurrentFirmDept is
                // empty.
                butTool.SharedProps.Visible = Globals.CurrentFirmDept.Length == 0;
                butTool.SharedProps.Enabled = true;
            }
            // "get_document_from_site" and "publish_doc" are always hidden and disabled here.
            butTool = Globals.MainWindow.GetMenuItemByName("get_document_from_site");
            if (butTool != null)
            {
                butTool.SharedProps.Visible = false;
                butTool.SharedProps.Enabled = false;
            }
            butTool = Globals.MainWindow.GetMenuItemByName("publish_doc");
            if (butTool != null)
            {
                butTool.SharedProps.Visible = butTool.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// The spoiler container is looked up by name again instead of using sender. Its control is
        /// cast to UCExciseSpoiler and refreshed each time the dropdown opens, so its data is
        /// loaded on demand.
        /// </summary>
        private void Spoiler_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            var container = Globals.MainWindow.GetPopupControlContainerToolByName(MenuUtils.BTN_EXCISE_SPOILER);
            if (container != null)
            {
                ((UCExciseSpoiler)container.Control).RefreshData();
            }
        }
        #endregion
        private string GetFJ()
        {
            return Globals.IsCurrFirmJur ? "J" : "F";
        }

        private void add_notation_Execute(ToolBase tool)
        {
            // The method returns without changes when GetRecord yields null or an empty
            // dictionary. Otherwise the "NAME" entry becomes the notation text.
            Dictionary<string, object> items = EvreTix.FormZvitSpr.GetRecord(2037);
            if (items == null || items.Count == 0)
                return;

            string notation = items["NAME"].ToString();
            var infos = this.GetDocInfoList();
            var cardCodesList = new List<long>();
            var archCardCodesList = new List<long>();
            // Non-archived documents go through SetNotationFromUser, whose returned text lists the
            // documents that were not updated. Archived documents go through
            // IRDHistory.SetNotation, whose result is not used. Each service is called only when
            // its list is non-empty.
            foreach (var info in infos)
            {
                if (!info.IsArchivedDoc)
                {
                    cardCodesList.Add(info.CardCode);
                }
                else
                {
                    archCardCodesList.Add(info.CardCode);
                }
            }
            string ret = null;
            if (cardCodesList.Count > 0)
            {
                ret = ObjHelper.GetReps.SetNotationFromUser(notation, cardCodesList, Globals.UserLogin);
            }

            if (archCardCodesList.Count > 0)
            {
                MELVILIAEnvironment.GetObject<IRDHistory>().SetNotation(archCardCodesList, notation, Globals.UserLogin);
            }

            // Any non-empty result is shown in a text form after a header line. Otherwise a
            // success message is shown, and that happens even when both lists were empty. The
            // document list is then reloaded.
            if (!String.IsNullOrEmpty(ret))
            {
                ZvitClientInterface.FormTextPrm.CallFormTextPrm(DateTime.Today.Year,
                    "Примітку збережено для документів за вийнятком наступних:" + Environment.NewLine + Environment.NewLine + ret,
                    "Збереження примітки");
            }
            else
            {
                ZvitClientInterface.MsgBox.Show("Примітку збережено", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            ShowDocs();
        }
        private void del_notation_execute(ToolBase tool)
        {
            string notation = String.Empty;
            var infos = this.GetDocInfoList();
            var cardCodesList = new List<long>();
            var archCardCodesList = new List<long>();
            // Only documents, archived or not, that already have a notation according to
            // GetDocNotation are passed on. The two setter calls then receive String.Empty as the
            // notation, and the same reporting and reloading follow.
            foreach (var info in infos)
            {
                if (!String.IsNullOrEmpty(ObjHelper.GetReps.GetDocNotation(info.CardCode)))
                {
                    if (!info.IsArchivedDoc)
                    {
                        cardCodesList.Add(info.CardCode);
                    }
                    else
                    {
                        archCardCodesList.Add(info.CardCode);
                    }
                }

            }
            string ret = null;
            if (cardCodesList.Count > 0)
            {
                ret = ObjHelper.GetReps.SetNotationFromUser(notation, cardCodesList, Globals.UserLogin);
            }

            if (archCardCodesList.Count > 0)
            {
                MELVILIAEnvironment.GetObject<IRDHistory>().SetNotation(archCardCodesList, notation, Globals.UserLogin);
            }

            if (!String.IsNullOrEmpty(ret))
            {
                ZvitClientInterface.FormTextPrm.CallFormTextPrm(DateTime.Today.Year,
                    "Примітку видалено для документів за вийнятком наступних:" + Environment.NewLine + Environment.NewLine + ret,
                    "Видалення примітки");
            }
            else
            {
                ZvitClientInterface.MsgBox.Show("Примітку видалено", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            ShowDocs();
            ShowDocs();
        }
    }
}
