/*
 * Recomputes the state of the main window's toolbar and menu items for the document register grid.
 * It starts from the base menu state and applies fixed defaults and the user's access rights. It
 * then scans the selected GALSARIXRow documents, folding each row into boolean flags such as
 * hasUnsigned, canSend, inTrash and canRevoke. Those flags, together with fields like _CanAddNakl,
 * _RstClosed and _GridFilterEnabled, drive a long series of UpdateMenuItemsState calls; a later
 * call on the same item overrides an earlier one, so the order of the calls matters. The scan
 * reads documents and card journals through GetReps, GetNakl and an IReps service, and it may open
 * one document under docLock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using ZvitData.V2;
using ZvitDocFlowGUI.V2;
using ZvitDocFlowGUI.V2.HelperForms;
using EvreTix;
using EvreTix.ArchiveMngr;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using EvreTix.UserControls;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using static ZvitInterface.ObjHelper;

namespace ZvitDocFlowGUI.Rst.V2
{

	public partial class UCDFDocsRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
	{
        private void DoUpdateMenu()
        {
            // The base update runs first, so every call below comes after it and takes precedence
            // over whatever it sets for the same items.
            base.UpdateMenu();
            GetRTFs.GetRTFDocumentStatus(Client.Globals.UserID, "MULTIDOC", Client.Globals.CurrentFirm);
            // addeverydoc is switched off before the grid-controller check, so it stays off even
            // when the method returns at the next step.
            UpdateMenuItemsState(new bool?(false), new bool?(false), new string[]
            {
                "addeverydoc"
            });
            // Without a grid controller nothing else is computed: apart from the base update and
            // addeverydoc, every item keeps the state it had before this call.
            if (this._GridController == null)
            {
                return;
            }
            // The items in this array are switched on together a few lines below as a default. The
            // same array is walked again near the end to switch most of them off when the
            // selection is fully archived or contains a read-only template.
            string[] array = new string[]
            {
                "del",
                "send",
                "sendDPA",
                "sendPartner",
                "check_doc",
                "exportERP",
                "exportKVT1RTF",
                "exportPDF",
                "exportSAP",
                "archiveDocs",
                "save_crypt_doc",
                "sendkvtgrp",
                "sendkvtgrp_reject",
                "sendAgain",
                "send_to_1C",
                "addprdodonnakl",
                "createlinkeddocs",
                "check_NDS",
                "recalc_doc",
                "refresh_sysfld"
            };
            // The first state argument of add_docs_to_rnn follows whether the parameters panel is
            // in Period mode. The second is passed as null here and is set later, depending on the
            // selection and on _RstClosed.
            UpdateMenuItemsState(new bool?(this.ParamsControl.PerMode == RstPerType.Period), null, new ToolBase[]
            {
                Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn")
            });
            // Blanket enable of the array as a default; the selection logic further down narrows
            // most of these items, so this value survives only for items that no later call
            // touches.
            UpdateMenuItemsState(new bool?(true), new bool?(true), array);
            // curDocInfo is null when the grid has no current document, and hasCurDoc then selects
            // the branch that disables the document items instead of running the selection scan.
            PDRstUtils.DocInfo curDocInfo = this.GetCurDocInfo();
            bool hasCurDoc = curDocInfo != null;
            // Called with false; the call does not depend on the selection flags computed below.
            this.RefreshRegLimitBanner(false);
            UpdateMenuItemsState(new bool?(false), new bool?(false), new ToolBase[]
            {
                Client.Globals.MainWindow.GetMenuItemByName("add")
            });
            UpdateMenuItemsState(new bool?(false), new bool?(false), new string[]
            {
                "createlinkeddocs"
            });
            ToolBase toolBase = Client.Globals.MainWindow.GetMenuItemByName("page_nums_on_print");
            bool enabled;
            bool state;
            if (toolBase != null)
            {
                SharedProps sharedProps = toolBase.SharedProps;
                // Chained assignment: the access result is stored in enabled and written to
                // Enabled, and the same value is then copied to Visible, so the item is either
                // shown and usable or hidden entirely.
                toolBase.SharedProps.Enabled = (enabled = this.IsUserAccessible(SettingsType.MenuItemPageNumbersOnPrint));
                sharedProps.Visible = enabled;
            }
            // formAllowed gates send, DPA, delete and copy. Worked case: no document or FormCode 0
            // gives true. A PN form with _CanAddNakl false that matches no other branch gives
            // false, and sendRight and dpaRight below then become false too.
            bool formAllowed = false;
            if (curDocInfo == null || curDocInfo.FormCode == 0L)
            {
                formAllowed = true;
            }
            else if (NaklFunction.IsExpProvisionPNForm(curDocInfo.FormCode) && this._CanAddExpNakl || NaklFunction.IsExpProvisionDod2Form(curDocInfo.FormCode) && this._CanAddExp2Forms)
            {
                formAllowed = true;
            }
            else if (NaklFunction.IsPNForm(curDocInfo.FormCode) && this._CanAddNakl || NaklFunction.IsD2Form(curDocInfo.FormCode) && this._CanAdd2Forms)
            {
                formAllowed = true;
            }
            // Each access check is read once here and reused as a plain flag through the rest of
            // the method. Several of these flags are lowered further down when the selection has
            // no editable row or when hasGnauDocs is set.
            bool canCreatePrimary = this.IsUserAccessible(SettingsType.MenuItemCreatePrimaryDocs);
            bool canCreateConsolidated = this.IsUserAccessible(SettingsType.MenuItemCreateConsolidatedDocs);
            bool canWorkWithTaxInvoices = this.IsUserAccessible(SettingsType.MenuItemWorkWithTaxInvoices);
            bool printRight = this.IsUserAccessible(SettingsType.MenuItemPageNumbersOnPrint);
            bool exportRight = this.IsUserAccessible(SettingsType.MenuItemShowSettflagsForUser);
            bool dpaAccess = this.IsUserAccessible(SettingsType.MenuItemSendToDPA);
            bool dpaRight = this.IsUserAccessible(SettingsType.MenuItemSendToDPA) & formAllowed;
            bool sendRight = this.IsUserAccessible(SettingsType.MenuItemSendDocs) & formAllowed;
            // formAllowed is true whenever curDocInfo is null, and || short-circuits on it, so
            // curDocInfo.FormCode is read only for an existing document. A form that is otherwise
            // disallowed can still be deleted if it matches one of the two NaklFunction checks
            // named here.
            bool deleteRight = this.IsUserAccessible(SettingsType.MenuItemDeleteDocs) && (formAllowed || NaklFunction.IsGnauRiskAnswerDoc(curDocInfo.FormCode) || NaklFunction.isGnauKvtDoc(curDocInfo.FormCode));
            // The result is not checked for null, so a menu item named refresh must exist in the
            // main window.
            toolBase = Client.Globals.MainWindow.GetMenuItemByName("refresh");
            toolBase.SharedProps.Visible = true;
            // addnotifletter needs the primary-docs right and is blocked while
            // _PartnerNotifLetterReadOnly is set.
            state = canCreatePrimary && !this._PartnerNotifLetterReadOnly;
            UpdateMenuItemsState(new bool?(state), new bool?(state), new ToolBase[]
            {
                Client.Globals.MainWindow.GetMenuItemByName("addnotifletter")
            });
            // addprimarydoc is available when the user may create primary documents and at least
            // one of the four form kinds may be added. Each kind also has its own add item further
            // down, gated by its own flag.
            UpdateMenuItemsState(new bool?(canCreatePrimary && (this._CanAddNakl || this._CanAdd2Forms || this._CanAddExpNakl || this._CanAddExp2Forms)), new bool?(canCreatePrimary && (this._CanAddNakl || this._CanAdd2Forms || this._CanAddExpNakl || this._CanAddExp2Forms)), new ToolBase[]
            {
                Client.Globals.MainWindow.GetMenuItemByName("addprimarydoc")
            });
            UpdateMenuItemsState(new bool?(true), new bool?(true), new ToolBase[]
            {
                Client.Globals.MainWindow.GetButtonToolByName("show_grid_controller")
            });
            // auto_proc_rst is governed only by PDRstUtils.CanShowAutoExportItem and not by any
            // selection flag.
            state = PDRstUtils.CanShowAutoExportItem();
            UpdateMenuItemsState(new bool?(state), new bool?(state), new ToolBase[]
            {
                Client.Globals.MainWindow.GetButtonToolByName("auto_proc_rst")
            });
            // The cast assumes the item is a StateButtonTool. Its check mark is reset from
            // _ShowLinkedDocsAlways each time this block runs, and the next two blocks do the same
            // for their own fields.
            toolBase = Client.Globals.MainWindow.GetMenuItemByName("linkedDocsShowAllways");
            if (toolBase != null)
            {
                UpdateMenuItemsState(new bool?(true), new bool?(true), new ToolBase[]
                {
                    toolBase
                });
                ((StateButtonTool)toolBase).Checked = this._ShowLinkedDocsAlways;
            }
            toolBase = Client.Globals.MainWindow.GetMenuItemByName("rvsDocsShowAllways");
            if (toolBase != null)
            {
                UpdateMenuItemsState(new bool?(true), new bool?(true), new ToolBase[]
                {
                    toolBase
                });
                ((StateButtonTool)toolBase).Checked = this._ShowRVSDocsAlways;
            }
            toolBase = Client.Globals.MainWindow.GetMenuItemByName("rvsDocsShowSelSums");
            if (toolBase != null)
            {
                // Unlike its neighbours, this item gets true for the first state argument and
                // false for the second, while its check mark still follows _ShowRVSDocsSelSums.
                UpdateMenuItemsState(new bool?(true), new bool?(false), new ToolBase[]
                {
                    toolBase
                });
                ((StateButtonTool)toolBase).Checked = this._ShowRVSDocsSelSums;
            }
            // select_all, find, deselect and exportRst are switched on here. When there is no
            // current document, the else branch switches select_all, deselect and exportRst off
            // again, and exportRst is set once more at print_rst.
            UpdateMenuItemsState(new bool?(true), new bool?(true), new ToolBase[]
            {
                Client.Globals.MainWindow.GetMenuItemByName("select_all")
            });
            UpdateMenuItemsState(new bool?(true), new bool?(true), new ToolBase[]
            {
                Client.Globals.MainWindow.GetMenuItemByName("find")
            });
            UpdateMenuItemsState(new bool?(true), new bool?(true), new ToolBase[]
            {
                Client.Globals.MainWindow.GetMenuItemByName("deselect")
            });
            UpdateMenuItemsState(new bool?(true), new bool?(true), new ToolBase[]
            {
                Client.Globals.MainWindow.GetMenuItemByName("exportRst")
            });
            // The grouping toggle's check mark mirrors _GroupBoxEnabled.
            toolBase = Client.Globals.MainWindow.GetMenuItemByName("groupby_action");
            if (toolBase != null)
            {
                UpdateMenuItemsState(new bool?(true), new bool?(true), new ToolBase[]
                {
                    toolBase
                });
                ((StateButtonTool)toolBase).Checked = this._GroupBoxEnabled;
            }
            toolBase = Client.Globals.MainWindow.GetMenuItemByName("importXMLPCKZVBZDI");
            // This import item is touched only when it exists and the user may add primary
            // documents; otherwise it keeps its earlier state. With PrgInteropMode.None it is
            // enabled outright, and in any other interop mode it follows canCreatePrimary.
            if (toolBase != null && this.IsUserAccessible(SettingsType.MenuItemAddPrimaryDocs))
            {
                if (Client.Globals.InteropMode == PrgInteropMode.None)
                {
                    UpdateMenuItemsState(new bool?(true), new bool?(true), new ToolBase[]
                    {
                        toolBase
                    });
                }
                else
                {
                    UpdateMenuItemsState(new bool?(canCreatePrimary), new bool?(canCreatePrimary), new ToolBase[]
                    {
                        toolBase
                    });
                }
            }
            toolBase = Client.Globals.MainWindow.GetMenuItemByName("importPrimaryDocDBF");
            // exportPrimaryDocDBF is looked up only inside this block, so it is enabled only when
            // importPrimaryDocDBF exists. The import item itself is shown and enabled by the
            // add-primary-docs right, using the same chained assignment as above.
            if (toolBase != null)
            {
                SharedProps sharedProps2 = toolBase.SharedProps;
                toolBase.SharedProps.Visible = (enabled = this.IsUserAccessible(SettingsType.MenuItemAddPrimaryDocs));
                sharedProps2.Enabled = enabled;
                toolBase = Client.Globals.MainWindow.GetMenuItemByName("exportPrimaryDocDBF");
                if (toolBase != null)
                {
                    UpdateMenuItemsState(new bool?(true), new bool?(true), new ToolBase[]
                    {
                        toolBase
                    });
                }
            }
            // importPrimaryXLS is switched on unconditionally, whatever the access rights.
            UpdateMenuItemsState(new bool?(true), new bool?(true), new string[]
            {
                "importPrimaryXLS"
            });
            toolBase = Client.Globals.MainWindow.GetButtonToolByName("addpr");
            if (toolBase != null)
            {
                // The addpr button is first switched off through UpdateMenuItemsState, and its
                // Enabled property is then overwritten directly with canCreatePrimary a few lines
                // below.
                UpdateMenuItemsState(new bool?(false), new bool?(false), new ToolBase[]
                {
                    toolBase
                });
                object owner = toolBase.Owner;
                if (owner != null && owner is UltraToolbarsManager)
                {
                    UltraToolbarsManager ultraToolbarsManager = owner as UltraToolbarsManager;
                    // The manager's original draw filter is saved in _ExistingDrawFilter only
                    // once, and never when it is already a ToolSeparatorDrawFilter, so repeated
                    // refreshes don't replace the saved filter with the one installed here.
                    if (this._ExistingDrawFilter == null && !(ultraToolbarsManager.DrawFilter is ToolSeparatorDrawFilter))
                    {
                        this._ExistingDrawFilter = ultraToolbarsManager.DrawFilter;
                    }
                    // A new ToolSeparatorDrawFilter with the given colour replaces the manager's
                    // filter each time this block runs.
                    ultraToolbarsManager.DrawFilter = new ToolSeparatorDrawFilter(Color.SlateGray);
                }
                toolBase.SharedProps.Enabled = canCreatePrimary;
            }
            // Each of the four add items needs canCreatePrimary plus its own _CanAdd flag, with
            // the same value passed for both state arguments.
            UpdateMenuItemsState(new bool?(canCreatePrimary && this._CanAddNakl), new bool?(canCreatePrimary && this._CanAddNakl), new ToolBase[]
            {
                Client.Globals.MainWindow.GetMenuItemByName("addprnakl")
            });
            UpdateMenuItemsState(new bool?(canCreatePrimary && this._CanAdd2Forms), new bool?(canCreatePrimary && this._CanAdd2Forms), new ToolBase[]
            {
                Client.Globals.MainWindow.GetMenuItemByName("addprdodnakl")
            });
            UpdateMenuItemsState(new bool?(canCreatePrimary && this._CanAddExpNakl), new bool?(canCreatePrimary && this._CanAddExpNakl), new ToolBase[]
            {
                Client.Globals.MainWindow.GetMenuItemByName("addprnakl22")
            });
            UpdateMenuItemsState(new bool?(canCreatePrimary && this._CanAddExp2Forms), new bool?(canCreatePrimary && this._CanAddExp2Forms), new ToolBase[]
            {
                Client.Globals.MainWindow.GetMenuItemByName("addprdodnakl22")
            });
            toolBase = Client.Globals.MainWindow.GetMenuItemByName("info_in_check_proto");
            if (toolBase != null)
            {
                UpdateMenuItemsState(new bool?(true), new bool?(true), new ToolBase[]
                {
                    toolBase
                });
            }
            // Record-level editing items are switched off for this register whatever the
            // selection.
            UpdateMenuItemsState(new bool?(false), new bool?(false), new string[]
            {
                "add_rec",
                "del_rec",
                "edit_rec",
                "move"
            });
            // list, canCreateLinked and ownFirm are declared outside the selection branch because
            // RefreshLinkButtonState uses them near the end. With no current document they keep
            // null and false.
            List<DFDocsDS.GALSARIXRow> list = null;
            bool canCreateLinked = false;
            bool ownFirm = false;
            if (hasCurDoc)
            {
                // The flags below are folded across all selected rows. Most start false and become
                // true as soon as one row qualifies. canRevoke and allApproved start true and
                // require every editable row to qualify, so a scan with no editable rows leaves
                // both true.
                bool canSend = false;
                bool canSendDpa = false;
                bool hasTaxInvoices = false;
                bool hasMainTaxInvoices = false;
                bool hasEditable = false;
                bool inTrash = false;
                bool isProcessed = false;
                bool hasNotArchived = false;
                bool canSendAgain = false;
                bool hasIncoming = false;
                bool hasOutgoing = false;
                bool hasDpaRegistered = false;
                bool canSendKvtGrp = false;
                bool canRejectKvtGrp = false;
                bool hasMergeable = false;
                bool hasProcuratory = false;
                bool canSaveCrypt = false;
                bool canCheck = false;
                bool canAddNewVerPN = false;
                bool canAddNewVerAdd2 = false;
                bool hasUnsigned = false;
                bool canRevoke = true;
                bool sentByExchange = false;
                bool canExportSigned = false;
                bool hasGnauDocs = false;
                bool allApproved = true;
                bool hasCopyableState = false;
                bool hasReadOnlyTmpl = false;
                bool hasNotation = false;
                // The selection is used first. While the main window is in a drop-down, a
                // selection of at most one row is replaced by the grid's active row.
                list = this.GetDocInfoListRst<DFDocsDS.GALSARIXRow>();
                if (list.Count <= 1 && Client.Globals.MainWindow.InProcDropDown && this.ugDocs.ActiveRow != null)
                {
                    list = this.GetDocInfoListRst<DFDocsDS.GALSARIXRow>(new object[]
                    {
                        this.ugDocs.ActiveRow
                    }, false);
                }
                // Falls back to the binding source's current row when nothing is selected. The row
                // is cast without a type check, so Current must wrap a GALSARIXRow.
                if (list.Count == 0 && this.bsDocs.Current != null)
                {
                    list.Add((this.bsDocs.Current as DataRowView).Row as DFDocsDS.GALSARIXRow);
                }
                // The READONLYTMPL ordinal is taken from the first row's table and used for every
                // row, so all rows are expected to belong to the same GALSARIXDataTable. It stays
                // -1 only when the list is empty, and the loop then does not run.
                int readOnlyOrdinal = -1;
                if (list.Count > 0)
                {
                    // inTrash is seeded from the first row before the loop, so it holds even when
                    // that row is a read-only template that the loop's main block skips.
                    if (!list[0].IsINTRASHNull() && list[0].INTRASH == 1)
                    {
                        inTrash = true;
                    }
                    readOnlyOrdinal = ((DFDocsDS.GALSARIXDataTable)list[0].Table).READONLYTMPLColumn.Ordinal;
                }
                // Demo mode and the resolved firm id are read once into locals and then reused for
                // every row.
                bool demoMode = Client.Globals.DemoMode;
                long currentFirmResolved = Client.Globals.CurrentFirmResolved;
                foreach (DFDocsDS.GALSARIXRow current in list)
                {
                    // The checks that set hasGnauDocs run for every row, read-only templates
                    // included.
                    if (!current.IsCHARCODENull())
                    {
                        if (NaklFunction.IsGnauRiskAnswerDoc(current.CHARCODE) || NaklFunction.isGnauKvtDoc(current.CHARCODE))
                        {
                            hasGnauDocs = true;
                        }
                    }
                    // ownFirm accumulates as the loop advances: while a row is being checked, it
                    // is true if that row or any earlier one belongs to CurrentFirmResolved. This
                    // makes the canCheck and canSaveCrypt results depend on the order of the rows.
                    if (currentFirmResolved == current.IDORG)
                    {
                        ownFirm = true;
                    }
                    bool isTaxInvoice = false;
                    // SDOCTYPE 10100 sets both hasTaxInvoices and hasMainTaxInvoices, while 10101
                    // sets only hasTaxInvoices. This runs before the read-only check, so read-only
                    // rows count here as well.
                    if (current.SDOCTYPE == 10100)
                    {
                        isTaxInvoice = true;
                        hasTaxInvoices = true;
                        hasMainTaxInvoices = true;
                    }
                    else if (current.SDOCTYPE == 10101)
                    {
                        isTaxInvoice = true;
                        hasTaxInvoices = true;
                    }
                    // One GetDocNotation lookup is made per row; any non-empty notation keeps
                    // del_notation enabled later.
                    if (!string.IsNullOrEmpty(GetReps.GetDocNotation(current.CODE)))
                    {
                        hasNotation = true;
                    }
                    bool isIncoming = false;
                    // ROUTE 2 is treated as incoming, and every other ROUTE value counts as
                    // outgoing, so each row sets exactly one of hasIncoming and hasOutgoing.
                    if (current.ROUTE == 2)
                    {
                        hasIncoming = (isIncoming = true);
                    }
                    else
                    {
                        hasOutgoing = true;
                    }
                    // A null SENDSTT is turned into short.MaxValue before the cast to DocSendStt.
                    DocSendStt docSendStt = (DocSendStt)(current.IsSENDSTTNull() ? short.MaxValue : current.SENDSTT);
                    if (!hasUnsigned)
                    {
                        // hasUnsigned latches as soon as any row is not Signed; it gates the
                        // print, export, PDF, copy and notation items.
                        hasUnsigned = docSendStt != DocSendStt.Signed;
                    }
                    if (!isProcessed)
                    {
                        // isProcessed latches on the first row that has an exchange code, or has
                        // ROUTEEND 1, or is unarchived without an exchange code while
                        // _AutoSendArchive is set.
                        isProcessed = (!current.IsXCHGCODENull() || current.ROUTEEND == 1 || (current.IsXCHGCODENull() && !current.IsISARCHIVENull() && current.ISARCHIVE == 0 && this._AutoSendArchive));
                    }
                    bool isArchived = !current.IsISARCHIVENull() && current.ISARCHIVE != 0;
                    if (!hasNotArchived)
                    {
                        // hasNotArchived is true when at least one row is unarchived. If it stays
                        // false, the method later switches off most of the array items and returns
                        // early.
                        hasNotArchived = !isArchived;
                    }
                    // A row whose READONLYTMPL equals 1 only sets hasReadOnlyTmpl and skips every
                    // flag in the else block, hasEditable included. Convert.ToInt16 needs a value
                    // convertible to short in that column.
                    if (Convert.ToInt16(current[readOnlyOrdinal]) == 1)
                    {
                        hasReadOnlyTmpl = true;
                    }
                    else
                    {
                        if (!canCheck)
                        {
                            // canCheck needs status Clear or 132, plus either ownFirm as
                            // accumulated so far or no merged-register restrictions.
                            canCheck = ((docSendStt == DocSendStt.Clear || (int)docSendStt == 132) && (ownFirm || !Client.Globals.MergedRstRestrictions));
                        }
                        // Evaluated only until canSaveCrypt is set, and only for tax-invoice rows
                        // that are incoming or have PROCSPEC 2.
                        if (!canSaveCrypt & isTaxInvoice)
                        {
                            if (current.ROUTE == 2 || current.PROCSPEC == 2)
                            {
                                // Operator precedence groups this as ((status is neither Clear nor
                                // 132) | ownFirm) || !MergedRstRestrictions, so with the
                                // restrictions off any such row sets the flag.
                                canSaveCrypt = (docSendStt != DocSendStt.Clear && (int)docSendStt != 132) | ownFirm || !Client.Globals.MergedRstRestrictions;
                            }
                        }
                        if (!current.IsROUTENull())
                        {
                            if (current.ROUTE == 2)
                            {
                                // For incoming tax invoices, a new version may be added when
                                // CHARCODE is one of the two listed codes or a legacy form. 10100
                                // rows feed addNewVerPN and 10101 rows feed addNewVerAdd2.
                                if (isTaxInvoice)
                                {
                                    if (!canAddNewVerPN)
                                    {
                                        canAddNewVerPN = (current.SDOCTYPE == 10100 && (current.CHARCODE == "J1201007" || current.CHARCODE == "F1201007" || NaklFunction.IsLegacyNaklForm(current.CHARCODE)));
                                    }
                                    if (!canAddNewVerAdd2)
                                    {
                                        canAddNewVerAdd2 = (current.SDOCTYPE == 10101 && (current.CHARCODE == "J1201207" || current.CHARCODE == "F1201207" || NaklFunction.IsLegacyNaklForm(current.CHARCODE)));
                                    }
                                }
                            }
                            else
                            {
                                // hasRejection is computed before the condition is tested, so the
                                // card journal is fetched for every editable row whose ROUTE is
                                // set and is not 2. It is true when that journal has any OPERTYPE
                                // 14 record.
                                bool hasRejection = ((DataTable)GetReps.GetMinCardJournal(current.CODE)).Select(string.Format("OPERTYPE = {0}", 14), "CODE DESC").Length != 0;
                                // Both kvt-group flags are assigned rather than accumulated, so
                                // the last such row in the list decides them. Worked case: a
                                // RejectPartner row from a sender other than 3, with a type 14
                                // journal record and the reject right, allows rejecting, and also
                                // sending unless its PROCSPEC is 2.
                                if ((docSendStt == DocSendStt.RejectPartner && (current.IsSENDERNull() || current.SENDER != 3)) & hasRejection && this.IsUserAccessible(SettingsType.MenuItemSendKvtGrpReject))
                                {
                                    canSendKvtGrp = (current.PROCSPEC != 2);
                                    canRejectKvtGrp = true;
                                }
                                else
                                {
                                    canSendKvtGrp = (canRejectKvtGrp = false);
                                }
                            }
                        }
                        // Repeats the tax-invoice classification for editable rows. Incoming 10103
                        // rows set hasMergeable, which later enables add_merged_nakl.
                        if (current.SDOCTYPE == 10100 || current.SDOCTYPE == 10101)
                        {
                            hasTaxInvoices = true;
                            isTaxInvoice = true;
                        }
                        else if (current.SDOCTYPE == 10103 & isIncoming)
                        {
                            hasMergeable = true;
                        }
                        // Once canRevoke turns false it is not computed again, so revoke needs
                        // every editable row to be an incoming non-10100 document in Processing,
                        // Vykonano, Confirmation, Acception or Confirmed.
                        if (canRevoke)
                        {
                            bool revokable;
                            if (current.SDOCTYPE != 10100 & isIncoming)
                            {
                                switch (docSendStt)
                                {
                                    case DocSendStt.Processing:
                                    case DocSendStt.Vykonano:
                                    case DocSendStt.Confirmation:
                                    case DocSendStt.Acception:
                                        revokable = true;
                                        break;
                                    default:
                                        revokable = (docSendStt == DocSendStt.Confirmed);
                                        break;
                                }
                            }
                            else
                            {
                                revokable = false;
                            }
                            canRevoke = revokable;
                            if (canRevoke && current.SDOCTYPE == 10101)
                            {
                                // For 10101 rows, the document properties' MinusDod2 flag decides
                                // whether the row stays revokable.
                                canRevoke = GetNakl.GetNaklDocProps(current.CODE, current.CHARCODE).MinusDod2;
                            }
                            // sentByExchange is reassigned for each row that reaches this point,
                            // so it reflects the last row checked while canRevoke was still true.
                            // It is set by any journal record with EXCHANGEWAY 5 and affects only
                            // the second revoke argument.
                            sentByExchange = (((DataTable)GetReps.GetMinCardJournal(current.CODE)).Select("EXCHANGEWAY = 5").Length != 0);
                        }
                        // This check sits outside the canRevoke block: a row with ISCARD 0 in
                        // Confirmation or Acception clears canRevoke after the check above.
                        if (canRevoke && current.ISCARD == 0 && (docSendStt == DocSendStt.Confirmation || docSendStt == DocSendStt.Acception))
                        {
                            canRevoke = false;
                        }
                        if (allApproved)
                        {
                            // Any editable row that is not Approved clears allApproved for good;
                            // it gates addsmkormsg and, in Stats mode, createlinkeddocs.
                            allApproved = (docSendStt == DocSendStt.Approved);
                        }
                        // A SENDDPA value of 12 sets hasDpaRegistered, which
                        // copyoutgoingtoincoming requires later.
                        if (!hasDpaRegistered && !current.IsSENDDPANull() && current.SENDDPA == 12)
                        {
                            hasDpaRegistered = true;
                        }
                        // Null DPA and person statuses become StatusUnknown, which fails the first
                        // alternative of the send-again test below.
                        NaklStatus naklStatus = (current.IsSENDDPANull() ? NaklStatus.StatusUnknown : (NaklStatus)current.SENDDPA);
                        NaklStatus naklStatus2 = (current.IsSENDPERSONNull() ? NaklStatus.StatusUnknown : (NaklStatus)current.SENDPERSON);
                        if (isTaxInvoice && docSendStt != DocSendStt.Approved)
                        {
                            if (current.ROUTE == 2 || current.PROCSPEC == 2)
                            {
                                // Send-again for a tax invoice not yet Approved: either its DPA
                                // status is other than StatusUnknown, StatusGenerated and
                                // StatusNotDelivered and its send status isn't Sended, or its
                                // person status is StatusAfterConfirm or StatusAfterRefusal with
                                // send status at least Processing and not NotSended. The second
                                // case excludes rows with both ROUTE 2 and PROCSPEC 2 whose DPA
                                // status is Generated or NotDelivered.
                                if ((naklStatus != NaklStatus.StatusUnknown && naklStatus != NaklStatus.StatusGenerated && naklStatus != NaklStatus.StatusNotDelivered && docSendStt != DocSendStt.Sended) || ((naklStatus2 == NaklStatus.StatusAfterConfirm || naklStatus2 == NaklStatus.StatusAfterRefusal) && (docSendStt >= DocSendStt.Processing && docSendStt != DocSendStt.NotSended) && (current.ROUTE != 2 || current.PROCSPEC != 2 || (naklStatus != NaklStatus.StatusGenerated && naklStatus != NaklStatus.StatusNotDelivered))))
                                {
                                    canSendAgain = true;
                                }
                            }
                        }
                        // A row that is not a tax invoice qualifies for send-again simply by
                        // having SENDSTT 4.
                        if (!isTaxInvoice && !current.IsSENDSTTNull() && current.SENDSTT == 4)
                        {
                            canSendAgain = true;
                        }
                        // inTrash never resets, so once a trashed row has been seen, later rows
                        // are no longer passed to CanSendDoc.
                        if (!current.IsINTRASHNull() && current.INTRASH == 1)
                        {
                            inTrash = true;
                        }
                        // In demo mode tax invoices are not offered for sending. Other rows, and
                        // every row outside demo mode, are passed to CanSendDoc unless a trashed
                        // row has been seen.
                        if (!demoMode || !isTaxInvoice)
                        {
                            if (!inTrash)
                            {
                                // CanSendDoc writes both out parameters, so the previous values
                                // are saved and OR-ed back in; the final result means that at
                                // least one row can be sent.
                                bool prevCanSend = canSend;
                                bool prevCanSendDpa = canSendDpa;
                                this.CanSendDoc(current, out canSend, out canSendDpa);
                                canSend |= prevCanSend;
                                canSendDpa |= prevCanSendDpa;
                            }
                        }
                        if (!canExportSigned)
                        {
                            // Signed export is allowed by any row that is not a tax invoice and
                            // whose status is none of Clear, 132, Agreement, Delivered or Signed.
                            canExportSigned = (!isTaxInvoice && docSendStt != DocSendStt.Clear && (int)docSendStt != 132 && docSendStt != DocSendStt.Agreement && docSendStt != DocSendStt.Delivered && docSendStt != DocSendStt.Signed);
                        }
                        hasCopyableState |= (docSendStt == DocSendStt.NotFound || docSendStt == DocSendStt.WaitReply || docSendStt == DocSendStt.Acception || docSendStt == DocSendStt.Confirmation || docSendStt == DocSendStt.Cancelled || (int)docSendStt == 145 || docSendStt == DocSendStt.Signed);
                        // hasEditable is set by any row that is not a read-only template.
                        hasEditable = true;
                        // An outgoing 10108 row sets hasProcuratory, which enables add_procuratory
                        // later.
                        if (!hasProcuratory && !isIncoming && current.SDOCTYPE == 10108)
                        {
                            hasProcuratory = true;
                        }
                        // An incoming 10100 row that is not in trash copies canCreatePrimary into
                        // canCreateLinked. When that right is false, later rows repeat the check
                        // with the same result.
                        if (!canCreateLinked & isIncoming && !current.IsSDOCTYPENull() && current.SDOCTYPE == 10100)
                        {
                            if (current.IsINTRASHNull() || current.INTRASH == 0)
                            {
                                canCreateLinked = canCreatePrimary;
                            }
                        }
                    }
                }
                // For a single sendable row, the document itself is opened: a 10100 whose field
                // N13 equals 1, or a 10101 whose N17 equals 1, cannot be sent. The open is done
                // while holding docLock.
                if (list.Count == 1 & canSend)
                {
                    object obj = this.docLock;
                    lock (obj)
                    {
                        try
                        {
                            // The inner catch rethrows the innermost exception, so a
                            // DocOperationException wrapped in another exception still reaches its
                            // own handler below.
                            try
                            {
                                using (ZDocumentImplData doc = GetReps.OpenDocument(list[0].CODE, false))
                                {
                                    VisualDocument document = doc.GetDocumentInstance();
                                    canSend = ((list[0].SDOCTYPE != 10100 || document.GetLongValue("N13") != 1L) && (list[0].SDOCTYPE != 10101 || document.GetLongValue("N17") != 1L));
                                }
                            }
                            catch (Exception ex)
                            {
                                throw ex.GetBaseException();
                            }
                        }
                        catch (DocOperationException ex2)
                        {
                            // The DocOperationException message is shown only while isErrMsgShown
                            // is false and then sets it, so later refreshes skip the box. Any
                            // other exception is shown and logged each time. On failure, canSend
                            // keeps the value from the scan.
                            if (!isErrMsgShown)
                            {
                                isErrMsgShown = true;
                                MsgBox.Show(ex2.Message);
                                Logger.LogException(ex2);
                            }
                        }
                        catch (Exception ex3)
                        {
                            MsgBox.Show(ex3.Message);
                            Logger.LogException(ex3);
                        }
                    }
                }
                // With merged-register restrictions off, ownFirm is forced true, so every later
                // ownFirm gate passes.
                if (!Client.Globals.MergedRstRestrictions)
                {
                    ownFirm = true;
                }
                // With no editable row, for example when every row is a read-only template, the
                // send, DPA and delete rights are cleared, and printRight and exportRight are
                // replaced by ownFirm.
                if (!hasEditable)
                {
                    printRight = (exportRight = ownFirm);
                    deleteRight = false;
                    canSend = false;
                    canSendDpa = false;
                    sendRight = false;
                    dpaRight = false;
                }
                // Linked documents also need _CanAddNakl, whatever the scan found.
                if (!this._CanAddNakl)
                {
                    canCreateLinked = false;
                }
                // Any row matched by the hasGnauDocs checks switches off send, DPA, kvt-group,
                // crypt-save, check, new-version and revoke handling, and it clears allApproved.
                // Because this runs after the adjustments above, it wins over them.
                if (hasGnauDocs)
                {
                    canSendKvtGrp = false;
                    canRejectKvtGrp = false;
                    canSaveCrypt = false;
                    canCheck = false;
                    canAddNewVerPN = false;
                    canRevoke = false;
                    allApproved = false;
                    canSend = false;
                    canSendDpa = false;
                    sendRight = false;
                    dpaRight = false;
                }
                // Precedence makes this (hasOutgoing & canCreateConsolidated) || (hasIncoming &
                // canWorkWithTaxInvoices). Example: a mixed selection with the consolidated right
                // false and the tax-invoice right true gives true through the incoming half.
                bool canEdit = hasOutgoing & canCreateConsolidated || hasIncoming & canWorkWithTaxInvoices;
                // Tax-invoice selections get the partner, DPA and primary send items, with plain
                // send off. Other selections get plain send and have the tax-invoice items
                // switched off in the else branch.
                if (hasTaxInvoices)
                {
                    // save_crypt_doc needs a processed row, the export right, a crypt-save
                    // candidate and an unsigned row, all at once.
                    UpdateMenuItemsState(new bool?(isProcessed & exportRight & canSaveCrypt & hasUnsigned), new bool?(isProcessed & exportRight & canSaveCrypt & hasUnsigned), new ToolBase[]
                    {
                        Client.Globals.MainWindow.GetButtonToolByName("save_crypt_doc")
                    });
                    UpdateMenuItemsState(new bool?(sendRight & canSend), new bool?(sendRight & canSend), new ToolBase[]
                    {
                        Client.Globals.MainWindow.GetButtonToolByName("sendPartner")
                    });
                    state = (hasTaxInvoices & dpaRight & canSendDpa);
                    UpdateMenuItemsState(new bool?(state), new bool?(state), new ToolBase[]
                    {
                        Client.Globals.MainWindow.GetButtonToolByName("sendDPA")
                    });
                    // sendPrimary also requires an open register and is on if either partner or
                    // DPA sending is possible.
                    state = (sendRight && !this._RstClosed && (canSend | canSendDpa));
                    UpdateMenuItemsState(new bool?(state), new bool?(state), new ToolBase[]
                    {
                        Client.Globals.MainWindow.GetMenuItemByName("sendPrimary")
                    });
                    UpdateMenuItemsState(new bool?(false), new bool?(false), new ToolBase[]
                    {
                        Client.Globals.MainWindow.GetMenuItemByName("send")
                    });
                    // check_NDS needs the DPA right, including formAllowed, and own firm.
                    UpdateMenuItemsState(new bool?(dpaRight & ownFirm), new bool?(dpaRight & ownFirm), new string[]
                    {
                        "check_NDS"
                    });
                    state = this.IsUserAccessible(SettingsType.MenuItemShowSettflagsForUser);
                    UpdateMenuItemsState(new bool?(state), new bool?(state), new ToolBase[]
                    {
                        Client.Globals.MainWindow.GetMenuItemByName("exportKVT1RTF")
                    });
                    // In Stats interop mode these two link items are left to the allApproved check
                    // near the end, which is reached only when at least one selected row is
                    // unarchived.
                    if (Client.Globals.InteropMode != PrgInteropMode.Stats)
                    {
                        UpdateMenuItemsState(new bool?(canCreateLinked & ownFirm), new bool?(canCreateLinked & ownFirm), new string[]
                        {
                            "createlinkeddocs",
                            "addprdodonnakl"
                        });
                    }
                    UpdateMenuItemsState(new bool?(canCreatePrimary & hasIncoming & ownFirm), new bool?(canCreatePrimary & hasIncoming & ownFirm), new ToolBase[]
                    {
                        Client.Globals.MainWindow.GetMenuItemByName("set_conv_tax_payer")
                    });
                    UpdateMenuItemsState(new bool?(hasIncoming & hasDpaRegistered & ownFirm), new bool?(hasIncoming & hasDpaRegistered & ownFirm), new string[]
                    {
                        "copyoutgoingtoincoming"
                    });
                    // addNewVerPN and addNewVerAdd2 combine the per-row candidates with the create
                    // right and their matching _CanAdd flag; addproutnakloninnakl needs only the
                    // create right and _CanAddNakl.
                    UpdateMenuItemsState(new bool?(canCreatePrimary & canAddNewVerPN && this._CanAddNakl), new bool?(canCreatePrimary & canAddNewVerPN && this._CanAddNakl), new string[]
                    {
                        "addNewVerPN"
                    });
                    UpdateMenuItemsState(new bool?(canCreatePrimary & canAddNewVerAdd2 && this._CanAdd2Forms), new bool?(canCreatePrimary & canAddNewVerAdd2 && this._CanAdd2Forms), new string[]
                    {
                        "addNewVerAdd2"
                    });
                    UpdateMenuItemsState(new bool?(canCreatePrimary && this._CanAddNakl), new bool?(canCreatePrimary && this._CanAddNakl), new string[]
                    {
                        "addproutnakloninnakl"
                    });
                }
                else
                {
                    // Each item is looked up and null-checked before its state is set; only plain
                    // send depends on the scan here.
                    toolBase = Client.Globals.MainWindow.GetMenuItemByName("send");
                    if (toolBase != null)
                    {
                        UpdateMenuItemsState(new bool?(sendRight & canSend), new bool?(sendRight & canSend), new ToolBase[]
                        {
                            toolBase
                        });
                    }
                    toolBase = Client.Globals.MainWindow.GetButtonToolByName("sendPartner");
                    if (toolBase != null)
                    {
                        UpdateMenuItemsState(new bool?(false), new bool?(false), new ToolBase[]
                        {
                            toolBase
                        });
                    }
                    toolBase = Client.Globals.MainWindow.GetButtonToolByName("sendDPA");
                    if (toolBase != null)
                    {
                        UpdateMenuItemsState(new bool?(false), new bool?(false), new ToolBase[]
                        {
                            toolBase
                        });
                    }
                    toolBase = Client.Globals.MainWindow.GetMenuItemByName("sendPrimary");
                    if (toolBase != null)
                    {
                        UpdateMenuItemsState(new bool?(false), new bool?(false), new ToolBase[]
                        {
                            toolBase
                        });
                    }
                    // Items that make sense only for tax invoices are switched off for any other
                    // selection.
                    UpdateMenuItemsState(new bool?(false), new bool?(false), new string[]
                    {
                        "check_NDS",
                        "exportKVT1RTF",
                        "refresh_sysfld",
                        "addprdodonnakl",
                        "save_crypt_doc",
                        "set_conv_tax_payer",
                        "copyoutgoingtoincoming",
                        "addNewVerPN",
                        "addNewVerAdd2"
                    });
                    // Only the second argument of add_docs_to_rnn is set here, leaving the
                    // Period-mode value given to the first argument earlier.
                    UpdateMenuItemsState(null, new bool?(false), new ToolBase[]
                    {
                        Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn")
                    });
                }
                // check_Nakl uses the DPA access right without formAllowed, together with own
                // firm.
                UpdateMenuItemsState(new bool?(dpaAccess & ownFirm), new bool?(dpaAccess & ownFirm), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetMenuItemByName("check_Nakl")
                });
                // check_doc needs a checkable row and the send right; refresh_sysfld and
                // recalc_doc need a checkable row and canEdit.
                UpdateMenuItemsState(new bool?(canCheck & sendRight), new bool?(canCheck & sendRight), new string[]
                {
                    "check_doc"
                });
                UpdateMenuItemsState(new bool?(canCheck & canEdit), new bool?(canCheck & canEdit), new string[]
                {
                    "refresh_sysfld",
                    "recalc_doc"
                });
                toolBase = Client.Globals.MainWindow.GetButtonToolByName("sendAgain");
                if (toolBase != null)
                {
                    IReps service = MELVILIAEnvironment.GetObject<IReps>();
                    // Send-again also reads the card journal of curDocInfo rather than of the
                    // selected rows. It is blocked when the journal has more than one OPERTYPE 7
                    // and more than one OPERTYPE 6 record and its last record is OPERTYPE 7.
                    // Example: types 6,7,6,7 block it; types 6,7,6 allow it if canSendAgain and a
                    // send or DPA right hold.
                    ZvitData.DocJournalDS.CARDJOURNALOPERDataTable minCardJournal = service.GetMinCardJournal(curDocInfo.CardCode);
                    GetNakl.GetNaklDocProps(curDocInfo.CardCode, service.GetFormCodeByCardCode(curDocInfo.CardCode));
                    state = !(minCardJournal.Select("OPERTYPE = 7").Length > 1 && minCardJournal.Select("OPERTYPE = 6").Length > 1 && Convert.ToInt32(minCardJournal.Last<ZvitData.DocJournalDS.CARDJOURNALOPERRow>()["OPERTYPE"]) == 7) & canSendAgain && (sendRight | dpaRight);
                    UpdateMenuItemsState(new bool?(state), new bool?(state), new ToolBase[]
                    {
                        toolBase
                    });
                }
                // exportAll and export are set together and are switched off by any read-only
                // template row in the selection.
                UpdateMenuItemsState(new bool?(exportRight & hasUnsigned && !hasReadOnlyTmpl), new bool?(exportRight & hasUnsigned && !hasReadOnlyTmpl), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetMenuItemByName("exportAll"),
                    Client.Globals.MainWindow.GetMenuItemByName("export")
                });
                // restore_from_trash needs a trashed row in the scan, the delete right and own
                // firm.
                UpdateMenuItemsState(new bool?(inTrash & deleteRight & ownFirm), new bool?(inTrash & deleteRight & ownFirm), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetMenuItemByName("restore_from_trash")
                });
                UpdateMenuItemsState(new bool?(printRight & hasUnsigned), new bool?(printRight & hasUnsigned), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetButtonToolByName("print")
                });
                // Example: with the create right, an editable own-firm row and formAllowed, copy
                // is enabled if any row is unsigned or incoming; a fully signed outgoing selection
                // keeps it off.
                bool value = (canCreatePrimary & hasEditable & ownFirm && (hasUnsigned | hasIncoming)) & formAllowed;
                UpdateMenuItemsState(new bool?(value), new bool?(value), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetMenuItemByName("copy")
                });
                UpdateMenuItemsState(new bool?(printRight & hasUnsigned), new bool?(printRight & hasUnsigned), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetMenuItemByName("exportPDF")
                });
                UpdateMenuItemsState(new bool?(canSendKvtGrp & sendRight & ownFirm && !inTrash), new bool?(canSendKvtGrp & sendRight & ownFirm && !inTrash), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetMenuItemByName("sendkvtgrp")
                });
                state = (canRejectKvtGrp & sendRight & ownFirm && Client.Globals.AllowGrpReject);
                UpdateMenuItemsState(new bool?(state), new bool?(state), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetMenuItemByName("sendkvtgrp_reject")
                });
                // del is set here for an unarchived selection; when a trashed row is present, the
                // next block overrides it with the transfer-basket right and own firm.
                UpdateMenuItemsState(new bool?(deleteRight & ownFirm & hasNotArchived), new bool?(deleteRight & ownFirm & hasNotArchived), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetMenuItemByName("del")
                });
                if (inTrash)
                {
                    bool canDelFromTrash = this.IsUserAccessible(SettingsType.MenuItemAddDocsToTrasnsferBasket) & ownFirm;
                    UpdateMenuItemsState(new bool?(canDelFromTrash), new bool?(canDelFromTrash), new ToolBase[]
                    {
                        Client.Globals.MainWindow.GetMenuItemByName("del")
                    });
                }
                UpdateMenuItemsState(new bool?(canEdit), new bool?(canEdit), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetMenuItemByName("edit")
                });
                // Archiving requires a working archive connection and the archive right. Otherwise
                // both archive items are switched off, whatever the selection.
                if (!UCArchiveMngr.CheckConnection() || !this.IsUserAccessible(SettingsType.MenuItemArchiveDocs))
                {
                    UpdateMenuItemsState(new bool?(false), new bool?(false), new string[]
                    {
                        "archiveDocs",
                        "archiveAllDocs"
                    });
                }
                else
                {
                    UpdateMenuItemsState(new bool?(true), new bool?(true), new ToolBase[]
                    {
                        Client.Globals.MainWindow.GetMenuItemByName("archiveAllDocs")
                    });
                    // archiveDocs additionally needs a processed, unarchived own-firm row and no
                    // read-only template in the selection.
                    UpdateMenuItemsState(new bool?(isProcessed & hasNotArchived & ownFirm && !hasReadOnlyTmpl), new bool?(isProcessed & hasNotArchived & ownFirm && !hasReadOnlyTmpl), new ToolBase[]
                    {
                        Client.Globals.MainWindow.GetMenuItemByName("archiveDocs")
                    });
                }
                // NextXchgStep looks only at the first selected row: it needs an exchange code,
                // and PDRstUtils must allow the next step for that code and row.
                state = (list.Count > 0 && !list[0].IsXCHGCODENull());
                state = (state && PDRstUtils.CanProcessNextXchgStep(new DFXchgCode?((DFXchgCode)list[0].XCHGCODE), GetDocInfo(list[0])));
                UpdateMenuItemsState(new bool?(state), new bool?(state), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetMenuItemByName("NextXchgStep")
                });
                UpdateMenuItemsState(new bool?(canCreatePrimary & hasMergeable & ownFirm && this._CanAddNakl), new bool?(canCreatePrimary & hasMergeable & ownFirm && this._CanAddNakl), new string[]
                {
                    "add_merged_nakl"
                });
                UpdateMenuItemsState(new bool?(hasIncoming | hasOutgoing), new bool?(hasIncoming | hasOutgoing), new string[]
                {
                    "degroupdocs"
                });
                // The first argument includes canCreatePrimary, but the second does not, so the
                // two state arguments can differ for this item.
                UpdateMenuItemsState(new bool?(canCreatePrimary & hasOutgoing & hasMainTaxInvoices & ownFirm && this._CanAddNakl), new bool?(hasOutgoing & hasMainTaxInvoices & ownFirm && this._CanAddNakl), new string[]
                {
                    "addproutconsolednakl"
                });
                UpdateMenuItemsState(new bool?(true), new bool?(true), new string[]
                {
                    "exportExcel"
                });
                UpdateMenuItemsState(new bool?(canCreatePrimary & hasProcuratory & ownFirm && this._CanAddNakl), new bool?(canCreatePrimary & hasProcuratory & ownFirm && this._CanAddNakl), new string[]
                {
                    "add_procuratory"
                });
                // The three notation items go together, and del_notation is then switched off
                // again when no row has a notation.
                UpdateMenuItemsState(new bool?(hasUnsigned && !hasReadOnlyTmpl), new bool?(hasUnsigned && !hasReadOnlyTmpl), new string[]
                {
                    "add_notation",
                    "del_notation",
                    "set_fine_accepted"
                });
                if (!hasNotation)
                {
                    UpdateMenuItemsState(new bool?(false), new bool?(false), new string[]
                    {
                        "del_notation"
                    });
                }
                UpdateMenuItemsState(new bool?(canExportSigned & exportRight), new bool?(canExportSigned & exportRight), new string[]
                {
                    "exportSignedRTF"
                });
                // A fully archived selection, or any read-only template row, turns off the first
                // argument of every array item found by name except exportPDF, overriding the
                // values set above; null is passed for the second argument.
                if (!hasNotArchived | hasReadOnlyTmpl)
                {
                    foreach (string text in array)
                    {
                        toolBase = Client.Globals.MainWindow.GetMenuItemByName(text);
                        if (toolBase != null && text != "exportPDF")
                        {
                            UpdateMenuItemsState(new bool?(false), null, new ToolBase[]
                            {
                                toolBase
                            });
                        }
                    }
                }
                // With every row archived the method returns here. revoke, doc_info, addsmkormsg
                // and everything after the selection branch (print_rst, the grid filter, the
                // closed-register items, unarchive, publish_doc, the link button and the eval
                // button) then keep their previous state.
                if (!hasNotArchived)
                {
                    return;
                }
                // sentByExchange lowers only the second revoke argument; both arguments are
                // cleared by any read-only template row.
                UpdateMenuItemsState(new bool?(canRevoke && !hasReadOnlyTmpl), new bool?(canRevoke && !hasReadOnlyTmpl && !sentByExchange), new string[]
                {
                    "revoke"
                });
                UpdateMenuItemsState(new bool?(true), new bool?(true), new string[]
                {
                    "doc_info"
                });
                UpdateMenuItemsState(new bool?(allApproved), new bool?(allApproved), new string[]
                {
                    "addsmkormsg"
                });
                // In Stats interop mode createlinkeddocs follows allApproved instead of the
                // linked-document flags used in the tax-invoice branch.
                if (Client.Globals.InteropMode == PrgInteropMode.Stats)
                {
                    UpdateMenuItemsState(new bool?(allApproved), new bool?(allApproved), new string[]
                    {
                        "createlinkeddocs"
                    });
                }
            }
            else
            {
                // With no current document, the document items get false for the first argument
                // and null for the second; a few names, such as print and sendPrimary, appear
                // twice in the list.
                UpdateMenuItemsState(new bool?(false), null, new string[]
                {
                    "check_NDS",
                    "check_Nakl",
                    "exportKVT1RTF",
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
                    "addprdodonnakl",
                    "export",
                    "sendAgain",
                    "select_all",
                    "deselect",
                    "select",
                    "exportAll",
                    "exportPDF",
                    "print",
                    "query_paper",
                    "sendkvtgrp",
                    "sendPartner",
                    "sendDPA",
                    "sendPrimary",
                    "restore_from_trash",
                    "archiveDocs",
                    "archiveAllDocs",
                    "NextXchgStep",
                    "set_conv_tax_payer",
                    "copyoutgoingtoincoming",
                    "add_merged_nakl",
                    "sendkvtgrp_reject",
                    "exportExcel",
                    "add_procuratory",
                    "addproutconsolednakl",
                    "degroupdocs",
                    "add_notation",
                    "del_notation",
                    "set_fine_accepted",
                    "addNewVerPN",
                    "addNewVerAdd2",
                    "revoke",
                    "exportSignedRTF",
                    "doc_info",
                    "addsmkormsg"
                });
                // add_docs_to_rnn has only its second argument cleared here, as in the branch for
                // selections that are not tax invoices.
                UpdateMenuItemsState(null, new bool?(false), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn")
                });
            }
            // The print_rst caption is reset to a fixed text each time, and both print_rst and
            // exportRst need the print right and a current document, which overrides the earlier
            // exportRst values.
            toolBase = Client.Globals.MainWindow.GetButtonToolByName("print_rst");
            if (toolBase != null)
            {
                toolBase.SharedProps.Caption = "Друк реєстру";
                UpdateMenuItemsState(new bool?(printRight & hasCurDoc), new bool?(printRight & hasCurDoc), new string[]
                {
                    "print_rst",
                    "exportRst"
                });
            }
            // Grid filter operations follow _GridFilterEnabled, passed once negated and once as
            // is; a closed register overrides both to false just below.
            ZvitClientInterface.GridController.SetActiveFilterOperation(!this._GridFilterEnabled, this._GridFilterEnabled);
            if (this._RstClosed)
            {
                // A closed register switches off copying, printing, sending and the other listed
                // items after all the selection logic, so these values win over those set above.
                UpdateMenuItemsState(new bool?(false), new bool?(false), new string[]
                {
                    "copy",
                    "print",
                    "addprimarydoc",
                    "send",
                    "sendPrimary",
                    "show_grid_controller",
                    "groupby_action",
                    "sendAgain",
                    "sendkvtgrp_reject",
                    "info_in_check_proto",
                    "add_docs_to_rnn",
                    "add_procuratory"
                });
                ZvitClientInterface.GridController.SetActiveFilterOperation(false, false);
            }
            else
            {
                // The unarchive item is shown and enabled only when Client.Globals.InZvit is set,
                // using the same chained assignment as the earlier items.
                toolBase = Client.Globals.MainWindow.GetMenuItemByName("unarchive");
                if (toolBase != null)
                {
                    SharedProps sharedProps4 = toolBase.SharedProps;
                    toolBase.SharedProps.Visible = (enabled = Client.Globals.InZvit);
                    sharedProps4.Enabled = enabled;
                }
                // For an open register, add_docs_to_rnn's second argument needs full fiscal
                // tax-invoice access, the create right and HWKeyPresent on the main window.
                UpdateMenuItemsState(null, new bool?(this.IsUserFullAccessibleFicsalAccTaxInvoices() & canCreatePrimary && Client.Globals.MainWindow.HWKeyPresent), new ToolBase[]
                {
                    Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn")
                });
            }
            toolBase = Client.Globals.MainWindow.GetMenuItemByName("publish_doc");
            if (toolBase != null)
            {
                SharedProps sharedProps5 = toolBase.SharedProps;
                SharedProps sharedProps6 = toolBase.SharedProps;
                // publish_doc is shown and enabled only for a current document with SendStt 4 or
                // 19, FormCode 0 and InZvit set.
                bool publishable = curDocInfo != null && (curDocInfo.SendStt == 4 || curDocInfo.SendStt == 19) && curDocInfo.FormCode == 0L && Client.Globals.InZvit;
                sharedProps6.Enabled = publishable;
                sharedProps5.Visible = publishable;
            }
            // The link button receives the scanned rows only for an own-firm selection; otherwise
            // it is refreshed with null and false.
            if (ownFirm)
            {
                this.RefreshLinkButtonState(list, canCreateLinked);
            }
            else
            {
                this.RefreshLinkButtonState(null, false);
            }
            toolBase = Client.Globals.MainWindow.GetControlContainerToolByName(MenuUtils.BTN_OPEN_EVAL);
            if (toolBase != null)
            {
                // The eval button is available when the protection service allows the DocFlowEval
                // subsystem for the current firm, or when demo mode is on.
                bool canEval = MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.DocFlowEval) || Client.Globals.DemoMode;
                UpdateMenuItemsState(new bool?(canEval), new bool?(canEval), new ToolBase[]
                {
                    toolBase
                });
            }
        }
	}
}
