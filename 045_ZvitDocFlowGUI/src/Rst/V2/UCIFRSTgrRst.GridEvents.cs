/*
 * Shows a two-band register of IFRS documents: the top band lists rows of the "query" table and
 * the second band shows "extraction" rows linked to them through IDPARENT. Column and group layout
 * changes in the top band are copied onto the second band, and the handlers that trigger this copy
 * are detached while it runs and while the register refreshes. Toolbar handlers act on the
 * selected grid rows to delete, restore from trash, check, fill with test data or show a printable
 * XBRL view; delete, restore and check reload the list through ShowDocs afterwards. The expanded
 * state of top-level rows is kept in rowExpandDict by CODE, saved before and restored after the
 * outermost BeforeShowDoc/AfterShowDoc pair.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitDocFlowGUI;
using ZvitInterface;
using static ZvitInterface.ObjHelper;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Ifrs;
using ZvitClientInterface;
using ZvitData;
using RTFDoc = ZvitInterface.RTFDoc;
using System.Collections.Generic;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCIFRSTgrRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter,
        IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp {

        public override string DocStateText { get; set; }

        /// <summary>
        /// Parent table of the grid; SetupBindingSource binds bsDocs to the same name, and
        /// GetDefDataSource hangs the extraction rows off its CODE column.
        /// </summary>
        protected override string MainTableName { get { return "query"; } }

        public DateTime _PerDate { get; private set; }

        protected override void SetupBindingSource() {
            bsDocs.DataMember = "query";
        }

        protected override object GetDefDataSource() {
            object res = base.GetDefDataSource();
            DataSet ds = (DataSet)res;

            // Relation R links each query row to the extraction rows whose IDPARENT equals its
            // CODE, and it is what gives the grid its second band. By default Relations.Add also
            // creates a unique constraint on query.CODE and a foreign key on extraction.IDPARENT,
            // so duplicate codes or orphan parent ids make this call throw.
            ds.Relations.Add("R", ds.Tables["query"].Columns["CODE"], ds.Tables["extraction"].Columns["IDPARENT"]);

            return res;
        }

        private void RefreshGridColumnsView() {

            if (_GridController == null) {
                return;
            }
            // упорядкували колонки для гріда 2 (підтабл)
            try {
                // The three re-sync handlers are detached first because setting VisiblePosition
                // and Width below would fire them again and re-enter this method; the finally
                // block attaches them back.
                UGDocs.AfterColPosChanged -= ugDocs_AfterColPosChanged;
                ugDocs.AfterGroupPosChanged -= ugDocs_AfterGroupPosChanged;
                ugDocs.AfterColRegionSize -= ugDocs_AfterColRegionSize;

                ugDocs.BeginUpdate();

                UltraGridBand GridBand1 = UGDocs.DisplayLayout.Bands[0];
                // Bands[1] is the child band built from relation R, so this line depends on
                // GetDefDataSource having added it.
                UltraGridBand GridBand2 = UGDocs.DisplayLayout.Bands[1];

                //1 приберемо заголовуки колонок таблиці 2 (вона прив'язана до 1)
                GridBand2.ColHeadersVisible = false;
                GridBand2.GroupHeadersVisible = false;

                //2. Синхронізуємо групи таблиці 1 з таблицею 2
                for (int i = 0; i < GridBand1.Groups.Count; i++) {
                    string GroupKey = GridBand1.Groups[i].Key;
                    if (GridBand2.Groups.Exists(GroupKey)) {
                        if (GridBand2.Groups[GroupKey].Header.VisiblePosition !=
                            GridBand1.Groups[GroupKey].Header.VisiblePosition) {
                            GridBand2.Groups[GroupKey].Header.VisiblePosition =
                            GridBand1.Groups[GroupKey].Header.VisiblePosition;
                        }
                    }
                }
                // 3 почнемо синхронізувати порядок колонок в винесеній таблиці

                int cpos = 0; // зберігається позиція для винесених колонок
                UltraGridColumn FirstColumn = GridBand1.GetFirstVisibleCol(UGDocs.ActiveColScrollRegion, false);

                bool IsFirst = true;

                // Walks the visible band-1 columns left to right from the first one in the active
                // scroll region, so columns scrolled out on the left are not touched.
                for (UltraGridColumn col = FirstColumn; col != null; col = col.GetRelatedVisibleColumn(VisibleRelation.Next)) {

                    string ColKey = col.Key;
                    if (GridBand2.Columns.Exists(ColKey)) {
                        UltraGridColumn Col2 = GridBand2.Columns[ColKey];

                        // A band-2 column that sits in a different group than its band-1 twin is
                        // moved into the band-2 group with the same key; if no such group exists
                        // it stays where it is.
                        if (col.Group != null && Col2.Group != null) {
                            if (Col2.Group.Key != col.Group.Key) {
                                // треба перемістити до відповідної групи
                                foreach (UltraGridGroup group in GridBand2.Groups) {
                                    if (@group.Key == col.Group.Key) {
                                        group.Columns.Add(Col2);
                                        break;
                                    }
                                }
                            }
                        }

                        if (Col2.Header.VisiblePosition != cpos) {
                            Col2.Header.VisiblePosition = cpos;
                        }

                        int width = col.Width;
                        // The first matched column is narrowed by the band-2 pre-row area (extent
                        // from PreRowArea minus extent from RowCellArea) so that the child cells
                        // line up under the parent cells. Example: col.Width 120, extents 500 and
                        // 470 give 120 - 30 = 90. If the first matched column is not the first
                        // visible one, the first visible column's width is added: 80 + (120 - 30)
                        // = 170.
                        if (IsFirst) { // треба перший стовпець трохи змінити
                                       //треба врахувати можливий скрол

                            if (col.Key.ToUpper() == FirstColumn.Key.ToUpper()) {
                                width = col.Width - (GridBand2.GetExtent(BandOrigin.PreRowArea) -
                                              GridBand2.GetExtent(BandOrigin.RowCellArea));
                            }
                            else {
                                width = FirstColumn.Width + (col.Width - (GridBand2.GetExtent(BandOrigin.PreRowArea) -
                                                       GridBand2.GetExtent(BandOrigin.RowCellArea)));
                            }


                        }

                        // A zero or negative result, e.g. a first column narrower than the pre-row
                        // area, falls back to the column's MinWidth.
                        if (width <= 0) {
                            width = col.MinWidth;
                        }

                        if (Col2.Width != width) {
                            Col2.Width = width;
                        }

                        IsFirst = false;
                    }

                    cpos++;
                }           

            }
            finally {
                // Runs even if the layout update throws, so the handlers are always re-attached
                // and BeginUpdate is balanced by EndUpdate.
                ugDocs.AfterColRegionSize += ugDocs_AfterColRegionSize;
                ugDocs.AfterGroupPosChanged += ugDocs_AfterGroupPosChanged;
                UGDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;

                ugDocs.EndUpdate();
            }
        }

        private void ugDocs_AfterColPosChanged(Object sender, AfterColPosChangedEventArgs e) {

            RefreshGridColumnsView();
        }

        /// <summary>
        /// Must be paired with AfterRefreshRst: while the register refreshes, column moves do not
        /// trigger RefreshGridColumnsView.
        /// </summary>
        protected override void BeforeRefreshRst() {
            UGDocs.AfterColPosChanged -= ugDocs_AfterColPosChanged;
            
        }

        protected override void AfterRefreshRst() {
           
            UGDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;
            
        }

        public void show_xbrl_forprint_Execute(ToolBase t) {
            // Without the WebView2 runtime the printable view cannot be shown, so the user is told
            // where to find the installer and nothing else happens.
            if (!MELVILIA.Config.InstallHelper.CheckIsWebView2RuntimeInstalled()) {
                MsgBox.Show("Для коректного перегляду iXBRL в форматі для друку необхідно встановити компонент WebView2 Runtime.\r\n Для встановлення:\r\n - запустіть офіційний web-інсталятор з каталогу " +
                    AppDomain.CurrentDomain.BaseDirectory + "install\\WebView2, або\r\n - самостійно завантажте інсталятор з офіційного сайту Microsoft.",
                    "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // перевіримо, чи є права на запис у каталог даних
            string AppDataDir = DataFolders.AppData;
            bool CanWrite = false;
            try {
                // Write access is probed by creating a randomly named file that is deleted when
                // the stream closes; any exception, not only access denial, counts as no write
                // access.
                using (File.Create(Path.Combine(AppDataDir, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose)) {
                    CanWrite = true;
                }
            }
            catch (Exception) {
                CanWrite = false;
            }

            if (!CanWrite) {
                MsgBox.Show("Неможливо відобразити вміст через відсутність прав на запис у " + AppDataDir +
                    "\r\nЗверніться до системного адміністратора для налаштування доступу.");
                return;
            }

            // _CrateLock is set during the long work below, so a second call while one is running
            // returns at once.
            if (_CrateLock) {
                return;
            }

            if (bsDocs.Current == null) {
                return;
            }

            // The active grid row wins if it is a data row; otherwise the binding source's current
            // row is used. A non-DataRowView result ends the call.
            DataRowView RowView = (UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow ? UGDocs.ActiveRow.ListObject : BSDocs.Current) as DataRowView;
            if (RowView == null) {
                return;
            }

            object wait_wnd = null;
            try {
                wait_wnd = Client.Globals.MainWindow.ShowWait("Зачекайте...");
                Cursor = Cursors.WaitCursor;
                (wait_wnd as UserControl).Refresh();
                _CrateLock = true;

                long CardCode;
                string FileName;
                RTFDoc.RTFDocRoute route;
                MailAddrType MAType;
                // Nothing is shown when the current record cannot be resolved or the row has no
                // XBRLDOC value.
                if (GetCurDocRecInfo(out CardCode, out FileName, out route, out MAType) && !RowView.Row.IsNull("XBRLDOC")) {
                    try {
                        string DocCaption = null;
                        byte[] Content = GetReps.CreateXBRLforPrint(CardCode, ref DocCaption);
                        if (Content == null) {
                            // A null result is reported with a template name built from the card's
                            // CHARCODE plus ".fmpdxbrl".
                            string TemplateName = GetReps.GetCHARCODEByCardCode(CardCode) + ".fmpdxbrl";
                            MsgBox.Show("Не знайдено файл [" + TemplateName + "], потрібний для перегляду документа",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        string XbrlDir = Path.Combine(MELVILIA.Config.ZTemp.TempDirectory, "XBRLDOCS");
                        if (!Directory.Exists(XbrlDir)) {
                            Directory.CreateDirectory(XbrlDir);
                        }

                        // The HTML file name depends only on CardCode, so each request for the
                        // same card overwrites the previous file.
                        string HtmlPath = Path.Combine(XbrlDir, CardCode + "_forprint.html");
                        File.WriteAllBytes(HtmlPath, Content);
                        UCXBRLDocEdit.Run(Client.Globals.MainWindow, HtmlPath, DocCaption, Content);
                    }
                    catch (Exception ex) {
                        // Any failure while building or opening the view is only logged; the
                        // finally block below still releases the lock and hides the wait window.
                        MELVILIA.Config.Logger.LogException(ex);
                    }
                }
            }
            finally {
                _CrateLock = false;
                Cursor = Cursors.Default;
                Client.Globals.MainWindow.HideWait(wait_wnd);
            }
        }

        public void del_Execute(ToolBase t) {
            // Both a non-empty selection and an active data row are required; CODE, IDPARENT and
            // XBRLDOC are then read from the active row only.
            object[] SelectedRows = GridController.GetSelectedRows(ugDocs, false);
            if (SelectedRows == null || SelectedRows.Length < 1) {
                return;
            }

            if (ugDocs.ActiveRow == null || !ugDocs.ActiveRow.IsDataRow) {
                return;
            }

            UltraGridRow ActiveRow = ugDocs.ActiveRow;
            bool IsInTrash = ParamsControl.IsIntrashSelected;
            long CardCode = 0;
            long IdParent = 0;
            bool IsXbrl = false;

            if (ActiveRow.Cells != null) {
                object value = ActiveRow.Cells["CODE"].Value;
                if (value != null && value != DBNull.Value) {
                    CardCode = Convert.ToInt64(value);
                }

                value = ActiveRow.Cells["IDPARENT"].Value;
                if (value != null && value != DBNull.Value) {
                    IdParent = Convert.ToInt64(value);
                }

                value = ActiveRow.Cells["XBRLDOC"].Value;
                if (value != null && value != DBNull.Value) {
                    IsXbrl = true;
                }
            }

            // A row with a null or zero CODE cannot be deleted, so the call ends without
            // refreshing.
            if (CardCode == 0) {
                return;
            }

            // XBRL rows are removed through DelXBRL without any confirmation or state check, and
            // the method returns right after, without ShowDocs.
            if (IsXbrl) {
                GetReps.DelXBRL(CardCode);
                return;
            }

            try {
                try {
                    // The branches are tried in order. A child report (IdParent > 0) in any state
                    // other than NotSent is refused. Any other state outside NotSent, Rejected,
                    // Canceled, SendError, OnSign and Signed is refused. A top-level report
                    // outside the trash view goes to the trash. A child with several rows selected
                    // deletes every selected row. Anything else deletes the active row. Example: a
                    // Signed top-level report outside the trash passes the first two tests and is
                    // moved to the trash.
                    DocSendStt SendStt = (DocSendStt)GetReps.GetDocSendStt(CardCode);
                    if (SendStt != DocSendStt.NotSent && IdParent > 0) {
                        MsgBox.Show("Заборонено видалення окремих звітів в переданому на підпис або підписаному пакеті",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (SendStt != DocSendStt.NotSent && SendStt != DocSendStt.Rejected && SendStt != DocSendStt.Canceled &&
                        SendStt != DocSendStt.SendError && SendStt != DocSendStt.OnSign && SendStt != DocSendStt.Signed) {
                        MsgBox.Show("Заборонено видалення поданих та зданих звітів!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (!IsInTrash && IdParent < 1) {
                        if (MsgBox.Show("Звіт буде переміщено в корзину. Ви впевнені?", Client.Globals.PrgName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                            return;
                        }

                        // The report is not deleted here but only marked as being in the trash for
                        // the current user.
                        GetReps.SaveInTrashStatus(Client.Globals.UserID, CardCode, true, true, true, false);
                    }
                    else if (IdParent > 0 && SelectedRows.Length > 1) {
                        if (MsgBox.Show("Звіти буде видалено остаточно. Ви впевнені?", Client.Globals.PrgName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                            return;
                        }

                        // In this branch every selected row is deleted, and rows whose CODE is
                        // null or zero are skipped.
                        foreach (UltraGridRow row in SelectedRows) {
                            long RowCode = 0;
                            if (row.Cells != null) {
                                object value = row.Cells["CODE"].Value;
                                if (value != null && value != DBNull.Value) {
                                    RowCode = Convert.ToInt64(value);
                                }
                            }

                            if (RowCode != 0) {
                                GetReps.DeleteDocument(RowCode);
                            }
                        }
                    }
                    else {
                        if (MsgBox.Show("Звіт буде видалено остаточно. Ви впевнені?", Client.Globals.PrgName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                            return;
                        }

                        GetReps.DeleteDocument(CardCode);
                    }
                }
                catch (Exception ex) {
                    // Unwraps nested exceptions so that a DocOperationException raised deep inside
                    // reaches the handler below; other exception types leave the method and skip
                    // the refresh.
                    throw ex.GetBaseException();
                }
            }
            catch (DocOperationException ex) {
                // A refused operation is shown as a message, and the list is still refreshed
                // afterwards.
                MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Reloads the list and re-runs InitializeRow for every row so that deleted or trashed
            // rows disappear.
            ShowDocs();
            UGDocsRowsRefresh(RefreshRow.FireInitializeRow, true);
        }

        public void restore_from_trash_Execute(ToolBase tool) {
            object[] SelectedRows = GridController.GetSelectedRows(ugDocs, false);
            if (SelectedRows == null || SelectedRows.Length < 1) {
                return;
            }

            // Each selected row is handled separately, and rows without a positive CODE are
            // skipped.
            foreach (UltraGridRow row in SelectedRows) {
                long CardCode = 0;
                long IdParent = 0;
                if (row.Cells != null) {
                    object value = row.Cells["CODE"].Value;
                    if (value != null && value != DBNull.Value) {
                        CardCode = Convert.ToInt64(value);
                    }

                    value = row.Cells["IDPARENT"].Value;
                    if (value != null && value != DBNull.Value) {
                        IdParent = Convert.ToInt64(value);
                    }
                }

                if (CardCode >= 1) {
                    // A child row restores its parent package rather than itself, so selecting
                    // several children of one package sends the same parent code more than once.
                    if (IdParent > 0) {
                        GetReps.SaveInTrashStatus(Client.Globals.UserID, IdParent, true, false, true, false);
                    }
                    else {
                        GetReps.SaveInTrashStatus(Client.Globals.UserID, CardCode, true, false, true, false);
                    }
                }
            }

            ShowDocs();
            UGDocsRowsRefresh(RefreshRow.FireInitializeRow, true);
        }

        public void fill_doc_test_data_Execute(ToolBase t) {
            // The document is opened here, so every exit path must either hand it to a view or
            // close it again.
            ZDocumentImplData DocData = GetReps.OpenDocument(_CurPropsDoc.FCardCode, true);
            MELVILIA.Document.VisualDocument Doc = DocData.GetDocumentInstance();
            FormFillDocTestData.FillDocTestParams TestParams;
            // If the user cancels the parameter form, control falls through to the CloseDocument
            // call at the end.
            if (FormFillDocTestData.OpenFormInputTestData(out TestParams)) {
                object wait_wnd = null;
                try {
                    wait_wnd = Client.Globals.MainWindow.ShowWait("Зачекайте, виконується заповнення документа...");
                    Cursor = Cursors.WaitCursor;
                    (wait_wnd as UserControl).Refresh();
                    _CrateLock = true;

                    FormFillDocTestData.FillDocTestValues(Doc, TestParams);
                    Doc.Script.isScriptAllow = true;
                    Doc.Script.OpenDocument();
                    // On success the document stays open for the editor view, and the return skips
                    // the CloseDocument at the end.
                    DocManager.OpenDocView(DocData, new IfrsDocEditParams(), GetSubSystem(), false, (string)null, true);
                    return;
                }
                catch (Exception ex) {
                    MELVILIA.Config.Logger.LogException("fill_doc_test_data_Execute", ex);
                    // After a failure the opened document is closed, and the finally block still
                    // clears the lock and wait state.
                    GetReps.CloseDocument(_CurPropsDoc.FCardCode);
                    return;
                }
                finally {
                    _CrateLock = false;
                    Cursor = Cursors.Default;
                    Client.Globals.MainWindow.HideWait(wait_wnd);
                }
            }

            GetReps.CloseDocument(_CurPropsDoc.FCardCode);
        }

        private void bntShowDocs_Click(object sender, EventArgs e) {
            ShowDocs();
        }

        //режим процедури видстеження держави розгорнутих документів
        // перших рівнів. Після їх полжноь перебудову. (авто розгортання, зберігаються набори  розгорнутих рядків 
        // з їх CODE)

        private void SaveDocExpands() {
            // On the first show there is no earlier state worth saving, so the empty dictionary is
            // left as it is.
            if (IsFirstLoadExpand) {
                return; // перший показ
            }

            //запам'ятаємо документи, які загорнуто і розгорнуто
            if (UGDocs.Rows != null && UGDocs.Rows.Count > 0 && UGDocs.Rows[0].IsExpandable &&
            UGDocs.Rows[0].Cells != null && UGDocs.Rows[0].Cells.IndexOf("CODE") != -1) {
                // Only top-level rows are recorded, keyed by CODE; every top-level row must
                // therefore have a non-null CODE, because Convert.ToInt64 throws on DBNull.
                foreach (UltraGridRow close_or_expand_row in UGDocs.Rows) {
                    rowExpandDict[Convert.ToInt64(close_or_expand_row.Cells["CODE"].Value)] = close_or_expand_row.Expanded;
                }
            }
        }

        private void LoadDocExpands() {
            //розгорнемо таблицю документів, якщо вона зсталась у початковому положенні
            if (UGDocs.Rows != null && UGDocs.Rows.Count > 0 && UGDocs.Rows[0].IsExpandable &&
            UGDocs.Rows[0].Cells != null && UGDocs.Rows[0].Cells.IndexOf("CODE") != -1) {
                bool Expand;
                foreach (UltraGridRow close_or_expand_row in UGDocs.Rows) {
                    // Rows whose CODE was not seen before keep the default state the grid gave
                    // them.
                    if (rowExpandDict.TryGetValue(Convert.ToInt64(close_or_expand_row.Cells["CODE"].Value), out Expand)) {
                        // треба узнать, чи поменялось значення (щоб не зациклитись)
                        if (close_or_expand_row.Expanded != Expand) {
                            // Expanded is set only when it differs, because setting it fires the
                            // grid's expand events again.
                            close_or_expand_row.Expanded = Expand;
                        }
                    }
                }
            }

            // Cleared even if the grid was empty, so the next BeforeShowDoc will save the state.
            IsFirstLoadExpand = false;
        }

        protected override void BeforeShowDoc() {
            // The counter supports nested shows: only the outermost call saves. Example: counts 1,
            // 2, 1, 0 save at 1 and restore only at 0.
            cntShowDocAndSaveExpand++;
            if (cntShowDocAndSaveExpand > 1) {
                return;
            }

            SaveDocExpands();
        }

        protected override void AfterShowDoc() {
            // Restores only when the outermost show ends, so nested shows do not apply the saved
            // state to half-loaded rows.
            cntShowDocAndSaveExpand--;
            if (cntShowDocAndSaveExpand > 0) {
                return;
            }

            LoadDocExpands();
        }


        protected override void UGDocs_DoubleClickCell(Object sender, DoubleClickCellEventArgs e) {
            // A double click in the filter row is left to the grid and does not open the editor.
            if (e.Cell.IsFilterRowCell) {
                return;
            }
            edit_Execute(null);
        }

        private void cbMonth_SelectedIndexChanged(object sender, EventArgs e) {
            // While _LockRefresh is positive, changing the month or year does not reload the
            // register.
            if (_LockRefresh > 0) {
                return;
            }

            RefreshRst(false); // другие параметры
        }

        private void cbYear_SelectedIndexChanged(object sender, EventArgs e) {
            if (_LockRefresh > 0) {
                return;
            }

            RefreshRst(false); // другие параметры
        }

        /// <summary>
        /// Enter and Ctrl+A are handled only when the filter row is absent or hidden. Enter opens
        /// the current document view when it has a file name. Ctrl+A restarts _DelayTimer, since
        /// disabling and re-enabling a timer starts its interval again.
        /// </summary>
        protected override void UGDocs_KeyDown(Object sender, KeyEventArgs e) {
            if (ugDocs.Rows.FilterRow == null || ugDocs.Rows.FilterRow.Hidden) {
                //строка кроме фильтра делает другое
                if (e.KeyCode == Keys.Return) {
                    e.Handled = true;
                    long CardCode;
                    string FileName;
                    RTFDoc.RTFDocRoute route;
                    MailAddrType MAType;
                    if (GetCurDocRecInfo(out CardCode, out FileName, out route, out MAType)) {
                        if (!string.IsNullOrEmpty(FileName)) {
                            OpenDocView(CardCode, true, false, FileName, route, Client.Globals.CurrentFirm);
                        }
                    }
                }
                else if (e.KeyCode == Keys.A && e.Control) {
                    //Виконуємо ctrl - А (виділяємо весь вміст)
                    _DelayTimer.Enabled = false;
                    _DelayTimer.Enabled = true;
                }
            }
        }
        protected override void RefreshCurRecord(bool updateProps = true) {

            // The list is reloaded first, and the grid is then searched for the row of the last
            // opened document.
            ShowDocs();

            // нудно спозиціонувати на документі, відкритому раніше (костьль) 
            int pos_code = ugDocs.DisplayLayout.Bands[0].Columns["CODE"].Index;

            if (_PrevOpenedCardCode > 0) {
                // если документ раньше открывался. удостоверимся, что он видим, и переместим курсор на него
                foreach (UltraGridRow row in ugDocs.Rows) {
                    // Only top-level rows and their direct children are searched; a row whose own
                    // CODE is null is skipped together with its children.
                    if (row.IsDataRow && row.Cells[pos_code].Value != DBNull.Value) {
                        if (Convert.ToInt64(row.Cells[pos_code].Value) == _PrevOpenedCardCode) {
                            // нашли обычную строку, в ней нужный док, курсор на него
                            ugDocs.ActiveRow = row;
                            UpdateMenu();
                            return;
                        }
                        else if (row.HasChild()) {
                            // возможно, нужный нам док. находится в "раскрытой" строке??
                            for (UltraGridRow child = row.GetChild(ChildRow.First); child != null;
                                child = child.GetSibling(SiblingRow.Next)) {
                                if (child.IsDataRow && child.Cells[pos_code].Value != DBNull.Value &&
                                    Convert.ToInt64(child.Cells[pos_code].Value) == _PrevOpenedCardCode) {
                                    ugDocs.ActiveRow = child;
                                    UpdateMenu();
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // If the previously opened card is not found, the first row becomes active, but only
            // when no row is active already.
            if (ugDocs.ActiveRow == null && ugDocs.Rows.Count > 0) {
                ugDocs.ActiveRow = ugDocs.Rows[0];
                UpdateMenu();
            }

        }

        private void ugDocs_AfterGroupPosChanged(object sender, AfterGroupPosChangedEventArgs e) {
            RefreshGridColumnsView();
        }

        private void ugDocs_AfterColRegionSize(object sender, ColScrollRegionEventArgs e) {
            RefreshGridColumnsView();
        }

        #region Взаимодействие с доком

        public override SubSystems GetSubSystem() {
            return SubSystems.IFRS;
        }

        #endregion

        private void panel2_SizeChanged(object sender, EventArgs e) {
            // The properties panel is resized only while it is visible and scrolled above the
            // panel top. It takes the height left below the grid minus 80 pixels: 600 - 400 - 80 =
            // 120. A non-positive result leaves the height unchanged.
            if (_PropsTabViewer != null && ((UCPropsTab)_PropsTabViewer).PropsVisible && pnlProps.Top < 0) {
                int height = panel2.Height - ugDocs.Bottom - 80;
                if (height > 0) {
                    pnlProps.Height = height;
                }
            }
        }

        private void check_doc_Execute(ToolBase tool) {
            List<long> IdList = new List<long>();

            List<UltraGridRow> SelectedRows = GetSelectedRows(ugDocs);

            if (SelectedRows.Count == 0) {
                return;
            }

            foreach (UltraGridRow SelectedRow in SelectedRows) {
                object objSelCode = SelectedRow.Cells["CODE"].Value;
                if (objSelCode != null && objSelCode != DBNull.Value) {
                    long SelCode = Convert.ToInt64(objSelCode);

                   
                    // The list holds each code once, so a parent and its own child both being
                    // selected does not check the child twice.
                    if (!IdList.Contains(SelCode))
                        IdList.Add(SelCode);

              
                    // Each selected card also pulls in the cards returned for it by
                    // GetCardCodesByIdParent, so checking a package checks its reports.
                    foreach (DataRow dr in GetReps.GetCardCodesByIdParent(SelCode).Rows) {
                        long child_code = Convert.ToInt64(dr["CODE"]);
                        if (!IdList.Contains(child_code))
                            IdList.Add(child_code);
                    }
                }
            }

            List<DocErrorInfo> list = new List<DocErrorInfo>();
            if (IdList.Count > 0)
            {
                object wait_wnd = null;
                try
                {
                    wait_wnd = Client.Globals.MainWindow.ShowWait("Зачекайте, йде перевірка...");
                    Cursor = Cursors.WaitCursor;
                    (wait_wnd as UserControl).Refresh();

                    // One call checks the whole list; the results are then split back per card.
                    list = GetReps.CheckDocumentList(IdList, false, SignerChecker);

                    //занесем результаты в список проверки
                    foreach (long CardCode in IdList) {
                        // Error info is stored for every checked card. A card with no errors is
                        // saved with null instead of an empty list.
                        DocErrorInfoList dil = new DocErrorInfoList();

                        foreach (DocErrorInfo dei in list) {
                            if (dei.cardCode == CardCode) { //найшли запис, відповідний картці документа
                                dil.Add(new ErorrInfoImpl(ErrorInfoKind.Error, dei.docFieldName, dei.errorMessage, dei.line));
                            }
                        }

                        if (dil.Count == 0) {
                            dil = null;
                        }

                        GetReps.SaveDocErrorInfo(CardCode, dil);
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                    Client.Globals.MainWindow.HideWait(wait_wnd);
                }


                // The report prints a document heading whenever cardCode changes from the previous
                // entry, so it assumes the errors of one card come one after another; otherwise a
                // card would get a second heading. The line number is shown only when it is
                // positive.
                if (list.Count > 0) {
                    long docCD = 0;

                    System.Text.StringBuilder text = new System.Text.StringBuilder();
                    foreach (DocErrorInfo dei in list) {
                        if (docCD != dei.cardCode) {
                            text.Append(Environment.NewLine + Environment.NewLine);
                            text.Append(dei.docName + Environment.NewLine);
                        }

                        text.Append(string.Format("\t- {0} : {1}",
                            dei.line > 0 ? ("рядок " + dei.line + " ") : string.Empty, dei.errorMessage + Environment.NewLine));

                        docCD = dei.cardCode;
                    }

                    // A non-empty result is shown in a text form titled with the check result; an
                    // empty one only shows the standard no-errors message.
                    FormTextPrm.CallFormTextPrm(DateTime.Now.Year, text.ToString(), "Результат перевірки");
                }
                else {
                    MsgBox.Show(ZvitInterface.Doc.DocEdit.ErrorsAbsent, System.Windows.Forms.MessageBoxButtons.OK);
                }

                // The list is reloaded only when there were cards to check, so that the newly
                // saved error info is shown.
                ShowDocs();
            }
        }

    }

}
