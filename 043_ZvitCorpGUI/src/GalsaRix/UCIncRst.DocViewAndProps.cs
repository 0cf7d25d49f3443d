/*
 * Tracks the active row of the document register grid, opens the selected document for viewing
 * with access restrictions and classifier-based property presets, and drives the collapsible
 * properties panel under the grid. A selection change flows from GetActiveRow and GetActiveDataRow
 * into LoadPropsTabs. LoadPropsTabs asks IReps for form info and for the card and operation
 * tables, then rebuilds the tabs through GalsaRixHelper. ReloadCurPropsTab then dispatches on the
 * active tab's tag kind to fill one of four views: the rich text box, the actions control, the
 * list view or the notes box. _LockReloadPropsTab suppresses per-tab reloads while the tabs are
 * rebuilt, and _PropsTabParams keeps panel visibility and height between HideProps and ShowProps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Document;
using MELVILIA.Report.Info;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using EvreTix;
using EvreTix.Doc;
using EvreTix.galsarix;
using EvreTix.Nakl;

namespace ZvitCorpGUI.GalsaRix
{
    public partial class UCIncRst : System.Windows.Forms.UserControl, EvreTix.ITabUserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl5, EvreTix.ITabUserRefresh, EvreTix.ITabUserControlSubSystem
    {
        /// <summary>
        /// Returns the grid's active row and falls back to the first entry that
        /// GridController.GetSelectedRows reports. Returns null when nothing is active or selected,
        /// or when that entry is not an UltraGridRow.
        /// </summary>
        private UltraGridRow GetActiveRow()
        {
            if (ugRst.ActiveRow != null)
            {
                return ugRst.ActiveRow;
            }
            object[] rows;
            rows = GridController.GetSelectedRows(ugRst, false);
            if (rows == null || rows.Length == 0)
            {
                return null;
            }
            return (rows[0] as UltraGridRow);
        }

        /// <summary>
        /// Maps the active grid row to its bound DataRow. Returns null when there is no row or when
        /// the row is not a data row, such as a group-by row.
        /// </summary>
        private DataRow GetActiveDataRow()
        {
            UltraGridRow row;
            row = GetActiveRow();
            if (row == null || !row.IsDataRow)
            {
                return null;
            }
            // Expects the grid to be bound through a DataView, so ListObject is a DataRowView.
            return ((row.ListObject as DataRowView).Row);
        }

        /// <summary>
        /// Sends the error selected in lvPropsList to the open document editor so it can move to
        /// that field and line. This only happens when the editor is a UCDocEdit2. OpenedDocEdit is
        /// set by the static OpenDocViewDirect, so this instance acts on whichever viewer was
        /// opened last.
        /// </summary>
        private void SetActiveError()
        {
            ErorrInfoImpl info;
            info = GetActiveError();
            if (OpenedDocEdit != null && OpenedDocEdit is EvreTix.UCDocEdit2)
            {
                ((System.Windows.Forms.Control)OpenedDocEdit).SuspendLayout();
                try
                {
                    // Processes pending window messages while the editor's layout is suspended,
                    // before the new selection is sent.
                    Application.DoEvents();
                    ((EvreTix.UCDocEdit2)OpenedDocEdit).SelecterErrorChanged(new MELVILIA.Report.Document.ErorrInfo(info.filedName, info.errorMessage, info.line));
                    // Moves focus to the editor so the error location is shown to the user
                    // straight away.
                    OpenedDocEdit.SetFocus();
                }
                finally
                {
                    ((System.Windows.Forms.Control)OpenedDocEdit).ResumeLayout(true);
                }
            }
        }

        /// <summary>
        /// Starts from an empty ErorrInfoImpl and copies the field name, message and line from the
        /// active list item's tag when that tag is an ErorrInfo. Placeholder items such as the
        /// ErrorsAbsent or NoVerify text carry no tag, so the empty defaults are returned for them.
        /// </summary>
        private ErorrInfoImpl GetActiveError()
        {
            ErorrInfoImpl info;
            info = new ErorrInfoImpl(ErrorInfoKind.None, "", "", null);
            if (lvPropsList.Items.Count > 0)
            {
                ErorrInfo info2;
                info2 = (lvPropsList.ActiveItem.Tag as ErorrInfo);
                if (info2 != null)
                {
                    info.errorMessage = info2.errorMessage;
                    info.filedName = info2.filedName;
                    info.line = info2.line;
                }
            }
            return info;
        }

        /// <summary>
        /// Overload for grid rows. It unwraps the bound DataRow and uses the same check.
        /// </summary>
        private static bool CheckUserPermForDoc(UltraGridRow row, EAccessTypeMess typeMess)
        {
            return CheckUserPermForDoc((row.ListObject as DataRowView).Row, typeMess);
        }

        /// <summary>
        /// Passes the row's FORMCODE, CHARCODE and NAME columns to GalsaRixEng for the given access
        /// type. FORMCODE must hold a number, because Convert.ToInt64 throws on DBNull.
        /// </summary>
        private static bool CheckUserPermForDoc(DataRow row, EAccessTypeMess typeMess)
        {
            return GalsaRixEng.CheckUserPermForDoc(Convert.ToInt64(row["FORMCODE"]), (row["CHARCODE"].ToString()), row["NAME"].ToString(), typeMess);
        }


        /// <summary>
        /// Instance wrapper around OpenDocViewDirect. It uses this control's MenuSubSystem, shows a
        /// wait cursor, and after either kind of failure shows a message and reloads the grid.
        /// </summary>
        private void OpenDocView(long CardCode, long FormCode, int IDClassif, long idRepCode)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                try
                {
                    OpenDocViewDirect(CardCode, FormCode, IDClassif, idRepCode, MenuSubSystem);
                }
                catch (Exception innerEx)
                {
                    // Rethrows the innermost exception, so a DocOperationException wrapped by
                    // intermediate layers still reaches its own handler below.
                    throw innerEx.GetBaseException();
                }
            }
            catch (DocOperationException ex)
            {
                MsgBox.Show(ex.Message, Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                RefreshGrid();
            }
            catch (Exception ex)
            {
                // For other exceptions the message of the inner exception is preferred over the
                // outer one.
                string message = ex.Message;
                if (ex.InnerException != null)
                {
                    message = ex.InnerException.Message;
                }
                MsgBox.Show(message, Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                RefreshGrid();
            }
            finally
            {
                // The cursor is restored here, so it resets even after an error message has been
                // shown.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a document for viewing. First it checks form access for the current user and firm.
        /// Forms recognised by NaklFunction.IsRNNForm with send status 0 or above 3 are handed to
        /// UCDocNaklRstMainByCode instead. All other cases open the document through IReps, apply
        /// the menu and edit restrictions, preset classifier properties, copy firm data onto the
        /// report and keep the resulting viewer in OpenedDocEdit.
        /// </summary>
        public static void OpenDocViewDirect(long CardCode, long FormCode, int IDClassif, long idRepCode, ZvitInterface.SubSystems subSystem)
        {
            if (!ObjHelper.GetAccessToForms.GetAccessToForm(FormCode, Client.Globals.UserID, Client.Globals.CurrentFirm))
            {
                MsgBox.Show(ZvitInterface.GalsaRix.AccessDeniedMess, Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            int sendStt = ObjHelper.GetReps.GetDocSendStt(CardCode);
            if (NaklFunction.IsRNNForm(FormCode))
            {
                // Status 0 passes false and statuses above 3 pass true. Statuses 1 to 3 and
                // negative values fall through to the generic viewer below.
                if (sendStt == 0)
                {
                    UCDocNaklRstMainByCode.Run(Client.Globals.MainWindow, CardCode, false);
                    return;
                }
                if (sendStt > 3)
                {
                    UCDocNaklRstMainByCode.Run(Client.Globals.MainWindow, CardCode, true);
                    return;
                }
            }
            // The service is resolved with "as", so a provider that does not supply IReps gives
            // null here.
            var Reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;

            var Doc = Reps.OpenDocument(CardCode, false);
            // Restrictions are set on Doc before DocManager.OpenDocView receives it, so the viewer
            // is built with them in place.
            AccessDisable(ref Doc);
            // A classifier id of 0 or below skips the property presets entirely.
            if (IDClassif > 0)
            {
                string KPKV = "";
                string NPKV = "";
                int iFormPartCode = Reps.GetFormPart(FormCode);
                // Rep codes 0 and 1 have no own code: form parts 6, 11, 39, 10 and 42 get empty
                // values and every other form part gets fixed total texts. For example, form part
                // 11 gives two empty strings and form part 3 gives the fixed texts. Any other rep
                // code takes NUM and NAME from the first row of GetRepCodeName and stays empty
                // when no row comes back.
                if (idRepCode == 0 || idRepCode == 1)
                {
                    if (iFormPartCode == 6
                        || iFormPartCode == 11
                        || iFormPartCode == 39
                        || iFormPartCode == 10
                        || iFormPartCode == 42)
                    {
                        KPKV = "";
                        NPKV = "";
                    }
                    else
                    {
                        KPKV = "Разом";
                        NPKV = "Разом за класифікацією";
                    }
                }
                else
                {
                    var dt = Reps.GetRepCodeName(idRepCode);
                    if (dt.Rows.Count > 0)
                    {
                        KPKV = dt.Rows[0]["NUM"].ToString();
                        NPKV = dt.Rows[0]["NAME"].ToString();
                    }
                }

                // Classifier 1 fills NPKV and KPKV, while classifiers 3 and 8 write the same name
                // and code into NTKV and KTKV. Other positive ids compute the values but write
                // nothing. Each property found is locked with IsEditable = No, and a property
                // missing from the document is skipped silently.
                MELVILIA.Document.MetaInfo.PropertyInfo find_info = null;
                if (IDClassif == 1)
                {
                    var visDoc = Doc.GetDocumentInstance();
                    find_info = visDoc.GetPropertyInfoByName("NPKV");
                    if (find_info != null)
                    {
                        visDoc.SetValue(find_info, NPKV);
                        find_info.IsEditable = EEditableValue.No;
                    }
                    find_info = visDoc.GetPropertyInfoByName("KPKV");
                    if (find_info != null)
                    {
                        visDoc.SetValue(find_info, KPKV);
                        find_info.IsEditable = EEditableValue.No;
                    }
                }
                if (IDClassif == 3 || IDClassif == 8)
                {
                    var visDoc = Doc.GetDocumentInstance();
                    find_info = visDoc.GetPropertyInfoByName("NTKV");
                    if (find_info != null)
                    {
                        visDoc.SetValue(find_info, NPKV);
                        find_info.IsEditable = EEditableValue.No;
                    }
                    find_info = visDoc.GetPropertyInfoByName("KTKV");
                    if (find_info != null)
                    {
                        visDoc.SetValue(find_info, KPKV);
                        find_info.IsEditable = EEditableValue.No;
                    }
                }
            }
            string firmEDRPOU;
            string firmDept;
            byte[] firmData;
            string key;
            // Firm identifiers, data and key of the current firm are copied onto the report for
            // every document, whatever the classifier.
            MELVILIAEnvironment.GetObject<ZvitInterface.IOrg>().GetFirmData(Client.Globals.CurrentFirm, out firmEDRPOU, out firmDept, out firmData, out key);
            var visDoc2 = Doc.GetDocumentInstance();
            visDoc2.Report.OrgEDRPOU = firmEDRPOU;
            visDoc2.Report.OrgDEPT = firmDept;
            visDoc2.Report.FirmData = firmData;
            visDoc2.Report.Key = key;
            // Kept in OpenedDocEdit so SetActiveError can later send errors to it; each call
            // replaces the previous viewer.
            OpenedDocEdit = EvreTix.Doc.DocManager.OpenDocView(Doc, subSystem);
        }

        /// <summary>
        /// Collects the names of menu items to disable and hide, and sets them on the document.
        /// Without edit rights the edit-related items are added, the document becomes read-only and
        /// its enabled operations are masked with a fixed constant. "del" is added only when both
        /// subsystem settings are denied, "print" when report access is denied and "export" when
        /// AccExport is false. For example, a user with edit rights but no export right gets
        /// ["export"].
        /// </summary>
        private static void AccessDisable(ref ZvitInterface.ZDocumentImplData Doc)
        {
            List<string> lst = new List<string>();
            if (!AccEditDocument)
            {
                lst.AddRange(new string[] { "add", "edit", "copy", "move", "import", "save"
                });
                Doc.ReadOnly = true;
                Doc.EnableOp = Doc.EnableOp & (ZvitInterface.EnableOperations)252;
            }
            if (!SubSystemAccess.IsAccess(ZvitInterface.SubSystems.UCIncRR, ZvitInterface.Adm.SettingsType.Dostup_Klient_Dogovir, false) &&
                !SubSystemAccess.IsAccess(ZvitInterface.SubSystems.UCIncRR, ZvitInterface.Adm.SettingsType.View_Journals, false))
            {
                lst.Add("del");
            }
            if (!SubSystemAccess.IsAccess(ZvitInterface.SubSystems.UCIncRR, ZvitInterface.Adm.SettingsType.Dostup_Get_Zvit, false))
            {
                lst.Add("print");
            }
            if (!AccExport)
            {
                lst.Add("export");
            }
            // The lists are assigned only when at least one item was collected, and the same list
            // instance serves both as the disabled list and the invisible list.
            if (lst.Count > 0)
            {
                Doc.DisabledMenuItemsList = lst;
                Doc.InVisibleMenuItemsList = lst;
            }
        }

        /// <summary>
        /// Collapses the properties panel down to its tab headers. The current height is first
        /// saved into _PropsTabParams so ShowProps can restore it, and the method returns at once
        /// when the panel is already hidden. Layout of the parent, the panel and the tab control is
        /// suspended so all the size changes are applied together.
        /// </summary>
        private void HideProps()
        {
            if (!this._PropsTabParams.PropsVisible)
            {
                return;
            }
            this._PropsTabParams.PropsHeight = this.pnlProps.ClientSize.Height;
            this.pnlProps.Parent.SuspendLayout();
            this.pnlProps.SuspendLayout();
            ((Control)this.tcProps).SuspendLayout();
            this.pnlProps.Visible = false;
            ((UltraComponentControlManagerBase)this.ultraToolbarsManager1).Visible = false;
            // Shrinks the panel by the tab page height. For example, a 300-pixel panel with a
            // 270-pixel page area keeps 30 pixels for the headers.
            this.pnlProps.ClientSize = new Size(this.pnlProps.ClientSize.Width, this.pnlProps.Height - ((UltraTabControlBase)this.tcProps).TabPageSize.Height);
            ((Control)this.tcProps).Height = this.pnlProps.Height;
            this.splProps.Visible = false;
            this._PropsTabParams.PropsVisible = false;
            ((UltraTabControlBase)this.tcProps).SelectedTab = null;
            ((UltraTabControlBase)this.tcProps).ActiveTab = null;
            ((Control)this).BeginInvoke((Delegate)new EventHandler(this.ScrollGridIntoView), new object[2]
            {
                null,
                null
            });
            this.pnlProps.Visible = true;
            ((Control)this.tcProps).ResumeLayout();
            this.pnlProps.ResumeLayout();
            this.pnlProps.Parent.ResumeLayout();
        }

        /// <summary>
        /// Restores the panel to the height saved by HideProps and shows the splitter and toolbar
        /// again. It does nothing when the panel is already visible.
        /// </summary>
        private void ShowProps()
        {
            if (this._PropsTabParams.PropsVisible)
            {
                return;
            }
            this.pnlProps.SuspendLayout();
            ((Control)this.tcProps).SuspendLayout();
            ((UltraComponentControlManagerBase)this.ultraToolbarsManager1).Visible = true;
            this.pnlProps.ClientSize = new Size(this.pnlProps.ClientSize.Width, this._PropsTabParams.PropsHeight);
            this.splProps.Visible = true;
            this._PropsTabParams.PropsVisible = true;
            ((Control)this).BeginInvoke((Delegate)new EventHandler(this.ScrollGridIntoView), new object[2]
            {
                null,
                null
            });
            ((Control)this.tcProps).ResumeLayout();
            this.pnlProps.ResumeLayout();
        }

        /// <summary>
        /// Scrolls the row of the active cell into view, and does nothing when no cell is active.
        /// </summary>
        private void ScrollGridIntoView(object s, EventArgs e)
        {
            if (this.ugRst.ActiveCell != null && this.ugRst.ActiveCell.Row != null)
            {
                ((UltraGridBase)this.ugRst).ActiveRowScrollRegion.ScrollRowIntoView(this.ugRst.ActiveCell.Row);
            }
        }

        /// <summary>
        /// Rebuilds the properties tabs for the active register row. The tabs are disabled when
        /// there is no row or its CODE is null. Enum.Parse accepts the enum name or its numeric
        /// text in PERTYPE and throws on anything else.
        /// </summary>
        public void LoadPropsTabs()
        {
            FormInfo info;
            DateTime PERDATE;
            EPeriodType PERTYPE;
            RstDocPropInfo InfoProp;
            int tabIndex;
            IReps Reps;
            Reps = MELVILIAEnvironment.GetObject<IReps>();
            DataRow rowZvit = this.GetActiveDataRow();
            if (rowZvit == null || rowZvit["CODE"] == null || rowZvit["CODE"] == DBNull.Value)
            {
                this.DisablePropsTab();
            }
            else
            {
                PERTYPE = (EPeriodType)Enum.Parse(typeof(EPeriodType), rowZvit["PERTYPE"].ToString());
                PERDATE = Convert.ToDateTime(rowZvit["PERDATE"]);
                DateTime? dateEndAproved;
                Reps.GetFormInfo(Convert.ToInt32(rowZvit["FORMCODE"]), PERTYPE, PERDATE, out info, out dateEndAproved);
                InfoProp = Reps.GetRstDocPropInfo(Convert.ToInt64(rowZvit["CODE"]), (int)Client.Globals.UserID);

                // Tabs are disabled only when there is no form info and both the card table and
                // the operation table are null.
                if (info == null && InfoProp.CardTable == null && InfoProp.OperTable == null)
                {
                    this.DisablePropsTab();
                }
                else
                {
                    // Remembers the active tab index so the same tab position can be reopened
                    // after the rebuild.
                    if (this.tcProps.ActiveTab != null)
                    {
                        tabIndex = this.tcProps.ActiveTab.Index;
                    }
                    else
                    {
                        tabIndex = -1;
                    }
                    this.EnablePropsTab();
                    // While the lock is set, ReloadCurPropsTab returns at once, so tab changes
                    // made by the rebuild do not load content for half-built tabs.
                    this._LockReloadPropsTab = true;
                    try
                    {
                        EvreTix.galsarix.GalsaRixHelper.LoadPropsTabs(this.tcProps, this.tbMgrProps,
                            PERTYPE, PERDATE,
                            info, InfoProp.CardTable, InfoProp.OperTable, true, true, InfoProp.IsBlocked, true, ZFormPartSubSys.AllTypes);

                    }
                    finally
                    {
                        this._LockReloadPropsTab = false;
                    }
                    // Falls back to the first tab when no tab was active or the old index no
                    // longer exists. For example, index 3 with only 2 new tabs becomes 0. The code
                    // assumes the rebuild created at least one tab.
                    if (tabIndex < 0 || tabIndex >= this.tcProps.Tabs.Count)
                    {
                        tabIndex = 0;
                    }
                    // When the restored tab is already the active one, setting it again would not
                    // change the active tab, so its content is reloaded directly.
                    if (this.tcProps.ActiveTab == this.tcProps.Tabs[tabIndex])
                    {
                        this.ReloadCurPropsTab();
                    }
                    else
                    {
                        this.tcProps.SelectedTab = this.tcProps.Tabs[tabIndex];
                        this.tcProps.ActiveTab = this.tcProps.Tabs[tabIndex];
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the content of the active properties tab. It returns early while tabs are
        /// being rebuilt, when no tab is active, or when the tab's tag is not GalsaRixPropData.
        /// </summary>
        private void ReloadCurPropsTab()
        {
            EvreTix.galsarix.GalsaRixPropData tag;
            bool HasConfirmKVT = false;
            if (this._LockReloadPropsTab)
            {
                return;
            }
            if (this.tcProps.ActiveTab == null)
            {
                return;
            }
            tag = (this.tcProps.ActiveTab.Tag as EvreTix.galsarix.GalsaRixPropData);
            if (tag == null)
            {
                return;
            }
            // Export and print are enabled for every tab kind except actions, errors, notes and
            // props, which leaves them on for the operations tab.
            this.tbMgrProps.Tools["export"].SharedProps.Enabled =
                ((tag.Kind != EvreTix.galsarix.DocPropKind.ActionsTab)
                && (tag.Kind != EvreTix.galsarix.DocPropKind.ErrorsTab)
                && (tag.Kind != EvreTix.galsarix.DocPropKind.NotesTab)
                && (tag.Kind != EvreTix.galsarix.DocPropKind.PropsTab));
            this.tbMgrProps.Tools["print"].SharedProps.Enabled =
                ((tag.Kind != EvreTix.galsarix.DocPropKind.ActionsTab)
                && (tag.Kind != EvreTix.galsarix.DocPropKind.ErrorsTab)
                && (tag.Kind != EvreTix.galsarix.DocPropKind.NotesTab)
                && (tag.Kind != EvreTix.galsarix.DocPropKind.PropsTab));

            // "resendkvt" becomes visible only when the operation table has a row with OPERTYPE 14
            // and also a row with OPERTYPE 6, 7, 8 or 35. Rows with a null OPERTYPE are skipped,
            // and the loop stops once both kinds have been seen. For example, rows [6, 14] make it
            // visible, while rows [6] alone do not.
            if (tag.OperTable != null)
            {
                bool HasReceivingKVT = false;
                foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow item in tag.OperTable)
                {
                    if (!item.IsOPERTYPENull())
                    {
                        if (item.OPERTYPE == 14)
                        {
                            HasReceivingKVT = true;
                            if (HasConfirmKVT)
                                break;
                            continue;
                        }
                        if (item.OPERTYPE == 6 || item.OPERTYPE == 7 || item.OPERTYPE == 8 || item.OPERTYPE == 35)
                        {
                            HasConfirmKVT = true;
                            if (HasReceivingKVT)
                                break;
                        }
                    }
                }
                // A confirmation row without a receiving row still ends as false.
                if (HasConfirmKVT) HasConfirmKVT = HasReceivingKVT;
            }

            if (HasConfirmKVT)
            {
                this.tbMgrProps.Tools["resendkvt"].SharedProps.Visible = true;
            }
            else
            {
                this.tbMgrProps.Tools["resendkvt"].SharedProps.Visible = false;
            }


            // An unknown kind returns without changing which view is visible.
            switch (tag.Kind)
            {
                case EvreTix.galsarix.DocPropKind.ActionsTab:
                    {
                        this.ReloadActionsTab(this.tcProps.ActiveTab);
                        break;
                    }
                case EvreTix.galsarix.DocPropKind.PropsTab:
                    {
                        this.ReloadPropsTab(this.tcProps.ActiveTab);
                        break;
                    }
                case EvreTix.galsarix.DocPropKind.ErrorsTab:
                    {
                        this.ReloadErrorsTab(this.tcProps.ActiveTab);
                        break;
                    }
                case EvreTix.galsarix.DocPropKind.OperationsTab:
                    {
                        this.ReloadOperTab(this.tcProps.ActiveTab);
                        break;
                    }
                case EvreTix.galsarix.DocPropKind.NotesTab:
                    {
                        this.ReloadNotesTab(this.tcProps.ActiveTab);
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Returns true only for an operations tab whose tag is a GalsaRixPropDataOper that has an
        /// OpRow and has Uread set. It returns false while tabs are being rebuilt.
        /// </summary>
        private bool IsCurPropUReadOp()
        {
            EvreTix.galsarix.GalsaRixPropData tag;
            if (this._LockReloadPropsTab)
            {
                return false;
            }
            if (this.tcProps.ActiveTab == null)
            {
                return false;
            }
            tag = (this.tcProps.ActiveTab.Tag as EvreTix.galsarix.GalsaRixPropData);
            if (tag == null)
            {
                return false;
            }
            if (tag.Kind == EvreTix.galsarix.DocPropKind.OperationsTab)
            {
                EvreTix.galsarix.GalsaRixPropDataOper opTag;
                opTag = (tag as EvreTix.galsarix.GalsaRixPropDataOper);
                if (opTag == null || opTag.OpRow == null)
                {
                    return false;
                }
                if (opTag.Uread)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Saves the properties text to an RTF file, proposing _fileName as the default name. Any
        /// exception thrown while saving is shown as a message box.
        /// </summary>
        private void ExportProps()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = this._fileName;
                dialog.Filter = "Word|*.rtf";
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.FileName.Length > 0)
                {
                    try
                    {
                        int CRLine = 0;
                        var tag = this.tcProps.ActiveTab?.Tag as EvreTix.galsarix.GalsaRixPropDataOper;
                        // Trimming is tried when a tab is active and it is not an operations tab
                        // of the receiving type.
                        if (this.tcProps.ActiveTab != null && (tag == null || tag.OpType != DocSendStt.EReciving))
                        {
                            string[] txtlines;
                            txtlines = rtPropsText.Lines;
                            for (int i = 0; i < txtlines.Length; i++)
                            {
                                // Looks for the first line that exactly equals the marker. For
                                // example, the lines ["a", "Текст:", "b", "c"] give CRLine 1, and
                                // only "b" and "c" are saved.
                                if (txtlines[i] == "Текст:")
                                {
                                    CRLine = i;
                                    break;
                                }
                            }
                            // The lines after the marker are copied into a temporary RichTextBox
                            // as plain text, so their original formatting is not kept.
                            if (CRLine > 0)
                            {
                                RichTextBox OldText = new RichTextBox();
                                try
                                {
                                    for (int i = CRLine + 1; i < txtlines.Length; i++)
                                    {
                                        OldText.AppendText(txtlines[i]);
                                        OldText.AppendText(Environment.NewLine);
                                    }
                                    OldText.SaveFile(dialog.FileName);
                                }
                                finally
                                {
                                    OldText.Dispose();
                                }
                                OldText = null;
                            }
                        }
                        // CRLine stays 0 when the marker is missing, when it is the first line or
                        // when trimming does not apply; in those cases the whole formatted text is
                        // saved.
                        if (CRLine == 0)
                        {
                            this.rtPropsText.SaveFile(dialog.FileName);
                        }
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show(ex.Message, Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Prints the properties text through DogPrint. It uses the same rule as ExportProps: only
        /// the lines after the first exact marker line are printed, unless the marker is missing,
        /// on the first line, or the tab is an operations tab of the receiving type.
        /// </summary>
        private void PrintProps()
        {
            int CRLine = 0;
            var tag = this.tcProps.ActiveTab?.Tag as EvreTix.galsarix.GalsaRixPropDataOper;
            if (this.tcProps.ActiveTab != null && (tag == null || tag.OpType != DocSendStt.EReciving))
            {
                string[] txtlines;
                txtlines = rtPropsText.Lines;
                for (int i = 0; i < txtlines.Length; i++)
                {
                    if (txtlines[i] == "Текст:")
                    {
                        CRLine = i;
                        break;
                    }
                }
                if (CRLine > 0)
                {
                    RichTextBox OldText = new RichTextBox();
                    for (int i = CRLine + 1; i < txtlines.Length; i++)
                    {
                        OldText.AppendText(txtlines[i]);
                        OldText.AppendText(Environment.NewLine);
                    }
                    using (DogPrint fastrpt = new DogPrint(OldText))
                    {
                        fastrpt.Print();
                    }
                    OldText.Dispose();
                    OldText = null;
                }
            }
            if (CRLine == 0)
            {
                using (DogPrint fastrpt = new DogPrint(this.rtPropsText))
                {
                    fastrpt.Print();
                }
            }
        }

        /// <summary>
        /// Shows only the actions control. With a null tag it returns and leaves the previous
        /// captions in place. With no card table it shows the new-report captions, and otherwise
        /// SetActionLabels builds the captions from the first card row and the Emailable flag.
        /// </summary>
        private void ReloadActionsTab(UltraTab tab)
        {
            string state;
            string action;
            var tag = tab.Tag as EvreTix.galsarix.GalsaRixPropDataActions;
            this.rtPropsText.Visible = false;
            this.ucPropsActions.Visible = true;
            this.lvPropsList.Visible = false;
            this.rtNotesText.Visible = false;
            if (tag == null)
            {
                return;
            }
            if (tag.CardTable == null)
            {
                this.ucPropsActions.StateCaption = ZvitInterface.Doc.DocEditAction.DOT + ZvitInterface.Doc.DocEditAction.TitleNewZvit;
                this.ucPropsActions.ActionCaption = ZvitInterface.Doc.DocEditAction.DOT + ZvitInterface.Doc.DocEditAction.OpenZvit;
                return;
            }
            SetActionLabels(tag.CardTable[0], tag.Emailable, out state, out action);
            this.ucPropsActions.StateCaption = state;
            this.ucPropsActions.ActionCaption = action;
        }

        /// <summary>
        /// Shows the list view with 24-pixel image rows and a new draw filter, and lets
        /// GalsaRixHelper fill it with no subsystem filter.
        /// </summary>
        private void ReloadPropsTab(UltraTab tab)
        {
            this.rtPropsText.Visible = false;
            this.ucPropsActions.Visible = false;
            this.lvPropsList.Visible = true;
            this.rtNotesText.Visible = false;
            this.lvPropsList.ViewSettingsList.ImageSize = new Size(0, 24);
            lvPropsList.DrawFilter = new DocPropsDrawFilter();
            GalsaRixHelper.ReloadPropsTab(tab, this.lvPropsList, ZFormPartSubSys.None);
        }

        /// <summary>
        /// Shows the list view and clears it before filling it with the document's errors. A
        /// missing tag or an empty card table shows the ErrorsAbsent text.
        /// </summary>
        private void ReloadErrorsTab(UltraTab tab)
        {
            var tag = tab.Tag as EvreTix.galsarix.GalsaRixPropDataErrors;
            this.rtPropsText.Visible = false;
            this.ucPropsActions.Visible = false;
            this.lvPropsList.Visible = true;
            this.rtNotesText.Visible = false;
            this.lvPropsList.ViewSettingsList.ImageSize = new Size(0, -1);
            lvPropsList.DrawFilter = new DocPropsDrawFilter();
            this.lvPropsList.Items.Clear();
            if (tag == null || tag.CardTable == null || tag.CardTable.Count == 0)
            {
                this.lvPropsList.Items.Add(System.Guid.NewGuid().ToString(), ZvitInterface.Doc.DocEdit.ErrorsAbsent);
                return;
            }
            ZvitInterface.IReps Reps;
            Reps = MELVILIAEnvironment.GetObject<IReps>();

            ZvitInterface.DocErrorInfoList list;
            // Errors are loaded by the CODE of the first card row.
            Reps.LoadDocErrorInfo(tag.CardTable[0].CODE, out list);

            if (list != null)
            {
                foreach (ErorrInfoImpl item in list)
                {
                    // Each item gets a new GUID key so keys stay unique, and its tag holds the
                    // error so GetActiveError can read it back. Each list entry is cast to
                    // ErorrInfoImpl.
                    this.lvPropsList.Items.Add(System.Guid.NewGuid().ToString(), item.ToString()).Tag = item;
                }
            }
            // With no errors loaded, STATUS 2 shows ErrorsAbsent. Any other status, including a
            // null one, shows NoVerify.
            if (this.lvPropsList.Items.Count == 0)
            {
                if (!tag.CardTable[0].IsSTATUSNull() && tag.CardTable[0].STATUS == 2)
                {
                    this.lvPropsList.Items.Add(System.Guid.NewGuid().ToString(), ZvitInterface.Doc.DocEdit.ErrorsAbsent);
                    return;
                }
                else
                {
                    this.lvPropsList.Items.Add(System.Guid.NewGuid().ToString(), ZvitInterface.Doc.DocEdit.NoVerify);
                }
            }
        }

        /// <summary>
        /// Shows the notes box and clears it first, so no old text remains when the tag or card
        /// table is missing. Otherwise the card comment is loaded by the CODE of the first card
        /// row.
        /// </summary>
        private void ReloadNotesTab(UltraTab tab)
        {
            var tag = tab.Tag as EvreTix.galsarix.GalsaRixPropDataNotes;
            this.rtPropsText.Visible = false;
            this.ucPropsActions.Visible = false;
            this.lvPropsList.Visible = false;
            this.rtNotesText.Visible = true;
            this.rtNotesText.Clear();
            if (tag == null)
            {
                return;
            }
            if (tag.CardTable == null)
            {
                return;
            }
            ZvitInterface.IReps Reps = MELVILIAEnvironment.GetObject<IReps>();
            string strCardComment = string.Empty;
            strCardComment = Reps.LoadCardComment(tag.CardTable[0].CODE);
            this.rtNotesText.Text = strCardComment;
        }
    }
}
