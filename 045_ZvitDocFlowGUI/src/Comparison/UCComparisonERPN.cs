/*
 * Shows a firm's comparison of registered documents against the register extracts for a chosen
 * month or date interval, and sends the requests that close the gaps. RefreshCounter drives the
 * flow: it fills the summary grid and the per-date grid, optionally the grid of stopped documents,
 * then CheckActualRequest reads the per-date rows to choose warning texts and to build the action
 * links in uFLink. A clicked link is parsed back into a DocActions value and dispatched to mail
 * reception, request sending, SMKOR checks or opening the current answer. Sending creates request
 * documents, registers them as queries, signs and sends them as one batch, and on a failed send
 * deletes every document it created before refreshing. Date_beg and Date_end, which depend on
 * isByPer and the filter editors, set the range for every server call, so the filter state must be
 * settled before refreshing or exporting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;

using ZvitClientInterface;
using ZvitInterface;

using DevExpress.XtraEditors;
using ZvitInterface.RTFDoc;
using MELVILIA.Document;
using MELVILIA.Config;
using Common.UI;
using MELVILIA.Document.MetaInfo;
using EvreTix.Doc;
using EvreTix.Adm;
using EvreTix.RTFDoc;

namespace ZvitDocFlowGUI.Comparison
{
    public partial class UCComparisonERPN : UserControl, EvreTix.ITabUserControl, EvreTix.ITabUserControl2
    {
        /// <summary>
        /// Tab caption that the host reads through Caption; the constructor sets it.
        /// </summary>
        private string _caption;
        private ZvitInterface.SubSystems _subsystem;
        /// <summary>
        /// Every link href built from the action strings below must spell one of these member names
        /// exactly, because uFLinkMail_LinkClicked turns the href into a value with Enum.Parse and
        /// drops any link that does not match.
        /// </summary>
        public enum DocActions
        {
            [Description("Прийом пошти")]
            Mail,
            [Description("Відправити запити в ЄРПН")]
            Send,
            [Description("Відкрити витяг з ЄРПН")]
            Open,
            [Description("Відправити запити СМКОР в ЄРПН на дату")]
            SMKORList,
            [Description("Відправити запити СМКОР в ЄРПН, перевірити стан ПН та РК")]
            SMKORCheck,
            [Description("Відправити запити СМКОР в ЄРПН, отримати розблоковані ПН та РК")]
            SMKORGetDoc
        }

        /// <summary>
        /// Log prefixes passed to AddLogEvent, which appends the period, form code, document name
        /// and request type to them.
        /// </summary>
        private string sendGovQryEvent = " Запит інформаційної довідки ";
        private string crtGovQryEvent = " Створено запит ";
        /// <summary>
        /// The texts holding {0} are filled with string.Format: AttActualTxt1 with the single date,
        /// and AttActualTxt3 and Msg2 with the program name chosen by interop mode.
        /// </summary>
        private string AttActualTxt1 = "У вас відсутній  актуальний витяг на дату {0}. ";
        private string AttActualTxt3 = "Кількість документів у {0} не співпадає із кількістю зареєстрованих документів згідно Витягів з ЄРПН. ";
        private string Msg1 = "У вас відсутні  актуальні витяги на вибраному інтервалі.";
        private string Msg2 = "Кількість документів у {0} не співпадає із кількістю зареєстрованих документів згідно Витягів з ЄРПН. ";
        private string Msg3 = "Для отримання документів, яких не вистачає необхідно натиснути кнопку «Відправити запит в ЄРПН». Після цього буде автоматично сформовано та відправлено запит в ЄРПН на отримання файлів документів, які відсутні.";
        private string Msg4 = "Для отримання актуальних витягів із ЄРПН необхідно натиснути кнопку «Відправити запит в ЄРПН». Після цього буде автоматично сформовано та відправлено запити в ЄРПН на отримання актуального витягу. ";
        private string Msg5 = "Для отримання актуальних витягів із ЄРПН  та документів, яких не вистачає, необхідно натиснути кнопку «Відправити запит в ЄРПН». \nПісля цього буде автоматично сформовано та відправлено запит в ЄРПН на отримання файлів документів, які відсутні, а також сформовано та відправлено запити на отримання актуальних витягів.";
        /// <summary>
        /// Holds a PerCombo instance; the period combos themselves are filled through its static
        /// InitYearCombo and InitMonthCombo calls.
        /// </summary>
        private EvreTix.PerCombo PerCombos = new EvreTix.PerCombo();
        /// <summary>
        /// First day of the month current at construction time; the constructor uses it to choose
        /// the month preselected in uCmbMonth.
        /// </summary>
        private DateTime _PerDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        /// <summary>
        /// True while the month and year combos define the range and false while the two date
        /// editors do. ultraOptionSet1_ValueChanged keeps it in step with the radio buttons, and
        /// the constructor's CheckedIndex = 1 switches it to false.
        /// </summary>
        private bool isByPer = true;
        /// <summary>
        /// Whether the stopped-documents panel is open; RefreshCounter reloads gridMoreDetails only
        /// while this is true.
        /// </summary>
        private bool isDetailed;
        /// <summary>
        /// Markup that uFLink holds after InitializeComponent, captured in the constructor;
        /// ActionCaption adds it in front on set and strips it on get, so the links can be rebuilt
        /// without losing the heading.
        /// </summary>
        private string _InitialContent;
        /// <summary>
        /// The href of each link is the DocActions member name that ProcessAction runs when the
        /// link is clicked.
        /// </summary>
        private string actionMail = "<a href=\"Mail\">Прийом пошти</a>";
        private string actionSend = "<a href=\"Send\">Відправити запити в ЄРПН</a>";
        private string actionOpen = "<a href=\"Open\">Відкрити витяг з ЄРПН</a>";
        private string actionSMKORList = "<a href=\"SMKORList\">Відправити запити СМКОР в ЄРПН на дату</a>";
        private string actionSMKORCheck = "<a href=\"SMKORCheck\">Відправити запити СМКОР в ЄРПН, перевірити стан ПН та РК</a>";
        private string actionSMKORGetDoc = "<a href=\"SMKORGetDoc\">Відправити запити СМКОР в ЄРПН, отримати розблоковані ПН та РК</a>";
        /// <summary>
        /// Section headings placed in front of the registration links and the SMKOR links in
        /// FormActionList.
        /// </summary>
        private string title = "<span>Стан реєстрації<br/></span><br/>";
        private string titleSMKOR = "<span>Стан зупинених у реєстрації ПН та РК (СМКОР)<br/></span><br/>";

        /// <summary>
        /// Column keys shared by the data tables, the grid bands and the image filter; they must
        /// match the keys set up in the designer, or the cell lookups throw.
        /// </summary>
        private const string ANSWERIMG = "ANSWERIMG";
        private const string ANSWERIMGSMKOR = "ANSWERIMGSMKOR";
        private const string ANSWERCODE = "ANSWERCODE";
        private const string SENDDATE = "SENDDATE";
        private const string FORDATE = "FORDATE";
        private const string CNTACTUAL = "CNTACTUAL";
        private const string REQCODE = "REQCODE";
        private const string CHKBYDATE = "CHKBYDATE";
        private const string CHKBYLIST = "CHKBYLIST";

        /// <summary>
        /// Lazily loaded icons shared by all instances: BmpAcc marks a present answer or flag,
        /// BmpRet an absent one.
        /// </summary>
        private static Bitmap _BmpAcc;
        private static Bitmap _BmpRet;
        public static IMainWindow _MainWindow;
        /// <summary>
        /// Re-entry guard for validateDateTime. Setting an editor's Value raises ValueChanged
        /// again, and without the guard each correction would recurse into another validation.
        /// </summary>
        private bool _lockdates;

        /// <summary>
        /// Start of the comparison range. In interval mode it is the begin editor's date; in period
        /// mode it is day 1 of the selected month and year. When no month is selected or the year
        /// converts to 0, it falls back to day 1 of the current month.
        /// </summary>
        private DateTime Date_beg
        {
            get
            {
                if (!isByPer)
                    return uDTEditorBegin.DateTime;
                // The month combo's value is a PeriodInfo whose PerMonth supplies the month
                // number; the year combo's value is converted to an int.
                var month = uCmbMonth.Value as PeriodInfo;
                var year = Convert.ToInt32(uCmbYear.Value);
                if (month == null || year == 0)
                    return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                return new DateTime(year, (int)month.PerMonth, 1);
            }
        }

        /// <summary>
        /// End of the comparison range, capped at yesterday. In period mode it is the last day of
        /// the selected month: picking month 2 gives Date_beg on day 1, and
        /// AddMonths(1).AddDays(-1) lands on the last day of month 2.
        /// </summary>
        private DateTime Date_end
        {
            get
            {
                var dateEnd = DateTime.Today;
                // A null end editor keeps Today as the starting value, which the cap below then
                // lowers to yesterday.
                if (!isByPer)
                    dateEnd = uDTEditorEnd.Value != null ? uDTEditorEnd.DateTime : dateEnd;
                else
                    dateEnd = Date_beg.AddMonths(1).AddDays(-1);
                // Extracts can only exist for finished days, so any end after yesterday is cut
                // back. In interval mode the getter also writes yesterday back into the end
                // editor, so reading Date_end can raise that editor's ValueChanged.
                var yesterday = DateTime.Today.AddDays(-1);
                if (dateEnd > yesterday)
                {
                    if (!isByPer)
                        uDTEditorEnd.Value = yesterday;
                    return yesterday;
                }
                return dateEnd;
            }
        }

        /// <summary>
        /// Answer document code of the active per-date row. It is 0 when no row is active or the
        /// ANSWERCODE cell is null or DBNull; FormActionList and OpenCurrentAnswer treat 0 as no
        /// answer.
        /// </summary>
        private long CurrentAnswerCode
        {
            get
            {
                if (gridDetail.ActiveRow == null)
                    return 0;
                var row = gridDetail.ActiveRow;
                long answcode = 0;
                if (row.Cells[ANSWERCODE].Value != null && row.Cells[ANSWERCODE].Value != DBNull.Value)
                    answcode = Convert.ToInt64(row.Cells[ANSWERCODE].Value);
                return answcode;
            }
        }

        /// <summary>
        /// Created on first read from the resource and cached in a static field, so every grid row
        /// shares one Bitmap instance.
        /// </summary>
        public static Bitmap BmpAcc
        {
            get
            {
                if (_BmpAcc == null)
                    _BmpAcc = EvreTix.Properties.Resources.chk2;
                return _BmpAcc;
            }
        }

        public static Bitmap BmpRet
        {
            get
            {
                if (_BmpRet == null)
                    _BmpRet = EvreTix.Properties.Resources.closesmallred;
                return _BmpRet;
            }
        }

        /// <summary>
        /// Opens the comparison tab while keeping only one instance: it looks for an existing
        /// UCComparisonERPN among the main window's tab controls, creates and links a new one only
        /// if none is found, then activates it and applies the subsystem colour.
        /// </summary>
        public static void Run()
        {
            UCComparisonERPN control = null;
            foreach (UserControl uc in Client.Globals.MainWindow.TabUserControls)
            {
                control = uc as UCComparisonERPN;
                if (control != null)
                    break;
            }
            if (control == null)
            {
                control = new UCComparisonERPN();
                Client.Globals.MainWindow.LinkControl(control);
            }
            Client.Globals.MainWindow.ActivateControl(control);
            Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.Comparison, control);
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// The tab never blocks closing.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }

        /// <summary>
        /// Called by the host to reload the comparison data and put the export menu items into the
        /// state this tab needs.
        /// </summary>
        public void RefreshView()
        {
            RefreshCounter();
            UpdateMenu();
        }

        /// <summary>
        /// Turns the four export items on and makes them visible, hides and disables "exportAll",
        /// and renames "exportExcel" to name the per-date grid. The rename looks the item up only
        /// by menu name, so it expects that item to exist among the menu items.
        /// </summary>
        public void UpdateMenu()
        {
            UpdateMenuItemsState(true, true, "exportExcel", "exportRst", "exportExcelSMKOR", "exportExcelSMKORAll");
            UpdateMenuItemsState(false, false, "exportAll");
            Client.Globals.MainWindow.GetMenuItemByName("exportExcel").SharedProps.Caption = "Експорт в Excel таблиці \"Інформація по запитах на дату\"";
        }

        /// <summary>
        /// Each name is looked up first as a menu item, then as a button tool, then as a popup menu
        /// tool; names that match none of these are skipped. Enabled and Visible are written only
        /// when they differ, so tools already in the right state are left untouched.
        /// </summary>
        private void UpdateMenuItemsState(bool isEnabled, bool isVisible, params string[] items)
        {
            foreach (var item in items)
            {
                ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName(item);
                if (tool == null)
                    tool = Client.Globals.MainWindow.GetButtonToolByName(item);
                if (tool == null)
                    tool = Client.Globals.MainWindow.GetPopupMenuToolByName(item);
                if (tool != null)
                {
                    if (tool.SharedProps.Enabled != isEnabled)
                        tool.SharedProps.Enabled = isEnabled;
                    if (tool.SharedProps.Visible != isVisible)
                        tool.SharedProps.Visible = isVisible;
                }
            }
        }

        /// <summary>
        /// The SMKOR export writes the columns of gridMoreDetails; the All variant passes exportAll
        /// = true, and the server decides what that widens.
        /// </summary>
        private void exportExcelSMKOR_Execute(ToolBase tool)
        {
            ExportExcel(true, false);
        }

        private void exportExcelSMKORAll_Execute(ToolBase tool)
        {
            ExportExcel(true, true);
        }

        private void exportExcel_Execute(ToolBase tool)
        {
            ExportExcel(false, false);
        }

        /// <summary>
        /// Exports through the server rather than from the grid rows. Columns are taken in
        /// on-screen order, the server builds the file for the current firm and range, and the
        /// bytes it returns are written to the chosen path.
        /// </summary>
        private void ExportExcel(bool isSMKOR, bool exportAll = false)
        {
            string fileName;
            // A cancelled dialog ends the export before any server call is made.
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = "Microsoft Excel format 97-2003 (*.xls)|*.xls";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                fileName = dialog.FileName;
            }
            // The grid supplies only the layout for the export (keys, captions, order and types);
            // the rows themselves come from the server call below.
            var grid = isSMKOR ? gridMoreDetails : gridDetail;
            // Hidden columns are skipped, and the sorted dictionary orders the rest by
            // VisiblePosition. Two visible columns with the same position would make Add throw
            // ArgumentException.
            var visibleColumns = new SortedDictionary<int, UltraGridColumn>();
            foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
            {
                if (!column.Hidden)
                    visibleColumns.Add(column.Header.VisiblePosition, column);
            }
            // These keys are exported as Date whatever their grid type. Every other column takes
            // its type from GetTypePropertyByInfragisticsType, which throws for any type it does
            // not map.
            var dateColumns = new List<string> { "DATE1", "DATE2", "DATE3", "DATEUNLOCK" };
            var exportColumns = new Dictionary<ExportingColumn, string>();
            foreach (var column in visibleColumns.Values)
            {
                exportColumns.Add(new ExportingColumn(column.Key,
                    dateColumns.Contains(column.Key) ? TypeProperty.Date : GetTypePropertyByInfragisticsType(column.DataType)),
                    column.Header.Caption);
            }
            // The server call uses the same firm, Date_beg and Date_end as the grids, so the
            // export follows the current filter even if the grid has not been refreshed since the
            // filter changed.
            var fileId = ObjHelper.GetComparison.ExportExcelRegStatCountersDetail(Client.Globals.CurrentFirm, Date_beg, Date_end, exportColumns, isSMKOR, exportAll);
            // The server returns a temp-file id; the bytes are read through it, and the temp file
            // is deleted only after the local copy has been written inside the using block.
            var bytes = ObjHelper.Progress.ReadTempFileStream(fileId);
            using (var stream = System.IO.File.Create(fileName))
            {
                stream.Write(bytes, 0, bytes.Length);
                ObjHelper.Progress.DeleteTempFile(fileId);
            }
            MsgBox.Show("Експорт в Excel завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Maps the CLR type name of a column to the export type: the three integer sizes give
        /// Integer, Double and Decimal give Numeric, and any other type throws with a message
        /// naming it.
        /// </summary>
        private TypeProperty GetTypePropertyByInfragisticsType(Type type)
        {
            switch (type.Name)
            {
                case "String":
                    return TypeProperty.String;
                case "Int16":
                case "Int32":
                case "Int64":
                    return TypeProperty.Integer;
                case "Double":
                    return TypeProperty.Numeric;
                case "DateTime":
                    return TypeProperty.DateTime;
                case "Decimal":
                    return TypeProperty.Numeric;
                default:
                    throw new Exception(string.Format("Відсутня обробка для стовбчика з типом {0}", type.Name));
            }
        }

        /// <summary>
        /// Builds the control, colours it with the subsystem colour, fills the period combos and
        /// sets both date editors to yesterday, then tells the server to update its
        /// stopped-registration data for the starting range.
        /// </summary>
        public UCComparisonERPN()
        {
            _caption = "Звірка документів з ЄРПН";
            _subsystem = ZvitInterface.SubSystems.Comparison;

            // The designer controls must exist before the styling and colour assignments below
            // touch them.
            InitializeComponent();
            // The shared button style is applied except when InteropMode is FREDO.
            if (Client.Globals.InteropMode != PrgInteropMode.FREDO)
                Common.UI.CustomControls.SetButtonsStyle(uBtnRefresh, detailsButton);
            panelND.Visible = true;
            Color subSysColor = Client.Globals.MainWindow.GetSubSysColor(this._subsystem);
            this.zvitColorPanel1.BackColor = subSysColor;
            this.zvitColorPanel1.Width = ZvitClientInterface.Client.Globals.MainWindow.GetLeftPartWidth();
            this.zvitColorLabel1.Appearance.BackColor = subSysColor;
            this.zvitColorLabel2.Appearance.BackColor = subSysColor;
            // Custom drawing for the bottom tab strip, which switches between the comparison view
            // and the journal.
            ultraTabControl2.DrawFilter = new TabDrawFilter();
            // Captured after InitializeComponent and before anything assigns ActionCaption, so it
            // holds exactly the designer heading.
            _InitialContent = uFLink.Value.ToString();

            // Selecting index 1 raises ValueChanged, which sets isByPer to false and enables the
            // date editors, so the form starts in interval mode.
            ultraOptionSet1.CheckedIndex = 1;
            EvreTix.PerCombo.InitYearCombo(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), uCmbYear);
            EvreTix.PerCombo.InitMonthCombo(_PerDate, EPeriodType.Month, uCmbMonth, new List<EPeriodType> { EPeriodType.Month });
            // Setting these values raises ValueChanged and the validation path; both dates are
            // yesterday, so no range correction is triggered.
            uDTEditorBegin.Value = DateTime.Today.AddDays(-1);
            uDTEditorEnd.Value = DateTime.Today.AddDays(-1);
            // Date_beg and Date_end are read here in interval mode, so both are yesterday. The
            // trailing 0L is passed unchanged.
            ObjHelper.GetComparison.UpdateStopAtRegInProd(Client.Globals.CurrentFirm, Date_beg, Date_end, 0L);
        }

        /// <summary>
        /// Starts mail reception through the shared mailer; the false argument is passed as is.
        /// </summary>
        public void receive_all_Execute(ToolBase tb)
        {
            var a = ZvitClientInterface.Utils.GetMailer();
            a.Receive(false);
        }

        /// <summary>
        /// Sets the warning labels and panels from the per-date grid rows, then rebuilds the action
        /// links. It must run after gridDetail has been bound, because it reads the grid's rows
        /// rather than the data source.
        /// </summary>
        private void CheckActualRequest()
        {
            // A single-day range picks the texts that name the date; a longer range uses the
            // interval wording.
            var oneDay = Date_beg == Date_end;
            bool allAnswer = true;
            bool allCnt = true;
            var compareFalse = CheckRecomendationPnlsVisible(out allAnswer, out allCnt);
            // All three labels are hidden first so that none keeps text from the previous refresh;
            // only the checks below show them again.
            uLblNoActual.Visible = false;
            uLbl2.Visible = false;
            uLbl3.Visible = false;
            // uLbl3 is always shown while a mismatch exists, and its text is chosen below from the
            // combination of the two failing checks.
            if (compareFalse)
            {
                uLbl3.Visible = true;
                if (!allAnswer)
                {
                    if (oneDay)
                        uLblNoActual.Text = string.Format(AttActualTxt1, Date_beg.ToShortDateString());
                    else
                        uLblNoActual.Text = Msg1;
                    uLblNoActual.Visible = true;
                }
                if (!allCnt)
                {
                    // The program name in the count warning follows InteropMode.
                    var prgName = Client.Globals.InteropMode == PrgInteropMode.FREDO ? "FREDO" : "MIVENO";
                    if (oneDay)
                        uLbl2.Text = string.Format(AttActualTxt3, prgName);
                    else
                        uLbl2.Text = string.Format(Msg2, prgName);
                    uLbl2.Visible = true;
                }
                // Only three combinations reach this point, since compareFalse means at least one
                // check failed: missing answers alone give Msg4, count mismatch alone gives Msg3,
                // and both give Msg5.
                if (!allAnswer && allCnt)
                    uLbl3.Text = Msg4;
                else if (allAnswer && !allCnt)
                    uLbl3.Text = Msg3;
                else if (!allAnswer && !allCnt)
                    uLbl3.Text = Msg5;
            }
            // The attention panel and the "all current" panel are mutually exclusive.
            panelAtt.Visible = compareFalse;
            panelOk.Visible = !compareFalse;
            FormActionList(compareFalse);
        }

        /// <summary>
        /// Scans every per-date row. allAnswer becomes false when a row has no answer or its
        /// request went out too early to be current; allCnt becomes false when a row's CNTACTUAL is
        /// false. The result is true when either check failed, and with no rows both stay true and
        /// the result is false.
        /// </summary>
        private bool CheckRecomendationPnlsVisible(out bool allAnswer, out bool allCnt)
        {
            allAnswer = true;
            allCnt = true;
            foreach (UltraGridRow row in gridDetail.Rows)
            {
                long answcode = 0;
                if (row.Cells[ANSWERCODE].Value != null && row.Cells[ANSWERCODE].Value != DBNull.Value)
                    answcode = Convert.ToInt64(row.Cells[ANSWERCODE].Value);
                // A missing or DBNull answer code counts as 0, which means no extract has arrived
                // for that date.
                if (answcode == 0)
                    allAnswer = false;
                else
                {
                    var forDate = Convert.ToDateTime(row.Cells[FORDATE].Value);
                    var sendDate = row.Cells[SENDDATE].Value == DBNull.Value ? new DateTime() : Convert.ToDateTime(row.Cells[SENDDATE].Value);
                    // An extract counts as current only if its request was sent after the day
                    // ends. For forDate D, a request sent at D 18:00 fails this test, while one
                    // sent at D+1 09:00 passes because D+1 00:00 is earlier. A DBNull send date
                    // becomes DateTime.MinValue and fails.
                    if (forDate.AddDays(1) >= sendDate)
                        allAnswer = false;
                }
                // A null or DBNull CNTACTUAL is not treated as a mismatch; only an explicit false
                // clears allCnt.
                if (row.Cells[CNTACTUAL].Value != null && row.Cells[CNTACTUAL].Value != DBNull.Value && !Convert.ToBoolean(row.Cells[CNTACTUAL].Value))
                    allCnt = false;
            }
            // True means the attention panel and the registration links are needed.
            return !(allAnswer && allCnt);
        }

        /// <summary>
        /// Rebuilds the link list in uFLink. The mail and send links appear only when compareFalse
        /// is true, and the mail link also needs receive-all access. The open link needs an active
        /// row with an answer. The SMKOR section is appended every time.
        /// </summary>
        private void FormActionList(bool compareFalse)
        {
            // Resetting to empty makes the setter put back only _InitialContent, and each += below
            // reads the getter, which strips that heading again before appending.
            ActionCaption = string.Empty;
            if (compareFalse)
            {
                ActionCaption += title;
                if (SubSystemAccess.IsAccessReceiveAll())
                    ActionCaption = ActionCaption + ZvitInterface.Doc.DocEditAction.DOT + actionMail + ZvitInterface.Doc.DocEditAction.BR;
                ActionCaption = ActionCaption + ZvitInterface.Doc.DocEditAction.DOT + actionSend + ZvitInterface.Doc.DocEditAction.BR;
            }
            // Depends on the active row of gridDetail, which is why ultraGrid2_AfterRowActivate
            // calls this method again.
            if (CurrentAnswerCode > 0)
                ActionCaption = ActionCaption + ZvitInterface.Doc.DocEditAction.DOT + actionOpen + ZvitInterface.Doc.DocEditAction.BR;
            // Blank line separating the registration links from the SMKOR section.
            ActionCaption += ZvitInterface.Doc.DocEditAction.BR;
            ActionCaption += titleSMKOR;
            ActionCaption = ActionCaption + ZvitInterface.Doc.DocEditAction.DOT + actionSMKORList + ZvitInterface.Doc.DocEditAction.BR;
            bool hasUnlocked;
            // A server check decides whether the SMKOR check link is offered. The out flag
            // hasUnlocked then adds the link for fetching unlocked documents, and that flag is
            // read only when the check returns true.
            if (ObjHelper.GetComparison.CheckDocSMKOR(Client.Globals.CurrentFirm, out hasUnlocked))
            {
                ActionCaption = ActionCaption + ZvitInterface.Doc.DocEditAction.DOT + actionSMKORCheck + ZvitInterface.Doc.DocEditAction.BR;
                if (hasUnlocked)
                    ActionCaption = ActionCaption + ZvitInterface.Doc.DocEditAction.DOT + actionSMKORGetDoc + ZvitInterface.Doc.DocEditAction.BR;
            }
            // Shows the link panel whenever the stripped text is non-empty.
            panelND.Visible = !string.IsNullOrEmpty(ActionCaption);
        }

        /// <summary>
        /// Opens and saves each document card the server returns for the current range, then closes
        /// it; the using block disposes the opened data. RefreshCounter runs this before reading
        /// the counters.
        /// </summary>
        private void ConvertTorealTables()
        {
            foreach (long cardcode in ObjHelper.GetComparison.GetCardcodesToConvert(Client.Globals.CurrentFirm, Date_beg, Date_end))
            {
                // The false argument is passed to OpenDocument unchanged.
                using (ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(cardcode, false))
                {
                    doc.SaveDocument(ObjHelper.GetReps);
                    ObjHelper.GetReps.CloseDocument(cardcode);
                }
            }
        }

        /// <summary>
        /// Reloads everything for the current range while a wait window is shown, and hides the
        /// window in finally even if a server call throws.
        /// </summary>
        private void RefreshCounter()
        {
            // Ranges reaching past today are refused before any server work starts.
            if (Date_beg > DateTime.Today || Date_end > DateTime.Today)
            {
                MsgBox.Show("Неможливо показати звірку  по документам за майбутній період", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            object wait = Client.Globals.MainWindow.ShowWait("Зачекайте, триває звірка документів...");
            try
            {
                // Cards are saved first so that the counters read next are computed from saved
                // documents.
                ConvertTorealTables();
                var counters = ObjHelper.GetComparison.GetRegStatCounters(Client.Globals.CurrentFirm, Date_beg, Date_end, false, false);
                gridMain.DataSource = counters;
                var details = ObjHelper.GetComparison.GetRegStatCountersDetail(Client.Globals.CurrentFirm, Date_beg, Date_end, false, false, false);
                // Two extra columns for the answer icons are added to the returned table before
                // binding, so the band contains them and their editors can take the image filter
                // below.
                details.Columns.Add(ANSWERIMG);
                details.Columns.Add(ANSWERIMGSMKOR);
                gridDetail.DataSource = details;
                if (isDetailed)
                    RefreshMoreDetails();
                // The filter makes these cells show only the icon that ultraGrid2_InitializeRow
                // assigns, not the column's text.
                var band = gridDetail.DisplayLayout.Bands[0];
                band.Columns[ANSWERIMG].Editor.DataFilter = ImageFilterCellDataFilter.Instance;
                band.Columns[ANSWERIMGSMKOR].Editor.DataFilter = ImageFilterCellDataFilter.Instance;
                HideColumns();
                // Runs after binding and hiding, because it scans gridDetail.Rows and reads the
                // active row.
                CheckActualRequest();
                // In FREDO interop mode the count captions name that program instead of the
                // designer default.
                if (Client.Globals.InteropMode == PrgInteropMode.FREDO)
                {
                    band.Columns["CNTREAL"].Header.Caption = "Кількість у FREDO (реєстрація)";
                    gridMain.DisplayLayout.Bands[0].Columns["REALCNT"].Header.Caption = "Кількість зареєстрованих документів у FREDO";
                    gridMain.DisplayLayout.Bands[0].Columns["REALCNT1"].Header.Caption = "Кількість документів у FREDO із зупиненою реєстрацією";
                }
            }
            finally
            {
                if (wait != null)
                    Client.Globals.MainWindow.HideWait(wait);
            }
        }

        /// <summary>
        /// Loads the stopped-documents grid for the current range. As with the per-date grid, the
        /// two icon columns are added before binding so that their editors exist to receive the
        /// image filter.
        /// </summary>
        private void RefreshMoreDetails()
        {
            var details = ObjHelper.GetComparison.GetStopAtRegDetail(Client.Globals.CurrentFirm, Date_beg, Date_end);
            details.Columns.Add("UNLOCKEDIMG");
            details.Columns.Add("INPRODIMG");
            gridMoreDetails.DataSource = details;
            var band = gridMoreDetails.DisplayLayout.Bands[0];
            band.Columns["UNLOCKEDIMG"].Editor.DataFilter = ImageFilterCellDataFilter.Instance;
            band.Columns["INPRODIMG"].Editor.DataFilter = ImageFilterCellDataFilter.Instance;
            if (Client.Globals.InteropMode == PrgInteropMode.FREDO)
                band.Columns["INPRODIMG"].Header.Caption = "Наявність у FREDO";
        }

        /// <summary>
        /// Hides the helper columns the logic reads but the user should not see. The direction
        /// column ISFILL is hidden too when the current firm has no department. Exists prevents a
        /// throw when the server table lacks a key.
        /// </summary>
        private void HideColumns()
        {
            var hidden = new List<string> { ANSWERCODE, CNTACTUAL, REQCODE, "RCVDATE", "DOCNAME", "QRYCODE", CHKBYDATE, CHKBYLIST };
            if (string.IsNullOrEmpty(Client.Globals.CurrentFirmDept))
                hidden.Add("ISFILL");
            foreach (var key in hidden)
            {
                if (gridDetail.DisplayLayout.Bands[0].Columns.Exists(key))
                    gridDetail.DisplayLayout.Bands[0].Columns[key].Hidden = true;
            }
        }

        /// <summary>
        /// The refresh button first asks the server to update the stopped-registration data for the
        /// range, then reloads the view and writes a journal entry naming either the month and year
        /// texts or the two dates.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            ObjHelper.GetComparison.UpdateStopAtRegInProd(Client.Globals.CurrentFirm, Date_beg, Date_end, 0L);
            RefreshCounter();
            var text = " Оновлення інформації період: {0} {1} ";
            text = isByPer
                ? string.Format(text, uCmbMonth.Text, uCmbYear.Text)
                : string.Format(text, Date_beg.ToShortDateString() + " -", Date_end.ToShortDateString());
            Client.Globals.CurrentEvent(LogEnum.WorkGovQrySMKOR, text);
        }

        /// <summary>
        /// Index 0 is the month-and-year mode, and any other index is the interval mode. The
        /// matching editors are enabled and the others disabled, so only one source drives Date_beg
        /// and Date_end.
        /// </summary>
        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            if (ultraOptionSet1.ValueList.SelectedIndex == 0)
            {
                uCmbMonth.Enabled = uCmbYear.Enabled = true;
                uDTEditorBegin.Enabled = uDTEditorEnd.Enabled = false;
                isByPer = true;
                return;
            }
            uCmbMonth.Enabled = uCmbYear.Enabled = false;
            uDTEditorBegin.Enabled = uDTEditorEnd.Enabled = true;
            isByPer = false;
        }

        /// <summary>
        /// Keeps the interval valid after an edit: null editors get today, the end is kept before
        /// today, and the begin may not follow the end or lie more than one month before it. The
        /// editor passed in is the one just edited; the other editor is the one moved.
        /// </summary>
        private void validateDateTime(UltraDateTimeEditor editor)
        {
            // Skips the calls raised by the assignments below, which change editor values and so
            // raise ValueChanged again.
            if (_lockdates)
                return;
            // Filling a null value returns at once without the range checks. The assignment raises
            // ValueChanged, and that call runs the checks, which then pull an end of today back to
            // yesterday.
            if (uDTEditorBegin.Value == null || uDTEditorEnd.Value == null)
            {
                if (uDTEditorBegin.Value == null)
                    uDTEditorBegin.Value = DateTime.Today;
                if (uDTEditorEnd.Value == null)
                    uDTEditorEnd.Value = DateTime.Today;
                return;
            }
            _lockdates = true;
            // An end of today or later becomes yesterday, matching the cap in Date_end.
            if ((DateTime)uDTEditorEnd.Value >= DateTime.Today)
                uDTEditorEnd.Value = DateTime.Today.AddDays(-1);
            // Example: the begin editor is set to D while the end holds D+40; the span exceeds one
            // month, so the end becomes D plus one month. Had the end been edited instead, the
            // begin would move to the end minus one month. A begin later than the end is repaired
            // the same way.
            if ((DateTime)uDTEditorBegin.Value > (DateTime)uDTEditorEnd.Value || ((DateTime)uDTEditorBegin.Value).AddMonths(1) < (DateTime)uDTEditorEnd.Value)
            {
                if (uDTEditorBegin == editor)
                    uDTEditorEnd.Value = ((DateTime)uDTEditorBegin.Value).AddMonths(1);
                else
                    uDTEditorBegin.Value = ((DateTime)uDTEditorEnd.Value).AddMonths(-1);
            }
            _lockdates = false;
        }

        /// <summary>
        /// Both begin and end changes go through the same check, which needs to know which editor
        /// the user touched.
        /// </summary>
        private void uDTEditorBegin_ValueChanged(object sender, EventArgs e)
        {
            var senderEdit = sender as UltraDateTimeEditor;
            if (senderEdit.Text.Contains("_"))
                return; // неповне введення
            this.validateDateTime(senderEdit);
        }

        private void uDTEditorEnd_ValueChanged(object sender, EventArgs e)
        {
            var senderEdit = sender as UltraDateTimeEditor;
            if (senderEdit.Text.Contains("_"))
                return; // неповне введення
            this.validateDateTime(senderEdit);
        }

        /// <summary>
        /// Shows summary rows whose ROUTE converts to 2 in bold; a null ROUTE converts to 0 and
        /// stays regular.
        /// </summary>
        private void ultraGrid1_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Convert.ToInt32 throws on DBNull, so this expects ROUTE to be filled in every row.
            if (Convert.ToInt32(e.Row.Cells["ROUTE"].Value) == 2)
                e.Row.Appearance.FontData.Bold = DefaultableBoolean.True;
        }

        /// <summary>
        /// Chooses which per-date rows need a new request and passes them to CheckNaklInDPA.
        /// byDateList gets dates that need a request by date, while byListList and reqanscardcodes
        /// get answered dates whose counts disagree, to be checked against the existing answer.
        /// When nothing is chosen, a warning explains why.
        /// </summary>
        private void SendRequests(bool isSMKOR = false)
        {
            // Nothing is sent while mail reception holds its locks.
            if (!CheckMail())
                return;
            // The date and direction of each row are kept as a Tuple, which later tells
            // GetRequestByDate which directions to ask for and marks rows for the CHKBYDATE and
            // CHKBYLIST updates.
            var byDateList = new List<Tuple<DateTime, RTFDocRoute>>();
            var byListList = new List<Tuple<DateTime, RTFDocRoute>>();
            var reqanscardcodes = new List<long>();
            // Set when a row was skipped only because a request had already gone out today; it
            // selects the warning shown when nothing is sent.
            var containChkByDate = false;
            foreach (UltraGridRow row in gridDetail.Rows)
            {
                var forDate = Convert.ToDateTime(row.Cells[FORDATE].Value);
                var sendDate = row.Cells[SENDDATE].Value == DBNull.Value? new DateTime() : Convert.ToDateTime(row.Cells[SENDDATE].Value);
                // A DBNull ISFILL becomes route 0, which CheckNaklInDPA treats as both directions.
                var route = (RTFDocRoute)((row.Cells["ISFILL"].Value != DBNull.Value) ? Convert.ToInt32(row.Cells["ISFILL"].Value) : 0);
                var dateFill = new Tuple<DateTime, RTFDocRoute>(forDate, route);

                var reqcode = 0L;
                if (row.Cells[REQCODE].Value != null && row.Cells[REQCODE].Value != DBNull.Value)
                    reqcode = Convert.ToInt64(row.Cells[REQCODE].Value);
                long answcode = 0;
                if (row.Cells[ANSWERCODE].Value != null && row.Cells[ANSWERCODE].Value != DBNull.Value)
                    answcode = Convert.ToInt64(row.Cells[ANSWERCODE].Value);
                var cntactual = row.Cells[CNTACTUAL].Value != DBNull.Value && Convert.ToBoolean(row.Cells[CNTACTUAL].Value);
                // In SMKOR mode only two kinds of row are resent: those whose number cell holds
                // the not-sent marker text, and those whose SMKOR request was sent before today
                // and still has no answer. Every other row is skipped.
                if (isSMKOR)
                {
                    // The text compared here is the literal marker the server puts in the number
                    // column; a different wording would not match.
                    if (row.Cells["ANSWERNUMSMKOR"].Value != null && row.Cells["ANSWERNUMSMKOR"].Value != DBNull.Value && row.Cells["ANSWERNUMSMKOR"].Value.ToString() == "Не відправлявся")
                    {
                        byDateList.Add(dateFill);
                        continue;
                    }
                    if (row.Cells["SENDDATESMKOR"].Value != null && row.Cells["SENDDATESMKOR"].Value != DBNull.Value && Convert.ToDateTime(row.Cells["SENDDATESMKOR"].Value) < DateTime.Today &&
                        (row.Cells["ANSWERCODESMKOR"].Value == null || row.Cells["ANSWERCODESMKOR"].Value == DBNull.Value))
                    {
                        byDateList.Add(dateFill);
                        continue; //раніше вже були запити сформовані, але ще без відповіді
                    }
                }
                else
                {
                    var addByDate = true;
                    // A row with a request sent after its day ended, or a row dated today, goes to
                    // the answered branch. For forDate D, a send at D+2 10:00 qualifies, since D+1
                    // 00:00 is earlier.
                    if (reqcode > 0 && (forDate.AddDays(1) < sendDate || forDate.Equals(DateTime.Today)))
                    {
                        // Answered rows with current counts need nothing more. An answered row
                        // with a mismatch is rechecked by list at most once a day, guarded by
                        // CHKBYLIST.
                        if (answcode > 0) //запит архівний
                        {
                            if (cntactual) //архівний з актуальною кількістю
                                continue;
                            // A CHKBYLIST date of today or later means a list check was already
                            // sent today, so the row is skipped and the daily-limit warning is
                            // armed.
                            if (row.Cells[CHKBYLIST].Value != DBNull.Value && row.Cells[CHKBYLIST].Value != null &&
                                Convert.ToDateTime(row.Cells[CHKBYLIST].Value) >= DateTime.Today) //сьогодні уже відправляли на цю дату полем "Перевірити тільки вказані у списку документи"
                            {
                                containChkByDate = true;
                                continue;
                            }
                            // The answer code collected here lets CheckNaklInDPA build a request
                            // from that existing answer instead of a new request by date.
                            reqanscardcodes.Add(answcode);//архівний з неактуальною кількістю - запит на перевірку без дати
                            byListList.Add(dateFill);
                            addByDate = false;
                        }
                    }
                    // Rows without a usable answer are requested by date, at most once a day as
                    // tracked by CHKBYDATE. A row skipped here also skips the count check below
                    // because of the continue.
                    if (addByDate)
                    {
                        if (row.Cells[CHKBYDATE].Value != DBNull.Value && row.Cells[CHKBYDATE].Value != null &&
                            Convert.ToDateTime(row.Cells[CHKBYDATE].Value) >= DateTime.Today) //сьогодні уже відправляли на цю дату запит з датою
                        {
                            containChkByDate = true;
                            continue;
                        }

                        byDateList.Add(dateFill);
                    }
                    // A row whose own count exceeds the count from the extracts is requested by
                    // date even after the list path. Tuple's == compares references, so the Any
                    // only sees the tuple this same row added just above and prevents a double
                    // entry.
                    if (row.Cells["CNTREAL"].Value != DBNull.Value && row.Cells["CNTREQ"].Value != DBNull.Value && Convert.ToInt64(row.Cells["CNTREAL"].Value) > Convert.ToInt64(row.Cells["CNTREQ"].Value) && !byDateList.Any(d => d == dateFill)) //розбіжності для попереднього дня
                        byDateList.Add(dateFill);
                }
            }
            // A byListList entry is always added together with an answer code, so testing
            // reqanscardcodes covers it.
            if (byDateList.Count > 0 || reqanscardcodes.Count > 0)
            {
                // The request needs the firm's VAT payer number. When it is missing or empty, the
                // user must confirm before anything is created.
                var taxNum = ObjHelper.GetOrg.GetOrgFieldsByCode(Client.Globals.CurrentFirm, new[] { "INDTAXNUM" });
                if (taxNum == null || taxNum.Length == 0 || taxNum[0] == null || string.IsNullOrEmpty(taxNum[0].ToString()))
                    if (MsgBox.Show("Не вказаний номер платника ПДВ у карточці підприємства. Продовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        return;
                CheckNaklInDPA(byDateList, byListList, reqanscardcodes, isSMKOR);
            }
            else
            {
                // When nothing is chosen, the message depends on the cause: SMKOR mode always
                // blames earlier requests, the registration mode blames today's requests only when
                // containChkByDate was set, and otherwise there was simply no data.
                if (isSMKOR)
                    MsgBox.Show("У зв'язку з тим, що за вказаний Вами період уже було відправлено запити, " +
                                                    "\nобмежено кількість повторної автоматичної відправки запитів", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                else if (containChkByDate)
                    MsgBox.Show("У зв'язку з тим, що сьогодні уже було відправлено запити за вказаний Вами період, " +
                        "\nобмежено кількість повторної автоматичної відправки запитів", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                else
                    MsgBox.Show("Відсутні дані для формування запитів в ЄРПН", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }        
        }

        /// <summary>
        /// Tests whether mail reception is running by trying to take its locks for both the
        /// local-folder and FTP methods. Each lock taken is released at once; failing to take
        /// either one means reception is active, the user is told to wait, and false is returned.
        /// </summary>
        private bool CheckMail()
        {
            IZMail mailer = MELVILIAEnvironment.GetObject<IZMail>();
            // The result is true when the lock was obtained, so only that case calls
            // UnlockRcvThreads.
            bool isdataLocked = mailer.LockRcvThreads(RcvMethod.LocalFolder, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.BlockUserID);
            if (isdataLocked)
                mailer.UnlockRcvThreads(RcvMethod.LocalFolder, Client.Globals.CurrentFirm, Client.Globals.BlockUserID);
            bool isLocked = mailer.LockRcvThreads(RcvMethod.FTP, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.BlockUserID);
            if (isLocked)
                mailer.UnlockRcvThreads(RcvMethod.FTP, Client.Globals.CurrentFirm, Client.Globals.BlockUserID);
            if (!isLocked || !isdataLocked)
            {
                MsgBox.Show("Увага! Виконується прийом та обробка пошти,\nобов'язково дочекайтесь завершення операції.", MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates the request documents, registers each as a query, signs and sends them all in
        /// one call, then records the outcome. If sending fails, every created document, query and
        /// journal event is deleted and the grids are not refreshed. The several code lists keep
        /// apart the logging kind and the counter updates each request needs.
        /// </summary>
        private void CheckNaklInDPA(List<Tuple<DateTime, RTFDocRoute>> byDateList, List<Tuple<DateTime, RTFDocRoute>> byListList, List<long> reqanscardcodes, bool isSMKOR)
        {
            long newReqCardcode = 0;
            var reqcaption = string.Empty;
            var reqGovQryform = SubSystems.GovQryForm;

            var sendingCardCodes = new List<long>();
            var sendingCardCodesGriu = new List<long>();
            var sendingCardCodesTel = new List<long>();
            var sendingCardCodesErpn = new List<long>();
            var sentByDateList = new List<Tuple<DateTime, RTFDocRoute>>();
            var sendingCardCodesDate = new List<Tuple<DateTime, long>>();

            object wait = Client.Globals.MainWindow.ShowProgress("Зачекайте, формуються запити...", 100);
            try
            {
                // One progress step per date plus one for the whole batch of existing-answer
                // requests.
                var progress = byDateList.Count + (reqanscardcodes.Count > 0 ? 1 : 0);
                Client.Globals.MainWindow.UpdateStatusProgress(progress, 0);
                // Requests built from existing answers are logged with the by-list request type
                // and counted in sendingCardCodesGriu.
                if (reqanscardcodes.Count > 0)
                {
                    var cs = ObjHelper.GetReps.GetRequestByExistReqAnswer(reqanscardcodes, Client.Globals.CurrentFirm, Client.Globals.UserID,
                    Client.Globals.IsCurrFirmJur);
                    foreach (var carcode in cs)
                    {
                        sendingCardCodes.Add(carcode);
                        sendingCardCodesGriu.Add(item: carcode);
                        AddLogEvent(LogEnum.WorkGovQrySMKOR, crtGovQryEvent, carcode, true);
                    }
                    Client.Globals.MainWindow.UpdateProgress(wait, progress, 1);
                }
                // Progress index starting after the existing-answer step; only the risk-answer
                // branch below advances it.
                var progress2 = reqanscardcodes.Count > 0 ? 1 : 0;
                // GetRequestByDate returns the new card code and caption as a tuple. The two flags
                // ask for the Griu and ERPN directions, and route 0 sets both. A code that is 0 or
                // already collected is ignored, so a request the server shares between dates is
                // sent once.
                foreach (var tokenRoute in byDateList)
                {
                    (newReqCardcode, reqcaption) = ObjHelper.GetReps.GetRequestByDate(tokenRoute.Item1,
                        Client.Globals.CurrentFirm, Client.Globals.UserID,
                        Client.Globals.IsCurrFirmJur, false, tokenRoute.Item2 == 0 || tokenRoute.Item2 == RTFDocRoute.Griu, tokenRoute.Item2 == 0 || tokenRoute.Item2 == RTFDocRoute.ERPN, ref reqcaption, isSMKOR);
                    // sentByDateList records only dates that produced a new request, so CHKBYDATE
                    // is updated only for those after a successful send.
                    if (newReqCardcode > 0 && !sendingCardCodes.Contains(newReqCardcode))
                    {
                        sendingCardCodes.Add(newReqCardcode);
                        sentByDateList.Add(tokenRoute);
                        sendingCardCodesErpn.Add(item: newReqCardcode);
                        sendingCardCodesDate.Add(new Tuple<DateTime, long>(tokenRoute.Item1, newReqCardcode));
                    }
                }
                // With the option checked, one more request is built from risk answers in the
                // range that have no matching document; it is sent along with the others and
                // logged as a by-date request.
                if (uceCreateReq.Checked)
                {
                    var naklZvitRiskAnsws = ObjHelper.GetReps.GetRiskAnswWithoutNakl(
                                    Client.Globals.CurrentFirm, Date_beg, Date_end);
                    (_, reqcaption, newReqCardcode) = ObjHelper.GetReps.GetRequestNaklRegInDPAByRiskAnsw(naklZvitRiskAnsws,
                        Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, Client.Globals.UserID,
                        Client.Globals.InteropMode == PrgInteropMode.FREDO, true, ref reqcaption, ref newReqCardcode);

                    // The same duplicate and zero check as above. The log call below runs even
                    // when the code was 0 or already present.
                    if (newReqCardcode > 0 && !sendingCardCodes.Contains(newReqCardcode))
                    {
                        sendingCardCodes.Add(newReqCardcode);
                        sendingCardCodesTel.Add(newReqCardcode);
                    }
                    // This log entry is written at creation time; the send entry is written only
                    // after a successful send.
                    AddLogEvent(LogEnum.WorkGovQrySMKOR, crtGovQryEvent, newReqCardcode, false);
                    Client.Globals.MainWindow.UpdateProgress(wait, progress, progress2++);
                }
                // The form code follows the mode: the SMKOR check type for SMKOR requests and the
                // work type otherwise.
                var qryform = ObjHelper.GetGovQry.GetCurrentFormCodeForType(isSMKOR ? (int)GovQryType.CheckSMKOR : (int)GovQryType.Work, Client.Globals.IsCurrFirmJur);
                // Every request gets a query record stamped now, followed by the date update for
                // its mode.
                foreach (var cc in sendingCardCodes)
                {
                    ObjHelper.GetGovQry.InsertQry((int)Client.Globals.CurrentFirm, ZFormPart.All, DateTime.Now, DateTime.Now, null,
                        null, cc, null, qryform);
                    if (isSMKOR)
                        ObjHelper.GetGovQry.UpdateNaklAccDateReqInGovQrySMKOR(cc);
                    else
                        ObjHelper.GetGovQry.UpdateNaklAccDateReqInGovQry(cc);
                }
            }
            finally
            {
                // The progress window closes before signing, so the signing dialogs are not
                // covered by it.
                Client.Globals.MainWindow.HideProgress(wait);
            }

            // Signing and sending covers all created requests in a single call; the method returns
            // false for the whole batch.
            if (!EvreTix.Doc.DocManager.SignAndSendNNRequest(sendingCardCodes, reqGovQryform))
            {
                // Rollback of everything created above: a document still locked by this user is
                // released first, then the document, its query record and its journal events are
                // deleted.
                foreach (var cc in sendingCardCodes)
                {
                    // Release errors are swallowed so that the deletes that follow still run for
                    // every code.
                    try
                    {
                        if (ObjHelper.GetReps.GetRstDocPropInfo(cc, (int)Client.Globals.UserID).IsBlocked)
                            MELVILIAEnvironment.GetObject<IBlockResource>().ReleaseResource(ObjHelper.GetBlockedResource.GetDocResourceID(cc));
                    }
                    catch { }
                    ObjHelper.GetReps.DeleteDocument(cc);
                    ObjHelper.GetGovQry.DeleteQryByCardcode(cc);
                    ObjHelper.GetJournalEvents.DeleteEventsByCode(cc);
                }

                return;
            }

            // SMKOR requests update the counters for each date with the request code, so the next
            // refresh shows them as sent.
            if (isSMKOR)
            {
                foreach (var kv in sendingCardCodesDate)
                    ObjHelper.GetComparison.UpdateDocRegCounter(Client.Globals.CurrentFirm, kv.Item1, kv.Item1, false, false, isSMKOR, kv.Item2);
            }

            // Send events are logged by kind: requests built from existing answers as by-list,
            // date and risk-answer requests as by-date.
            foreach (var cc in sendingCardCodesGriu)
                AddLogEvent(LogEnum.WorkGovQrySMKOR, sendGovQryEvent, cc, true);
            foreach (var cc in sendingCardCodesErpn)
                AddLogEvent(LogEnum.WorkGovQrySMKOR, sendGovQryEvent, cc, false);
            foreach (var cc in sendingCardCodesTel)
                AddLogEvent(LogEnum.WorkGovQrySMKOR, sendGovQryEvent, cc, false);

            // Stamping CHKBYDATE and CHKBYLIST is what SendRequests later reads to limit resending
            // to once a day.
            foreach (var tokenRoute in sentByDateList)
                ObjHelper.GetComparison.UpdateCHKBYDATE(Client.Globals.CurrentFirm, tokenRoute.Item1, false, false, tokenRoute.Item2, isSMKOR);

            // List checks exist only in registration mode, so byListList is empty in SMKOR mode
            // anyway.
            if (!isSMKOR)
            {
                foreach (var tokenRoute in byListList)
                    ObjHelper.GetComparison.UpdateCHKBYLIST(Client.Globals.CurrentFirm, tokenRoute.Item1, false, false, tokenRoute.Item2);
            }
            // Reload so that the new send dates and marks reach the grids and the warning panels.
            RefreshCounter();
        }

        /// <summary>
        /// Sends SMKOR requests built by the server from existing answers, of the type given by
        /// qryType, using the same register, sign-and-send and rollback pattern as CheckNaklInDPA
        /// but without the counter or journal updates.
        /// </summary>
        private void SendReqCheck(int qryType)
        {
            if (!CheckMail())
                return;

            object wait = Client.Globals.MainWindow.ShowWait("Виконується формування документів");
            var reqcards = new List<long>();
            try
            {
                bool noRegReq = false;
                // noRegReq comes back true when the server declined to build requests because it
                // already has current information; that case is reported separately from an empty
                // result.
                reqcards = ObjHelper.GetReps.GetRequestByExistAnswerSMKOR(Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.IsCurrFirmJur, qryType, 0, out noRegReq);
                // The message names the request kind: the by-list wording for CheckSMKOR and the
                // state-check wording for every other type.
                if (noRegReq)
                {
                    MsgBox.Show("Запит СМКОР" + (qryType == (int)GovQryType.CheckSMKOR ? " типу 'За списком'" : ", перевірка стану ПН та РК") +
                                " не було сформовано та відправлено по причині наявності актуальної інформації по вибраним параметрам", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                // An empty list means there is nothing to send, so no signing is attempted.
                if (reqcards.Count < 1)
                {
                    MsgBox.Show("Відсутні дані для формування запитів в ЄРПН", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                // Every card gets a query record with the form code for this type; here the
                // registration date update is used whatever the type.
                var qryform = ObjHelper.GetGovQry.GetCurrentFormCodeForType(qryType, Client.Globals.IsCurrFirmJur);
                foreach (var reqcard in reqcards)
                {
                    ObjHelper.GetGovQry.InsertQry((int)Client.Globals.CurrentFirm, ZFormPart.All, DateTime.Now, DateTime.Now, null,
                        null, reqcard, null, qryform);
                    ObjHelper.GetGovQry.UpdateNaklAccDateReqInGovQry(reqcard);
                }
            }
            finally
            {
                if (wait != null)
                    Client.Globals.MainWindow.HideWait(wait);
            }

            // A failed batch send deletes every created card, query and event, as in
            // CheckNaklInDPA; the grids are not refreshed afterwards.
            if (!EvreTix.Doc.DocManager.SignAndSendNNRequest(reqcards, ZvitInterface.SubSystems.GovQryForm))
            {
                foreach (var cc in reqcards)
                {
                    try
                    {
                        if (ObjHelper.GetReps.GetRstDocPropInfo(cc, (int)Client.Globals.UserID).IsBlocked)
                            MELVILIAEnvironment.GetObject<IBlockResource>().ReleaseResource(ObjHelper.GetBlockedResource.GetDocResourceID(cc));
                    }
                    catch { }
                    ObjHelper.GetReps.DeleteDocument(cc);
                    ObjHelper.GetGovQry.DeleteQryByCardcode(cc);
                    ObjHelper.GetJournalEvents.DeleteEventsByCode(cc);
                }

                return;
            }
        }

        /// <summary>
        /// Writes a journal entry for a request card, built from the card's period, form character
        /// code and document name, and marked as by list or by date.
        /// </summary>
        private void AddLogEvent(LogEnum evenType, string txt, long CARDCODE, bool bylist)
        {
            var data = ObjHelper.GetReps.GetCardFieldsData(CARDCODE, new string[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });
            // The entry is skipped only when none of the four fields came back; the reads below
            // expect all four keys once any one of them is present.
            if (data.ContainsKey("PERDATE") || data.ContainsKey("PERTYPE") || data.ContainsKey("DOCNAME") || data.ContainsKey("FORM"))
            {
                var dateavailability = Convert.ToDateTime(data["PERDATE"]);
                var pertype = Convert.ToInt32(data["PERTYPE"]);
                var docname = Convert.ToString(data["DOCNAME"]);
                var formcode = Convert.ToInt32(data["FORM"]);
                // The numeric FORM value is turned into the form's character code for display.
                var formName = ObjHelper.GetReps.GetCHARCODEByFormCode(formcode);

                Client.Globals.CurrentEvent(
                    evenType, txt + PeriodInfo.GetPeriodAnsiName(dateavailability, (EPeriodType)pertype, true) + " "
                                                                                    + formName + " " + docname + ", тип запиту " + (bylist ? "'За списком'" : "'На дату'"),
                    CARDCODE);
            }
        }

        /// <summary>
        /// Same mail reception as receive_all_Execute; this one is reached through the Mail action
        /// link.
        /// </summary>
        private void GetMail()
        {
            var a = ZvitClientInterface.Utils.GetMailer();
            a.Receive(false);
        }

        /// <summary>
        /// Sets the icon on each answer-image cell: BmpAcc when the matching answer code is greater
        /// than 0, otherwise BmpRet. A DBNull code shows BmpRet.
        /// </summary>
        private void ultraGrid2_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            foreach (UltraGridCell cell in e.Row.Cells)
            {
                if (cell.Column.Key == ANSWERIMG || cell.Column.Key == ANSWERIMGSMKOR)
                {
                    // Each image column reads its own code column: ANSWERIMG the registration
                    // answer and ANSWERIMGSMKOR the SMKOR answer.
                    var codecolumn = cell.Column.Key == ANSWERIMG ? ANSWERCODE : "ANSWERCODESMKOR";
                    if (e.Row.Cells[codecolumn].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells[codecolumn].Value) > 0)
                        cell.Appearance.Image = BmpAcc;
                    else
                        cell.Appearance.Image = BmpRet;
                }
            }
        }

        /// <summary>
        /// Same icon rule for the unlocked and present flags. The cell's value is also set to "1"
        /// or null, so the hidden text still differs between the two states.
        /// </summary>
        private void gridMoreDetails_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            foreach (UltraGridCell cell in e.Row.Cells)
            {
                if (cell.Column.Key == "UNLOCKEDIMG" || cell.Column.Key == "INPRODIMG")
                {
                    var codecolumn = cell.Column.Key == "UNLOCKEDIMG" ? "UNLOCKED" : "INPROD";
                    if (e.Row.Cells[codecolumn].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells[codecolumn].Value) > 0)
                    {
                        cell.Appearance.Image = BmpAcc;
                        // Setting the value here does not change what is drawn, because the image
                        // filter keeps the text out of the editor.
                        cell.Value = "1";
                    }
                    else
                    {
                        cell.Appearance.Image = BmpRet;
                        cell.Value = null;
                    }
                }
            }
        }

        /// <summary>
        /// Changing the active row can add or remove the open-answer link, so the link list is
        /// rebuilt while the warning labels are left as they are.
        /// </summary>
        private void ultraGrid2_AfterRowActivate(object sender, EventArgs e)
        {            
            bool allAnswer = true;
            bool allCnt = true;
            var compareFalse = CheckRecomendationPnlsVisible(out allAnswer, out allCnt);
            FormActionList(compareFalse);
        }

        /// <summary>
        /// The keys compared here must match the tab keys set in the designer. The comparison tab
        /// shows the filter panel and page 0; the journal tab hides the filter and shows page 1.
        /// </summary>
        private void ultraTabControl2_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {                
            // On the comparison tab the journal control is sent behind the other controls instead
            // of being removed, so it is kept for the next switch.
            if (ultraTabControl2.SelectedTab.Key.Equals("zvirka"))
            {
                this.zvitColorPanel1.Visible = true;
                this.ultraTabControl1.SelectedTab = this.ultraTabControl1.Tabs[0];
                if (_ucJournalLog != null)
                    _ucJournalLog.SendToBack();
            }
            else if (ultraTabControl2.SelectedTab.Key.Equals("juornal"))
            {
                // The journal control is created on the first switch only, limited to this event
                // type and to the current firm, and docked into panel6.
                if (_ucJournalLog == null)
                {
                    _ucJournalLog = new UCAdmJuornalLogs();
                    _ucJournalLog.EventTypes = new List<LogEnum> { LogEnum.WorkGovQrySMKOR };
                    _ucJournalLog.OrgCode = Client.Globals.CurrentFirm;
                    _ucJournalLog.Size = this.ClientSize;
                    _ucJournalLog.Parent = panel6;
                    _ucJournalLog.Dock = DockStyle.Fill;
                }
                // The hidden fields and a refresh are applied on every switch, so the journal
                // reflects events logged since it was last shown.
                _ucJournalLog.FieldsToHide = new List<string> { "EVENTNAME", "ORGNAME" };
                _ucJournalLog.RefreshView();
                this.ultraTabControl1.SelectedTab = this.ultraTabControl1.Tabs[1];
                this.zvitColorPanel1.Visible = false;
                _ucJournalLog.BringToFront();
            }            
        }

        /// <summary>
        /// Journal control; it stays null until the journal tab is first selected.
        /// </summary>
        UCAdmJuornalLogs _ucJournalLog = null;

        /// <summary>
        /// Turns a clicked link into an action. A link whose href is not a DocActions name returns
        /// before e.OpenLink is set to false, so the label's default handling is left in place for
        /// it.
        /// </summary>
        private void uFLinkMail_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            DocActions action;
            try
            {
                // Enum.Parse is case-sensitive here and throws for an unknown name; the catch
                // treats that as a link to ignore.
                action = (DocActions)Enum.Parse(typeof(DocActions), e.LinkRef);
            }
            catch
            {
                return;
            }
            ProcessAction(action);
            // Stops the label from treating the href as an address to open.
            e.OpenLink = false;
        }

        /// <summary>
        /// Routes each action. The two SMKOR check links differ only in the query type passed to
        /// SendReqCheck; SMKORList reuses the per-date selection of SendRequests in SMKOR mode.
        /// </summary>
        private void ProcessAction(DocActions action)
        {
            switch (action)
            {
                case DocActions.Mail:
                    GetMail();
                    break;
                case DocActions.Send:
                    SendRequests();
                    break;
                case DocActions.Open:
                    {
                        OpenCurrentAnswer();
                        break;
                    }  
                case DocActions.SMKORList:
                    SendRequests(true);
                    break;
                case DocActions.SMKORCheck:
                    SendReqCheck((int)GovQryType.CheckSMKOR);
                    break;
                case DocActions.SMKORGetDoc:
                    SendReqCheck((int)GovQryType.Work);
                    break;
            }
        }

        /// <summary>
        /// Text of the link list without the fixed heading. The getter removes _InitialContent with
        /// Replace and the setter puts it back in front, so callers can append to the links alone.
        /// </summary>
        string ActionCaption
        {
            get
            {
                // Replace removes every occurrence of the heading text, not only the leading one.
                if (uFLink.Value != null)
                    return uFLink.Value.ToString().Replace(_InitialContent, "");
                else
                    return string.Empty;
            }
            set { uFLink.Value = _InitialContent + value; }
        }

        /// <summary>
        /// Validation on leaving an editor runs the same check as a value change, so a range typed
        /// and left without a completed change is still corrected. The event is never cancelled.
        /// </summary>
        private void uDTEditorBegin_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var senderEdit = sender as UltraDateTimeEditor;
            if (senderEdit.Text.Contains("_"))
                return; // неповне введення
            this.validateDateTime(senderEdit);
        }

        private void uDTEditorEnd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var senderEdit = sender as UltraDateTimeEditor;
            if (senderEdit.Text.Contains("_"))
                return; // неповне введення
            this.validateDateTime(senderEdit);
        }

        /// <summary>
        /// Opens the answer of the active per-date row as a query answer document; rows without an
        /// answer are ignored.
        /// </summary>
        private void OpenCurrentAnswer()
        {
            var wcode = CurrentAnswerCode;
            if (wcode <= 0)
                return;
            UCGovQry.OpenGovQryDocument(wcode, GovQryType.Answer);
        }

        void tcProps_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;   // забороняємо всі клавіші для даного контролу
        }

        /// <summary>
        /// Toggles the stopped-documents panel and its button caption. Data is loaded only when the
        /// panel opens; while it stays open, RefreshCounter keeps reloading it.
        /// </summary>
        private void detailsButton_Click(object sender, EventArgs e)
        {
            isDetailed = !isDetailed;
            panel7.Visible = isDetailed;
            detailsButton.Text = isDetailed ? "Приховати деталі" : "Показати деталі";
            // Loading can take long, so it runs under a wait window that is hidden in finally.
            if (isDetailed)
            {
                object wait = Client.Globals.MainWindow.ShowWait("Зачекайте, триває звірка документів...");
                try
                {
                    RefreshMoreDetails();
                }
                finally
                {
                    if (wait != null)
                        Client.Globals.MainWindow.HideWait(wait);
                }
            }
        }

        /// <summary>
        /// Double-clicking a stopped-document row opens its document view only when INPROD and
        /// CARDCODE are both present and greater than 0; other rows do nothing.
        /// </summary>
        private void gridMoreDetails_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            var row = e.Cell.Row;
            if (row.Cells["INPROD"] != null && row.Cells["INPROD"].Value != null && row.Cells["INPROD"].Value != DBNull.Value && Convert.ToInt64(row.Cells["INPROD"].Value) > 0
                && row.Cells["CARDCODE"] != null && row.Cells["CARDCODE"].Value != null && row.Cells["CARDCODE"].Value != DBNull.Value && Convert.ToInt64(row.Cells["CARDCODE"].Value) > 0)
                PDRstUtils.OpenDocView(Convert.ToInt64(row.Cells["CARDCODE"].Value), true, false, Client.Globals.CurrentFirmResolved, false, true, SubSystems.Comparison);
        }

        /// <summary>
        /// Editor data filter shared by all four icon columns. While a value passes from the cell
        /// to the editor, it returns null for those columns, so only the icon set through the cell
        /// appearance is drawn.
        /// </summary>
        internal class ImageFilterCellDataFilter : IEditorDataFilter
        {
            private static ImageFilterCellDataFilter _Instance;

            /// <summary>
            /// The private constructor leaves Instance as the only source; the instance is created
            /// on first use and keeps no state.
            /// </summary>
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
            /// Values passing the other way, and cells of other columns, are returned unchanged.
            /// </summary>
            public object Convert(EditorDataFilterConvertArgs conversionArgs)
            {
                if (conversionArgs.Direction == ConversionDirection.OwnerToEditor)
                {
                    var cell = conversionArgs.Context as UltraGridCell;
                    if (cell != null)
                    {
                        if (cell.Column.Key == ANSWERIMG || cell.Column.Key == ANSWERIMGSMKOR || cell.Column.Key == "UNLOCKEDIMG" || cell.Column.Key == "INPRODIMG")
                        {
                            // Marking the conversion as handled makes the editor use the returned
                            // null instead of its own conversion.
                            conversionArgs.Handled = true;
                            return null;
                        }
                    }
                }
                return conversionArgs.Value;
            }
        }
    }
}
