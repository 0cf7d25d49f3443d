/*
 * Builds and maintains this tab's two-level document grid, opens receipts from it, sets menu
 * state, exports per-organisation XML bundles and saves user settings on close. RefreshGrid loads
 * the documents for the current firm and period and, when ModernView is off, adds receipt dates to
 * each one. It then fetches each document's child nodes and binds both tables to ugDocTree through
 * docTreeBS, using a DataSet relation. Next it reapplies the column layout, restores the
 * previously active row by list index, and creates the grid view controller that CloseQuery and
 * RefreshView later use to save the layout. The receipt columns filled in RefreshGrid feed the
 * double-click handler, which resolves the hidden receipt code and shows the receipt in a modal
 * form. UpdateMenu and ChangeSignDocMenuItems switch toolbar tools on and off from access flags,
 * firm settings and the current document's state.
 */
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TXTextControl;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.TELDANEX.Personification;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace EvreTix.TELDANEX.Contribution
{
    /// <summary>
    /// Головна панель модуля "Внески з заробітної плати та дохід ОСГПД"
    /// </summary>
    public partial class UCContribution : UserControl, ITabUserControl2, ITabUserControl, ITabPropsDocEditAdapter
    {
        /// <summary>
        /// Оновлення дерева документів
        /// </summary>
        private void RefreshGrid()
        {
            // While updateLock is set, the method returns at once with no query or rebind, so the
            // grid keeps its old data until a later call.
            if (updateLock)
                return;

            // The active row's position is recorded as ListIndex values before rebinding, because
            // the rows are recreated. isAtiveRow stays true when the active row is a top-level one
            // or when none is found. It becomes false when an activated child row is found.
            int rowIndex = 0;
            int ChildRowIndex = 0;
            bool isAtiveRow = true;
            if (ugDocTree.ActiveRow != null)
            {
                // Only the first child band of each top-level row is searched, so a selection
                // deeper than that is not restored.
                foreach (UltraGridRow row in ugDocTree.Rows)
                {
                    if (row.IsActiveRow)
                    {
                        rowIndex = row.ListIndex;
                        break;
                    }
                    else
                    {
                        foreach (UltraGridRow childRow in row.ChildBands[0].Rows)
                        {
                            if (childRow.Activated)
                            {
                                ChildRowIndex = childRow.ListIndex;
                                rowIndex = row.ListIndex;
                                isAtiveRow = false;
                                break;
                            }
                        }
                    }
                }
            }
            // dtad becomes band 0, with one row per document, and dtNodes becomes band 1, holding
            // the child nodes. Column names must match the returned tables, because ImportRow
            // copies values by column name and drops columns the target lacks.
            long firm_code = Client.Globals.CurrentFirm;
            DataTable dtad = new DataTable("dtadditions");
            dtad.Columns.Add("FORMCODE", typeof(long));
            dtad.Columns.Add("CHARCODE", typeof(string));
            dtad.Columns.Add("CARDCODE", typeof(long));
            dtad.Columns.Add("MODDATE", typeof(DateTime));
            dtad.Columns.Add("CRTDATE", typeof(DateTime));
            dtad.Columns.Add("STATUS", typeof(long));
            dtad.Columns.Add("LISTSCNT", typeof(string));
            dtad.Columns.Add("ROWSCNT", typeof(string));
            dtad.Columns.Add("DOCSTATUS", typeof(string));
            dtad.Columns.Add("STAN", typeof(string));
            dtad.Columns.Add("FORM_TYPE", typeof(long));
            dtad.Columns.Add("FORM_TYPENAME", typeof(string));
            dtad.Columns.Add("CONSOLED", typeof(int));
            // Receipt and sending columns exist only when ModernView is off. The band 0 layout
            // below and the double-click handler depend on the same test, so these places must
            // stay in step.
            if (!Client.Globals.ModernView)
            {
                dtad.Columns.Add("SND", typeof(string));
                dtad.Columns.Add("KVT1", typeof(string));
                dtad.Columns.Add("KVT2", typeof(string));
                dtad.Columns.Add("KVT3", typeof(string));
                dtad.Columns.Add("CODEKVT1", typeof(long));
                dtad.Columns.Add("CODEKVT2", typeof(long));
                dtad.Columns.Add("CODEKVT3", typeof(long));
            }
            dtad.Columns.Add("NAME", typeof(string));
            dtad.Columns.Add("SENDSTT", typeof(string));
            dtad.Columns.Add("ERRKVT", typeof(int));

            DataTable dtNodes = new DataTable("dtNodes");
            dtNodes.Columns.Add("FORMCODE", typeof(long));
            dtNodes.Columns.Add("CHARCODE", typeof(string));
            dtNodes.Columns.Add("CARDCODE", typeof(long));
            dtNodes.Columns.Add("MODDATE", typeof(DateTime));
            dtNodes.Columns.Add("STATUS", typeof(long));
            dtNodes.Columns.Add("LISTSCNT", typeof(string));
            dtNodes.Columns.Add("ROWSCNT", typeof(string));
            dtNodes.Columns.Add("DOCSTATUS", typeof(string));
            dtNodes.Columns.Add("STAN", typeof(string));
            dtNodes.Columns.Add("FORM_TYPE", typeof(long));
            dtNodes.Columns.Add("FORM_TYPENAME", typeof(string));
            dtNodes.Columns.Add("NAME", typeof(string));
            // IDPARENT links each node to its document's CARDCODE through the relation built
            // below.
            dtNodes.Columns.Add("IDPARENT", typeof(long));
            dtNodes.Columns.Add("CONSOLED", typeof(int));
            dtNodes.Columns.Add("SENDSTT", typeof(string));
            dtNodes.Columns.Add("ERRKVT", typeof(int));

            // docTree gets the same receipt columns so that they can be filled for each row before
            // the row is copied into dtad.
            DataTable docTree = iContribution.GetDocByFormCode(firm_code, (int)PerType, PerDate, Client.Globals.IsCurrFirmJur);
            if (!Client.Globals.ModernView)
            {
                docTree.Columns.Add("SND", typeof(string));
                docTree.Columns.Add("KVT1", typeof(string));
                docTree.Columns.Add("KVT2", typeof(string));
                docTree.Columns.Add("KVT3", typeof(string));
                docTree.Columns.Add("CODEKVT1", typeof(long));
                docTree.Columns.Add("CODEKVT2", typeof(long));
                docTree.Columns.Add("CODEKVT3", typeof(long));
            }

            foreach (DataRow row in docTree.Rows)
            {
                bool flag = false;
                long cardCode = 0L;
                // A missing card code is stored as 0 so the row can still act as a relation
                // parent, and the receipt lookup is skipped for it.
                if (row["CARDCODE"] == DBNull.Value)
                {
                    row["CARDCODE"] = cardCode;
                }
                else
                {
                    cardCode = Convert.ToInt64(row["CARDCODE"]);
                    if (!Client.Globals.ModernView)
                    {
                        // Each journal row's OPERTYPE decides which slot it fills. When several
                        // rows share a type, the last one read wins, and other types are ignored.
                        DataTable KVTPers = iContribution.GetKvtPersonification(cardCode);
                        if (KVTPers.Rows.Count > 0)
                        {
                            object k2 = null,
                                   k3 = null,
                                   k4 = null,
                                   k1 = null,
                                   kkvt1 = null,
                                   kkvt2 = null,
                                   kkvt3 = null,
                                   snd = null;

                            foreach (DataRow rw in KVTPers.Rows)
                            {
                                switch (Convert.ToInt32(rw["OPERTYPE"]))
                                {
                                    case 4: // Відправлено
                                        snd = rw["OPERDATE"].ToString();
                                        break;
                                    case 6: // Повідомлення
                                        kkvt1 = rw["CODE"];
                                        k2 = rw["OPERDATE"].ToString();
                                        break;
                                    case 7: // Квитанція 1
                                        kkvt2 = rw["CODE"];
                                        k3 = rw["OPERDATE"].ToString();
                                        break;
                                    case 8: // Квитанція 2
                                        kkvt3 = rw["CODE"];
                                        k4 = rw["OPERDATE"].ToString();
                                        break;
                                }
                            }
                            // A slot with no matching operation is written as DBNull. That leaves
                            // the grid cell empty, and because DBNull's text is empty, the
                            // double-click handler does not act on it.
                            row["KVT1"] = k2 ?? DBNull.Value;
                            row["KVT2"] = k3 ?? DBNull.Value;
                            row["KVT3"] = k4 ?? DBNull.Value;
                            row["CODEKVT1"] = kkvt1 ?? DBNull.Value;
                            row["CODEKVT2"] = kkvt2 ?? DBNull.Value;
                            row["CODEKVT3"] = kkvt3 ?? DBNull.Value;
                            row["SND"] = snd ?? DBNull.Value;
                        }
                        KVTPers.Dispose();
                    }
                }
                // STATUS is reset to 0 for every document before the copy, so the band 0 value
                // never reflects what the query returned.
                row["STATUS"] = 0;

                // This copy must come after the receipt fields and STATUS are written, because
                // ImportRow copies the row's values as they are at this moment.
                dtad.ImportRow(row);

                // A row with no FORMCODE keeps formCode 0 and flag false.
                int formCode = 0;
                if (row["FORMCODE"] != DBNull.Value)
                {
                    formCode = Convert.ToInt32(row["FORMCODE"]);
                    // Because && binds tighter than ||, flag is true when the period equals one of
                    // the three listed dates and the form code differs from the code paired with
                    // that date. It is also true when the period is on or after Date05_2015 and
                    // the form code is not 11766. For example, a period on or after Date05_2015
                    // with form code 11766 makes the last clause false, and flag stays false
                    // unless an earlier clause matches.
                    if (PerDate == ZMonthPersValidate.Date01_2013 && formCode != 8957 || // ознака форми 4.1 01.2013
                        PerDate == ZMonthPersValidate.Date07_2013 && formCode != 9715 || // ознака форми 4.1 07.2013
                        PerDate == ZMonthPersValidate.Date09_2013 && formCode != 9876 ||  // ознака форми 4.1 09.2013
                        PerDate >= ZMonthPersValidate.Date05_2015 && formCode != 11766)
                    {
                        flag = true;
                    }
                }

                // Child nodes whose IDPARENT comes back empty are tied to the current document's
                // card code. Without this they would have no parent row and the relation below
                // would reject them.
                DataTable dtNode = iContribution.FormatingDocTreeNodes(firm_code, (int)PerType, PerDate, cardCode,
                    flag, formCode, cardCode);
                foreach (DataRow docRow in dtNode.Rows)
                {
                    if (docRow["IDPARENT"] == DBNull.Value)
                    {
                        docRow["IDPARENT"] = cardCode;
                    }
                    dtNodes.ImportRow(docRow);
                }
            }

            var ds = new DataSet();
            ds.Tables.Add(dtad);
            ds.Tables.Add(dtNodes);
            DataColumn parentColumn = ds.Tables["dtadditions"].Columns["CARDCODE"];
            DataColumn childColumn = ds.Tables["dtNodes"].Columns["IDPARENT"];
            // With default settings, the relation adds a unique constraint on dtadditions.CARDCODE
            // and a foreign key on dtNodes.IDPARENT. This call throws if two documents share a
            // card code, including two with none (both stored as 0), or if a node's IDPARENT
            // matches no document.
            ds.Relations.Add("relMAIN", parentColumn, childColumn);
            // Binding replaces the whole grid content and builds bands 0 and 1 from the two tables
            // and the relation, so the layout code below must run after this line.
            docTreeBS.DataSource = ds;

            // Both bands share these column keys, so they get the same captions and hidden
            // columns. CRTDATE and the receipt columns exist only in band 0 and IDPARENT only in
            // band 1, hence the separate blocks.
            for (int i = 0; i < 2; i++)
            {
                ugDocTree.DisplayLayout.Bands[i].Columns["FORMCODE"].Hidden = true;
                ugDocTree.DisplayLayout.Bands[i].Columns["CARDCODE"].Hidden = true;
                ugDocTree.DisplayLayout.Bands[i].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm:ss";
                ugDocTree.DisplayLayout.Bands[i].Columns["MODDATE"].Header.Caption = "Дата модифікації";
                ugDocTree.DisplayLayout.Bands[i].Columns["MODDATE"].Width = 150;
                ugDocTree.DisplayLayout.Bands[i].Columns["CHARCODE"].Header.Caption = "Код";
                ugDocTree.DisplayLayout.Bands[i].Columns["NAME"].Header.Caption = "Найменування";
                ugDocTree.DisplayLayout.Bands[i].Columns["STATUS"].Hidden = true; // статус документу
                ugDocTree.DisplayLayout.Bands[i].Columns["DOCSTATUS"].Hidden = true; // статус документу
                ugDocTree.DisplayLayout.Bands[i].Columns["STAN"].Hidden = false; // статус документу
                ugDocTree.DisplayLayout.Bands[i].Columns["STAN"].Header.Caption = "Статус";
                ugDocTree.DisplayLayout.Bands[i].Columns["ROWSCNT"].Header.Caption = "Рядків";
                ugDocTree.DisplayLayout.Bands[i].Columns["LISTSCNT"].Header.Caption = "Листів";
                ugDocTree.DisplayLayout.Bands[i].Columns["FORM_TYPE"].Hidden = true;
                ugDocTree.DisplayLayout.Bands[i].Columns["FORM_TYPENAME"].Header.Caption = "Тип";
                ugDocTree.DisplayLayout.Bands[i].Columns["CONSOLED"].Hidden = true;
                ugDocTree.DisplayLayout.Bands[i].Columns["SENDSTT"].Hidden = true;
                ugDocTree.DisplayLayout.Bands[i].Columns["ERRKVT"].Hidden = true;
            }

            ugDocTree.DisplayLayout.Bands[0].Columns["CRTDATE"].Hidden = true;
            if (!Client.Globals.ModernView)
            {
                ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT1"].Hidden = true;
                ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT2"].Hidden = true;
                ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT3"].Hidden = true;
                ugDocTree.DisplayLayout.Bands[0].Columns["KVT1"].Header.Caption = "Повідомлення";
                ugDocTree.DisplayLayout.Bands[0].Columns["KVT2"].Header.Caption = "Квитанція №1";
                ugDocTree.DisplayLayout.Bands[0].Columns["KVT3"].Header.Caption = "Квитанція №2";
                ugDocTree.DisplayLayout.Bands[0].Columns["SND"].Header.Caption = "Відправлено";
            }

            // Child rows are shown without their own headers, so they read as a continuation of
            // their parent's columns.
            ugDocTree.DisplayLayout.Bands[1].Columns["IDPARENT"].Hidden = true;
            ugDocTree.DisplayLayout.Bands[1].GroupHeadersVisible = false;
            ugDocTree.DisplayLayout.Bands[1].ColHeadersVisible = false;
            ugDocTree.DisplayLayout.Bands[1].Override.HeaderPlacement = HeaderPlacement.FixedOnTop;

            // RefreshGrd stays true through expansion, reactivation and refreshCollapsed, and is
            // cleared before the period label and menu are refreshed.
            RefreshGrd = true;
            // Every row is expanded first so the child rows can be reached for reactivation;
            // refreshCollapsed runs afterwards.
            ugDocTree.Rows.ExpandAll(true);
            dtad.Dispose();
            dtNodes.Dispose();
            docTree.Dispose();
            // Saved indices are applied only when they are in range. For an empty list Rows.Count
            // - 1 is -1, so rowIndex 0 fails the test and no row is activated. Indices are
            // positions, so if documents were added or removed, the restored row may be a
            // different document.
            if (isAtiveRow)
            {
                if (rowIndex <= ugDocTree.Rows.Count - 1)
                {
                    ugDocTree.Rows[rowIndex].Activate();
                    if (ugDocTree.ActiveRow != null)
                        ugDocTree.ActiveCell = ugDocTree.ActiveRow.Cells["CHARCODE"];
                }
            }
            else
            {
                if (rowIndex <= ugDocTree.Rows.Count - 1 && ChildRowIndex <= ugDocTree.Rows[rowIndex].ChildBands[0].Rows.Count - 1)
                {
                    ugDocTree.Rows[rowIndex].ChildBands[0].Rows[ChildRowIndex].Activate();
                    if (ugDocTree.ActiveRow != null)
                        ugDocTree.ActiveCell = ugDocTree.ActiveRow.Cells["CHARCODE"];
                }
            }

            // If no row could be restored, the first row is tried and UpdateMenu runs. When a row
            // was restored, UpdateMenu is not called from here.
            if (ugDocTree.ActiveRow != null)
            {
                ugDocTree.ActiveRowScrollRegion.ScrollRowIntoView(ugDocTree.ActiveRow);
            }
            else
            {
                // The fallback activates the first row, if the list has any (a firm's first period has none).
                if (ugDocTree.Rows.Count > 0)
                    ugDocTree.Rows[0].Activate();
                if (ugDocTree.ActiveRow != null)
                    ugDocTree.ActiveCell = ugDocTree.ActiveRow.Cells["CHARCODE"];
                UpdateMenu();
            }
            refreshCollapsed();
            RefreshGrd = false;
            RefreshLblPeriod();
            RefreshMenu();

            // The grid view controller is created once, on the first refresh, and restores the
            // saved column view on every call. CloseQuery uses it without a null check, so it
            // expects RefreshGrid to have run.
            if (_GrdController == null)
                _GrdController = new ZvitClientInterface.GridController(ugDocTree);
            _GrdController.LoadView();
        }

        private void ugDocTree_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Receipt columns exist only when ModernView is off, so with ModernView on this
            // handler never acts.
            if (e.Cell.Column.Key == "KVT1" || e.Cell.Column.Key == "KVT2" || e.Cell.Column.Key == "KVT3")
            {
                // An empty cell, including DBNull whose text is empty, means no receipt was
                // recorded.
                if (e.Cell.Value != null && !string.IsNullOrEmpty(e.Cell.Value.ToString()))
                {
                    // A code below 1 covers both the 0 returned for other columns and a stored 0.
                    long kvtCode = GetKvtCode(e.Cell);
                    if (kvtCode < 1)
                        return;
                    // Only the first journal row for the code is used.
                    ZvitData.DocJournalDS.CARDJOURNALOPERDataTable TableKvt = Reps.GetCardJournalByCode(kvtCode);
                    if (TableKvt.Count == 0)
                        return;
                    ZvitData.DocJournalDS.CARDJOURNALOPERRow rowKVT = TableKvt[0];
                    // Only the three operation types that RefreshGrid maps into KVT1, KVT2 and
                    // KVT3 are accepted; any other type is ignored.
                    if (rowKVT.OPERTYPE == 6 || rowKVT.OPERTYPE == 7 || rowKVT.OPERTYPE == 8)
                    {
                        // A null control means no viewer was built for this receipt, so nothing is
                        // shown.
                        EvreTix.Doc.USKVT ctlKvt = Doc.USKVT.CreateKvtInstance(rowKVT, true);

                        if (ctlKvt == null)
                            return;
                        FormKVT frmKvt = new FormKVT();

                        ctlKvt.Dock = DockStyle.Fill;
                        frmKvt.Controls.Add(ctlKvt);

                        // ShowDialog blocks until the user closes the form, which is then disposed
                        // together with the receipt control it contains.
                        frmKvt.ShowDialog();
                        frmKvt.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Код квитанціі
        /// </summary>
        /// <param name="kvtCell">Поле таблиці</param>
        /// <returns></returns>
        private long GetKvtCode(UltraGridCell kvtCell)
        {
            // Each receipt date column has a hidden code column filled from the same journal row
            // in RefreshGrid. Any other column key yields 0, which the caller treats as no
            // receipt. Convert.ToInt64 throws on a DBNull value.
            if (kvtCell.Column.Key == "KVT1")
                return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT1"].Value);
            else if (kvtCell.Column.Key == "KVT2")
                return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT2"].Value);
            else if (kvtCell.Column.Key == "KVT3")
                return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT3"].Value);
            return 0;
        }

        public static void Run(ZvitClientInterface.IMainWindow w)
        {
            // Keeps a single instance of this tab per main window. The first open tab of this type
            // is reused; otherwise a new one is created and linked before being activated and
            // given the subsystem colour.
            UserControl oldControl = null;
            foreach (UserControl curControl in w.TabUserControls)
            {
                if (curControl is Contribution.UCContribution)
                {
                    oldControl = curControl;
                    break;
                }
            }

            if (oldControl == null)
            {
                oldControl = new Contribution.UCContribution(w);
                w.LinkControl(oldControl);
            }

            w.ActivateControl(oldControl);
            w.ApplySubSysSubColor(SubSystems.Personification, oldControl);
        }

        public void UpdateMenu()
        {
            // efs is used twice below: to decide whether to disable the send tool and to read the
            // firm's enabled modules for addcons.
            IProtect efs = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>();

            _MainWindow.SetMenuItemCaption("addcons", "Консолідувати звіти в режимі корпорації");

            var listMenuName = new List<string>() { "check_doc", "crtCanceled", "crtAdditional",
                "consolidate_mnthPers", "importXMLPCKZVBZDI",
                "importMonthPersDBF", "copy", "add", "copyToEsv1Df" };

            // The send tool's visibility follows AccExport. Its Enabled flag is only cleared here,
            // when the Esv module can run for the current firm, and is otherwise left as it was.
            ToolBase t = _MainWindow.GetMenuItemByName("send");
            if (t != null)
            {
                t.SharedProps.Visible = AccExport;
                if (efs.CanRunModule(Client.Globals.CurrentFirm, SubSystems.Esv))
                    t.SharedProps.Enabled = false;
            }
            if (Client.Globals.TELDANEXArm)
            {
                t = Client.Globals.MainWindow.GetMenuItemByName("export_ESV");
                if (t != null)
                    t.SharedProps.Visible = true;
            }
            t = _MainWindow.GetMenuItemByName("exportMonthPersDBF");
            if (t != null)
                t.SharedProps.Visible = AccExport;
            t = _MainWindow.GetMenuItemByName("addrowsFromDBFMonthPers");
            if (t != null)
                t.SharedProps.Visible = true;
            t = _MainWindow.GetButtonToolByName("load_from_1c");
            if (t != null)
            {
                // Loading from 1C is enabled when the 1C interop is available or when isPayExists
                // is set.
                if (Client.Globals.MainWindow.Interop1C.Available || isPayExists)
                    t.SharedProps.Enabled = true;
                else
                    t.SharedProps.Enabled = false; // Нема даних в базі 1з та аддона нема.
            }
            t = _MainWindow.GetButtonToolByName("save_crypt_doc");
            if (t != null)
                t.SharedProps.Visible = AccExport;

            // The chained assignment makes both visibility and enabled state follow AccExport.
            t = Client.Globals.MainWindow.GetMenuItemByName("exportAll");
            if (t != null)
                t.SharedProps.Visible = t.SharedProps.Enabled = AccExport;

            t = _MainWindow.GetButtonToolByName("sortTab6EV");
            if (t != null)
                t.SharedProps.Visible = true;
            t = _MainWindow.GetButtonToolByName("crtNaklFormFromTELDANEX");
            if (t != null)
                t.SharedProps.Visible = (Client.Globals.InZvit == true);

            // Every item in listMenuName is shown or hidden according to AccEditDocument, and
            // items that are not found are skipped.
            foreach (string name in listMenuName)
            {
                t = _MainWindow.GetMenuItemByName(name); // для операцій референта - сховати редагувавання документів.
                if (t != null)
                    t.SharedProps.Visible = AccEditDocument;
            }

            // addcons is disabled when CanProcess(false) fails. When it passes but the firm's
            // enabled modules are null or lack Contribution, the tool is both disabled and hidden;
            // otherwise its state is kept.
            t = _MainWindow.GetButtonToolByName("addcons");
            if (t != null)
            {
                if (!CanProcess(false))
                {
                    t.SharedProps.Enabled = false;
                }
                else
                {
                    var modules = efs.GetEnabledModules(Client.Globals.CurrentFirm);
                    if (modules == null || !modules.Contains((int)SubSystems.Contribution))
                    {
                        t.SharedProps.Enabled = false;
                        t.SharedProps.Visible = false;
                    }
                }
            }

            // The site transfer items are shown only when the firm's department string is empty.
            t = Client.Globals.MainWindow.GetMenuItemByName("sent_document_to_site");
            if (t != null)
                t.SharedProps.Visible = Client.Globals.CurrentFirmDept.Length == 0;

            t = Client.Globals.MainWindow.GetMenuItemByName("get_document_from_site");
            if (t != null)
                t.SharedProps.Visible = Client.Globals.CurrentFirmDept.Length == 0;

            t = Client.Globals.MainWindow.GetMenuItemByName("exportTab6AllOrgs");
            if (t != null)
            {
                t.SharedProps.Visible = (Client.Globals.InZvit == true);
                t.SharedProps.Enabled = (Client.Globals.InZvit == true);
            }

            // Оновлюємо меню з урахуванням режиму
            RefreshMenu();
            // Заборона консолідувати звіти в режимі Буксир
            if (Client.Globals.InteropMode == PrgInteropMode.Buksyr)
            {
                // This runs after the listMenuName loop, which may have made consolidate_mnthPers
                // visible from AccEditDocument, and after RefreshMenu. As the last step, it makes
                // sure the item ends up hidden in Buksyr mode.
                ToolBase consolidate = Client.Globals.MainWindow.GetMenuItemByName("consolidate_mnthPers");

                if (consolidate != null)
                {
                    consolidate.SharedProps.Visible = false;
                }
            }
        }

        public void exportTab6AllOrgs_Execute(ToolBase tool)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Cancelling the folder dialog returns before the wait indicator is shown.
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            string unzipTo = dialog.SelectedPath;
            // The indicator is declared outside the try so that the finally block can hide it
            // whatever happens inside.
            object progressWatcher = null;
            try
            {
                progressWatcher = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Експорт документів");
                (progressWatcher as UserControl).Refresh();
                // Each entry yields one XML file named after its key, holding the DECLAR element
                // of every exported document in its list.
                foreach (KeyValuePair<string, List<long>> tabCodes in ObjHelper.GetReps.GetCardCodesForAllOrgsESVTab6())
                {
                    // The try inside the loop logs a failure and moves on to the next entry, so
                    // one failing set does not stop the export. The final message appears even if
                    // some files were not written.
                    try
                    {
                        XmlDocument printDoc = new XmlDocument();
                        XmlDeclaration docDeclaration = printDoc.CreateXmlDeclaration("1.0", "windows-1251", null);
                        // DocumentElement is still null in a new document, so InsertBefore with it
                        // appends the declaration as the first node.
                        XmlElement root = printDoc.DocumentElement;
                        printDoc.InsertBefore(docDeclaration, root);
                        XmlElement top = printDoc.CreateElement(string.Empty, "DOCUMENTS", string.Empty);
                        printDoc.AppendChild(top);
                        foreach (long cardCode in tabCodes.Value)
                        {
                            // Only the first export item is used, and documents with no items or
                            // no file body are left out.
                            List<ZDocExpItem> expItems = ZvitClientInterface.DocOperations.ExportToXmlWithProcMsg(cardCode,
                                false, WRITE_YOUR_ID.idTELDANEX, true, false);
                            if (expItems.Count == 0)
                                continue;
                            if (expItems[0].FileBody == null)
                                continue;
                            XmlDocument tmpDoc = new XmlDocument();
                            // The body is decoded as windows-1251 to match the encoding declared
                            // for the output.
                            tmpDoc.LoadXml(Encoding.GetEncoding("windows-1251").GetString(expItems[0].FileBody));
                            XmlNode docImportedNode = printDoc.ImportNode(tmpDoc.SelectSingleNode("/DECLAR"), true);
                            if (docImportedNode != null)
                                top.AppendChild(docImportedNode);
                        }
                        // XmlDocument.Save writes with the encoding named in the declaration and
                        // replaces any file of the same name in the chosen folder.
                        printDoc.Save(Path.Combine(unzipTo, tabCodes.Key + ".xml"));
                    }
                    catch (Exception ex)
                    {
                        MELVILIA.Config.Logger.LogException(ex);
                    }
                }
                ZvitClientInterface.MsgBox.Show("Документи збережено в каталог " + unzipTo);
            }
            finally
            {
                if (progressWatcher != null)
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(progressWatcher);
            }
        }

        #region ITabUserControl2 Members

        public bool CloseQuery()
        {
            // The grid layout is saved before the settings, using the _GrdController that
            // RefreshGrid creates.
            _GrdController.SaveViewFirstBand();
            Dictionary<string, string> keys = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);

            // Flags are stored as "1" or "0". Comparing with true maps any value that is not true
            // to "0".
            if (!keys.ContainsKey(SET_AUTOCAL1))
                keys.Add(SET_AUTOCAL1, AutoCalcTab1 == true ? "1" : "0");
            else
                keys[SET_AUTOCAL1] = AutoCalcTab1 == true ? "1" : "0";

            if (!keys.ContainsKey(SET_AUTOCAL2))
                keys.Add(SET_AUTOCAL2, AutoCalcTab2 == true ? "1" : "0");
            else
                keys[SET_AUTOCAL2] = AutoCalcTab2 == true ? "1" : "0";

            if (!keys.ContainsKey(SET_AUTOCAL3))
                keys.Add(SET_AUTOCAL3, AutoCalcTab3 == true ? "1" : "0");
            else
                keys[SET_AUTOCAL3] = AutoCalcTab3 == true ? "1" : "0";

            // The period is stored as text in dd.MM.yyyy form.
            if (!keys.ContainsKey(SET_LASTPERDATE))
                keys.Add(SET_LASTPERDATE, PerDate.ToString("dd.MM.yyyy"));
            else
                keys[SET_LASTPERDATE] = PerDate.ToString("dd.MM.yyyy");

            if (!keys.ContainsKey(SET_COLLAPSE))
                keys.Add(SET_COLLAPSE, CollapseRows);
            else
                keys[SET_COLLAPSE] = CollapseRows;

            ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name, keys);
            // Always returns true, so this tab never blocks closing.
            return true;
        }

        #endregion

        #region ITabUserControl Members

        /// <summary>
        /// The caption is fixed, and assignments to it are ignored.
        /// </summary>
        public string Caption
        {
            get
            {
                return "Додаток 4.";
            }
            set
            { }
        }

        public void RefreshView()
        {
            // The current layout is saved before RefreshGrid so that the LoadView at its end
            // restores it. The null check covers calls made before the controller exists.
            if (_GrdController != null)
                _GrdController.SaveViewFirstBand();
            TELDANEXFunc.SetChangeDocActive(CurrYrlCardCode);
            RefreshGrid();
            RefreshLblPeriod();
            // The properties panel's journal is refreshed only when ModernView is on and the panel
            // exists.
            if (_PropsTabViewer != null && Client.Globals.ModernView)
                _PropsTabViewer.UpdateCardJournal();
            ChangeSignDocMenuItems();
        }

        private void ChangeSignDocMenuItems()
        {
            // Both signing tools start out enabled only when the current card code is above 0.
            ToolBase t = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("check_doc");
            if (t != null)
                t.SharedProps.Enabled = (CurrYrlCardCode > 0);
            t = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("sign_reestr");
            if (t != null)
                t.SharedProps.Enabled = (CurrYrlCardCode > 0);
            if (DocYrl != null)
            {
                // Signing data is fetched only while FDocSignData is null, and is cached on the
                // document when found. If none is found, the lookup repeats on the next call.
                if (DocYrl.FDocSignData == null)
                {
                    ZvitData.RepDS.DOCSIGNDataTable docSignData = Reps.GetDocumentSigningData(DocYrl.FCardCode);
                    if (docSignData != null && docSignData.Rows.Count != 0)
                        DocYrl.FDocSignData = docSignData[0];
                }

                // Unless the document is sent or accepted, both tools are disabled again,
                // overriding the card code check above. For example, a document with card code 5
                // in any other state leaves both off.
                if (DocYrl.FDocState != DocState.Sended && DocYrl.FDocState != DocState.Accepted)
                {
                    t = Client.Globals.MainWindow.GetButtonToolByName("check_doc");
                    if (t != null)
                        t.SharedProps.Enabled = false;

                    t = _MainWindow.GetMenuItemByName("sign_reestr");
                    if (t != null)
                        t.SharedProps.Enabled = false;
                }
            }

        }
        #endregion
    }
}
