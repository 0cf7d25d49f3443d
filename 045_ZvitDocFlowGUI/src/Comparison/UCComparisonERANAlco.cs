/*
 * Compares document counts for the current firm over a chosen date range and helps fetch what is
 * missing. The filter yields Date_beg and Date_end, either a whole month from the combos or a day
 * interval from the editors. RefreshCounter loads a summary table into gridMain and a per-date
 * table into gridDetail, then CheckActualRequest decides which warning or OK panel to show and
 * FormActionList builds clickable action links. A clicked link is routed through ProcessAction.
 * For Send, SendRequests sorts the detail rows into query types and CheckNaklInDPA creates, signs,
 * sends and logs the query documents, then refreshes. The label heading in _InitialContent and the
 * _lockdates guard are the state shared across these steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Linq;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitInterface;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Adm;
using ZvitInterface.Doc;
using ZvitInterface.RTFDoc;
using static ZvitInterface.ObjHelper;
using MELVILIA.Config;
using Infragistics.Win;
using EvreTix.Properties;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface.ExeCryptor;

namespace ZvitDocFlowGUI.Comparison
{
    public partial class UCComparisonERANAlco : UserControl, ITabUserControl, ITabUserControl2
    {
        /// <summary>
        /// Holds the designer text of uFLink, captured in the constructor, so ActionCaption can
        /// prepend it on set and strip it on get; it must be captured before ActionCaption is first
        /// used.
        /// </summary>
        private string _InitialContent;
        /// <summary>
        /// Set while validateDateTime assigns editor values, so the ValueChanged events those
        /// assignments raise return at once instead of adjusting the dates again.
        /// </summary>
        private bool _lockdates = false;
        String _caption = "Звірка документів з ЄРАН (спирт етиловий)";
        SubSystems _subsystem = SubSystems.Zvitality;
        /// <summary>
        /// Created lazily on the first switch to the journal tab and reused on later switches.
        /// </summary>
        private UCAdmJuornalLogs _ucJournalLog;

        /// <summary>
        /// The member names must match the href values in the action link strings, because
        /// uFLink_LinkClicked turns LinkRef into this enum with Enum.Parse.
        /// </summary>
        private enum DocActions
        {
            Mail = 0,
            Send,
            Open
        }

        /// <summary>
        /// Link markup appended to uFLink; the href text is what is parsed into DocActions when the
        /// link is clicked.
        /// </summary>
        private string actionMail = "<a href=\"Mail\">Прийом пошти</a>";
        private string actionSend = "<a href=\"Send\">Відправити запити в ЄРАН</a>";
        private string actionOpen = "<a href=\"Open\">Відкрити витяг з ЄРАН</a>";
        /// <summary>
        /// Prefixes for journal entries written by AddLogEvent, which appends the period, form
        /// code, document name and request type.
        /// </summary>
        private string sendGovQryEvent = " Запит інформаційної довідки ";
        private string crtGovQryEvent = " Створено запит ";

        /// <summary>
        /// AttActualTxt1 and AttActualTxt3 are used when the range is a single day, Msg1 and Msg2
        /// when it spans several days; {0} takes either the date or the product name chosen in
        /// CheckActualRequest.
        /// </summary>
        private string AttActualTxt1 = "У вас відсутній  актуальний витяг на дату {0}. ";
        private string AttActualTxt3 = "Кількість документів у {0} не співпадає із кількістю зареєстрованих документів згідно Витягів з ЄРАН. ";

        private string Msg1 = "У вас відсутні  актуальні витяги на вибраному інтервалі.";
        private string Msg2 = "Кількість документів у {0} не співпадає із кількістю зареєстрованих документів згідно Витягів з ЄРАН. ";

        /// <summary>
        /// CheckActualRequest shows exactly one of Msg3, Msg4 or Msg5 in uLbl3, chosen by which of
        /// the two checks failed.
        /// </summary>
        private string Msg3 = "Для отримання документів, яких не вистачає необхідно натиснути кнопку «Відправити запит в ЄРАН». Після цього буде автоматично сформовано та відправлено запит в ЄРАН на отримання файлів документів, які відсутні.";
        private string Msg4 = "Для отримання актуальних витягів із ЄРАН необхідно натиснути кнопку «Відправити запит в ЄРАН». Після цього буде автоматично сформовано та відправлено запити в ЄРАН на отримання актуального витягу. ";
        private string Msg5 = "Для отримання актуальних витягів із ЄРАН  та документів, яких не вистачає, необхідно натиснути кнопку «Відправити запит в ЄРАН». \nПісля цього буде автоматично сформовано та відправлено запит в ЄРАН на отримання файлів документів, які відсутні, а також сформовано та відправлено запити на отримання актуальних витягів.";

        /// <summary>
        /// Keys shared by the detail data table and the designer columns; ANSWERIMG is not returned
        /// by the query and is added to the table in RefreshCounter before binding.
        /// </summary>
        private const string ANSWERIMG = "ANSWERIMG";
        private const string ANSWERCODE = "ANSWERCODE";
        private const string SENDDATE = "SENDDATE";
        private const string FORDATE = "FORDATE";
        private const string CNTACTUAL = "CNTACTUAL";
        private const string REQCODE = "REQCODE";
        private const string CHKBYDATE = "CHKBYDATE";
        private const string CHKBYLIST = "CHKBYLIST";

        /// <summary>
        /// True when the first option item ("perPriod") is checked; the designer sets CheckedIndex
        /// to 1, so the control starts in interval mode.
        /// </summary>
        private bool isByPer
        {
            get
            {
                return ultraOptionSet1.CheckedIndex == 0;
            }
        }

        /// <summary>
        /// In interval mode this is the begin editor's date. In period mode it is the first day of
        /// the month picked in the combos, falling back to the first of the current month when the
        /// month value is not a PeriodInfo or the year converts to 0.
        /// </summary>
        private DateTime Date_beg
        {
            get
            {
                if (!isByPer)
                    return uDTEditorBegin.DateTime;

                PeriodInfo per = uCmbMonth.Value as PeriodInfo;
                int iyear = Convert.ToInt32(uCmbYear.Value);
                if (per == null || iyear == 0)
                    return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                return new DateTime(iyear, per.PerMonth, 1);
            }
        }
        /// <summary>
        /// Period mode ends on the last day of the chosen month: the 1st plus one month minus one
        /// day, so month 4 ends on the 30th. Either way the result is clamped to yesterday, and in
        /// interval mode the clamp is also written back to the end editor, so merely reading this
        /// property can change the UI and raise ValueChanged.
        /// </summary>
        private DateTime Date_end
        {
            get
            {
                DateTime res = DateTime.Today;

                if (!isByPer)
                    res = uDTEditorEnd.Value == null ? res : uDTEditorEnd.DateTime;
                else
                    res = Date_beg.AddMonths(1).AddDays(-1);

                DateTime maxEnd = DateTime.Today.AddDays(-1);
                if (res > maxEnd)
                {
                    if (!isByPer)
                        uDTEditorEnd.Value = maxEnd;
                    return maxEnd;
                }

                return res;
            }
        }
        /// <summary>
        /// ANSWERCODE of the active detail row as a long. It is 0 when no row is active or the cell
        /// is null or DBNull; callers treat a value above 0 as an existing answer document.
        /// </summary>
        private long CurrentAnswerCode
        {
            get
            {
                if (gridDetail.ActiveRow == null)
                    return 0;
                UltraGridRow row = gridDetail.ActiveRow;
                long code = 0;
                if (row.Cells[ANSWERCODE].Value != null && row.Cells[ANSWERCODE].Value != DBNull.Value)
                    code = Convert.ToInt64(row.Cells[ANSWERCODE].Value);
                return code;
            }
        }
        /// <summary>
        /// Get removes the fixed heading from the label text and set puts it back in front, so "+="
        /// in FormActionList appends links below the heading.
        /// </summary>
        private string ActionCaption
        {
            get
            {
                if (uFLink.Value != null)
                    return uFLink.Value.ToString().Replace(_InitialContent, "");
                return string.Empty;
            }
            set
            {
                uFLink.Value = _InitialContent + value;
            }
        }

        /// <summary>
        /// Reuses the first instance of this control already among the main window's tabs; only if
        /// none exists is a new one created and linked before it is activated and tinted.
        /// </summary>
        public static void Run()
        {
            UCComparisonERANAlco res = null;
            foreach (UserControl uc in Client.Globals.MainWindow.TabUserControls)
            {
                res = uc as UCComparisonERANAlco;
                if (res != null)
                    break;
            }
            if (res == null)
            {
                res = new UCComparisonERANAlco();
                Client.Globals.MainWindow.LinkControl(res);
            }
            Client.Globals.MainWindow.ActivateControl(res);
            Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.Zvitality, res);
        }

        /// <summary>
        /// InitializeComponent must run first because every following line reads designer controls,
        /// including uFLink.Value, which becomes _InitialContent.
        /// </summary>
        public UCComparisonERANAlco()
        {
            this.InitializeComponent();
            // Button styling is applied only outside FreDo interop mode.
            if (Client.Globals.InteropMode != PrgInteropMode.FreDo)
            {
                Common.UI.CustomControls.SetButtonsStyle(this.uBtnRefresh);
            }

            Color _sscol = Client.Globals.MainWindow.GetSubSysColor(this._subsystem);

            zvitColorPanel1.BackColor = _sscol;
            zvitColorPanel1.Width = Client.Globals.MainWindow.GetLeftPartWidth();
            zvitColorLabel1.Appearance.BackColor = _sscol;
            zvitColorLabel2.Appearance.BackColor = _sscol;
            this.ultraTabControl2.DrawFilter = new TabDrawFilter();

            _InitialContent = uFLink.Value.ToString();

            // Both combos start on the current month, which Date_beg reads in period mode.
            PerCombo.InitYearCombo(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), this.uCmbYear);
            PerCombo.InitMonthCombo(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), EPeriodType.Month, this.uCmbMonth, new List<EPeriodType> { EPeriodType.Month });
            // Both editors start at yesterday, the latest date that Date_end and validateDateTime
            // allow; these assignments raise ValueChanged and run validateDateTime.
            uDTEditorBegin.Value = DateTime.Today.AddDays(-1);
            uDTEditorEnd.Value = DateTime.Today.AddDays(-1);
        }

        /// <summary>
        /// Always allows the tab to close; nothing in this control needs saving.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }

        public string Caption
        {
            get
            {
                return this._caption;
            }
            set
            {
                this._caption = value;
            }
        }

        /// <summary>
        /// Reloads the comparison for the current filter. Unlike the refresh button, it writes no
        /// journal entry.
        /// </summary>
        public void RefreshView()
        {
            RefreshCounter();
        }

        /// <summary>
        /// Disables and hides the "exportAll" tool while this control is active.
        /// </summary>
        public void UpdateMenu()
        {
            this.UpdateMenuItemsState(false, false, new string[] { "exportAll" });
        }

        /// <summary>
        /// Each name is looked up as a menu item, then a button tool, then a popup menu; names that
        /// are not found are skipped, and a property is written only when its value differs.
        /// </summary>
        void UpdateMenuItemsState(bool isEnabled, bool isVisible, params string[] items)
        {
            foreach (string toolName in items)
            {
                ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName(toolName);
                if (tool == null) tool = Client.Globals.MainWindow.GetButtonToolByName(toolName);
                if (tool == null) tool = Client.Globals.MainWindow.GetPopupMenuToolByName(toolName);

                if (tool != null)
                {
                    if (tool.SharedProps.Enabled != isEnabled) tool.SharedProps.Enabled = isEnabled;
                    if (tool.SharedProps.Visible != isVisible) tool.SharedProps.Visible = isVisible;
                }
            }
        }

        /// <summary>
        /// Starts mail receiving, the same call the Mail action link makes.
        /// </summary>
        public void receive_all_Execute(ToolBase tb)
        {
            Utils.GetMailer().Receive(false);
        }

        /// <summary>
        /// Runs for each bound row. An ANSWERCODE above 0 shows a check image and stores "1";
        /// DBNull or 0 shows a red cross and stores null. The stored value is kept off screen by
        /// ImageFilterCellDataFilter, so only the image is visible.
        /// </summary>
        private void gridDetail_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridCell cell = e.Row.Cells[ANSWERIMG];
            if (e.Row.Cells[ANSWERCODE].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells[ANSWERCODE].Value) > 0)
            {
                cell.Appearance.Image = EvreTix.Properties.Resources.chk2;
                cell.Value = "1";
            }
            else
            {
                cell.Appearance.Image = EvreTix.Properties.Resources.closesmallred;
                cell.Value = null;
            }
        }
        /// <summary>
        /// The Open link depends on the active row's answer code, so changing rows rebuilds the
        /// link list. The panel flag is recomputed over all rows, and its out values are not used
        /// here.
        /// </summary>
        private void gridDetail_AfterRowActivate(object sender, EventArgs e)
        {
            bool allAnswer = true;
            bool allCnt = true;
            bool pnlShow = CheckRecomendationPnlsVisible(out allAnswer, out allCnt);
            FormActionList(pnlShow);
        }
        /// <summary>
        /// The "zvirka" tab shows the filter panel and the first inner page. The "juornal" tab
        /// creates the journal view once, filtered to ZvirkaSPTE events for the current firm and
        /// docked in panel6, then refreshes it on every switch, shows the second inner page and
        /// hides the filter panel.
        /// </summary>
        private void ultraTabControl2_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (ultraTabControl2.SelectedTab.Key.Equals("zvirka"))
            {
                zvitColorPanel1.Visible = true;
                ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[0];
                if (_ucJournalLog != null)
                    _ucJournalLog.SendToBack();
            }
            else
                if (ultraTabControl2.SelectedTab.Key.Equals("juornal"))
                {
                    if (_ucJournalLog == null)
                    {
                        _ucJournalLog = new UCAdmJuornalLogs();
                        _ucJournalLog.EventTypes = new List<LogEnum> { LogEnum.ZvirkaSPTE };
                        _ucJournalLog.OrgCode = Client.Globals.CurrentFirm;
                        _ucJournalLog.Size = this.ClientSize;
                        _ucJournalLog.Parent = panel6;
                        _ucJournalLog.Dock = DockStyle.Fill;
                    }
                    _ucJournalLog.FieldsToHide = new List<string> { "EVENTNAME", "ORGNAME" };
                    _ucJournalLog.RefreshView();
                    ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[1];
                    zvitColorPanel1.Visible = false;
                    _ucJournalLog.BringToFront();
                }
        }
        /// <summary>
        /// Marks every key handled, so key presses on the bottom tab strip go no further.
        /// </summary>
        private void ultraTabControl2_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Reloads the data, then logs the refresh with the period text: month and year text in
        /// period mode, or "begin - end" dates in interval mode. Reading Date_end here can still
        /// clamp the end editor.
        /// </summary>
        private void uBtnRefresh_Click(object sender, EventArgs e)
        {
            RefreshCounter();

            string txt = " Оновлення інформації період: {0} {1} ";
            if (isByPer)
                txt = string.Format(txt, this.uCmbMonth.Text, this.uCmbYear.Text);
            else
                txt = string.Format(txt, this.Date_beg.ToShortDateString() + " -", this.Date_end.ToShortDateString());

            Client.Globals.CurrentEvent(LogEnum.ZvirkaSPTE, txt);
        }

        /// <summary>
        /// Enables only the inputs of the selected mode: the combos for a period, the date editors
        /// for an interval.
        /// </summary>
        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            uCmbMonth.Enabled = uCmbYear.Enabled = isByPer;
            uDTEditorBegin.Enabled = uDTEditorEnd.Enabled = !isByPer;
        }

        /// <summary>
        /// Text containing "_" is still an incomplete masked entry, so validation waits until the
        /// date is fully typed.
        /// </summary>
        private void uDTEditorEnd_ValueChanged(object sender, EventArgs e)
        {
            UltraDateTimeEditor editor = sender as UltraDateTimeEditor;
            if (editor.Text.Contains("_"))
                return;
            validateDateTime(editor);
        }
        private void uDTEditorBegin_ValueChanged(object sender, EventArgs e)
        {
            UltraDateTimeEditor editor = sender as UltraDateTimeEditor;
            if (editor.Text.Contains("_"))
                return;
            validateDateTime(editor);
        }

        /// <summary>
        /// An href that does not parse into DocActions returns early and leaves the default link
        /// handling alone. A known action is processed, and OpenLink is cleared so the href is not
        /// opened as a link target.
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

        /// <summary>
        /// Looks up the period date, period type, document name and form of the query card. When
        /// the lookup returns any of these fields, it logs the event against that card with the
        /// period name, form code, name and request type ("За списком" when bylist is true,
        /// otherwise "На дату").
        /// </summary>
        private void AddLogEvent(LogEnum evenType, string txt, long CARDCODE, bool bylist)
        {
            Dictionary<string, object> dic = GetReps.GetCardFieldsData(CARDCODE, new string[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });
            if (dic.ContainsKey("PERDATE") || dic.ContainsKey("PERTYPE") || dic.ContainsKey("DOCNAME") || dic.ContainsKey("FORM"))
            {
                DateTime date = Convert.ToDateTime(dic["PERDATE"]);
                int pertype = Convert.ToInt32(dic["PERTYPE"]);
                string name = Convert.ToString(dic["DOCNAME"]);
                int form = Convert.ToInt32(dic["FORM"]);
                string formname = GetReps.GetCHARCODEByFormCode(form);
                Client.Globals.CurrentEvent(evenType, txt + PeriodInfo.GetPeriodAnsiName(date, (EPeriodType)pertype, true) + " " + formname + " " + name + ", тип запиту " + (bylist ? "'За списком'" : "'На дату'"), CARDCODE);
            }
        }
        /// <summary>
        /// A null editor is set to today, and the method stops there; that assignment raises
        /// ValueChanged again and validates with both values present. Otherwise the end is clamped
        /// to yesterday and the range is held between 0 days and 1 month. If begin is after end or
        /// more than a month before it, the editor the user did not touch is moved: editing begin
        /// sets end to begin plus one month, and editing end sets begin to end minus one month.
        /// </summary>
        private void validateDateTime(UltraDateTimeEditor editor)
        {
            if (_lockdates)
                return;
            if (uDTEditorBegin.Value == null || uDTEditorEnd.Value == null)
            {
                if (uDTEditorBegin.Value == null)
                    uDTEditorBegin.Value = DateTime.Today;
                if (uDTEditorEnd.Value == null)
                    uDTEditorEnd.Value = DateTime.Today;
                return;
            }

            _lockdates = true;
            if ((DateTime)uDTEditorEnd.Value >= DateTime.Today)
                uDTEditorEnd.Value = DateTime.Today.AddDays(-1);

            if ((DateTime)uDTEditorBegin.Value > (DateTime)uDTEditorEnd.Value || ((DateTime)uDTEditorBegin.Value).AddMonths(1) < (DateTime)uDTEditorEnd.Value)
                if (uDTEditorBegin == editor)
                    uDTEditorEnd.Value = ((DateTime)uDTEditorBegin.Value).AddMonths(1);
                else
                    uDTEditorBegin.Value = ((DateTime)uDTEditorEnd.Value).AddMonths(-1);
            _lockdates = false;
        }
        /// <summary>
        /// Rebinding can bring in data columns that the designer layout does not list (ISFILL, for
        /// example). Each helper column is hidden only if it exists, so a column absent from the
        /// table does not cause an error.
        /// </summary>
        private void HideColumns()
        {
            List<string> hideCols = new List<string>();
            hideCols.Add(ANSWERCODE);
            hideCols.Add(CNTACTUAL);
            hideCols.Add(REQCODE);
            hideCols.Add("RCVDATE");
            hideCols.Add("DOCNAME");
            hideCols.Add("QRYCODE");
            hideCols.Add(CHKBYDATE);
            hideCols.Add(CHKBYLIST);
            hideCols.Add("ISFILL");

            foreach (string key in hideCols)
                if (gridDetail.DisplayLayout.Bands[0].Columns.Exists(key))
                    gridDetail.DisplayLayout.Bands[0].Columns[key].Hidden = true;
        }
        /// <summary>
        /// Rebuilds the links from empty. When compareFalse is true it adds Mail (only with
        /// receive-all access) and Send; it adds Open when the active row has an answer. For
        /// example, a mismatch without access and with an unanswered active row yields only Send,
        /// and when nothing is added the panel hides.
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
        /// <summary>
        /// Send is refused with a license warning unless the monitoring module may run for the firm
        /// or InZvit is set; Mail and Open have no such check.
        /// </summary>
        private void ProcessAction(DocActions action)
        {
            switch (action)
            {
                case DocActions.Mail:
                    Utils.GetMailer().Receive(false);
                    break;
                case DocActions.Send:
                    if (!MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.Documentsmonitorzvitality) && !Client.Globals.InZvit)
                    {
                        MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    SendRequests();
                    break;
                case DocActions.Open:
                    OpenCurrentAnswer();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Opens the answer document of the active detail row; does nothing when there is none.
        /// </summary>
        private void OpenCurrentAnswer()
        {
            long cardCode = CurrentAnswerCode;
            if (cardCode <= 0)
                return;
            UCGovQry.OpenGovQryDocument(cardCode, GovQryType.Obem);
        }
        /// <summary>
        /// Scans every detail row. allAnswer becomes false when a row has no answer code, or when
        /// its request was sent no later than one day after FORDATE, counted as not current:
        /// FORDATE on day 10 with SENDDATE at day 11 00:00 fails, while day 12 passes. allCnt
        /// becomes false only when CNTACTUAL is an explicit false; null or DBNull pass. Returns
        /// true if either check fails, and false for an empty grid.
        /// </summary>
        private bool CheckRecomendationPnlsVisible(out bool allAnswer, out bool allCnt)
        {
            bool result = false;
            allAnswer = true;
            allCnt = true;
            foreach (UltraGridRow row in gridDetail.Rows)
            {
                long AnswerCode = 0;
                if (row.Cells[ANSWERCODE].Value != null && row.Cells[ANSWERCODE].Value != DBNull.Value)
                    AnswerCode = Convert.ToInt64(row.Cells[ANSWERCODE].Value);

                if (AnswerCode == 0)
                    allAnswer = false;
                else
                {
                    DateTime fordate = Convert.ToDateTime(row.Cells[FORDATE].Value);
                    DateTime senddate = row.Cells[SENDDATE].Value == DBNull.Value ? new DateTime() : Convert.ToDateTime(row.Cells[SENDDATE].Value);
                    if (fordate.AddDays(1) >= senddate)
                        allAnswer = false;
                }

                if (row.Cells[CNTACTUAL].Value != null && row.Cells[CNTACTUAL].Value != DBNull.Value && !Convert.ToBoolean(row.Cells[CNTACTUAL].Value))
                    allCnt = false;
            }
            if (allAnswer && allCnt)
                result = false;
            else
                result = true;

            return result;
        }
        /// <summary>
        /// A begin equal to the end means a single day, which selects the single-date message texts
        /// over the range ones. The labels are reset first, so stale warnings from the previous
        /// refresh are hidden.
        /// </summary>
        private void CheckActualRequest()
        {
            bool byPeriod = Date_beg == Date_end;
            bool allAnswer = true;
            bool allCnt = true;
            bool pnlShow = CheckRecomendationPnlsVisible(out allAnswer, out allCnt);

            uLblNoActual.Visible = false;
            uLbl2.Visible = false;
            uLbl3.Visible = false;
            if (pnlShow)
            {
                uLbl3.Visible = true;
                if (!allAnswer)
                {
                    if (byPeriod)
                        uLblNoActual.Text = string.Format(AttActualTxt1, this.Date_beg.ToShortDateString());
                    else
                        uLblNoActual.Text = Msg1;
                    uLblNoActual.Visible = true;
                }

                if (!allCnt)
                {
                    if (byPeriod)
                        uLbl2.Text = string.Format(AttActualTxt3, Client.Globals.InteropMode == PrgInteropMode.FreDo ? "FREDO" : "MIVENO");
                    else
                        uLbl2.Text = string.Format(Msg2, Client.Globals.InteropMode == PrgInteropMode.FreDo ? "FREDO" : "MIVENO");

                    uLbl2.Visible = true;
                }

                // pnlShow guarantees at least one flag is false, so one of these three branches
                // always sets uLbl3.
                if (!allAnswer && allCnt)
                    uLbl3.Text = Msg4;
                else if (allAnswer && !allCnt)
                    uLbl3.Text = Msg3;
                else if (!allAnswer && !allCnt)
                    uLbl3.Text = Msg5;
            }
            // Exactly one of the warning and OK panels is visible, and the links follow the same
            // flag.
            panelAtt.Visible = pnlShow;
            panelOk.Visible = !pnlShow;
            FormActionList(pnlShow);
        }

        /// <summary>
        /// Refuses to show a range that starts in the future; Date_end is already clamped to
        /// yesterday, so in practice only Date_beg can trip this. The wait indicator is hidden in
        /// finally, so it also closes if loading throws.
        /// </summary>
        private void RefreshCounter()
        {
            if (Date_beg > DateTime.Today || Date_end > DateTime.Today)
            {
                MsgBox.Show("Неможливо показати звірку  по документам за майбутній період",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            object opaq = Client.Globals.MainWindow.ShowWait("Зачекайте, триває звірка документів...");
            try
            {
                DataTable dt = GetComparison.GetRegStatCounters(Client.Globals.CurrentFirm, Date_beg, Date_end, true, true);
                gridMain.DataSource = dt;

                DataTable dtDetail = GetComparison.GetRegStatCountersDetail(Client.Globals.CurrentFirm, Date_beg, Date_end, true, true, false);
                // The image column must exist in the table before binding, so that InitializeRow
                // can fill it and the designer column binds to it.
                dtDetail.Columns.Add(ANSWERIMG);
                gridDetail.DataSource = dtDetail;

                UltraGridBand band = gridDetail.DisplayLayout.Bands[0];
                // Attaches the filter that hides the stored "1"/null value, leaving only the image
                // in the cell.
                band.Columns[ANSWERIMG].Editor.DataFilter = ImageFilterCellDataFilter.Instance;
                // Renames the product in the count captions for FreDo mode; the designer captions
                // name the other product.
                if (Client.Globals.InteropMode == PrgInteropMode.FreDo)
                {
                    band.Columns["CNTREAL"].Header.Caption = "Кількість у FREDO";
                    gridMain.DisplayLayout.Bands[0].Columns["REALCNT"].Header.Caption="Кількість зареєстрованих документів у FREDO";
                }
                // The columns are hidden and the panels recomputed after binding, because binding
                // rebuilds the rows these steps read.
                HideColumns();
                CheckActualRequest();
            }
            finally
            {
                if (opaq != null)
                    Client.Globals.MainWindow.HideWait(opaq);
            }
        }
        /// <summary>
        /// Tries to lock the Filer and Sender receive threads and, when a lock is taken, releases
        /// it at once. If either cannot be taken, mail is being processed, so the user is warned
        /// and nothing is sent.
        /// </summary>
        private void SendRequests()
        {
            IZMail mailer = MELVILIAEnvironment.GetObject<IZMail>();

            bool LRcvF = mailer. LockRcvThreads(RcvMethod.Filer, Client.Globals.CurrentFirm,
                                                     Client.Globals.UserID,
                                                     Client.Globals.BlockUserID);
            if (LRcvF)
                mailer.UnlockRcvThreads(RcvMethod.Filer, Client.Globals.CurrentFirm,
                                                   Client.Globals.BlockUserID);

            bool LSndF = mailer.LockRcvThreads(  RcvMethod.Sender, Client.Globals.CurrentFirm,
                                                         Client.Globals.UserID,
                                                         Client.Globals.BlockUserID);
            if (LSndF)
                mailer.UnlockRcvThreads(RcvMethod.Sender, Client.Globals.CurrentFirm,
                                                   Client.Globals.BlockUserID);
            if (!LRcvF || !LSndF)
            {
                MsgBox.Show("Увага! Виконується прийом та обробка пошти,\nобов'язково дочекайтесь завершення операції.",
                                      MessageBoxIcon.Asterisk);
                return;
            }

            // A row counts as answered and current when it has a request code and an answer code,
            // and it was sent more than a day after FORDATE or FORDATE is today. Such rows go to
            // the by-list query, unless their counts already match or CHKBYLIST shows a send
            // today. All other rows go to a by-date query, unless CHKBYDATE shows a send today. A
            // row skipped for a send today sets chkNotOver.
            List<DateTime> bydateList = new List<DateTime>();
            List<DateTime> bylistList = new List<DateTime>();
            List<long> reqanscardcodes = new List<long>();
            bool chkNotOver = false;
            foreach (UltraGridRow row in gridDetail.Rows)
            {
                DateTime fordate = Convert.ToDateTime(row.Cells[FORDATE].Value);
                DateTime senddate = row.Cells[SENDDATE].Value == DBNull.Value ? new DateTime() : Convert.ToDateTime(row.Cells[SENDDATE].Value);
                long reqcode = 0;
                if (row.Cells[REQCODE].Value != null && row.Cells[REQCODE].Value != DBNull.Value)
                    reqcode = Convert.ToInt64(row.Cells[REQCODE].Value);
                long anscode = 0;
                if (row.Cells[ANSWERCODE].Value != null && row.Cells[ANSWERCODE].Value != DBNull.Value)
                    anscode = Convert.ToInt64(row.Cells[ANSWERCODE].Value);
                bool cntactual = row.Cells[CNTACTUAL].Value != DBNull.Value && Convert.ToBoolean(row.Cells[CNTACTUAL].Value);
                if (reqcode > 0 && (fordate.AddDays(1) < senddate || fordate.Equals(DateTime.Today)) && anscode > 0)
                {
                    if (cntactual)
                        continue;

                    if (row.Cells[CHKBYLIST].Value != DBNull.Value && row.Cells[CHKBYLIST].Value != null && Convert.ToDateTime(row.Cells[CHKBYLIST].Value) >= DateTime.Today)
                    {
                        chkNotOver = true;
                        continue;
                    }
                    reqanscardcodes.Add(anscode);
                    bylistList.Add(fordate);
                }
                else
                {
                    if (row.Cells[CHKBYDATE].Value != DBNull.Value && row.Cells[CHKBYDATE].Value != null && Convert.ToDateTime(row.Cells[CHKBYDATE].Value) >= DateTime.Today)
                    {
                        chkNotOver = true;
                        continue;
                    }
                    bydateList.Add(fordate);
                }
            }
            // With anything to request, the queries are built. Otherwise the warning says either
            // that today's sends already cover the range or that there is no data to request.
            if (bydateList.Count > 0 || reqanscardcodes.Count > 0)
                CheckNaklInDPA(bydateList, bylistList, reqanscardcodes);
            else
                if (chkNotOver)
                    MsgBox.Show("У зв'язку з тим, що сьогодні уже було відправлено запити за вказаний Вами період, \nобмежено кількість повторної автоматичної відправки запитів",
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MsgBox.Show("Відсутні дані для формування запитів в ЄРПН",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Builds at most one by-list query covering every collected answer code, plus one by-date
        /// query per date. Each created card is closed and logged as created. All cards are then
        /// signed and sent together. On success, send events are logged and the check markers
        /// updated; on failure, every created card is deleted and no markers change. For example, 3
        /// dates and 2 answer codes give 4 query documents.
        /// </summary>
        private void CheckNaklInDPA(List<DateTime> byDateList, List<DateTime> byListList, List<long> reqanscardcodes)
        {
            long cardCode = 0;
            SubSystems sstype = SubSystems.Documentsspirtetilovyi;

            List<long> cardCodeList = new List<long>();
            List<long> cardCodeListByDate = new List<long>();
            List<long> cardCodeListByList = new List<long>();
            List<DateTime> cardDateList = new List<DateTime>();
            object oop = Client.Globals.MainWindow.ShowProgress("Зачекайте, формуються запити...", 100);
            try
            {
                // Progress total: one unit per date plus one for the by-list query; 3 dates and a
                // by-list query give 4.
                int step = byDateList.Count + (reqanscardcodes.Count > 0 ? 1 : 0);
                Client.Globals.MainWindow.UpdateStatusProgress(step, 0);
                if (reqanscardcodes.Count > 0)
                {
                    ZDocumentImplData doc = GetNakl.CreateERANQuery(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, Client.Globals.IsCurrFirmJur, Client.Globals.UserID, true, reqanscardcodes, null, true, true);
                    if (doc != null)
                        cardCode = doc.FCardCode;
                    if (cardCode > 0)
                    {
                        cardCodeList.Add(cardCode);
                        cardCodeListByList.Add(cardCode);
                        GetReps.CloseDocument(cardCode);
                        AddLogEvent(LogEnum.ZvirkaSPTE, crtGovQryEvent, cardCode, true);
                    }
                    Client.Globals.MainWindow.UpdateProgress(oop, step, 1);
                }

                cardCode = 0;
                // Progress index for the date loop starts after the by-list unit, if one was used.
                int k = reqanscardcodes.Count > 0 ? 1 : 0;
                foreach (DateTime fordate in byDateList)
                {
                    cardCode = 0;
                    ZDocumentImplData doc = GetNakl.CreateERANQuery(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, Client.Globals.IsCurrFirmJur, Client.Globals.UserID, false, reqanscardcodes, fordate, false, true);
                    if (doc != null)
                        cardCode = doc.FCardCode;

                    if (cardCode > 0)
                    {
                        cardCodeList.Add(cardCode);
                        cardDateList.Add(fordate);
                        cardCodeListByDate.Add(cardCode);
                        GetReps.CloseDocument(cardCode);
                        AddLogEvent(LogEnum.ZvirkaSPTE, crtGovQryEvent, cardCode, false);
                    }
                    Client.Globals.MainWindow.UpdateProgress(oop, step, k++);
                }

            }
            finally
            {
                Client.Globals.MainWindow.HideProgress(oop);

            }

            // If signing or sending fails, each created card is unblocked, and its document, query
            // record and journal events are deleted, so no half-sent queries remain.
            if (!DocManager.SignAndSendNNRequest(cardCodeList, sstype, false))
            {
                foreach (long delCardCode in cardCodeList)
                {
                    // Errors while releasing a block are ignored, so deletion still runs for the
                    // card.
                    try
                    {
                        if (GetReps.GetRstDocPropInfo(delCardCode, (int)Client.Globals.UserID).IsBlocked)
                        {
                            MELVILIAEnvironment.GetObject<IBlockResource>().ReleaseResource(GetBlockedResource.GetDocResourceID(delCardCode));
                        }
                    }
                    catch
                    {
                    }
                    GetReps.DeleteDocument(delCardCode);
                    GetGovQry.DeleteQryByCardcode(delCardCode);
                    GetJournalEvents.DeleteEventsByCode(delCardCode);
                }
                return;
            }

            foreach (long c in cardCodeListByList)
                AddLogEvent(LogEnum.ZvirkaSPTE, sendGovQryEvent, c, true);

            foreach (long c in cardCodeListByDate)
                AddLogEvent(LogEnum.ZvirkaSPTE, sendGovQryEvent, c, false);

            // CHKBYDATE is marked only for dates whose query produced a card, while CHKBYLIST is
            // marked for every by-list date passed in. SendRequests reads these markers to limit
            // repeated sends on the same day.
            foreach (DateTime dt in cardDateList)
                GetComparison.UpdateCHKBYDATE(Client.Globals.CurrentFirm, dt, true, true, RTFDocRoute.Undefined, false);

            foreach (DateTime dt in byListList)
                GetComparison.UpdateCHKBYLIST(Client.Globals.CurrentFirm, dt, true, true, RTFDocRoute.Undefined);
            // Refresh so the grids show the new requests and markers.
            RefreshCounter();
        }

        /// <summary>
        /// A single shared filter instance is used for the image column. When a value goes from the
        /// cell to the editor it returns null and marks the conversion handled, hiding the stored
        /// text; every other conversion or column passes the value through unchanged.
        /// </summary>
        internal class ImageFilterCellDataFilter : IEditorDataFilter
        {
            static ImageFilterCellDataFilter _Instance;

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

            #region IEditorDataFilter Members

            public object Convert(EditorDataFilterConvertArgs conversionArgs)
            {
                if (conversionArgs.Direction == ConversionDirection.OwnerToEditor)
                {
                    UltraGridCell cell = conversionArgs.Context as UltraGridCell;
                    if ((cell != null) && (cell.Column.Key == ANSWERIMG))
                    {
                        conversionArgs.Handled = true;
                        return null;
                    }
                }

                return conversionArgs.Value;
            }
            #endregion IEditorDataFilter Members
        }
    }
}
