/*
 * Drives a grid of report rows arranged as a tree: top-level rows hold Esv1DfRstReportLevel1
 * roots, their children are Esv1DfRstReportLevel2 reports, and those may hold further child
 * reports. Every lookup starts from FindCurrentRow, which resolves the grid selection to one data
 * row; other helpers climb from it to the root or to the root's year-form child. UpdateMenu
 * combines these lookups with the Recycle flag, send state and blocking checks to enable or hide
 * main-window commands. FindCurrentSelected records the path from root to the selected row in the
 * root-to-node order that RestoreSelection walks to reselect it. CreateYr runs the dialog that
 * creates, fills and saves a new year document.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

using TXTextControl;

using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report.Document;

using ZvitClientInterface;
using ZvitData;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.TELDANEX;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;


using Color = System.Drawing.Color;
using MELVILIA.Document.Data;

namespace EvreTix.Esv1Df
{
    public partial class UCEsv1DfRst : UserControl, ITabUserControl2, ITabPropsDocEditAdapter
    {
        #region Públic

        /// <summary>
        /// Recomputes the enabled and visible state of each named main-window command from the
        /// current selection; each command is skipped when the main window has no item of that
        /// name. It reads the grid, Recycle and _PropsTabViewer, so it needs to run again whenever
        /// any of them change.
        /// </summary>
        public void UpdateMenu()
        {
            // The year-form report of the selected row's root, not the selected report itself;
            // most send and check commands depend on it.
            Esv1DfRstReport repYr = FindCurrentYr();
            // True only when more than one cell is selected; the signing commands below are
            // disabled in that case.
            bool cellsSelected = GetSelctedCell().Count > 1;
            ToolBase tool;
            tool = Client.Globals.MainWindow.GetMenuItemByName("send");
            if (tool != null)
            {
                tool.SharedProps.Enabled = !Recycle && repYr != null;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (tool != null)
            {
                // Export is enabled when the properties viewer holds document data or several
                // cells are selected, either one being enough.
                tool.SharedProps.Enabled = _PropsTabViewer.DocData != null | cellsSelected;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
            if (tool != null)
            {
                // A year report whose SendStt is null counts as unsent, so checking is allowed for
                // saved year reports that were never sent.
                tool.SharedProps.Enabled = !Recycle && repYr?.CardCode != null && (repYr.SendStt ?? DocSendStt.Unsended) == DocSendStt.Unsended;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
            if (tool != null)
            {
                tool.SharedProps.Enabled = repYr?.CardCode != null;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("consolidate_mnthPers");
            if (tool != null)
            {
                tool.SharedProps.Enabled = !Recycle && repYr?.CardCode != null;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (tool != null)
            {
                var rep = FindCurrentRep();
                // Copy is allowed for a saved, non-virtual report, or for any row whose form is a
                // year form even if it is unsaved or virtual. With no row selected, form code 0 is
                // passed to IsYrForm.
                tool.SharedProps.Enabled = !Recycle && (rep != null && rep.CardCode != null && !rep.IsVirtual || Esv1DfFunctions.IsYrForm(rep?.FormCode ?? 0));
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("copy_rec_dod");
            if (tool != null)
            {
                Esv1DfRstReportLevel1 repLevel1 = FindCurrentLev1();
                Esv1DfRstReport repYrr = FindCurrentRep();
                // Copying into a child report needs all of these: not in the recycle view, a root
                // and a saved year report, a saved selected report that is not a root, and one
                // that is not a second-level report with children. A selected report that is not
                // Esv1DfRstReportLevel2 passes the ChildReps test because the cast yields null.
                if (!Recycle && repLevel1 != null && repYr != null && repYr.CardCode != null &&
                    !(repYrr is Esv1DfRstReportLevel1) && (repYrr as Esv1DfRstReportLevel2)?.ChildReps == null &&
                    repYrr?.CardCode != null)
                {
                    // The year report must be unsent and no report under the root may be blocked;
                    // the blocking check is called with showMessage false so refreshing the menu
                    // stays silent.
                    if (repYr.SendStt.GetValueOrDefault() == DocSendStt.Unsended && !CheckBlocking(repLevel1, false))
                    {
                        if (Esv1DfFunctions.IsDod1Form(repYrr.FormCode) || Esv1DfFunctions.IsDod2Form(repYrr.FormCode) ||
                            Esv1DfFunctions.IsDod3Form(repYrr.FormCode) || Esv1DfFunctions.IsDod4Form(repYrr.FormCode) ||
                            Esv1DfFunctions.IsDod6Form(repYrr.FormCode))
                        {
                            bool enabled = false;
                            // Finds the root's second-level report with the same form code as the
                            // selection. The command is enabled only if that report has at least
                            // one child without a CardCode, that is, an unsaved slot to copy into.
                            // The loop stops at the first match, so later reports with the same
                            // form code are ignored.
                            foreach (Esv1DfRstReportLevel2 dod in repLevel1.ChildReps)
                            {
                                if (dod.FormCode == repYrr.FormCode)
                                {
                                    enabled = dod.ChildReps?.Any(r => r.CardCode == null) == true;
                                    break;
                                }
                            }
                            tool.SharedProps.Enabled = enabled;
                        }
                        else
                            tool.SharedProps.Enabled = false;
                    }
                    else
                        tool.SharedProps.Enabled = false;
                }
                else
                    tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("autoCalcEsv1DfDod2");
            if (tool != null)
            {
                // Visibility, not enabled state, follows IsCurrFirmJur, so the command is hidden
                // entirely otherwise.
                tool.SharedProps.Visible = Client.Globals.IsCurrFirmJur;
            }
            // Runs after the consolidation command's enabled state was set above, so in Minimum
            // interop mode the command is hidden whatever that state is.
            if (Client.Globals.InteropMode == PrgInteropMode.Minimum)
            {
                tool = Client.Globals.MainWindow.GetMenuItemByName("consolidate_mnthPers");
                if (tool != null)
                    tool.SharedProps.Visible = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("addrowsFromDBFMonthPers");
            if (tool != null)
            {
                Esv1DfRstReport rep = FindCurrentRep();
                // Adding rows is allowed only on a saved, non-virtual, unsent report in the normal
                // view; year-form reports are excluded inside this branch.
                if (!Recycle && rep != null && (rep.CardCode != null && !rep.IsVirtual) && rep.SendStt.GetValueOrDefault() == DocSendStt.Unsended)
                {
                    if (Esv1DfFunctions.IsYrForm(rep.FormCode))
                        tool.SharedProps.Enabled = false;
                    else
                        tool.SharedProps.Enabled = true;
                }
                else
                    tool.SharedProps.Enabled = false;
            }

            tool = Client.Globals.MainWindow.GetMenuItemByName("restore_from_trash");
            if (tool != null)
            {
                var rep = FindCurrentRep();
                // Restoring is the only command here that requires the recycle view rather than
                // forbidding it.
                tool.SharedProps.Enabled = Recycle && rep?.CardCode != null;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("sign_reestr");
            if (tool != null)
            {
                var rep = FindCurrentRep();
                tool.SharedProps.Enabled = !cellsSelected && !Recycle && rep?.CardCode != null;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tool != null)
            {
                var rep = FindCurrentRep();
                tool.SharedProps.Enabled = !cellsSelected && !Recycle && rep?.CardCode != null;
            }
        }

        public void SelecterErrorChanged(ErorrInfo ei)
        {
            
        }

        public void OnProto(ZDocumentImplData doc, ProtoEventArgs e)
        {
           
        }

        public void RefreshDocSendStt()
        {
            
        }

        public void RefreshDocSignImages(DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable)
        {
            
        }
        #endregion

        #region Public ITabUserControl

        public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            
        }

        public void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
         
        }

        public void ActionExecute(string href)
        {
            
        }
        #endregion

        #region Методы private

        /// <summary>
        /// Возвращает все дочерние отчеты для корня
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        private List<Esv1DfRstReport> GetAllReports(Esv1DfRstReportLevel1 root)
        {
            // Flattens the root to its saved second-level reports. A virtual second-level report
            // is replaced by its saved children and never added itself. Reports below those
            // children are not visited. A null root or a root without children gives an empty
            // list, never null.
            List<Esv1DfRstReport> repCodes = new List<Esv1DfRstReport>();
            if (root?.ChildReps?.Any() == true)
            {
                foreach (Esv1DfRstReportLevel2 t in root.ChildReps)
                {
                    if (t.IsVirtual)
                    {
                        if (t.ChildReps?.Any() == true)
                        {
                            foreach (Esv1DfRstReport rep in t.ChildReps)
                            {
                                if (rep.CardCode != null)
                                {
                                    repCodes.Add(rep);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (t.CardCode != null)
                        {
                            repCodes.Add(t);
                        }
                    }
                }
            }
            return repCodes;
        }

        /// <summary>
        /// Возвращает список CardCode всех потомков
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        private List<long> GetAllCardCodes(Esv1DfRstReportLevel1 root)
        {
            // Same walk as GetAllReports, collecting CardCode values instead of report objects.
            // Example: a root with a saved report (code 5) and a virtual report whose children
            // have codes 7 and null yields [5, 7].
            List<long> carCodes = new List<long>();
            if (root?.ChildReps?.Any() == true)
            {
                foreach (Esv1DfRstReportLevel2 t in root.ChildReps)
                {
                    if (t.IsVirtual)
                    {
                        if (t.ChildReps?.Any() == true)
                        {
                            foreach (Esv1DfRstReport rep in t.ChildReps)
                            {
                                if (rep.CardCode != null)
                                {
                                    carCodes.Add(rep.CardCode.Value);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (t.CardCode != null)
                        {
                            carCodes.Add(t.CardCode.Value);
                        }
                    }
                }
            }
            return carCodes;
        }

        /// <summary>
        /// Возвращает список CardCode по строке.
        /// Если строка является отчетом Уровня 1, они возвращаются все.
        /// Если строка отчетом уровня 2, возвращается он или его потомки.
        /// Если строка отчетом уровня 3 или 4, возвращается соотв его CardCode
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        private List<long> GetChildCardCodes(Esv1DfRstReport root)
        {
            // Roots go through GetAllCardCodes. Second-level reports follow the same
            // virtual/non-virtual rule. Any other report gives only its own code, or an empty list
            // when unsaved.
            if (root is Esv1DfRstReportLevel1)
            {
                return GetAllCardCodes(root as Esv1DfRstReportLevel1);
            }
            else
            {
                List<long> carCodes = new List<long>();
                if (root is Esv1DfRstReportLevel2)
                {
                    Esv1DfRstReportLevel2 t = root as Esv1DfRstReportLevel2;
                    if (t.IsVirtual)
                    {
                        if (t.ChildReps?.Any() == true)
                        {
                            foreach (Esv1DfRstReport rep in t.ChildReps)
                            {
                                if (rep.CardCode != null)
                                {
                                    carCodes.Add(rep.CardCode.Value);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (t.CardCode != null)
                        {
                            carCodes.Add(t.CardCode.Value);
                        }
                    }
                }
                else if (root.CardCode != null)
                {
                    carCodes.Add(root.CardCode.Value);
                }
                return carCodes;
            }
        }

        /// <summary>
        /// Проверяет, заблокирован ли хоть один отчет из цепочки переданного корня
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        private bool CheckBlocking(Esv1DfRstReportLevel1 root, bool showMessage = true)
        {
            // GetAllCardCodes always returns a list, empty for a missing root, so a root without
            // saved reports is reported as not blocked.
            List<long> carCodes = GetAllCardCodes(root);
            if (carCodes == null)
                return false;
            else
            {
                // showMessage picks CheckBlockingDoc (true) or CheckBlockDoc (false). Any stops at
                // the first code reported as blocked, so the codes after it are not checked.
                return carCodes.Any(c => showMessage ? TELDANEXFunc.CheckBlockingDoc(c) : TELDANEXFunc.CheckBlockDoc(c));
            }
        }

        /// <summary>
        /// Возвращает выбранную строку
        /// </summary>
        /// <returns></returns>
        private UltraGridRow FindCurrentRow()
        {
            UltraGridRow row;
            // The selection sources are tried in this order: active cell, active row, first
            // selected cell, first selected row. The first one present wins even if others point
            // at different rows.
            if (ugRst.ActiveCell != null)
            {
                row = ugRst.ActiveCell.Row;
            }
            else if (ugRst.ActiveRow != null)
            {
                row = ugRst.ActiveRow;
            }
            else if (ugRst.Selected?.Cells?.All?.Any() == true)
            {
                row = ugRst.Selected.Cells[0].Row;
            }
            else if (ugRst.Selected?.Rows?.All?.Any() == true)
            {
                row = ugRst.Selected.Rows[0];
            }
            else
            {
                return null;
            }
            // Rows that are not data rows carry no report object, so callers get null instead.
            if (row.IsDataRow == false)
            {
                return null;
            }
            return row;
        }

        /// <summary>
        /// Возвращает текущий отчет, выбранный в пользовательском интерфейсе
        /// </summary>
        private Esv1DfRstReport FindCurrentRep()
        {
            // Null when nothing usable is selected or the row's list object is not a report.
            return FindCurrentRow()?.ListObject as Esv1DfRstReport;
        }

        /// <summary>
        /// Возвращает годовой отчет корня, выбранного в пользовательском интерфейсе
        /// </summary>
        private Esv1DfRstReport FindCurrentYr()
        {
            UltraGridRow row = FindCurrentRow();
            if (row == null)
                return null;
            // Climbs to the top-level row so that a selection anywhere in the tree resolves to the
            // same root.
            while (row.ParentRow != null)
            {
                row = row.ParentRow;
            }
            Esv1DfRstReportLevel1 lev1 = row.ListObject as Esv1DfRstReportLevel1;
            if (lev1?.ChildReps != null)
            {
                // Returns the first second-level report whose form code is a year form. Null when
                // the top row is not a root or no child has a year form.
                foreach (Esv1DfRstReportLevel2 level2 in lev1.ChildReps)
                {
                    if (Esv1DfFunctions.IsYrForm(level2.FormCode))
                    {
                        return level2;
                    }
                }
            }
            return null;
        }

        private Esv1DfRstReportLevel1 FindCurrentLev1()
        {
            UltraGridRow row = FindCurrentRow();
            if (row == null)
                return null;
            // Same climb as FindCurrentYr, returning the root itself; null when the top row's
            // object is not a root.
            while (row.ParentRow != null)
            {
                row = row.ParentRow;
            }
            return row.ListObject as Esv1DfRstReportLevel1;
        }

        /// <summary>
        /// Возвращает текущий отчет и все его родительские отчеты, выбранные в пользовательском интерфейсе.
        /// Возвращаемый список упорядочен от корня к узлу
        /// </summary>
        private List<Esv1DfRstReport> FindCurrentSelected()
        {
            UltraGridRow row = FindCurrentRow();
            if (row == null)
                return null;
            List<Esv1DfRstReport> reps = new List<Esv1DfRstReport>();
            // Inserting at index 0 while climbing puts the root first and the selected row last,
            // the order RestoreSelection walks. Entries are null for rows whose list object is not
            // a report.
            while (row != null)
            {
                reps.Insert(0, row.ListObject as Esv1DfRstReport);
                row = row.ParentRow;
            }
            return reps;
        }

        /// <summary>
        /// Устанавливает состояние пользовательского интерфейса в соответствии с переданным списком отчетов,
        /// упорядоченных от корня к узлу
        /// </summary>
        /// <param name="reps"></param>
        private void RestoreSelection(List<Esv1DfRstReport> reps)
        {
            UltraGridRow activeRow = null;
            if (reps != null)
            {
                // Matches one level per path entry. The first entry is searched among top-level
                // rows and each later one among the child bands of the row matched for the
                // previous entry.
                foreach (Esv1DfRstReport rep in reps)
                {
                    UltraGridRow selectedRow = null;
                    if (activeRow == null)
                    {
                        foreach (UltraGridRow ugr in ugRst.Rows)
                        {
                            Esv1DfRstReport r = ugr.ListObject as Esv1DfRstReport;
                            // A saved report is matched by CardCode and rows without a code are
                            // skipped. An unsaved report has no identity, so it is matched by
                            // FormCode, taking the first row with that form.
                            if (rep.CardCode != null)
                            {
                                if (r.CardCode == null)
                                    continue;
                                if (r.CardCode == rep.CardCode)
                                {
                                    selectedRow = ugr;
                                    break;
                                }
                            }
                            else if (r.FormCode == rep.FormCode)
                            {
                                selectedRow = ugr;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Searches every child band of the previously matched row. The break below
                        // exits only the current band's row loop, so the scan moves on to the next
                        // band.
                        foreach (UltraGridChildBand cb in activeRow.ChildBands)
                        {
                            foreach (UltraGridRow ugr in cb.Rows)
                            {
                                Esv1DfRstReport r = ugr.ListObject as Esv1DfRstReport;
                                if (rep.CardCode != null)
                                {
                                    if (r.CardCode == null)
                                        continue;
                                    if (r.CardCode == rep.CardCode)
                                    {
                                        selectedRow = ugr;
                                        break;
                                    }
                                }
                                else if (r.FormCode == rep.FormCode)
                                {
                                    selectedRow = ugr;
                                    break;
                                }
                            }
                        }
                    }
                    // The walk stops at the first entry with no matching row and keeps the deepest
                    // row matched so far. For example, if a deleted child is gone after a refresh,
                    // its parent stays selected.
                    if (selectedRow == null)
                        break;
                    activeRow = selectedRow;
                }
            }
            // Fallback when nothing was matched: the first top-level row is chosen only when there
            // are 1 to 6 top-level rows. With 3 rows the first is selected; with 7 or more nothing
            // is selected.
            if (activeRow == null & ugRst.Rows.Count > 0 & ugRst.Rows.Count < 7)
                activeRow = ugRst.Rows[0];
            if (activeRow != null)
            {
                // Clears earlier cell selection so only the restored row's first cell stays
                // selected, then makes that cell active.
                ugRst.Selected.Cells.Clear();
                activeRow.Cells[0].Selected = true;
                activeRow.Cells[0].Activate();
                // Climbs to the root before ExpandAll so the whole tree around the restored row is
                // opened, including the path down to it.
                while (activeRow.ParentRow != null)
                    activeRow = activeRow.ParentRow;
                activeRow.ExpandAll();
            }

        }

        /// <summary>
        /// Формирует документ отчета года
        /// </summary>
        /// <param name="perDate">Дата периода (либо календарного года, либо отчетного календарного года)</param>
        /// <param name="copyFormCode">Если копируется из имеющегося годового отчета, то код этого документа</param>
        /// <param name="forCopy">Если форма идет для копирования (true) или для восстановления из корзины(false)</param>
        /// <param name="newFlags"></param>
        /// <param name="perType">Тип периода</param>
        /// <returns>Если пользователь не отменил запрос, возвращает код нового документа, иначе null</returns>
        private long? CreateYr(DateTime perDate, int copyFormCode, bool forCopy, out DocFlags newFlags, EPeriodType perType = EPeriodType.Year)
        {
            // newFlags stays NoFlags on every path that returns null before the dialog confirms,
            // so callers can read it after a cancel.
            newFlags = DocFlags.NoFlags;
            object form = null;
            // Without access to this subsystem no dialog or wait screen appears and null is
            // returned.
            if (!SubSystemAccess.IsAccess(SubSystems.DFltDocRsts, SettingsType.Reports, true))
            {
                return null;
            }
            try
            {
                // Lets pending window messages run before the wait screen is shown over the form.
                Application.DoEvents();
                form = Client.Globals.MainWindow.ShowWaitScreen();
                using (FormEsv1DfAddNewRep delog = new FormEsv1DfAddNewRep())
                {
                    delog.PerType = perType;
                    // Any result other than OK cancels with null. The finally block still hides
                    // the wait screen.
                    if (delog.ShowDialog(this) != DialogResult.OK)
                        return null;
                    newFlags = delog.Flags;
                    // When the dialog sets the IsReestr flag, a year document cannot be built from
                    // a dod 2, 3 or 4 form. The message wording depends on forCopy, for copying or
                    // for restoring from the recycle bin.
                    if ((newFlags & DocFlags.IsReestr) != 0)
                    {
                        if (Esv1DfFunctions.IsDod2Form(copyFormCode) || Esv1DfFunctions.IsDod3Form(copyFormCode) || Esv1DfFunctions.IsDod4Form(copyFormCode))
                        {
                            MsgBox.Show(string.Format("{0} додатків 2, 3 та 4 у довідковий звіт неможливо", forCopy ? "Копіювання" : "Відновлення"));
                            return null;
                        }
                    }
                    // The form code comes from GetActualYrFomCode for the current firm kind and
                    // period type, not from copyFormCode. The flags are taken from the dialog and
                    // CtrlSum is set to -1.
                    long code = ObjHelper.GetReps.CreateDocument(new DocCrtParam
                    {
                        FormCode = (int)Esv1DfFunctions.GetActualYrFomCode(Client.Globals.IsCurrFirmJur, perType),
                        PerDate = perDate,
                        PerType = perType,
                        IDOrg = Client.Globals.CurrentFirm,
                        OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                        CtrlSum = -1,
                        CrtUserId = Client.Globals.UserID,
                        Flags = (int)delog.Flags
                    });
                    // The document already exists at this point. If opening, filling or saving
                    // throws, it stays created and the exception reaches the caller without a code
                    // being returned.
                    using (ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(code, false))
                    {
                        VisualDocument irep = doc.GetDocumentInstance();
                        // PNUM always receives the dialog's number. HZD is set to 1 only for
                        // documents with the IsReestr flag.
                        irep.SetValue("PNUM", delog.Num);
                        if ((newFlags & DocFlags.IsReestr) != 0)
                        {
                            irep.SetValue("HZD", 1);
                        }
                        doc.SaveDocument(ObjHelper.GetReps);
                    }
                    return code;
                }
            }
            finally
            {
                // Runs on success, cancel and exceptions alike, so the wait screen never stays
                // open. The null check covers failures that happen before it was shown.
                if (form != null)
                {
                    Client.Globals.MainWindow.HideWait(form);
                }
            }
        }

        private void AddDoc()
        {
            DocFlags flags;
            // Creates a year document for the period chosen in the period combos with no source
            // form; the returned flags are unused. The grid is refreshed only when a document was
            // actually created, not after a cancel.
            if (CreateYr(_PerCombos.PerDate, 0, true, out flags, _PerCombos.PerType).HasValue)
                RefreshView();
        }
        #endregion

        void show_window_Execute(ToolBase tool)
        {
            // Acts only on the active cell's row; a row selected without an active cell does
            // nothing.
            if (ugRst.ActiveCell == null)
                return;
            Esv1DfRstReport rep = ugRst.ActiveCell.Row.ListObject as Esv1DfRstReport;
            // Virtual reports have no document to open, so the command toggles the row's expansion
            // instead.
            if (rep?.IsVirtual == true)
            {
                if (ugRst.ActiveCell?.Row != null)
                    ugRst.ActiveCell.Row.Expanded = !ugRst.ActiveCell.Row.Expanded;
                return;
            }
            // Opens the document by its CardCode; unsaved reports without a code are ignored.
            if (rep.CardCode != null)
                DocManager.show_window(rep.CardCode.Value);
        }
    }
}
