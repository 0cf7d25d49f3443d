/*
 * Works out which main-window toolbar and menu items are visible and enabled for this excise
 * document register, and runs a few of its menu commands. UpdateMenu first reads the user's
 * permissions through IsUserAccessible. When a document is current, it walks every selected grid
 * row and folds each row's route, send status, type and code columns into flags meaning "at least
 * one selected row qualifies". Those flags, together with the permissions, are passed to
 * UpdateMenuItemsState, and the _RstClosed block near the end overrides earlier settings. The
 * notation handlers split the selected documents into archived and live ones, write to a separate
 * store for each, report failures and reload the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EvreTix;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;
using ZvitClientInterface;
using ZvitClientInterface.Client;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using MELVILIA.Config;
using Infragistics.Win.UltraWinListView;
using Common.UI;
using Newtonsoft.Json;
using EvreTix.RTFDoc;
using ZvitData;
using DevExpress.XtraEditors;

namespace ZvitDocFlowGUI.Rst.V2 {
    public partial class UCExciseAlcoRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabUserControl5, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp {
        #region ITabUserControl Members

        /// <summary>
        /// Order matters in this method: several items are set more than once, and the last call
        /// wins. For example, "createlinkeddocs" is disabled near the top and re-enabled only when
        /// a document is current, and the closed-register block at the end switches off items the
        /// selection branch may have enabled.
        /// </summary>
        public void UpdateMenu() {
            ToolBase menu;
            // The value is true whenever GetCurDocInfo returns a row, even when several rows are
            // selected; canPrn1 below is the test for exactly one row.
            bool oneRowSelected = GetCurDocInfo() != null;

            // Adding is switched off for this register, and linked-document creation stays off
            // unless a current document turns it back on later.
            UpdateMenuItemsState(false, false, Client.Globals.MainWindow.GetMenuItemByName("add"));
            UpdateMenuItemsState(false, false, "createlinkeddocs");

            menu = Client.Globals.MainWindow.GetMenuItemByName("page_nums_on_print");
            // Visibility and enablement come from the same permission through a chained
            // assignment, so the item is either shown and usable or hidden.
            if (menu != null) menu.SharedProps.Visible = menu.SharedProps.Enabled = IsUserAccessible(SettingsType.PageNumsOnPrint);

            bool bCanEdit = IsUserAccessible(SettingsType.DocEdit);
            bool bCanDelete = IsUserAccessible(SettingsType.DocDel);
            bool bCanEditReadonlyTmpl = IsUserAccessible(SettingsType.DocEditReadonlyDoc);
            // Printing is gated by the page-numbers-on-print permission; no separate print
            // permission is read.
            bool bCanPrint = IsUserAccessible(SettingsType.PageNumsOnPrint);
            bool bCanSend = IsUserAccessible(SettingsType.DocSend);

            bool bCanSendDpa = IsUserAccessible(SettingsType.DocSendDPA);
            bool bSendPrimary = IsUserAccessible(SettingsType.DocSendPrimary);

            bool bExportToXML = IsUserAccessible(SettingsType.ExportXML);
            bool bCanRangeSelectOther = IsUserAccessible(SettingsType.RstCanRangeSelectOther);

            menu = Client.Globals.MainWindow.GetMenuItemByName("refresh");//кнопка обновление реестра всегда видима
            menu.SharedProps.Visible = true;

            // Adding a notification letter needs only the edit right.
            bool bExists = bCanEdit;
            UpdateMenuItemsState(bExists, bExists, Client.Globals.MainWindow.GetMenuItemByName("addnotifletter"));

            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetButtonToolByName("show_grid_controller"));
            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("select_all"));
            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("find"));
            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("deselect"));
            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("exportRst"));
            Client.Globals.MainWindow.SetMenuItemCaption("comparisonERPN", "Звірка документів з ЄРАН");

            menu = Client.Globals.MainWindow.GetMenuItemByName("groupby_action");
            if (menu != null) {
                UpdateMenuItemsState(true, true, menu);
                ((StateButtonTool)menu).Checked = _GroupBoxEnabled;
            }

            menu = Client.Globals.MainWindow.GetMenuItemByName("importXMLPCKZVBZDI");
            // If the user lacks the XML-import right, this item is not touched here. In ComForm
            // interop mode import is enabled without the edit right; in other modes it needs
            // bCanEdit.
            if (menu != null && IsUserAccessible(SettingsType.DocImportXML)) {
                if (Client.Globals.InteropMode == PrgInteropMode.ComForm) {
                    UpdateMenuItemsState(true, true, menu);
                } else {
                    UpdateMenuItemsState(bCanEdit, bCanEdit, menu);
                }
            }
            UpdateMenuItemsState(bCanEdit, bCanEdit, "addnewexcise");
            UpdateMenuItemsState(true, true, "info_in_check_proto");
            UpdateMenuItemsState(false, false, "add_rec");
            UpdateMenuItemsState(false, false, "del_rec");
            UpdateMenuItemsState(false, false, "edit_rec");
            UpdateMenuItemsState(false, false, "move");

            // This stays null when no document is current, and it is only read inside the branch
            // below.
            List<DataRow> selectedRows = null;
            if (oneRowSelected) {
                #region Проверка форм документов
                // Each flag starts false, and any row that meets its condition turns it on; no
                // later row turns it off. Each flag therefore means "at least one selected row".
                // alreadyPrinted works the same way: one read-only template row in the selection
                // is enough to set it.
                bool canSend = false;
                bool canDpa = false;
                bool uncheckedDoc = false;
                bool licenseExists = false;
                bool hideAllBtns = false;
                bool canDelDocumindows = false;
                bool noneConverted = false;
                bool canGrpRej = false;
                bool packedToSend = false;
                bool alreadyPrinted = false;
                bool canReject = false;
                bool canCancel = false;
                bool hasNonLocal = false;
                bool bInTrash = false;
                bool canRecall = false;
                bool unpackable = false;
                bool canExciseEU = false;
                bool canSecondCopy = false;
                bool canWriteOffs = false;
                bool exciseNakl = false;
                bool bCanEditAndGive = false;

                selectedRows = GetDocInfoListRst();
                // When the grid reports no selected rows, for example after a hotkey, the binding
                // source's current row is used, so the loop still sees one row.
                if (selectedRows.Count == 0 && bsDocs.Current != null) //горячая клавиша не срабатывает для грида
                {
                    selectedRows.Add((bsDocs.Current as DataRowView).Row);
                }
                // Menu items that act on a single document check this value, because the flags
                // alone cannot tell one row from many.
                bool canPrn1 = (selectedRows.Count == 1);


                IProtect license = MELVILIAEnvironment.GetObject<IProtect>();

                // && binds tighter than ||. isDemo is true in demo mode, or when the program is
                // not running as a COM server and the license does not allow the module. In
                // ComServer mode the license check is skipped.
                bool isDemo =
                    Client.Globals.DemoMode ||
                    Client.Globals.InteropMode != PrgInteropMode.ComServer &&
                    !license.CanRunModule(Client.Globals.CurrentFirm, SubSystems.AlcoEXCIZE);
                long fc = Client.Globals.CurrentFirmResolved;

                foreach (DataRow row in selectedRows) {

                    // A read-only template row only sets alreadyPrinted and skips every other
                    // check. A selection made only of such rows leaves hideAllBtns false, which
                    // triggers the override further down.
                    bool bIsReadonlyTmpl = (Convert.ToInt32(row["READONLYTMPL"]) != 0);

                    if (bIsReadonlyTmpl) {
                        alreadyPrinted = true;
                        continue;
                    }

                    DocSendStt status = (DocSendStt)Convert.ToInt32(row["SENDSTT"]);
                    RTFDocRoute ct = (RTFDocRoute)Convert.ToInt16(row["ROUTE"]);
                    NaklProcSpeciality speciality = (NaklProcSpeciality)Convert.ToInt16(row["PROCSPEC"]);
                    // Local-route rows get no mail address type (null). Every other route is
                    // treated as DPA.
                    MailAddrType? sendDPAMAT = ((RTFDocRoute)Convert.ToInt32(row["ROUTE"])) == RTFDocRoute.Local ? null : (MailAddrType?)MailAddrType.DPA;
                    // Null SENDDPA and SENDPERSON values are replaced by a fixed fallback code
                    // before the cast, so the comparisons below see that code instead of failing
                    // on DBNull.
                    NaklStatus sendDPAPacketStt = (NaklStatus)(row.IsNull("SENDDPA") ? 100 : Convert.ToInt16(row["SENDDPA"]));
                    NaklStatus sendPersonStt = (NaklStatus)(row.IsNull("SENDPERSON") ? 100 : Convert.ToInt16(row["SENDPERSON"]));
                    SDoc sdocType_E = (SDoc)Convert.ToInt16(row["SDOCTYPE_E"]);
                    DFXchgCode? sdocXchgCode = row.IsNull("XCHGCODE") ? null : (DFXchgCode?)Convert.ToInt16(row["XCHGCODE"]);
                    // Null COP, CCOP and HZ values become 0, which fails the ==1 and ==2 tests
                    // below, so such rows never enable write-offs or second copies.
                    int nop = (row.IsNull("COP") ? 0 : Convert.ToInt16(row["COP"]));
                    int clop = (row.IsNull("CCOP") ? 0 : Convert.ToInt16(row["CCOP"]));
                    int hz = (row.IsNull("HZ") ? 0 : Convert.ToInt32(row["HZ"]));

                    // Write-offs need one of the two Nakl10 document types with HZ equal to 1.
                    if (!canWriteOffs && (sdocType_E == SDoc.Nakl10_136 || sdocType_E == SDoc.Nakl10_137) && hz == 1) {
                        canWriteOffs = true;
                    }

                    if (!canExciseEU && sdocType_E == SDoc.NaklAlco && ct == RTFDocRoute.Local) {
                        canExciseEU = true;
                    }

                    if (!exciseNakl && sdocType_E == SDoc.NaklAlco) {
                        exciseNakl = true;
                    }

                    if (!uncheckedDoc)
                        uncheckedDoc = (status == DocSendStt.Created);

                    // Any local or proxy row makes the selection unpackable, which, together with
                    // the send right, enables save_crypt_doc.
                    if (!unpackable) {
                        if (ct == RTFDocRoute.Local || speciality == NaklProcSpeciality.Proxy) {
                            unpackable = true;
                        }
                    }

                    if (!canSecondCopy) {
                        // Example: a local-route excise invoice with COP=1 and CCOP=2 enables
                        // addSecondCopy. The same row with a null CCOP (read as 0) does not.
                        canSecondCopy = (NaklFunction.IsAlcoExciseInvoice(row["CHARCODE"].ToString()) || NaklFunction.IsAlcoExciseUpdate(row["CHARCODE"].ToString())) && (nop == 1 && clop == 2) && ct == RTFDocRoute.Local;
                    }

                    // Local rows allow cancelling. Non-local rows set hasNonLocal, and when they
                    // are PackedToSend they also set packedToSend, and set canGrpRej unless the
                    // row is a proxy.
                    if (ct == RTFDocRoute.Local) {
                        canCancel = true;
                    } else {
                        if (status == DocSendStt.PackedToSend && sendDPAMAT != MailAddrType.Paper) {
                            if (speciality != NaklProcSpeciality.Proxy) {
                                canGrpRej = true;
                            }
                            packedToSend = true;
                        }
                        hasNonLocal = true;
                    }
                    if (!canRecall && sendDPAPacketStt == NaklStatus.SendError) {
                        canRecall = true;
                    }

                    // For local or proxy rows, licenseExists (which drives sendAgain) is set in
                    // two cases. The first is when the DPA packet status is none of Sent,
                    // SendError or WaitReceiptOnTime and the document is not CheckedForPrn. The
                    // second is when the personal status is PaperProxyMade or WaitReceipt, the
                    // send status is at least SentButNotReceipted but not DelWaiting, and the last
                    // group holds. The && groups are evaluated before the ||.
                    if (ct == RTFDocRoute.Local || speciality == NaklProcSpeciality.Proxy) {
                        if ((sendDPAPacketStt != NaklStatus.Sent &&
                             sendDPAPacketStt != NaklStatus.SendError &&
                             sendDPAPacketStt != NaklStatus.WaitReceiptOnTime &&
                             status != DocSendStt.CheckedForPrn) ||
                            (sendPersonStt == NaklStatus.PaperProxyMade || sendPersonStt == NaklStatus.WaitReceipt) &&
                            ((int)status >= (int)DocSendStt.SentButNotReceipted &&
                             status != DocSendStt.DelWaiting) &&
                            (ct != RTFDocRoute.Local ||
                             speciality != NaklProcSpeciality.Proxy ||
                             sendDPAPacketStt != NaklStatus.SendError &&
                             sendDPAPacketStt != NaklStatus.WaitReceiptOnTime)) {
                            licenseExists = true;
                        }
                    }

                    // INTRASH equal to 1 marks a trashed row. Because bInTrash is never reset, the
                    // send check below is also skipped for every row that comes after the first
                    // trashed row.
                    if (!row.IsNull("INTRASH") && Convert.ToInt16(row["INTRASH"]) == 1) {
                        bInTrash = true;
                    }

                    if (!bInTrash) {
                        // Outside demo mode every row is checked for sending. In demo mode only
                        // excise requests are checked, and only when the firm is licensed for the
                        // tobacco excise request module.
                        if (!isDemo || NaklFunction.IsExciseRequest(row["CHARCODE"].ToString()) && license.CanRunModule(Client.Globals.CurrentFirm, SubSystems.TOBACCO_EXCIZE_REQUEST)) {
                            // CanSendDoc overwrites both out parameters. The previous values are
                            // saved here and OR-ed back afterwards, so canSend and canDpa end up
                            // meaning "some row can be sent".
                            bool _canSend = canSend;
                            bool _canDpa = canDpa;
                            CanSendDoc(sdocXchgCode, status, ct, sendDPAPacketStt, sendPersonStt, speciality, sendDPAMAT, out canSend, out canDpa);
                            canSend |= _canSend;
                            canDpa |= _canDpa;
                        }
                    }

                    canDelDocumindows |= status == DocSendStt.ErrXMLFormMakk ||
                                         status == DocSendStt.ErrXMLFormMakkF ||
                                         status == DocSendStt.ErrSignMakk ||
                                         status == DocSendStt.ErrSignUncritical ||
                                         status == DocSendStt.ErrSignUncriticalSend ||
                                         status == DocSendStt.ApprovedByUser3 ||
                                         status == DocSendStt.Rejected;

                    if (!noneConverted) {
                        noneConverted = sdocXchgCode.HasValue;
                    }

                    // The flag becomes true for every row that gets this far, so it is true
                    // exactly when at least one selected row is not a read-only template.
                    hideAllBtns |= true;

                    // A null CODE is looked up as 0.
                    long docCode = row.IsNull("CODE") ? 0 : Convert.ToInt64(row["CODE"]);
                    // A non-empty notation on any selected document allows del_notation. Without
                    // one, the removal item is switched off again just after being enabled.
                    if (!String.IsNullOrEmpty(ObjHelper.GetReps.GetDocNotation(docCode))) {
                        bCanEditAndGive = true;
                    }

                    // The flag is true if any selected row has a status other than Rejected.
                    if (!canReject)
                        canReject = status != DocSendStt.Rejected;
                }

                #region Устанавливаем видимость кнопок в зависимости от состояния реестра и проверки документов

                // The notation items need at least one non-rejected row and no read-only template
                // row in the selection.
                UpdateMenuItemsState(canReject && !alreadyPrinted, canReject && !alreadyPrinted, new string[] {
                    "add_notation", "del_notation"
                });

                if (!bCanEditAndGive) {
                    UpdateMenuItemsState(false, false, new string[] {
                        "del_notation"
                    });
                }


                UpdateMenuItemsState(bCanSendDpa, bCanSendDpa, Client.Globals.MainWindow.GetMenuItemByName("sendERANQuery"));

                // This branch runs only when every selected row was a read-only template. Print
                // and the send permission are then forced on, and XML export, partner sending and
                // DPA sending are forced off.
                if (!hideAllBtns) {
                    bCanPrint = bCanSend = true;
                    bExportToXML = false;
                    canDpa = false;
                    canSend = false;
                    bCanSendDpa = false;
                    bSendPrimary = false;
                }

                // Editing is allowed if some row is non-local and the user may delete, or if some
                // row is local and the user may edit read-only documents. The same value also
                // gates refresh_sysfld and recalc_doc.
                bool isNormalEdit = (hasNonLocal && bCanDelete) || (canCancel && bCanEditReadonlyTmpl);
                UpdateMenuItemsState(bCanSend && unpackable, bCanSend && unpackable, Client.Globals.MainWindow.GetButtonToolByName("save_crypt_doc"));

                UpdateMenuItemsState(bSendPrimary && canSend, bSendPrimary && canSend, Client.Globals.MainWindow.GetButtonToolByName("sendPartner"));

                UpdateMenuItemsState(bCanSendDpa && canDpa, bCanSendDpa && canDpa, Client.Globals.MainWindow.GetButtonToolByName("sendDPA"));

                // sendPrimary needs an open register and either a partner-sendable row with the
                // primary-send right or a DPA-sendable row with the DPA right.
                UpdateMenuItemsState(!_RstClosed && (bSendPrimary && canSend || bCanSendDpa && canDpa), !_RstClosed && (bSendPrimary && canSend || bCanSendDpa && canDpa), Client.Globals.MainWindow.GetMenuItemByName("sendPrimary"));

                UpdateMenuItemsState(false, false, Client.Globals.MainWindow.GetMenuItemByName("send"));

                // The DocSend permission is read again here, so the forced value from the
                // read-only override above does not affect this item.
                UpdateMenuItemsState(IsUserAccessible(SettingsType.DocSend), IsUserAccessible(SettingsType.DocSend), Client.Globals.MainWindow.GetMenuItemByName("exportERANKvt"));

                UpdateMenuItemsState(uncheckedDoc && bSendPrimary, uncheckedDoc && bSendPrimary, "check_doc");

                UpdateMenuItemsState(uncheckedDoc && isNormalEdit, uncheckedDoc && isNormalEdit, new string[] {
                    "refresh_sysfld", "recalc_doc"
                });

                menu = Client.Globals.MainWindow.GetButtonToolByName("sendAgain");
                if (menu != null) {
                    // Resending needs a row that passed the licenseExists test and either the
                    // primary-send or the DPA-send right.
                    bool exists = licenseExists && ((bSendPrimary || bCanSendDpa));
                    UpdateMenuItemsState(exists, exists, menu);
                }


                UpdateMenuItemsState(bCanSend, bCanSend, new ToolBase[] {
                    Client.Globals.MainWindow.GetMenuItemByName("exportAll"), Client.Globals.MainWindow.GetMenuItemByName("export")
                });
                // Restoring from trash needs a trashed row and the XML-export right.
                UpdateMenuItemsState(bInTrash && bExportToXML, bInTrash && bExportToXML, Client.Globals.MainWindow.GetMenuItemByName("restore_from_trash"));

                UpdateMenuItemsState(bCanPrint, bCanPrint, Client.Globals.MainWindow.GetButtonToolByName("print"));
                UpdateMenuItemsState(bCanEdit && hideAllBtns, bCanEdit && hideAllBtns, Client.Globals.MainWindow.GetMenuItemByName("copy"));

                UpdateMenuItemsState(bCanPrint, bCanPrint, Client.Globals.MainWindow.GetMenuItemByName("exportPDF"));

                UpdateMenuItemsState(canGrpRej && bSendPrimary, canGrpRej && bSendPrimary, Client.Globals.MainWindow.GetMenuItemByName("sendkvtgrp"));
                // Rejecting a group receipt also requires the global AllowGrpReject setting.
                bool exists2 = (packedToSend && bSendPrimary && Client.Globals.AllowGrpReject);
                UpdateMenuItemsState(exists2, exists2, Client.Globals.MainWindow.GetMenuItemByName("sendkvtgrp_reject"));

                // Deletion needs the XML-export right and at least one row with an exchange code.
                // If the selection contains trashed rows, it also needs the RstCanRangeSelectOther
                // right.
                UpdateMenuItemsState(bExportToXML && (!bInTrash || (bInTrash && bCanRangeSelectOther)) && noneConverted, bExportToXML && (!bInTrash || (bInTrash && bCanRangeSelectOther)) && noneConverted, Client.Globals.MainWindow.GetMenuItemByName("del"));
                UpdateMenuItemsState(isNormalEdit, isNormalEdit, Client.Globals.MainWindow.GetMenuItemByName("edit"));

                UpdateMenuItemsState(true, true, "exportExcel");
                UpdateMenuItemsState(true, true, "createlinkeddocs");

                UpdateMenuItemsState(bCanEdit && canExciseEU, bCanEdit && canExciseEU, "addExciseEUonEI");

                UpdateMenuItemsState(bCanEdit && canWriteOffs, bCanEdit && canWriteOffs, "addExciseMIorDI_HZU");

                UpdateMenuItemsState(bCanEdit && canSecondCopy, bCanEdit && canSecondCopy, "addSecondCopy");

                // Because canPrn1 requires exactly one row, hasNonLocal and exciseNakl here
                // describe that single document.
                UpdateMenuItemsState(bCanEdit && canPrn1 && hasNonLocal && exciseNakl, bCanEdit && canPrn1 && hasNonLocal && exciseNakl, "addproutANoninAN");

                UpdateMenuItemsState(true, true, "doc_info");

                #endregion
                #endregion
            } else {
                // With no current document, all these items get false for enablement and null for
                // the other argument.
                UpdateMenuItemsState(false, null,
                                     "check_NDS", "check_Nakl", "exportERANKvt", "refresh_sysfld",
                                     "save_crypt_doc", "send", "check_doc", "copy", "del", "edit",
                                     "print_rst", "print", "exportRst", "sendPrimary", "addprdodonnakl",
                                     "export", "sendAgain",
                                     "select_all", "deselect", "select", "exportAll", "exportPDF", "print",
                                     "query_paper", "sendkvtgrp", "sendPartner",
                                     "sendDPA", "sendPrimary", "restore_from_trash", "archiveDocs",
                                     "archiveAllDocs", "NextXchgStep", "set_conv_tax_payer",
                                     "copyoutgoingtoincoming", "add_merged_nakl", "sendkvtgrp_reject",
                                     "exportExcel", "add_notation", "del_notation", "add_procuratory",
                                     "addproutconsolednakl", "degroupdocs", "addproutnakloninnakl",
                                     "doc_info");

                // This item is set again further down when the register is open.
                UpdateMenuItemsState(null, false, Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));
            }

            menu = Client.Globals.MainWindow.GetButtonToolByName("print_rst");
            if (menu != null) {
                menu.SharedProps.Caption = "Друк реєстру";
                // Register printing and export need the print right and a current document. They
                // are only re-set when the print_rst tool exists, which overrides the earlier
                // enabling of exportRst.
                UpdateMenuItemsState(bCanPrint && oneRowSelected, bCanPrint && oneRowSelected, "print_rst", "exportRst");

            }

            // The grid filter operations are switched from _GridFilterEnabled, and switched off
            // entirely again if the register is closed.
            GridController.SetActiveFilterOperation(!_GridFilterEnabled, _GridFilterEnabled);

            menu = Client.Globals.MainWindow.GetPopupControlContainerToolByName(MenuUtils.BTN_EXCISE_SPOILER);
            if (menu != null) {
                // The spoiler button is shown only outside demo mode and when the global
                // ShowExciseSpoiler setting is on.
                bool enabled = !Client.Globals.DemoMode && Client.Globals.ShowExciseSpoiler;
                menu.SharedProps.Visible = enabled;
                menu.SharedProps.Enabled = enabled;
                // Removing the handler before adding it keeps exactly one subscription across
                // repeated UpdateMenu calls. Without the removal, each refresh would attach
                // another handler and RefreshData would run several times per dropdown.
                menu.BeforeToolDropdown -= Spoiler_BeforeToolDropdown;
                menu.BeforeToolDropdown += Spoiler_BeforeToolDropdown;
            }
            // A closed register disables these items even if the selection logic above enabled
            // them.
            if (_RstClosed) {
                UpdateMenuItemsState(false, false, "copy", "print", "addprimarydoc",
                                         "send", "sendPrimary",
                                         "show_grid_controller", "groupby_action", "sendAgain",
                                         "sendkvtgrp_reject", "info_in_check_proto", "addproutnakloninnakl", "add_docs_to_rnn",
                                         "add_procuratory");

                GridController.SetActiveFilterOperation(false, false);
            } else {
                menu = Client.Globals.MainWindow.GetMenuItemByName("unarchive");
                if (menu != null) {
                    // Unarchiving is offered only when Client.Globals.InZvit is true.
                    menu.SharedProps.Enabled = menu.SharedProps.Visible = Client.Globals.InZvit;
                }
                // In an open register the second argument for this item needs both the edit right
                // and a hardware key.
                UpdateMenuItemsState(null, bCanEdit && Client.Globals.MainWindow.HWKeyPresent, Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));
            }
            bool canSndKvtGrp = IsUserAccessible(SettingsType.KvtGrp);
            // The KvtGrp permission can only switch group receipts off; it never enables them.
            if (!canSndKvtGrp) {
                UpdateMenuItemsState(false, false, "sendkvtgrp");
            }

            ToolBase b = Client.Globals.MainWindow.GetMenuItemByName("sent_document_to_site");
            if (b != null) {
                // The item is visible only when the current firm department string has zero
                // length, and it is always enabled.
                b.SharedProps.Visible = (Client.Globals.CurrentFirmDept.Length == 0);
                b.SharedProps.Enabled = true;
            }
            b = Client.Globals.MainWindow.GetMenuItemByName("get_document_from_site");
            if (b != null) {
                b.SharedProps.Visible = false;
                b.SharedProps.Enabled = false;
            }
            menu = Client.Globals.MainWindow.GetMenuItemByName("publish_doc");
            if (menu != null) {
                menu.SharedProps.Visible = menu.SharedProps.Enabled = false;
            }

        }

        /// <summary>
        /// Refreshes the spoiler control's data just before its dropdown opens, by casting the
        /// popup tool's control to UCExciseSpoiler. Nothing happens if the tool is not found.
        /// </summary>
        void Spoiler_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e) {
            PopupControlContainerTool menu = Client.Globals.MainWindow.GetPopupControlContainerToolByName(MenuUtils.BTN_EXCISE_SPOILER);
            if (menu != null) {
                ((EvreTix.Excise.Spoiler.UCExciseSpoiler)menu.Control).RefreshData();
            }
        }


        /// <summary>
        /// Returns "J" when Client.Globals.IsCurrFirmJur is true, otherwise "F".
        /// </summary>
        private string GetFJ() {
            if (!Client.Globals.IsCurrFirmJur) {
                return "F";
            }
            return "J";
        }



        private void add_notation_Execute(ToolBase tool) {
            // If the lookup returns null or an empty record, the method returns without changing
            // any notation.
            Dictionary<string, object> settingsVal = FormZvitSpr.GetRecord(2037);
            if (settingsVal == null || settingsVal.Count == 0) return;

            // The notation text is taken from the record's NAME field.
            string notationTxt = settingsVal["NAME"].ToString();
            PDRstUtils.DocInfoList cardCodes = GetDocInfoList();
            List<long> toSet = new List<long>();
            List<long> archiveDocToSet = new List<long>();
            // Archived documents go to the archive history store, and the others go to the
            // repository. Only the repository call returns the IDs that failed.
            foreach (PDRstUtils.DocInfo di in cardCodes) {
                if (di.IsArchivedDoc) {
                    archiveDocToSet.Add(di.CardCode);
                    continue;
                }
                toSet.Add(di.CardCode);
            }
            String failedIDs = null;
            if (toSet.Count > 0) {
                failedIDs = ObjHelper.GetReps.SetNotationFromUser(notationTxt, toSet, Client.Globals.UserLogin);
            }
            if (archiveDocToSet.Count > 0) {
                MELVILIAEnvironment.GetObject<ZvitInterface.Archive.IRDHistory>().SetNotation(archiveDocToSet, notationTxt, Client.Globals.UserLogin);
            }
            // An empty or null failure list means every live document was updated. Otherwise the
            // failed IDs are shown in a text form.
            if (String.IsNullOrEmpty(failedIDs)) {
                MsgBox.Show("Примітку збережено", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } else {
                FormTextPrm.CallFormTextPrm(DateTime.Today.Year, "Примітку збережено для документів за вийнятком наступних:" + Environment.NewLine + Environment.NewLine + failedIDs, "Збереження примітки");
            }
            // The register is reloaded so the changed notation shows in the grid.
            ShowDocs();
        }

        private void del_notation_execute(ToolBase tool) {
            // Removal writes an empty notation through the same calls that add one.
            string notationTxt = String.Empty;
            PDRstUtils.DocInfoList cardCodes = GetDocInfoList();
            List<long> toSet = new List<long>();
            List<long> archiveDocToSet = new List<long>();
            foreach (PDRstUtils.DocInfo di in cardCodes) {
                // Documents without a notation are skipped, so only documents that have one are
                // written to.
                if (String.IsNullOrEmpty(ObjHelper.GetReps.GetDocNotation(di.CardCode)))
                    continue;
                if (di.IsArchivedDoc) {
                    archiveDocToSet.Add(di.CardCode);
                    continue;
                }
                toSet.Add(di.CardCode);
            }
            String failedIDs = null;
            if (toSet.Count > 0) {
                failedIDs = ObjHelper.GetReps.SetNotationFromUser(notationTxt, toSet, Client.Globals.UserLogin);
            }
            if (archiveDocToSet.Count > 0) {
                MELVILIAEnvironment.GetObject<ZvitInterface.Archive.IRDHistory>().SetNotation(archiveDocToSet, notationTxt, Client.Globals.UserLogin);
            }
            if (String.IsNullOrEmpty(failedIDs)) {
                MsgBox.Show("Примітку видалено", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } else {
                FormTextPrm.CallFormTextPrm(DateTime.Today.Year, "Примітку видалено для документів за вийнятком наступних:" + Environment.NewLine + Environment.NewLine + failedIDs, "Видалення примітки");
            }
            // The register is reloaded after the notation removal.
            ShowDocs();
            ShowDocs();
        }

        private void addExciseEUonEI_Execute(ToolBase tool) {
            // Only a positive card code returned by the creation call is stored in
            // _PrevOpenedCardCode and sets _DelayUpdating. Zero or a negative code leaves both
            // fields unchanged.
            var cd = PDRstUtils.CreateExciseUpdateOnInvoice(GetDocInfoList());
            if (cd > 0) {
                _PrevOpenedCardCode = cd;
                _DelayUpdating = true;
            }
        }
        #endregion
    }
}
