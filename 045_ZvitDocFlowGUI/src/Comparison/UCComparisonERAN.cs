/*
 * Drives a reconciliation screen that compares document counts registered locally with counts from
 * ЄРАН extracts over a chosen date range. The refresh button and RefreshView call RefreshCounter,
 * which loads the summary and detail tables into the two grids. CheckActualRequest then decides
 * which warning panels to show, and FormActionList builds the clickable action links. Clicking
 * "Send" goes through ProcessAction to SendRequests, which sorts the detail rows into by-date and
 * by-list requests. CheckNaklInDPA then creates those requests, signs and sends them, and
 * refreshes the grids. The date filter is read only through Date_beg and Date_end, and _lockdates
 * guards the editors against re-entrant change events.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.UI;
using ZvitClientInterface;
using ZvitClientInterface.Controls;
using ZvitData;
using EvreTix;
using EvreTix.Adm;
using EvreTix.Doc;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.ExeCryptor;
using static ZvitInterface.ObjHelper;
using Resources = EvreTix.Properties.Resources;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.Comparison
{
    public partial class UCComparisonERAN : UserControl, ITabUserControl, ITabUserControl2
    {
        #region Fields
        /// <summary>
        /// Column keys of the detail grid's data table; they must match the designer column keys
        /// and the columns returned by GetRegStatCountersDetail.
        /// </summary>
        private const string ANSWERIMG = "ANSWERIMG";
        private const string ANSWERCODE = "ANSWERCODE";
        private const string SENDDATE = "SENDDATE";
        private const string FORDATE = "FORDATE";
        private const string CNTACTUAL = "CNTACTUAL";
        private const string REQCODE = "REQCODE";
        private const string CHKBYDATE = "CHKBYDATE";
        private const string CHKBYLIST = "CHKBYLIST";

        private string _caption = "Звірка документів з ЄРАН (пальне)";
        private SubSystems _subsystem = SubSystems.ERAN;

        /// <summary>
        /// Formatted-link markup; the href values must match DocActions member names, because
        /// uFLink_LinkClicked parses LinkRef with Enum.Parse.
        /// </summary>
        private string actionMail = "<a href=\"Mail\">Прийом пошти</a>";
        private string actionSend = $"<a href=\"Send\">Відправити запити в ЄРАН</a>";
        private string actionOpen = $"<a href=\"Open\">Відкрити витяг з ЄРАН</a>";
        private string sendGovQryEvent = $" Запит інформаційної довідки ";
        private string crtGovQryEvent = $" Створено запит ";

        /// <summary>
        /// Format strings take the single date or the interop-mode name as {0}; the Msg* variants
        /// are used when the interval spans more than one day.
        /// </summary>
        private string AttActualTxt1 = "У вас відсутній  актуальний витяг на дату {0}. ";
        private string AttActualTxt3 = "Кількість документів у {0} не співпадає із кількістю зареєстрованих документів згідно Витягів з ЄРАН. ";

        private string Msg1 = "У вас відсутні  актуальні витяги на вибраному інтервалі.";
        private string Msg2 = "Кількість документів у {0} не співпадає із кількістю зареєстрованих документів згідно Витягів з ЄРАН. ";
        private string Msg3 = "Для отримання документів, яких не вистачає необхідно натиснути кнопку «Відправити запит в ЄРАН». Після цього буде автоматично сформовано та відправлено запит в ЄРАН на отримання файлів документів, які відсутні.";
        private string Msg4 = "Для отримання актуальних витягів із ЄРАН необхідно натиснути кнопку «Відправити запит в ЄРАН». Після цього буде автоматично сформовано та відправлено запити в ЄРАН на отримання актуального витягу. ";
        private string Msg5 = "Для отримання актуальних витягів із ЄРАН  та документів, яких не вистачає, необхідно натиснути кнопку «Відправити запит в ЄРАН». \nПісля цього буде автоматично сформовано та відправлено запит в ЄРАН на отримання файлів документів, які відсутні, а також сформовано та відправлено запити на отримання актуальних витягів.";

        /// <summary>
        /// Header markup captured from the designer value of uFLink; ActionCaption strips and
        /// re-adds it so only the action list changes.
        /// </summary>
        private string _InitialContent;
        /// <summary>
        /// Set while validateDateTime adjusts the editors, so the ValueChanged events it triggers
        /// do not start another validation pass.
        /// </summary>
        private bool _lockdates;
        /// <summary>
        /// Created on first switch to the journal tab and reused afterwards.
        /// </summary>
        private UCAdmJuornalLogs _ucJournalLog;

        #endregion Fields

        #region Constructors

        public UCComparisonERAN()
        {
            InitializeComponent();

            // The refresh button is restyled only outside the FREDO interop mode.
            if (Client.Globals.InteropMode != PrgInteropMode.FREDO)
                CustomControls.SetButtonsStyle(uBtnRefresh);

            var clr = Client.Globals.MainWindow.GetSubSysColor(_subsystem);
            zvitColorPanel1.BackColor = clr;
            // The filter panel width follows the main window's left part so this control lines up
            // with the other subsystem screens.
            zvitColorPanel1.Width = Client.Globals.MainWindow.GetLeftPartWidth();

            zvitColorLabel1.Appearance.BackColor = clr;
            zvitColorLabel2.Appearance.BackColor = clr;

            //for SubSystem Buttons Panel
            this.ultraTabControl2.DrawFilter = new TabDrawFilter();

            #region Initialing ActionPanel

            // Must run before ActionCaption is ever used, since the getter removes this exact text
            // from the link value.
            this._InitialContent = uFLink.Value.ToString();

            #endregion setting Action panel

            // Both combos are seeded from the first day of the current month; only monthly periods
            // are offered.
            PerCombo.InitYearCombo(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), uCmbYear);
            PerCombo.InitMonthCombo(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), EPeriodType.Month, uCmbMonth,
                                      new List<EPeriodType>(new[] { EPeriodType.Month }));

            // Both interval editors default to yesterday, the latest day Date_end allows.
            uDTEditorBegin.Value = DateTime.Today.AddDays(-1);
            uDTEditorEnd.Value = DateTime.Today.AddDays(-1);

        }

        /// <summary>
        /// Option index 0 is "За період" (month and year combos); index 1, the designer default, is
        /// "За інтервал" (the two date editors).
        /// </summary>
        private bool isByPer => ultraOptionSet1.CheckedIndex == 0;

        DateTime Date_beg
        {
            // In interval mode this returns the begin editor's date. In period mode it returns the
            // first day of the selected month; if no month is chosen or the year converts to 0, it
            // falls back to the first day of the current month.
            get
            {
                if (!isByPer)
                {
                    return uDTEditorBegin.DateTime;
                }
                else
                {
                    var data = uCmbMonth.Value as PeriodInfo;
                    var iYear = Convert.ToInt32(uCmbYear.Value);
                    if (data == null || iYear == 0)
                    {
                        return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    }
                    else
                    {
                        return new DateTime(iYear, (int)data.PerMonth, 1);
                    }
                }
            }
        }

        DateTime Date_end
        {
            // In period mode the end is the last day of the month from Date_beg, so month M gives
            // its last day. Any end after yesterday is capped to yesterday. In interval mode the
            // capped value is also written back into the end editor, so reading this property can
            // change the UI.
            get
            {
                var te = DateTime.Today;

                if (!isByPer)
                {
                    te = uDTEditorEnd.Value != null ? uDTEditorEnd.DateTime : te;
                }
                else
                {
                    te = Date_beg.AddMonths(1).AddDays(-1);
                }

                var la_date = DateTime.Today.AddDays(-1);
                if (te > la_date)
                {
                    if (!isByPer)
                    {
                        uDTEditorEnd.Value = la_date;
                    }

                    return la_date;
                }
                else
                {
                    return te;
                }
            }
        }

        long CurrentAnswerCode
        {
            // Returns the ANSWERCODE of the active detail row. It returns 0 when no row is active
            // or the cell is null/DBNull, and callers treat 0 as "no answer to open".
            get
            {
                if (gridDetail.ActiveRow == null) return 0;

                var row = gridDetail.ActiveRow;
                long anscode = 0;

                if (row.Cells[ANSWERCODE].Value != null && row.Cells[ANSWERCODE].Value != DBNull.Value)
                    anscode = Convert.ToInt64(row.Cells[ANSWERCODE].Value);

                return anscode;
            }
        }

        string ActionCaption
        {
            // Returns only the appended action markup. A "+=" on this property reads the stripped
            // text, appends, and the setter puts the header back in front, so the header never
            // repeats.
            get
            {
                if (uFLink.Value != null)
                {
                    return uFLink.Value.ToString().Replace(_InitialContent, "");
                }
                return string.Empty;
            }
            set
            {
                uFLink.Value = _InitialContent + value;
            }
        }

        /// <summary>
        /// встановлює активність пункту меню, тулбарку і контекстного меню
        /// </summary>
        /// <param name="isEnabled">активність</param>
        /// <param name="isVisible">видимість</param>
        /// <param name="items">тег елемента (value)</param>
        private void UpdateMenuItemsState(bool isEnabled, bool isVisible, params string[] items)
        {
            // Each name is looked up first as a menu item, then as a toolbar button, then as a
            // popup menu. The first match wins, and names that match nothing are ignored.
            // Properties are written only when they differ from the wanted value.
            foreach (string item in items)
            {
                ToolBase foundedItem = Client.Globals.MainWindow.GetMenuItemByName(item);

                if (foundedItem == null)
                    foundedItem = Client.Globals.MainWindow.GetButtonToolByName(item);

                if (foundedItem == null)
                    foundedItem = Client.Globals.MainWindow.GetPopupMenuToolByName(item);

                if (foundedItem != null)
                {
                    if (foundedItem.SharedProps.Enabled != isEnabled)
                        foundedItem.SharedProps.Enabled = isEnabled;

                    if (foundedItem.SharedProps.Visible != isVisible)
                        foundedItem.SharedProps.Visible = isVisible;
                }
            }

        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Keeps one instance per main window: an existing UCComparisonERAN tab is reused,
        /// otherwise a new one is created and linked. Either way it is activated and given the ERAN
        /// subsystem colouring.
        /// </summary>
        public static void Run()
        {
            UCComparisonERAN gui = null;
            foreach (var tuc in Client.Globals.MainWindow.TabUserControls)
            {
                gui = tuc as UCComparisonERAN;
                if (gui != null) break;
            }
            if (gui == null)
            {
                gui = new UCComparisonERAN();
                Client.Globals.MainWindow.LinkControl(gui);
            }
            Client.Globals.MainWindow.ActivateControl(gui);
            Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.ERAN, gui);
        }

        /// <summary>
        /// The control holds no unsaved state, so closing is always allowed.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// Reloads both grids for the current filter; RefreshCounter shows the warning and returns
        /// early if the range lies in the future.
        /// </summary>
        public void RefreshView()
        {
            RefreshCounter();
        }

        public void UpdateMenu()
        {
            // The "exportAll" command is disabled and hidden while this control is active.
            UpdateMenuItemsState(false, false, "exportAll");
        }

        public void receive_all_Execute(ToolBase tb)
        {
            // Отримуємо пошту
            Utils.GetMailer().Receive(hideData: false);
        }
        #region Grid

        /// <summary>
        /// Runs for each bound detail row. A positive ANSWERCODE gets the check image and value
        /// "1"; DBNull, null (which converts to 0) or zero gets the red cross and a null value. The
        /// ANSWERIMG column exists only because RefreshCounter adds it to the table before binding.
        /// </summary>
        private void gridDetail_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            var cell = e.Row.Cells[ANSWERIMG];
            if (e.Row.Cells[ANSWERCODE].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells[ANSWERCODE].Value) > 0)
            {
                cell.Appearance.Image = Resources.chk2;
                cell.Value = "1";
            }
            else
            {
                cell.Appearance.Image = Resources.closesmallred;
                cell.Value = null;
            }
        }

        /// <summary>
        /// Single shared editor data filter; RefreshCounter attaches it to the ANSWERIMG column so
        /// those cells show only their image and not the "1" value set in gridDetail_InitializeRow.
        /// </summary>
        internal class ImageFilterCellDataFilter : IEditorDataFilter
        {
            private static ImageFilterCellDataFilter _Instance;
            private ImageFilterCellDataFilter()
            {
            }

            public static ImageFilterCellDataFilter Instance
            {
                get
                {
                    if (_Instance == null)
                        _Instance = new ImageFilterCellDataFilter();

                    return _Instance;
                }
            }

            /// <summary>
            /// Only the owner-to-editor direction for cells of the ANSWERIMG column is blanked and
            /// marked handled. Every other conversion passes the value through unchanged.
            /// </summary>
            public object Convert(EditorDataFilterConvertArgs conversionArgs)
            {
                if (conversionArgs.Direction == ConversionDirection.OwnerToEditor)
                {
                    UltraGridCell grid = conversionArgs.Context as UltraGridCell;
                    if (grid != null && grid.Column.Key == ANSWERIMG)
                    {
                        conversionArgs.Handled = true;
                        return null;
                    }
                }

                return conversionArgs.Value;
            }
        }

        #endregion

        /// <summary>
        /// Recomputes the action list on every row change because the "open extract" link depends
        /// on the active row's answer code. The out flags are not needed here.
        /// </summary>
        private void gridDetail_AfterRowActivate(object sender, EventArgs e)
        {
            bool allAnswer = true;
            bool allCnt = true;

            var check = CheckRecomendationPnlsVisible(out allAnswer, out allCnt);

            FormActionList(check);
        }

        private void ultraTabControl2_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // The "zvirka" tab shows the filter panel and the first wizard page. The "juornal" tab
            // lazily builds a journal view limited to this control's event type, parents it into
            // panel6, then hides the filter panel.
            if (ultraTabControl2.SelectedTab.Key.Equals("zvirka"))
            {
                zvitColorPanel1.Visible = true;
                
                ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[0];
                if (_ucJournalLog != null)
                    _ucJournalLog.SendToBack();
            }
            else if (ultraTabControl2.SelectedTab.Key.Equals("juornal"))
            {
                if (_ucJournalLog == null)
                {
                    _ucJournalLog = new UCAdmJuornalLogs();
                    _ucJournalLog.EventTypes = new List<LogEnum>() { LogEnum.Le_Target_ERAN_documents_sent };
                    _ucJournalLog.OrgCode = Client.Globals.CurrentFirm;
                    _ucJournalLog.Size = this.ClientSize;
                    _ucJournalLog.Parent = panel6;
                    _ucJournalLog.Dock = DockStyle.Fill;
                }
                // Hidden fields and a refresh are applied on every switch, not only on first
                // creation, so the journal shows events logged since the last visit.
                _ucJournalLog.FieldsToHide = new List<string> { "EVENTNAME", "ORGNAME" };
                _ucJournalLog.RefreshView();

                ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[1];

                zvitColorPanel1.Visible = false;

                _ucJournalLog.BringToFront();
            }
        }

        /// <summary>
        /// Marking every key as handled keeps keyboard input from acting on the bottom tab strip.
        /// </summary>
        private void ultraTabControl2_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void uBtnRefresh_Click(object sender, EventArgs e)
        {
            // The counters are refreshed first, so any end-date capping done by Date_end is
            // already in the editor when the log text is built below.
            RefreshCounter();

            // In period mode {0} and {1} receive the month and year texts; in interval mode they
            // receive "begin -" and end.
            string text = " Оновлення інформації період: {0} {1} ";

            if (isByPer)
            {
                text = string.Format(text, uCmbMonth.Text, uCmbYear.Text);
            }
            else
            {
                text = string.Format(text, Date_beg.ToShortDateString() + " -", Date_end.ToShortDateString());
            }


            Client.Globals.CurrentEvent(LogEnum.Le_Target_ERAN_documents_sent, text);
        }

        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            // Only the editors of the selected mode are enabled; Date_beg and Date_end ignore the
            // disabled ones.
            uCmbMonth.Enabled =
            uCmbYear.Enabled = isByPer;

            uDTEditorBegin.Enabled =
            uDTEditorEnd.Enabled = !isByPer;
        }

        private void uDTEditorEnd_ValueChanged(object sender, EventArgs e)
        {
            UltraDateTimeEditor editor = sender as UltraDateTimeEditor;
            // Text still holding the mask's "_" prompt characters means the date is only partly
            // typed, so validation waits until it is complete.
            if (editor.Text.Contains("_")) return;

            validateDateTime(editor);
        }

        private void uDTEditorBegin_ValueChanged(object sender, EventArgs e)
        {
            UltraDateTimeEditor editor = sender as UltraDateTimeEditor;
            if (editor.Text.Contains("_")) return;

            validateDateTime(editor);
        }

        private enum DocActions
        {
            Mail,
            Send,
            Open
        }

        /// <summary>
        /// LinkRef is the href of the clicked link; refs that are not DocActions names are ignored.
        /// OpenLink is cleared so the library does not try to open the ref as a target.
        /// </summary>
        private void uFLink_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            DocActions action;
            try
            {
                action = (DocActions)Enum.Parse(typeof(DocActions), e.LinkRef);
            }
            catch
            {
                return;
            }

            ProcessAction(action);

            e.OpenLink = false;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Створює запис в журналі подій
        /// </summary>
        /// <param name="evenType">тип події</param>
        /// <param name="txt">текст події</param>
        /// <param name="CARDCODE">код картки сформованого документа підтвердження</param>
        void AddLogEvent(LogEnum evenType, string txt, long CARDCODE, bool bylist)
        {
            // Reads the period date, period type, document name and form code of the given card,
            // and formats them into the journal text together with the request type ("За списком"
            // or "На дату"). The text is linked to the card code.
            var resDict = ZvitInterface.ObjHelper.GetReps.GetCardFieldsData(CARDCODE, new[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });

            if (resDict.ContainsKey("PERDATE") || resDict.ContainsKey("PERTYPE") || resDict.ContainsKey("DOCNAME") || resDict.ContainsKey("FORM"))
            {
                DateTime PERDATE = Convert.ToDateTime(resDict["PERDATE"]);
                EPeriodType PERTYPE = (EPeriodType)Convert.ToInt32(resDict["PERTYPE"]);
                string DOCNAME = Convert.ToString(resDict["DOCNAME"]);
                var FORM = Convert.ToInt32(resDict["FORM"]);

                // The numeric form code is turned into its character code for the journal text.
                var frm = ZvitInterface.ObjHelper.GetReps.GetCHARCODEByFormCode(FORM);

                Client.Globals.CurrentEvent(evenType, txt + PeriodInfo.GetPeriodAnsiName(PERDATE, PERTYPE, true) + " " + frm + " " + DOCNAME + ", тип запиту " + (bylist ? "'За списком'" : "'На дату'"), cardcode: CARDCODE);
            }
        }

        private void validateDateTime(UltraDateTimeEditor editor)
        {
            // Re-entry guard: the Value assignments below raise ValueChanged again, which comes
            // back here.
            if (_lockdates)
                return;

            // An empty editor is reset to today, and validation stops for this pass; the
            // assignment itself triggers another pass with both values present.
            if (uDTEditorBegin.Value == null || uDTEditorEnd.Value == null)
            {
                if (uDTEditorBegin.Value == null)
                    uDTEditorBegin.Value = System.DateTime.Today;
                if (uDTEditorEnd.Value == null)
                    uDTEditorEnd.Value = System.DateTime.Today;
                return;
            }
            _lockdates = true;

            // The end is pushed back to yesterday whenever it is today or later.
            if (uDTEditorEnd.DateTime >= System.DateTime.Today)
            {
                uDTEditorEnd.Value = System.DateTime.Today.AddDays(-1);
            }

            // The range must be ordered and at most one month long. The editor the user did not
            // touch is moved: changing the begin to day 5 with end on day 20 of the next month
            // sets the end to day 5 of that next month. Changing the end instead moves the begin
            // to one month before it.
            if (uDTEditorBegin.DateTime > uDTEditorEnd.DateTime || uDTEditorBegin.DateTime.AddMonths(1) < uDTEditorEnd.DateTime)
            {
                if (uDTEditorBegin == editor)
                    uDTEditorEnd.Value = uDTEditorBegin.DateTime.AddMonths(1);
                else
                    uDTEditorBegin.Value = uDTEditorEnd.DateTime.AddMonths(-1);
            }
            _lockdates = false;
        }

        private void HideColumns()
        {
            // ISFILL is not a designer column; the Exists check skips keys the bound table does
            // not have, because binding can bring back columns the designer had hidden.
            List<string> cols = new List<string>();

            cols.Add(ANSWERCODE);
            cols.Add(CNTACTUAL);
            cols.Add(REQCODE);
            cols.Add("RCVDATE");
            cols.Add("DOCNAME");
            cols.Add("QRYCODE");
            cols.Add(CHKBYDATE);
            cols.Add(CHKBYLIST);
            cols.Add("ISFILL");

            foreach (string col in cols)
            {
                if (gridDetail.DisplayLayout.Bands[0].Columns.Exists(col))
                    gridDetail.DisplayLayout.Bands[0].Columns[col].Hidden = true;
            }
        }

        /// <summary>
        /// Builds the action list from scratch. A failed comparison adds the mail link (only with
        /// receive access) and the send link. An active row with an answer adds the open link. The
        /// action panel stays visible only if at least one link was added.
        /// </summary>
        private void FormActionList(bool compareFalse)
        {
            ActionCaption = string.Empty;

            if (compareFalse)
            {
                if (SubSystemAccess.IsAccessReceiveAll())
                    ActionCaption += DocEditAction.DOT + actionMail + DocEditAction.BR;

                ActionCaption += DocEditAction.DOT + actionSend + DocEditAction.BR;
            }

            if (CurrentAnswerCode > 0)
            {
                ActionCaption += DocEditAction.DOT + actionOpen + DocEditAction.BR;
            }

            panelND.Visible = !string.IsNullOrEmpty(ActionCaption);
        }

        private void ProcessAction(DocActions action)
        {
            switch (action)
            {
                case DocActions.Mail:
                    // Отримуємо пошту
                    Utils.GetMailer().Receive(hideData: false);
                    break;

                case DocActions.Send:
                    // Sending is blocked only when the module licence check fails and the session
                    // is not in InZvit mode; in that case a licence warning is shown.
                    if (!MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.EranModule)
                    && !Client.Globals.InZvit)
                    {
                        MsgBox.Show(LicenseMessage.GetWarnMessage(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    }

                    SendRequests();
                    break;

                case DocActions.Open:
                    OpenCurrentAnswer();
                    break;
            }
        }

        //Отображает выбранный документ
        private void OpenCurrentAnswer()
        {
            // Nothing opens when no row is active or the active row has no answer.
            var card = CurrentAnswerCode;
            if (card <= 0) return;

            UCGovQry.OpenGovQryDocument(card, GovQryType.Answer);
        }

        /// <summary>
        /// Scans every detail row. allAnswer becomes false when a row has no answer, or when its
        /// request was sent no later than one day after its FORDATE, meaning the extract cannot
        /// cover the whole day. allCnt becomes false when CNTACTUAL is present and false. The
        /// result is true unless both flags stay true.
        /// </summary>
        private bool CheckRecomendationPnlsVisible(out bool allAnswer, out bool allCnt)
        {
            bool visible = false;
            allAnswer = true;
            allCnt = true;

            foreach (var row in gridDetail.Rows)
            {
                long answercode = 0;

                if (row.Cells[ANSWERCODE].Value != null && row.Cells[ANSWERCODE].Value != DBNull.Value)
                    answercode = Convert.ToInt64(row.Cells[ANSWERCODE].Value);

                if (answercode.Equals(0))
                {
                    allAnswer = false;
                }
                else
                {
                    DateTime forDate = Convert.ToDateTime(row.Cells[FORDATE].Value);
                    // A missing send time becomes DateTime.MinValue, which is always at or before
                    // FORDATE + 1, so such a row counts as not actual.
                    DateTime sendTime = row.Cells[SENDDATE].Value == DBNull.Value ? new DateTime() : Convert.ToDateTime(row.Cells[SENDDATE].Value);

                    if (forDate.AddDays(1) >= sendTime) allAnswer = false;

                }

                if (row.Cells[CNTACTUAL].Value != null && row.Cells[CNTACTUAL].Value != DBNull.Value && !Convert.ToBoolean(row.Cells[CNTACTUAL].Value))
                    allCnt = false;

            }

            if (allAnswer & allCnt) visible = false; else visible = true;

            return visible;
        }

        private void CheckActualRequest()
        {
            // Single-day ranges get messages naming the date; longer ranges get the general
            // interval messages.
            bool singleDay = Date_beg == Date_end;
            bool allAnswer = true;
            bool allCnt = true;

            var check = CheckRecomendationPnlsVisible(out allAnswer, out allCnt);

            // All three detail labels are hidden first so text from a previous refresh never stays
            // visible.
            uLblNoActual.Visible = false;
            uLbl2.Visible = false;
            uLbl3.Visible = false;

            if (check)
            {
                uLbl3.Visible = true;

                if (!allAnswer)
                {
                    if (singleDay)
                        uLblNoActual.Text = string.Format(AttActualTxt1, Date_beg.ToShortDateString());
                    else
                        uLblNoActual.Text = Msg1;
                    uLblNoActual.Visible = true;
                }

                if (!allCnt)
                {
                    if (singleDay)
                        uLbl2.Text = string.Format(AttActualTxt3, Client.Globals.InteropMode == PrgInteropMode.FREDO ? "FREDO" : "MIVENO");
                    else
                        uLbl2.Text = string.Format(Msg2, Client.Globals.InteropMode == PrgInteropMode.FREDO ? "FREDO" : "MIVENO");
                    uLbl2.Visible = true;
                }

                // Missing extracts only gives Msg4, count mismatch only gives Msg3, and both
                // together give Msg5.
                if (!allAnswer && allCnt) uLbl3.Text = Msg4;
                else if (allAnswer && !allCnt) uLbl3.Text = Msg3;
                else if (!allAnswer && !allCnt) uLbl3.Text = Msg5;
            }

            // Exactly one of the attention panel and the "all up to date" panel is visible after
            // each check.
            panelAtt.Visible = check;
            panelOk.Visible = !check;

            FormActionList(check);
        }
        private void RefreshCounter()
        {
            // Both dates are read before the wait indicator appears; in interval mode Date_end may
            // already have capped the end editor to yesterday.
            if (Date_beg > DateTime.Today || Date_end > DateTime.Today)
            {
                MsgBox.Show("Неможливо показати звірку  по документам за майбутній період", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            object pleaseWait = Client.Globals.MainWindow.ShowWait("Зачекайте, триває звірка документів...");
            try
            {
                // The summary counters go to gridMain and the per-date detail to gridDetail, both
                // for the current firm over the same range.
                var dt = ZvitInterface.ObjHelper.GetComparison.GetRegStatCounters(Client.Globals.CurrentFirm, Date_beg, Date_end, true, false);
                gridMain.DataSource = dt;

                var dtDet = ZvitInterface.ObjHelper.GetComparison.GetRegStatCountersDetail(Client.Globals.CurrentFirm, Date_beg, Date_end, true, false);
                // The image column is added to the table before binding so
                // gridDetail_InitializeRow can fill it for every row during binding.
                dtDet.Columns.Add(ANSWERIMG);

                gridDetail.DataSource = dtDet;
                var band = gridDetail.DisplayLayout.Bands[0];
                #region Dye Answer

                band.Columns[ANSWERIMG].Editor.DataFilter = ImageFilterCellDataFilter.Instance;

                #endregion
                // In FREDO interop mode the count captions are renamed to that mode's name;
                // otherwise the designer captions stay.
                if (Client.Globals.InteropMode == PrgInteropMode.FREDO)
                {
                    band.Columns["CNTREAL"].Header.Caption = "Кількість у FREDO";
                    gridMain.DisplayLayout.Bands[0].Columns["REALCNT"].Header.Caption = "Кількість зареєстрованих документів у FREDO";
                }
                HideColumns();
                // Warnings and actions are rebuilt only after the grid is bound, since they scan
                // its rows.
                CheckActualRequest();
            }
            finally
            {
                // The wait indicator is removed even if loading throws.
                if (pleaseWait != null)
                    Client.Globals.MainWindow.HideWait(pleaseWait);
            }
        }

        private void SendRequests()
        {
            IZMail mail = MELVILIAEnvironment.GetObject<IZMail>();

            // Each receive method is probed by taking its lock and releasing it at once. A failed
            // lock on either one means mail receiving is running, and no requests are built.
            bool canLockC12 = mail.LockRcvThreads(RcvMethod.C12, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.BlockUserID);

            if (canLockC12)
                mail.UnlockRcvThreads(RcvMethod.C12, Client.Globals.CurrentFirm, Client.Globals.BlockUserID);

            bool canLockC13 = mail.LockRcvThreads(RcvMethod.C13, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.BlockUserID);

            if (canLockC13)
                mail.UnlockRcvThreads(RcvMethod.C13, Client.Globals.CurrentFirm, Client.Globals.BlockUserID);

            if (!canLockC12 || !canLockC13)
            {
                MsgBox.Show("Увага! Виконується прийом та обробка пошти,\nобов'язково дочекайтесь завершення операції.", MessageBoxIcon.Information);
                return;
            }

            List<DateTime> byDate = new List<DateTime>();
            List<DateTime> byList = new List<DateTime>();
            List<long> byListCode = new List<long>();

            bool createdToday = false;

            // Rows are sorted into three outcomes. A row whose request was sent more than a day
            // after FORDATE, or whose FORDATE is today, and that has an answer: it is skipped when
            // counts match, skipped and flagged when a by-list check already ran today, otherwise
            // queued by list with its answer code. Every other row is queued by date unless a
            // by-date check already ran today.
            foreach (var row in gridDetail.Rows)
            {
                DateTime forDate = Convert.ToDateTime(row.Cells[FORDATE].Value);
                DateTime sendTime = row.Cells[SENDDATE].Value == DBNull.Value ? new DateTime() : Convert.ToDateTime(row.Cells[SENDDATE].Value);
                long reqCode = 0;
                if (row.Cells[REQCODE].Value != null && row.Cells[REQCODE].Value != DBNull.Value)
                    reqCode = Convert.ToInt64(row.Cells[REQCODE].Value);

                long anscode = 0;
                if (row.Cells[ANSWERCODE].Value != null && row.Cells[ANSWERCODE].Value != DBNull.Value)
                    anscode = Convert.ToInt64(row.Cells[ANSWERCODE].Value);

                // A DBNull CNTACTUAL counts as a mismatch here, so such a row can still be queued
                // by list.
                bool iscnt = row.Cells[CNTACTUAL].Value != DBNull.Value && Convert.ToBoolean(row.Cells[CNTACTUAL].Value);

                if (reqCode > 0 && (forDate.AddDays(1) < sendTime || forDate.Equals(DateTime.Today)))
                {
                    if (anscode > 0)
                    {
                        if (iscnt)
                            continue;

                        if (row.Cells[CHKBYLIST].Value != DBNull.Value && row.Cells[CHKBYLIST].Value != null && Convert.ToDateTime(row.Cells[CHKBYLIST].Value) >= DateTime.Today)
                        {
                            createdToday = true;
                            continue;
                        }

                        byListCode.Add(anscode);
                        byList.Add(forDate);
                        continue;
                    }
                }

                if (row.Cells[CHKBYDATE].Value != DBNull.Value && row.Cells[CHKBYDATE].Value != null && Convert.ToDateTime(row.Cells[CHKBYDATE].Value) >= DateTime.Today)
                {
                    createdToday = true;
                    continue;
                }

                byDate.Add(forDate);
            }

            // Any queued request goes to CheckNaklInDPA. Only when nothing was queued does the
            // user get a message, and the "already sent today" warning takes priority over "no
            // data".
            if (byDate.Count > 0 || byListCode.Count > 0)
            {
                CheckNaklInDPA(byDate, byList, byListCode);
                return;
            }

            if (createdToday)
            {
                MsgBox.Show($"У зв'язку з тим, що сьогодні уже було відправлено запити за вказаний Вами період, \nобмежено кількість повторної автоматичної відправки запитів", icon: MessageBoxIcon.Warning);
                return;
            }

            MsgBox.Show($"Відсутні дані для формування запитів в ЄРПН", icon: MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Creates at most one by-list query covering all answer codes plus one by-date query per
        /// date, closes each created card, and logs its creation. The cards are then signed and
        /// sent together; on success the send events are logged, the check dates are updated and
        /// the grids reload.
        /// </summary>
        private void CheckNaklInDPA(List<DateTime> byDateList, List<DateTime> byListList, List<long> reqanscardcodes)
        {
            long docCode = 0;
            SubSystems subsystem = SubSystems.NaklNN;

            List<long> ECOLIST = new List<long>();

            List<long> byDateCards = new List<long>();
            List<long> byListCards = new List<long>();

            List<DateTime> updAnything = new List<DateTime>();

            object pleaseWaitDoc = Client.Globals.MainWindow.ShowProgress(
                                    "Зачекайте, формуються запити...", 100);
            try
            {
                // Progress total is the number of dates plus one for the list query. With 3 dates
                // and list codes it is 4, the list query reports step 1, and the dates report
                // steps 1, 2, 3 because i++ passes the value before incrementing.
                int count = byDateList.Count + (reqanscardcodes.Count > 0 ? 1 : 0);

                Client.Globals.MainWindow.UpdateStatusProgress(count, 0);
                #region За списком
                if (reqanscardcodes.Count > 0)
                {
                    ZDocumentImplData Doc = GetNakl.CreateERANQuery(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, Client.Globals.IsCurrFirmJur, Client.Globals.UserID, true, reqanscardcodes, null, true, false);
                    if (Doc != null)
                        docCode = Doc.FCardCode;

                    // Only a positive card code counts as created; the others are left out of the
                    // send list and logs.
                    if (docCode > 0)
                    {
                        ECOLIST.Add(docCode);
                        byListCards.Add(docCode);
                        GetReps.CloseDocument(docCode);

                        AddLogEvent(LogEnum.Le_Target_ERAN_documents_sent, crtGovQryEvent, docCode, true);
                    }

                    Client.Globals.MainWindow.UpdateProgress(pleaseWaitDoc, count, 1);
                }

                #endregion
                // Reset so a card code from the list query is not taken as a by-date result when
                // CreateERANQuery returns null.
                docCode = 0;
                int i = reqanscardcodes.Count > 0 ? 1 : 0;

                #region За датою
                foreach (var dt in byDateList)
                {
                    docCode = 0;
                    ZDocumentImplData Doc = GetNakl.CreateERANQuery(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, Client.Globals.IsCurrFirmJur, Client.Globals.UserID, false, reqanscardcodes, dt, false, false);
                    if (Doc != null)
                        docCode = Doc.FCardCode;

                    if (docCode > 0)
                    {
                        ECOLIST.Add(docCode);
                        // Only dates whose query was actually created get their CHKBYDATE updated
                        // after sending.
                        updAnything.Add(dt);

                        byDateCards.Add(docCode);
                        GetReps.CloseDocument(docCode);

                        AddLogEvent(LogEnum.Le_Target_ERAN_documents_sent, crtGovQryEvent, docCode, false);
                    }

                    Client.Globals.MainWindow.UpdateProgress(pleaseWaitDoc, count, i++);
                }
                #endregion
            }
            finally
            {
                // The progress indicator is hidden before signing, even if creating the queries
                // throws.
                Client.Globals.MainWindow.HideProgress(pleaseWaitDoc);
            }
            #region Open GovQry cards

            // If signing or sending fails, every created card is undone: a block held by the
            // current user is released, and the document, its query record and its journal events
            // are deleted. The grids are not refreshed.
            if (DocManager.SignAndSendNNRequest(ECOLIST, subsystem) == false)
            {
                //відміняємо всі блокування
                foreach (var card in ECOLIST)
                {
                    try
                    {
                        // Errors while reading or releasing the block are swallowed so deletion of
                        // the card still runs.
                        var info = GetReps.GetRstDocPropInfo(card, (int)Client.Globals.UserID);
                        if (info.IsBlocked)
                            MELVILIAEnvironment.GetObject<IBlockResource>().ReleaseResource(GetBlockedResource.GetDocResourceID(card));
                    }
                    catch { }

                    GetReps.DeleteDocument(card);
                    GetGovQry.DeleteQryByCardcode(card);
                    GetJournalEvents.DeleteEventsByCode(card);
                }
                return;
            }

            foreach (var card in byListCards)
            {
                AddLogEvent(LogEnum.Le_Target_ERAN_documents_sent, sendGovQryEvent, card, true);
            }

            foreach (var card in byDateCards)
            {
                AddLogEvent(LogEnum.Le_Target_ERAN_documents_sent, sendGovQryEvent, card, false);
            }

            foreach (var dateupd in updAnything)
            {
                GetComparison.UpdateCHKBYDATE(Client.Globals.CurrentFirm, dateupd);
            }

            // Every date queued by list gets CHKBYLIST set, which makes SendRequests skip those
            // rows for the rest of today.
            foreach (var dateupd in byListList)
            {
                GetComparison.UpdateCHKBYLIST(Client.Globals.CurrentFirm, dateupd);
            }

            #endregion

            // Reloads both grids so the new requests and check dates show up at once.
            RefreshCounter();
        }

        #endregion
    }
}
