/*
 * Hosts a tab that runs the automatic mail pass on a timer and shows the journal of processed
 * correspondence in a grid. StartAuto resets the auto items, opens a crypto transaction, runs one
 * pass at once and leaves tmRun to repeat it, and StopAuto or a canceled item undoes this. The
 * _InProcess flag guards each pass, and CloseQuery spins on it before saving the chosen interval.
 * RefreshView loads the journal for the picked date range, and a double-click opens the card
 * behind a row in the viewer that fits its form.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using EvreTix.Nakl;
using ZvitInterface;
using System.Data.SqlClient;
using System.Threading;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;
using EvreTix.Doc;
using ZvitShared;
using ZvitInterface.RTFDoc;
using EvreTix.Doc.GovQry;
using EvreTix.RTFDoc.RTFView;

namespace EvreTix.CorrespondenceJournal
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class UCAutoJrn : UserControl, ITabUserControl, ITabUserControl2
    {
        #region Константы

        /// <summary>
        /// Key under which SaveSettings stores the selected interval in minutes and LoadSettings
        /// reads it back.
        /// </summary>
        const string SETK_INTERVAL = "interval";
        #endregion // конец Константы

        #region Поля

        /// <summary>
        /// Pass period in milliseconds, shared by tmRun and the auto item; cbInterval_ValueChanged
        /// recomputes it from the chosen minutes.
        /// </summary>
        private Int32 _Interval = 90000;// 1,5 минуты
        /// <summary>
        /// True while tmRun_Tick is running a pass; it blocks a re-entrant tick and makes
        /// CloseQuery wait.
        /// </summary>
        private bool _InProcess = false;
        /// <summary>
        /// Items run in order on every tick; both constructor branches build exactly one, which
        /// cbInterval_ValueChanged addresses as element 0.
        /// </summary>
        IAutoItem[] _AutoItems = null;
        ZvitClientInterface.GridController gridController;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel uPHeader;
        private Infragistics.Win.Misc.UltraLabel lblHR;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbInterval;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.DateTimePicker cbDateEnd;
        private System.Windows.Forms.DateTimePicker cbDateBeg;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Timer tmRun;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.BindingSource bsData;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;

        #endregion // конец Поля

        #region Конструкторы и деструкторы

        public UCAutoJrn()
        {
            InitializeComponent();

            // Both modes create the same single item; outside socket mode the interval choices
            // narrow to 20, 25, 30 or 60 minutes and the sender and exchange columns are hidden.
            _AutoItems = null;
            if (Client.Globals.InteropMode == PrgInteropMode.SocketMode)
            {
                _AutoItems = new IAutoItem[] { new AutoMail() { } };
                _AutoItems[0].Interval = _Interval;
            }
            else
            {
                _AutoItems = new IAutoItem[] { new AutoMail() { } };
                _AutoItems[0].Interval = _Interval;

                cbInterval.Items.Clear();
                cbInterval.Items.Add(20);
                cbInterval.Items.Add(25);
                cbInterval.Items.Add(30);
                cbInterval.Items.Add(60);

                ugData.DisplayLayout.Bands[0].Columns["PEDRPOU"].Hidden = true;
                ugData.DisplayLayout.Bands[0].Columns["PDEPT"].Hidden = true;
                ugData.DisplayLayout.Bands[0].Columns["RCVEMAIL"].Hidden = true;
                ugData.DisplayLayout.Bands[0].Columns["EXCHANGEWAY"].Hidden = true;
                ugData.DisplayLayout.Bands[0].Columns["EXCHANGENAME"].Hidden = true;
            }

            // Restores the saved selection before the timer period is copied below, so tmRun
            // starts from whatever _Interval holds afterwards.
            LoadSettings();

            tmRun.Interval = _Interval;

            Client.Globals.CurrentEvent(LogEnum.ST_LOGIN, "Автоматична обробка кореспонденції");
            zvitColorLabel1.Appearance.BackColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.CorrespondenceJournal);

            gridController = new GridController(ugData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion // конец Конструкторы и деструкторы

        #region Методы

        public bool CloseQuery()
        {
            // Stopping first disables the timer, so no new pass can begin while the loop below
            // waits for a running one to finish.
            StopAuto();

            if (_InProcess)
            {
                Object waitHandle = Client.Globals.MainWindow.ShowWait("Зачекайте триває зупинка автоматичної обробки...");
                try
                {
                    // Pumps messages until tmRun_Tick clears _InProcess in its finally block; the
                    // wait indicator is hidden even if pumping throws.
                    while (_InProcess)
                    {
                        Application.DoEvents();
                    }
                }
                finally
                {
                    if (waitHandle != null)
                    {
                        Client.Globals.MainWindow.HideWait(waitHandle);
                    }
                }
            }

            SaveSettings();

            // Closing is never refused; the only effects are stopping the passes and saving the
            // interval.
            return true;
        }

        #endregion // конец Методы

        #region ITabUserControl Members

        public string Caption
        {
            get { return Properties.Resources.CorrespondenceJournalCaption; }
            // Assignments are ignored; the caption always comes from resources.
            set { }
        }

        public void RefreshView()
        {
            DateTime begDate, endDate;

            // An unchecked picker means an open bound, so MinValue or MaxValue widens the range;
            // Date drops the time part so the whole day is included.
            if (cbDateBeg.Checked)
                begDate = cbDateBeg.Value.Date;
            else
                begDate = DateTime.MinValue;

            if (cbDateEnd.Checked)
                endDate = cbDateEnd.Value.Date;
            else
                endDate = DateTime.MaxValue;

            var cardOperJrn = MELVILIAEnvironment.GetObject<ICorrespodenceJournal>().GetCardOperJrn(Client.Globals.CurrentFirm, begDate, endDate, Client.Globals.UserID);

            bsData.DataSource = cardOperJrn;

            // A default descending sort on OPERDATE is added only when the user has no sort, so a
            // user-chosen sort survives refreshes.
            if (ugData.DisplayLayout.Bands[0].SortedColumns != null && ugData.DisplayLayout.Bands[0].SortedColumns.Count == 0)
                ugData.DisplayLayout.Bands[0].SortedColumns.Add("OPERDATE", true);

            ugData.DisplayLayout.Bands[0].Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            ugData.DisplayLayout.Bands[0].Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;

            ugData.DisplayLayout.GroupByBox.Hidden = false;
        }

        #endregion

        #region ITabUserControl2

        public void UpdateMenu()
        {
            // The start and stop items mirror tmRun.Enabled, so any code that changes the timer
            // must call this afterwards to keep the menu consistent.
            var item = Client.Globals.MainWindow.GetMenuItemByName("stop_rcv_action");
            if (item != null)
                item.SharedProps.Enabled = tmRun.Enabled;

            item = Client.Globals.MainWindow.GetMenuItemByName("start_rcv_action");
            if (item != null)
                item.SharedProps.Enabled = !tmRun.Enabled;

            item = Client.Globals.MainWindow.GetMenuItemByName("exportRst");
            if (item != null)
                item.SharedProps.Visible = item.SharedProps.Enabled = true;

            gridController.ActualizeFilterState();
        }

        /// <summary>
        /// Reuses an open journal tab if one exists, otherwise creates and links a new one, so at
        /// most one instance is opened by this entry point.
        /// </summary>
        public static void Run(IMainWindow mainWindow)
        {
            UCAutoJrn form = null;
            //
            // проверяем наличие открытого документа данного типа
            // и выводим его на экран
            //
            foreach (UserControl uc in mainWindow.TabUserControls)
            {
                Control c = uc;
                // Walks from each tab control up through its parents, so a journal nested inside
                // another tab control is also found.
                while (c != null)
                {
                    form = c as UCAutoJrn;
                    if (form != null)
                        break;
                    c = c.Parent;
                }
                if (form != null)
                    break;
            }
            if (form == null)
            {
                form = new UCAutoJrn();
                mainWindow.LinkControl(form);
            }
            mainWindow.ActivateControl(form);
            mainWindow.ApplySubSysSubColor(SubSystems.CorrespondenceJournal, form);
        }

        #endregion

        #region Global action

        private void LoadSettings()
        {
            try
            {
                // Any failure while reading the config is swallowed, leaving the designer or
                // constructor defaults in place.
                var preferences = UserConfig.GetConfig(GetType().Name);

                String intervalSetk;
                var interval = 15;
                if (UserConfig.GetParam(preferences, SETK_INTERVAL, out intervalSetk))
                {
                    // TryParse writes 0 on failure, so a stored "abc" gives 0, which matches no
                    // item and falls through to index 0.
                    Int32.TryParse(intervalSetk, out interval);
                }
                // Picks the item whose value equals the minutes; with the narrowed list the
                // default 15 is absent, so index 0 (20 minutes) is chosen.
                for (int i = 0; i < cbInterval.Items.Count; i++)
                {
                    if (Convert.ToInt32(cbInterval.Items[i].DataValue) == interval)
                    {
                        cbInterval.SelectedIndex = i;
                        break;
                    }
                }
                if (cbInterval.SelectedIndex < 0)
                    cbInterval.SelectedIndex = 0;
            }
            catch { };
        }

        private void SaveSettings()
        {
            try
            {
                var preferences = UserConfig.GetConfig(GetType().Name);

                if (cbInterval.SelectedItem != null)
                    UserConfig.SetParam(preferences, SETK_INTERVAL, cbInterval.SelectedItem.DataValue);

                UserConfig.SaveConfig(GetType().Name, preferences);
            }
            catch { };
        }

        private void StartAuto()
        {
            // The timer is enabled before the first pass so that a cancel inside that pass can
            // switch it off through StopAuto.
            tmRun.Enabled = true;
            UpdateMenu();

            foreach (var item in _AutoItems)
            {
                item.Reset();
            }
            // The crypto transaction spans the whole run of passes and is ended by StopAuto or by
            // the branch below.
            DocSigner.BeginCryptoTrans(false);

            // Runs the first pass immediately instead of waiting one full interval.
            tmRun_Tick(null, null);

            // If the first pass canceled, StopAuto has already disabled the timer; the else branch
            // ends the transaction only if one is still open.
            if (tmRun.Enabled)
            {
                tmRun.Interval = _Interval;
                UpdateMenu();
            }
            else if (DocSigner.InCryptoTrans)
                DocSigner.EndCryptoTrans();
        }
        private void StopAuto()
        {
            tmRun.Enabled = false;

            // Ends the transaction only when one is open, so calling this twice or before any
            // start is harmless.
            if (DocSigner.InCryptoTrans)
                DocSigner.EndCryptoTrans();

            UpdateMenu();
        }

        #endregion //End Global action

        #region Event handlers

        private void find_Execute(ToolBase tool)
        {
            gridController.Search();
        }

        private void filter_on_Execute(ToolBase tool)
        {
            gridController.FilterOn();
        }

        private void filter_off_Execute(ToolBase tool)
        {
            gridController.FilterOff();
        }

        private void start_rcv_action_Execute(ToolBase tool)
        {
            StartAuto();
        }

        private void exportExcel_Execute(ToolBase tool)
        {
            ExportUltraGridToExcel export = new ExportUltraGridToExcel(this.ugData);
            export.Export();
        }

        private void stop_rcv_action_Execute(ToolBase tool)
        {
            StopAuto();
        }

        private void cbInterval_ValueChanged(object sender, EventArgs e)
        {
            if (cbInterval.SelectedItem != null)
            {
                var run = tmRun.Enabled;
                tmRun.Enabled = false;
                // Minutes are turned into milliseconds, for example 20 × 60 × 1000 = 1,200,000.
                _Interval = (int)(Convert.ToInt32(cbInterval.SelectedItem.DataValue) * 60 * 1000);
                // The item gets the new period at once; tmRun.Interval itself is copied from
                // _Interval in StartAuto.
                _AutoItems[0].Interval = _Interval;

                // Disabling and restoring Enabled keeps the running state unchanged across the
                // edit.
                tmRun.Enabled = run;
            }
        }

        private void tmRun_Tick(object sender, EventArgs e)
        {
            // A tick that arrives while a pass is still running is dropped rather than queued.
            if (_InProcess)
                return;

            _InProcess = true;

            try
            {
                foreach (var ai in _AutoItems)
                {
                    ai.Start();
                    // A canceled item stops the whole run and skips the remaining items for this
                    // tick.
                    if (ai.Canceled)
                    {
                        StopAuto();
                        break;
                    }
                }
            }
            finally
            {
                // Cleared in finally so an exception in an item cannot leave CloseQuery spinning
                // forever.
                _InProcess = false;
            }
        }

        private void cbDateBeg_CloseUp(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void cbDateBeg_Leave(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void OpenDoc()
        {
            if (ugData.Rows.Count == 0)
                return;
            // Prefers the active data row; when the active row is a group-by row, the first row of
            // its first child band is used instead.
            var row = GetActiveDataRow();

            if (row == null &&
                ugData.ActiveRow != null &&
                ugData.ActiveRow.ChildBands.Count > 0 &&
                ugData.ActiveRow.ChildBands[0].Rows.Count > 0)
                row = (ugData.ActiveRow.ChildBands[0].Rows[0].ListObject as DataRowView).Row;

            if (row == null)
                return;

            Int64 cardCode = Convert.ToInt64(row["CARDCODE"]);

            // DoEvents lets the wait indicator paint before the possibly slow document load.
            object waitHandle = Client.Globals.MainWindow.ShowWait(GalsaRix.WaitDocLoad);
            Application.DoEvents();

            try
            {
                try
                {
                    // A card code of zero or less opens nothing; only the wait indicator is shown
                    // and hidden.
                    if (cardCode > 0)
                    {
                        var repService = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                        ZDocumentImplData doc = repService.OpenDocument(cardCode, false);

                        // A document with a form code is routed by the journal row's FORM value;
                        // one without is shown in the RTF document viewer.
                        if (doc.FormCode > 0)
                        {
                            var formCode = row["FORM"] != DBNull.Value ? Convert.ToInt64(row["FORM"]) : 0;
                            if (formCode > 0)
                            {
                                // Waybill forms open with incoming edit parameters when NAKL_TYPE
                                // is 0 and with outgoing ones otherwise, both under the incoming
                                // waybill subsystem.
                                if (NaklFunction.IsNaklForm(formCode))
                                {
                                    if (((MELVILIA.Document.Data.AbstractDocumentRow)((MELVILIA.Document.IDocObject)doc.GetDocumentInstance())).GetLongValue("NAKL_TYPE") == 0)
                                        DocManager.OpenDocView(doc, new InNaklEditParams() { }, SubSystems.InNakl, false, null, true);
                                    else
                                        DocManager.OpenDocView(doc, new OutNaklEditParams() { }, SubSystems.InNakl, false, null, true);

                                }
                                else if (NaklFunction.isRequestGovQry(GovQryType.Petitions, formCode, null) ||
                                    NaklFunction.isRequestGovQry(GovQryType.Publications, formCode, null) ||
                                    NaklFunction.IsAnswerGovQryMainTypes(formCode, row["CHARCODE"].ToString()))
                                {
                                    // Petition, publication or main answer forms open in the
                                    // government query subsystem; a positive FORM matching none of
                                    // these opens nothing.
                                    DocManager.OpenDocView(doc, new GovQryDocEditParams() { }, SubSystems.GOV_QRY, false, null, true);
                                }
                            }
                            else
                                DocManager.OpenDocView(
                                    doc,
                                    NaklFunction.IsNaklForm(doc.FormCode) ? SubSystems.ExpNakl : SubSystems.OutDoc);
                        }
                        else
                        {
                            var showMode = RTFDocPart.MainDocumentNoNakl;
                            UCDoc.Run(new UCDocRunParams() { CardCode = cardCode, RtfPartMode = showMode });
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Rethrows the innermost exception so the handlers below see the root cause
                    // rather than a wrapper.
                    throw exc.GetBaseException();
                }
                return;
            }
            catch (DocOperationException exc)
            {
                MsgBox.Show(exc.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception e)
            {
                // Prefers the inner exception's message when there is one.
                var err = e.Message;
                if (e.InnerException != null)
                    err = e.InnerException.Message;
                MsgBox.Show(err, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on every path, including the early returns, so the wait indicator never
                // stays on screen.
                Client.Globals.MainWindow.HideWait(waitHandle);
            }
        }

        private System.Data.DataRow GetActiveDataRow()
        {
            var row = GetActiveRow();
            // Group-by and other non-data rows yield null, which OpenDoc then handles through its
            // child-row fallback.
            if (row == null || !row.IsDataRow)
                return null;
            return ((DataRowView)row.ListObject).Row;
        }

        private UltraGridRow GetActiveRow()
        {
            // Select Active Row or First Selected Row
            if (ugData.ActiveRow != null)
                return ugData.ActiveRow;

            // Falls back to the first selected row; the grid allows at most one selected row or
            // cell.
            object[] rows = GridController.GetSelectedRows(ugData, false);
            if (rows == null || rows.Length == 0)
                return null;

            return rows[0] as UltraGridRow;
        }

        /// <summary>
        /// Returns selected rows, else the distinct rows of selected cells, else the active row,
        /// else an empty array; the result is never null.
        /// </summary>
        public static object[] GetSelectedRows(UltraGrid grid)
        {
            object[] rows = null;
            if (grid.Selected.Rows.Count > 0)
                rows = grid.Selected.Rows.All;

            if (rows == null || rows.Length == 0)
            {
                if (grid.Selected.Cells.Count > 0)
                {
                    List<object> rows_alt = new List<object>();
                    foreach (UltraGridCell cell in grid.Selected.Cells)
                    {
                        bool found = false;
                        // Rows are compared by reference so two selected cells in one row add that
                        // row once.
                        foreach (object row in rows_alt)
                        {
                            if (row == cell.Row)
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                            rows_alt.Add(cell.Row);
                    }
                    rows = rows_alt.ToArray();
                }
            }

            if (rows == null || rows.Length == 0)
            {
                if (grid.ActiveRow != null)
                    rows = new object[] { grid.ActiveRow };
            }

            if (rows == null)
                rows = new object[0];

            return rows;
        }


        private void ugData_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Fills the display-only EXCHANGENAME column from the numeric EXCHANGEWAY value
            // whenever the grid initializes a row.
            object cardoperation = e.Row.Cells["EXCHANGEWAY"];
            if (cardoperation == null || cardoperation == DBNull.Value)
                return;

            // A missing exchange way leaves EXCHANGENAME untouched.
            if (e.Row.Cells["EXCHANGEWAY"].Value == DBNull.Value || e.Row.Cells["EXCHANGEWAY"].Value == null)
                return;

            Int32 exchangeWay = Convert.ToInt32(e.Row.Cells["EXCHANGEWAY"].Value);

            // Any value outside the three known ways shows the "not defined" text.
            if (exchangeWay == (int)ExchangeWay.Cz)
            { e.Row.Cells["EXCHANGENAME"].Value = "Відправка через платформу ПТАХ"; }
            else if (exchangeWay == (int)ExchangeWay.Post)
            { e.Row.Cells["EXCHANGENAME"].Value = "Відправка по пошті"; }
            else if (exchangeWay == (int)ExchangeWay.WebService)
            { e.Row.Cells["EXCHANGENAME"].Value = "Відправка через службу шлюза"; }
            else
            { e.Row.Cells["EXCHANGENAME"].Value = "Відправка не визначена"; }
        }
        private void ugData_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Double-clicking the filter row must not try to open a document.
            if (e.Row.IsFilterRow)
                return;

            OpenDoc();
        }

        #endregion // конец Event handlers

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the interval list offers 1 to 60 minutes, tmRun starts at 90000 ms
        /// matching _Interval, and the grid is read-only with single-row selection and group-by
        /// view.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CARDOPJRN", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FILENAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FILETYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OPERTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OPERDATE", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATAFILE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TEXTFILE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USERNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTES");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVCERTSERIAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVPARENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVEMAIL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USESPECOP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREAD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXCHANGEWAY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PEDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXCHANGENAME", 0);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.uPHeader = new Infragistics.Win.Misc.UltraPanel();
            this.lblHR = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.cbInterval = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.cbDateEnd = new System.Windows.Forms.DateTimePicker();
            this.cbDateBeg = new System.Windows.Forms.DateTimePicker();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tmRun = new System.Windows.Forms.Timer(this.components);
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsData = new System.Windows.Forms.BindingSource(this.components);
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.uPHeader.ClientArea.SuspendLayout();
            this.uPHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            this.SuspendLayout();
            // 
            // uPHeader
            // 
            // 
            // uPHeader.ClientArea
            // 
            this.uPHeader.ClientArea.Controls.Add(this.lblHR);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel5);
            this.uPHeader.ClientArea.Controls.Add(this.cbInterval);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel4);
            this.uPHeader.ClientArea.Controls.Add(this.cbDateEnd);
            this.uPHeader.ClientArea.Controls.Add(this.cbDateBeg);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel2);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel1);
            this.uPHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPHeader.Location = new System.Drawing.Point(0, 6);
            this.uPHeader.Name = "uPHeader";
            this.uPHeader.Size = new System.Drawing.Size(880, 80);
            this.uPHeader.TabIndex = 3;
            // 
            // lblHR
            // 
            this.lblHR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Silver;
            this.lblHR.Appearance = appearance1;
            this.lblHR.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.lblHR.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.lblHR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHR.Location = new System.Drawing.Point(8, 40);
            this.lblHR.Name = "lblHR";
            this.lblHR.Size = new System.Drawing.Size(861, 2);
            this.lblHR.TabIndex = 13;
            this.lblHR.UseAppStyling = false;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(398, 16);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel5.TabIndex = 12;
            this.ultraLabel5.Text = "хвилин";
            // 
            // cbInterval
            // 
            this.cbInterval.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "1";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = 2;
            valueListItem2.DisplayText = "2";
            valueListItem3.DataValue = 3;
            valueListItem3.DisplayText = "3";
            valueListItem4.DataValue = 4;
            valueListItem4.DisplayText = "4";
            valueListItem5.DataValue = 5;
            valueListItem5.DisplayText = "5";
            valueListItem6.DataValue = 10;
            valueListItem6.DisplayText = "10";
            valueListItem7.DataValue = 15;
            valueListItem7.DisplayText = "15";
            valueListItem8.DataValue = 20;
            valueListItem8.DisplayText = "20";
            valueListItem9.DataValue = 25;
            valueListItem9.DisplayText = "25";
            valueListItem10.DataValue = 30;
            valueListItem10.DisplayText = "30";
            valueListItem11.DataValue = 60;
            valueListItem11.DisplayText = "60";
            this.cbInterval.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11});
            this.cbInterval.Location = new System.Drawing.Point(334, 16);
            this.cbInterval.Name = "cbInterval";
            this.cbInterval.Size = new System.Drawing.Size(56, 21);
            this.cbInterval.TabIndex = 11;
            this.cbInterval.ValueChanged += new System.EventHandler(this.cbInterval_ValueChanged);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(8, 16);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(253, 14);
            this.ultraLabel4.TabIndex = 10;
            this.ultraLabel4.Text = "Перевіряти наявність нових повідомлень кожні";
            // 
            // cbDateEnd
            // 
            this.cbDateEnd.CustomFormat = "dd.MM.yyyy";
            this.cbDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cbDateEnd.Location = new System.Drawing.Point(444, 48);
            this.cbDateEnd.Name = "cbDateEnd";
            this.cbDateEnd.ShowCheckBox = true;
            this.cbDateEnd.Size = new System.Drawing.Size(106, 20);
            this.cbDateEnd.TabIndex = 9;
            this.cbDateEnd.CloseUp += new System.EventHandler(this.cbDateBeg_CloseUp);
            this.cbDateEnd.Leave += new System.EventHandler(this.cbDateBeg_Leave);
            // 
            // cbDateBeg
            // 
            this.cbDateBeg.CustomFormat = "dd.MM.yyyy";
            this.cbDateBeg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cbDateBeg.Location = new System.Drawing.Point(308, 48);
            this.cbDateBeg.Name = "cbDateBeg";
            this.cbDateBeg.ShowCheckBox = true;
            this.cbDateBeg.Size = new System.Drawing.Size(106, 20);
            this.cbDateBeg.TabIndex = 8;
            this.cbDateBeg.CloseUp += new System.EventHandler(this.cbDateBeg_CloseUp);
            this.cbDateBeg.Leave += new System.EventHandler(this.cbDateBeg_Leave);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(420, 48);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(17, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "по";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 48);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(233, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Протокол обробки повідомлень за період з";
            // 
            // tmRun
            // 
            this.tmRun.Interval = 90000;
            this.tmRun.Tick += new System.EventHandler(this.tmRun_Tick);
            // 
            // ugData
            // 
            this.ugData.DataSource = this.bsData;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 21;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 143;
            ultraGridColumn3.Header.Caption = "Файл";
            ultraGridColumn3.Header.VisiblePosition = 6;
            ultraGridColumn3.Width = 230;
            ultraGridColumn4.Header.VisiblePosition = 7;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 36;
            ultraGridColumn5.Header.VisiblePosition = 8;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 37;
            ultraGridColumn6.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn6.Header.Caption = "Дата";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.MaxWidth = 150;
            ultraGridColumn6.MinWidth = 100;
            ultraGridColumn6.Width = 150;
            ultraGridColumn7.Header.VisiblePosition = 9;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 33;
            ultraGridColumn8.Header.VisiblePosition = 10;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 45;
            ultraGridColumn9.Header.VisiblePosition = 11;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 60;
            ultraGridColumn10.Header.VisiblePosition = 12;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 63;
            ultraGridColumn11.Header.VisiblePosition = 13;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 53;
            ultraGridColumn12.Header.VisiblePosition = 14;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 49;
            ultraGridColumn13.Header.VisiblePosition = 15;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 71;
            ultraGridColumn14.Header.VisiblePosition = 16;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 61;
            ultraGridColumn15.Header.VisiblePosition = 17;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 50;
            ultraGridColumn16.Header.VisiblePosition = 18;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 61;
            ultraGridColumn17.Header.Caption = "Адреса";
            ultraGridColumn17.Header.VisiblePosition = 25;
            ultraGridColumn17.Width = 105;
            ultraGridColumn18.Header.VisiblePosition = 19;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 52;
            ultraGridColumn19.Header.Caption = "Операція";
            ultraGridColumn19.Header.VisiblePosition = 5;
            ultraGridColumn19.Width = 141;
            ultraGridColumn20.Header.VisiblePosition = 20;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.Width = 64;
            ultraGridColumn21.Header.VisiblePosition = 21;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 92;
            ultraGridColumn22.Header.Caption = "Найменування";
            ultraGridColumn22.Header.VisiblePosition = 3;
            ultraGridColumn22.Width = 230;
            ultraGridColumn23.Header.Caption = "Код";
            ultraGridColumn23.Header.VisiblePosition = 1;
            ultraGridColumn23.MaxWidth = 90;
            ultraGridColumn23.MinWidth = 90;
            ultraGridColumn23.Width = 90;
            ultraGridColumn24.Header.Caption = "Тип з'єднання";
            ultraGridColumn24.Header.VisiblePosition = 24;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 66;
            ultraGridColumn25.Header.Caption = "Код філії відправника";
            ultraGridColumn25.Header.VisiblePosition = 23;
            ultraGridColumn25.Width = 150;
            ultraGridColumn26.Header.Caption = "Код ЄДРПОУ відправника";
            ultraGridColumn26.Header.VisiblePosition = 22;
            ultraGridColumn26.Width = 200;
            ultraGridColumn27.Header.Caption = "Тип з'єднання ";
            ultraGridColumn27.Header.VisiblePosition = 26;
            ultraGridColumn27.Width = 150;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27});
            this.ugData.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.GroupByBox.Prompt = "Перетягніть заголовок стовпця сюди, щоб згрупувати";
            appearance2.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.ForeColor = System.Drawing.SystemColors.Window;
            this.ugData.DisplayLayout.GroupByBox.PromptAppearance = appearance2;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.None;
            this.ugData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugData.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.True;
            appearance3.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance3.BackColor2 = System.Drawing.SystemColors.ButtonFace;
            appearance3.BorderColor = System.Drawing.SystemColors.ButtonFace;
            appearance3.BorderColor2 = System.Drawing.SystemColors.ButtonFace;
            appearance3.BorderColor3DBase = System.Drawing.SystemColors.ButtonFace;
            appearance3.FontData.SizeInPoints = 10F;
            this.ugData.DisplayLayout.Override.GroupByRowAppearance = appearance3;
            this.ugData.DisplayLayout.Override.GroupByRowDescriptionMask = "[caption]: [value]";
            this.ugData.DisplayLayout.Override.GroupByRowInitialExpansionState = Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState.Expanded;
            this.ugData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugData.DisplayLayout.Override.MaxSelectedCells = 1;
            this.ugData.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this.ugData.DisplayLayout.Override.RowAppearance = appearance4;
            this.ugData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugData.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugData.Location = new System.Drawing.Point(0, 86);
            this.ugData.Name = "ugData";
            this.ugData.Size = new System.Drawing.Size(880, 300);
            this.ugData.TabIndex = 4;
            this.ugData.Text = "ultraGrid1";
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugData_InitializeRow);
            this.ugData.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugData_DoubleClickRow);
            // 
            // bsData
            // 
            this.bsData.DataSource = typeof(ZvitData.DocJournalDS.CARDOPJRNDataTable);
            // 
            // zvitColorLabel1
            // 
            appearance5.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance5;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(0, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(880, 6);
            this.zvitColorLabel1.TabIndex = 5;
            // 
            // UCAutoJrn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Controls.Add(this.uPHeader);
            this.Controls.Add(this.zvitColorLabel1);
            this.Name = "UCAutoJrn";
            this.Size = new System.Drawing.Size(880, 386);
            this.uPHeader.ClientArea.ResumeLayout(false);
            this.uPHeader.ClientArea.PerformLayout();
            this.uPHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
