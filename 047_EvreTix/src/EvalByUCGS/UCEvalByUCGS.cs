/*
 * Shows a filter panel and a grid of rows keyed by goods or service code, with supply volumes and
 * tax sums per rate, and can turn checked rows into a new document. The constructor builds the
 * status and type checked lists, restores the last filter saved for the current firm and user, and
 * attaches a GridController; CloseQuery writes the filter and grid view back. Pressing Показати
 * runs FillFilter, which copies the editors into one shared EvalRstParams instance. UpdateGrid
 * then queries on a worker thread and binds the result and its summary footer. The same filter
 * object is also passed to the customs declaration register and, once narrowed to the active row,
 * to the details view.
 */
namespace EvreTix.EvalByUCGS {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using MELVILIA.Config;
    using MELVILIA.Document.Data;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using ZvitClientInterface;
    using ZvitClientInterface.Client;
    using ZvitData;
    using ZvitInterface;
    using ZvitInterface.RstCommon;
    using ZvitInterface.RTFDoc;
    using ZvitShared;

    /// <summary>
    /// Hosted by the main window as a tab. Run keeps a single open instance, and CloseQuery saves
    /// its state before the tab closes.
    /// </summary>
    public class UCEvalByUCGS : UserControl, ITabUserControl2 {
        #region Fields

        /// <summary>
        /// First day of the current month; used only to seed the month and year combos in the
        /// constructor.
        /// </summary>
        private DateTime _PerDate;
        private PerComboInfragistics PerCombosI;

        /// <summary>
        /// Reference codes of the partners last picked. The list is created on the first partner
        /// button click and handed back to the picker on each later click.
        /// </summary>
        private List<Int64> _SprCodes;

        /// <summary>
        /// EDRPOU codes of the picked partners, given to filter.Partners by FillFilter.
        /// </summary>
        private List<string> partEdrpous;
        /// <summary>
        /// Assigned on the worker thread in UpdateGrid each time a query runs.
        /// </summary>
        private IEvalByUCGS evalQry;

        /// <summary>
        /// Backing tables for the status and type checked-list combos. In both tables the row with
        /// code -15 is the Всі entry.
        /// </summary>
        private DataTable StatusDataTable;
        private DataTable TypeDataTable;

        /// <summary>
        /// One filter instance shared by every action: FillFilter overwrites its fields from the
        /// editors, and the details action changes several of them again before passing it on.
        /// </summary>
        private EvalRstParams filter;

        /// <summary>
        /// Status names from IRTFs keyed by status code; they build the status rows and are also
        /// given to RDStatusGroup in FillFilter.
        /// </summary>
        private Dictionary<int, RDStatusDescr> StatusNames;

        /// <summary>
        /// Keys of the saved user settings; SaveConfig and LoadConfig must use the same names for a
        /// value to round-trip.
        /// </summary>
        private const string ISPERIOD = "isperiod";
        private const string PERDATE = "perdate";
        private const string INTERVALSTART = "interval_start";
        private const string INTERVALEND = "interval_end";
        private const string ROUTE = "route";

        /// <summary>
        /// Set only while UpdateGrid rebinds the grid; ubShow_Click ignores clicks while it is
        /// true.
        /// </summary>
        private bool _LockCurTab;
        /// <summary>
        /// Built in the constructor with the grid column keys it manages; it loads and saves the
        /// grid view and switches row filtering on and off.
        /// </summary>
        private GridController gridController;

        #endregion

        #region ctor

        /// <summary>
        /// Order matters here: controls must exist before the lists are filled, both lists must
        /// exist before LoadConfig selects values, and the grid controller loads its view last.
        /// </summary>
        public UCEvalByUCGS() {
            this._PerDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            this.PerCombosI = new PerComboInfragistics();

            this.partEdrpous = new List<string>();

            this.evalQry = null;

            this.StatusDataTable = new DataTable();
            this.TypeDataTable = new DataTable();

            this.filter = new EvalRstParams();

            this.InitializeComponent();

            if(Client.Globals.InteropMode != PrgInteropMode.ClientServer) {
                Common.UI.CustomControls.SetButtonsStyle(this.ubShow, this.ubCustDeclar, this.ubAddJ1312303);
            }

            this.PerCombosI.InitMonYearCombos(this._PerDate, this.ucPeriodMonth, this.ucPeriodYear, false);

            // The interval defaults to the current month: the start is the first day at 00:00, and
            // the end is one second before the next month begins, i.e. the last day at 23:59:59.
            this.udteStart.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            this.udteEnd.DateTime = (new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1)).AddMonths(1).AddSeconds(-1);

            // With no item checked, the index that LoadConfig selects later is always a change, so
            // uOpSetPeriod_ValueChanged runs and enables the matching editors.
            this.uOpSetPeriod.CheckedIndex = -1;
            this.grData.DrawFilter = new GridSelectionDrawFilter();
            // Row colours are set per row as the grid creates it.
            this.grData.InitializeRow += new InitializeRowEventHandler(this.grData_InitializeRow);

            // FillStatus and FillType attach their RowChanged handlers only after adding their
            // rows, so building the lists does not trigger the Всі logic.
            this.FillStatus();
            this.FillType();

            this.LoadConfig();

            // Column keys the controller manages. CHECKED and RISK are left out of this list.
            this.gridController = new GridController(this.grData, "ROUTENAME", "UKTZED", "SERVICECODE", "DESCRIPTION", "UNIT", "VOLUME", "SUPPLY", 
                "PDV_7PERECENT", "PDV_14PERECENT", "PDV_20PERECENT", "INACCTAB", "CNTPN", "CNTRK", "CNTMD", "CREATETAB");

            this.gridController.ActualizeFilterState();
            this.gridController.LoadView(false, false);
            // The hint label stays visible while the grid has no rows.
            this.ulLb_infGrid.Visible = this.grData.Rows.Count == 0;
        }

        /// <summary>
        /// Received rows get a white background and all other rows a light grey one; rows whose
        /// RISK value is ризиковий get red text. A row with no DataRowView behind it keeps its
        /// default look.
        /// </summary>
        private void grData_InitializeRow(object sender, InitializeRowEventArgs e) {
            DataRowView row = e.Row.ListObject as DataRowView;
            if(row == null) {
                return;
            }
            var dataRow = row.Row;
            if(dataRow["ROUTENAME"].ToString() == "Отриманий")
                e.Row.Appearance.BackColor = Color.White;
            else
                e.Row.Appearance.BackColor = ControlPaint.LightLight(Color.LightGray);

            if(dataRow["RISK"].ToString() == "ризиковий")
                e.Row.Appearance.ForeColor = Color.Red;
            else
                e.Row.Appearance.ForeColor = Color.Black;
        }
        #endregion

        #region ITabUserControl Members
        /// <summary>
        /// Заголовок закладки (Tab)
        /// </summary>
        public string Caption { get { return EvreTix.Properties.EvalByUCGS.Caption; } set { } }

        /// <summary>
        /// Walks each tab control of the main window and then up its parent chain, so an instance
        /// nested in a wrapper control is also found. A new instance is created and linked only
        /// when none is found. Either way it is activated and given the Reporting subsystem colour.
        /// </summary>
        public static void Run() {
            UCEvalByUCGS bci = null;
            foreach(UserControl u in Client.Globals.MainWindow.TabUserControls) {
                Control ctrl = u;
                do {
                    if(ctrl is UCEvalByUCGS) {
                        bci = ctrl as UCEvalByUCGS;
                        break;
                    }
                    ctrl = ctrl.Parent;
                } while(ctrl != null);

                if(bci != null) {
                    break;
                }
            }
            if(bci == null) {
                bci = new UCEvalByUCGS();
                Client.Globals.MainWindow.LinkControl(bci);
            }

            Client.Globals.MainWindow.ActivateControl(bci);
            Client.Globals.MainWindow.ApplySubSysSubColor(ZvitInterface.SubSystems.Reporting, bci);
        }

        /// <summary>
        /// Saves the filter and grid layout, then returns true, so it never blocks the tab from
        /// closing.
        /// </summary>
        public bool CloseQuery() {
            this.SaveConfig();
            this.gridController.SaveView();

            return true;
        }

        /// <summary>
        /// Reads the editors through FillFilter and stores five filter values under a key built
        /// from the type name, current firm and user, e.g. UCEvalByUCGS5@12 for firm 5 and user 12.
        /// Every exception is swallowed, so an unreadable editor value or a storage error only
        /// loses the settings and does not stop CloseQuery.
        /// </summary>
        private void SaveConfig() {
            try {
                this.FillFilter();

                var configKey = this.GetType().Name + Client.Globals.CurrentFirm.ToString() + "@" + Client.Globals.UserID.ToString();
                var configDict = UserConfig.GetConfig(configKey);

                UserConfig.SetParam(configDict, ISPERIOD, this.filter.IsPeriod.ToString());
                UserConfig.SetParam(configDict, PERDATE, this.filter.PerDate.ToString());
                UserConfig.SetParam(configDict, INTERVALSTART, this.filter.IntervalStart.ToString());
                UserConfig.SetParam(configDict, INTERVALEND, this.filter.IntervalEnd.ToString());
                UserConfig.SetParam(configDict, ROUTE, this.filter.Route.ToString());

                UserConfig.SaveConfig(configKey, configDict);
            } catch { }
        }

        /// <summary>
        /// Restores what SaveConfig wrote under the same key. A missing value leaves the editor as
        /// the constructor set it, except the period mode, which then falls back to За період.
        /// </summary>
        private void LoadConfig() {
            var configKey = this.GetType().Name + Client.Globals.CurrentFirm.ToString() + "@" + Client.Globals.UserID.ToString();
            var configDict = UserConfig.GetConfig(configKey);

            string value;
            UserConfig.GetParam(configDict, ISPERIOD, out value);

            if(!string.IsNullOrEmpty(value)) {
                // The saved IsPeriod text is True or False. Only text equal to False, in any case,
                // selects index 1 (Інтервал); any other non-empty text selects index 0.
                this.uOpSetPeriod.CheckedIndex = (value.ToLower() == false.ToString().ToLower()) ? 1 : 0;
            } else {
                this.uOpSetPeriod.CheckedIndex = 0;
            }

            UserConfig.GetParam(configDict, PERDATE, out value);
            if(!string.IsNullOrEmpty(value)) {
                // The month combo index is zero-based, so a saved month 3 selects index 2.
                this.ucPeriodMonth.SelectedIndex = Convert.ToDateTime(value).Month - 1;
                this.ucPeriodYear.SelectedIndex = this.ucPeriodYear.FindString(Convert.ToDateTime(value).Year.ToString());
            }

            UserConfig.GetParam(configDict, INTERVALSTART, out value);
            if(!string.IsNullOrEmpty(value)) {
                var dt = Convert.ToDateTime(value);
                // A saved date outside the editor's allowed range is skipped, not assigned.
                if(dt >= this.udteStart.MinDate && dt <= this.udteStart.MaxDate) {
                    this.udteStart.DateTime = dt;
                }
            }
            UserConfig.GetParam(configDict, INTERVALEND, out value);
            if(!string.IsNullOrEmpty(value)) {
                var dt = Convert.ToDateTime(value);
                if(dt >= this.udteEnd.MinDate && dt <= this.udteEnd.MaxDate) {
                    this.udteEnd.DateTime = dt;
                }
            }

            UserConfig.GetParam(configDict, ROUTE, out value);
            if(!string.IsNullOrEmpty(value)) {
                // Route is stored as the option index, so it is restored straight into
                // CheckedIndex.
                this.uOpSetRoute.CheckedIndex = Convert.ToInt32(value);
            }
        }

        #region Actions

        /// <summary>
        /// Заповнення критерію види декларацій для фліьтрації результатів запиту 
        /// </summary>
        private void FillFilter() {
            // Period mode is chosen by the DataValue strings set in InitializeComponent. Any other
            // value leaves IsPeriod as it was.
            string strPeriod = this.uOpSetPeriod.CheckedItem.DataValue as string;
            if(strPeriod != null) {
                switch(strPeriod) {
                    case "За період": this.filter.IsPeriod = true; break;
                    case "Інтервал": this.filter.IsPeriod = false; break;
                }
            }
            // Built from the year text and the zero-based month index, e.g. index 2 and year text
            // 2024 give the first day of month 3 of that year. Non-numeric year text throws here.
            this.filter.PerDate = new DateTime(Convert.ToInt32(this.ucPeriodYear.Text), this.ucPeriodMonth.SelectedIndex + 1, 1);
            // Display name of the period: month and year text in period mode, otherwise both
            // interval dates joined by a dash.
            this.filter.PerName = (this.filter.IsPeriod) ? this.ucPeriodMonth.Text + " " + this.ucPeriodYear.Text
                                                         : this.udteStart.DateTime.ToShortDateString() + " - " + this.udteEnd.DateTime.ToShortDateString();
            this.filter.IntervalStart = this.udteStart.DateTime;
            // Extends the end to the last second of its day, e.g. a day picked at 00:00 becomes
            // 23:59:59 of that same day, so rows dated on the end day are included.
            this.filter.IntervalEnd = this.udteEnd.DateTime.Date.AddDays(1).AddSeconds(-1);
            // Route is the option index: 0 Всі, 1 Отримані, 2 Видані.
            this.filter.Route = this.uOpSetRoute.CheckedIndex;
            this.filter.Partners = this.partEdrpous;
            this.filter.idOrg = (int)ZvitClientInterface.Client.Globals.CurrentFirm;

            // Cells[0] and Cells[1] are CODE and CHECKED, by their order in TypeDataTable. When
            // Всі is checked, its code -15 is sent as a type like any other.
            List<string> typeCodes = new List<string>();
            foreach(UltraGridRow typeRow in this.ucType.Rows) {
                if(Convert.ToBoolean(typeRow.Cells[1].Value)) {
                    typeCodes.Add((typeRow.Cells[0].Value).ToString());
                }
            }

            this.filter.Type = typeCodes;

            List<int> statusCodes = new List<int>();
            var rdSg = new RDStatusGroup(filter.idOrg, StatusNames);
            foreach(UltraGridRow statusRow in this.ucStatus.Rows) {
                if(Convert.ToBoolean(statusRow.Cells["CHECKED"].Value)) {
                    statusCodes.Add((int)statusRow.Cells["CODE"].Value);
                }
            }
            // With "Всі" checked, no status condition is built and StatusStt is reset to its default.
            // The keys NN and ADD2 match the ПН and Дод2 types loaded in FillType.
            if(!statusCodes.Contains(-15)) {
                filter.StatusStt = new Dictionary<string, string>() {
                    { "NN", rdSg.UnwrapStatus(statusCodes, SDoc._10100, "FJ.NAKL_TYPE + 1") },
                    { "ADD2", rdSg.UnwrapStatus(statusCodes, SDoc._10101, "FJ.NAKL_TYPE + 1") }
                };
            } else {
                filter.StatusStt = null;
            }

            // These editors are read-only and set only by their buttons; after del they hold the
            // NullText value Всі.
            this.filter.UKTZED = this.uteUKTZED.Text;
            this.filter.ServiceCode = this.uteServiceCode.Text;
            // The main query is never a details query; evalbyucgs_details_Execute sets this to
            // true.
            this.filter.IsDetails = false;
        }
        #endregion

        /// <summary>
        /// Обновить
        /// </summary>
        public void RefreshView() { }

        /// <summary>
        /// Обновление меню
        /// </summary>
        public void UpdateMenu() {
            // Each menu refresh enables and shows these three tools, then sets the grid filter
            // tools from _GridFilterEnabled.
            this.UpdateMenuItemsState(true, true, "createlinkeddocs", "addJ1312303", "exportRst");
            GridController.SetActiveFilterOperation(!this._GridFilterEnabled, this._GridFilterEnabled);
        }
        /// <summary>
        /// Looks up each name as a menu item, then as a button tool, then as a popup menu; names
        /// that none of these return are skipped. A property is written only when it differs from
        /// the wanted value.
        /// </summary>
        private void UpdateMenuItemsState(bool isEnabled, bool isVisible, params string[] items) {
            foreach(var item in items) {
                Infragistics.Win.UltraWinToolbars.ToolBase menuItem;
                menuItem = Client.Globals.MainWindow.GetMenuItemByName(item);
                if(menuItem == null) {
                    menuItem = Client.Globals.MainWindow.GetButtonToolByName(item);
                }
                if(menuItem == null) {
                    menuItem = Client.Globals.MainWindow.GetPopupMenuToolByName(item);
                }
                if(menuItem != null) {
                    if(menuItem.SharedProps.Enabled != isEnabled) {
                        menuItem.SharedProps.Enabled = isEnabled;
                    }
                    if(menuItem.SharedProps.Visible != isVisible) {
                        menuItem.SharedProps.Visible = isVisible;
                    }
                }
            }
        }
        /// <summary>
        /// Обновить таблицу
        /// </summary>
        private void UpdateGrid() {
            // Rebuilds the grid from the current editors. The query runs on a worker thread while
            // this UI thread polls it, refreshing the wait caption and pumping messages so the
            // window keeps painting. DS and dtSum are captured by the lambda and read only after
            // Join has returned true, by which point the worker has finished writing them. A query
            // exception is logged and leaves both null, so the grid is bound to null and no
            // summaries are added.
            DataSet DS = null;
            DataTable dtSum = null;

            this.FillFilter();

            var prgsRep = MELVILIAEnvironment.GetObject<IProgress>();
            var prgsRepParam = prgsRep.GetProgressParam();
            // The worker passes this id to GetQrysDS, and the finally block deletes the progress
            // entry by it whether or not the query succeeded.
            Guid prgsId = prgsRepParam.Id;
            prgsRepParam.TextCur = "Зачекайте...";
            var waitControl = Client.Globals.MainWindow.ShowWait(prgsRepParam.TextCur);
            try {
                var thrdGetData = new System.Threading.Thread(() =>
                {
                    try {
                        evalQry = MELVILIAEnvironment.GetObject<IEvalByUCGS>();
                        DS = evalQry.GetQrysDS(this.filter, prgsId, ref dtSum);
                    } catch(Exception ex) {
                        Logger.LogException(ex);
                    }
                });
                thrdGetData.Start();
                // Join waits up to 100 ms per pass, so the caption and message pump run about ten
                // times a second until the worker ends.
                while(!thrdGetData.Join(100)) {
                    Client.Globals.MainWindow.UpdateWaitCaption(waitControl, prgsRepParam.TextCur);
                    Application.DoEvents();
                }
                Utils.RunInControlThread(() =>
                {
                    try {
                        grData.DataSource = DS;
                        // The flag covers DataBind, during which ubShow_Click returns without
                        // starting another query.
                        this._LockCurTab = true;
                        this.grData.DataBind();
                        this._LockCurTab = false;
                    } catch(Exception ex) {
                        Logger.LogException("UpdateGrid err", ex);
                    }
                }, grData);
            } finally {
                // An empty id means there is no progress entry to delete.
                if(prgsId != Guid.Empty) {
                    prgsRep.DelProgressParam(prgsId);
                }
                Client.Globals.MainWindow.HideWait(waitControl);
            }

            // Old summaries are cleared first so repeated queries do not stack footer lines.
            this.grData.DisplayLayout.Bands[0].Summaries.Clear();
            // Each dtSum row becomes one footer line of five summaries, under ROUTENAME, SUPPLY
            // and the three tax columns. The label comes from column 1 and the sums from columns 8
            // to 11, read by position, so dtSum's column order must stay as the query returns it.
            // A null dtSum skips the loop.
            for(var i = 0; dtSum != null && i < dtSum.Rows.Count; i++) {
                var rowSummary = this.grData.DisplayLayout.Bands[0].Summaries.Add(string.Empty, SummaryPosition.UseSummaryPositionColumn, this.grData.DisplayLayout.Bands[0].Columns["ROUTENAME"]);
                rowSummary.DisplayFormat = dtSum.Rows[i].ItemArray[1].ToString();
                // The risky subtotal line is matched by its exact text, including the four leading
                // spaces, and shown in red. Lines for Виданий get the same light grey as issued
                // data rows.
                rowSummary.Appearance.ForeColor = dtSum.Rows[i]["NAME"].ToString() == "    у т.ч. ризикові" ? Color.Red : Color.Black;
                rowSummary.Appearance.BackColor = dtSum.Rows[i]["ROUTENAME"].ToString().Trim() == "Виданий" ? ControlPaint.LightLight(Color.LightGray) : Color.White;

                var rowSummarySUPPLY = this.grData.DisplayLayout.Bands[0].Summaries.Add(string.Empty, SummaryPosition.UseSummaryPositionColumn, this.grData.DisplayLayout.Bands[0].Columns["SUPPLY"]);
                // The sum is placed into DisplayFormat as ready text with two decimals, e.g.
                // 1234.5 is shown as 1234.50 with the culture's separator. The grid itself
                // computes nothing for these summaries.
                rowSummarySUPPLY.DisplayFormat = string.Format("{0:0.00}", dtSum.Rows[i].ItemArray[8]);
                rowSummarySUPPLY.Appearance.ForeColor = dtSum.Rows[i]["NAME"].ToString() == "    у т.ч. ризикові" ? Color.Red : Color.Black;
                rowSummarySUPPLY.Appearance.BackColor = dtSum.Rows[i]["ROUTENAME"].ToString().Trim() == "Виданий" ? ControlPaint.LightLight(Color.LightGray) : Color.White;
                rowSummarySUPPLY.Appearance.TextHAlign = HAlign.Right;

                var rowSummary7PERECENT = this.grData.DisplayLayout.Bands[0].Summaries.Add(string.Empty, SummaryPosition.UseSummaryPositionColumn, this.grData.DisplayLayout.Bands[0].Columns["PDV_7PERECENT"]);
                rowSummary7PERECENT.DisplayFormat = string.Format("{0:0.00}", dtSum.Rows[i].ItemArray[9]);
                rowSummary7PERECENT.Appearance.ForeColor = dtSum.Rows[i]["NAME"].ToString() == "    у т.ч. ризикові" ? Color.Red : Color.Black;
                rowSummary7PERECENT.Appearance.BackColor = dtSum.Rows[i]["ROUTENAME"].ToString().Trim() == "Виданий" ? ControlPaint.LightLight(Color.LightGray) : Color.White;
                rowSummary7PERECENT.Appearance.TextHAlign = HAlign.Right;

                var rowSummary14PERECENT = this.grData.DisplayLayout.Bands[0].Summaries.Add(string.Empty, SummaryPosition.UseSummaryPositionColumn, this.grData.DisplayLayout.Bands[0].Columns["PDV_14PERECENT"]);
                rowSummary14PERECENT.DisplayFormat = string.Format("{0:0.00}", dtSum.Rows[i].ItemArray[10]);
                rowSummary14PERECENT.Appearance.ForeColor = dtSum.Rows[i]["NAME"].ToString() == "    у т.ч. ризикові" ? Color.Red : Color.Black;
                rowSummary14PERECENT.Appearance.BackColor = dtSum.Rows[i]["ROUTENAME"].ToString().Trim() == "Виданий" ? ControlPaint.LightLight(Color.LightGray) : Color.White;
                rowSummary14PERECENT.Appearance.TextHAlign = HAlign.Right;

                var rowSummary20PERECENT = this.grData.DisplayLayout.Bands[0].Summaries.Add(string.Empty, SummaryPosition.UseSummaryPositionColumn, this.grData.DisplayLayout.Bands[0].Columns["PDV_20PERECENT"]);
                rowSummary20PERECENT.DisplayFormat = string.Format("{0:0.00}", dtSum.Rows[i].ItemArray[11]);
                rowSummary20PERECENT.Appearance.ForeColor = dtSum.Rows[i]["NAME"].ToString() == "    у т.ч. ризикові" ? Color.Red : Color.Black;
                rowSummary20PERECENT.Appearance.BackColor = dtSum.Rows[i]["ROUTENAME"].ToString().Trim() == "Виданий" ? ControlPaint.LightLight(Color.LightGray) : Color.White;
                rowSummary20PERECENT.Appearance.TextHAlign = HAlign.Right;
            }
            this.grData.DisplayLayout.Bands[0].SummaryFooterCaption = "";
            // Summaries stay fixed at the bottom and also appear in group-by row footers.
            this.grData.DisplayLayout.Bands[0].Override.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed | SummaryDisplayAreas.GroupByRowsFooter;

            this.ulLb_infGrid.Visible = this.grData.Rows.Count == 0;
        }

        /// <summary>
        /// Shared by the EDRPOU, name and IPN editors, so any of their buttons changes the whole
        /// partner selection.
        /// </summary>
        private void utePartner_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            if(_SprCodes == null) {
                _SprCodes = new List<Int64>();
            }
            // del drops the whole selection from both the EDRPOU list and the three text boxes.
            if(e.Button.Key.Equals("del")) {
                this.partEdrpous.Clear();
                this.CleanPartners();
                return;
            }

            // The picker receives the currently chosen codes.
            List<Dictionary<string, object>> rows = FormZvitSpr.GetRecords("HBPARTNER", this._SprCodes);

            // A null or empty result from the picker keeps the earlier selection untouched.
            if(rows != null && rows.Count > 0) {
                this._SprCodes.Clear();
                this.partEdrpous.Clear();

                foreach(var row in rows) {
                    long code = Convert.ToInt64(row["CODE"]);
                    // Codes of zero or below are not kept.
                    if(code > 0) {
                        this._SprCodes.Add(code);
                    }
                }

                // Partner details come from the kept codes; empty EDRPOU and IPN values are left
                // out of the lists below.
                var partners = ObjHelper.GetPartner.GetPartnersInfoByCode(this._SprCodes);

                var sbErrorMessages = new List<string>();
                var sbIpn = new List<string>();

                foreach(var partner in partners) {
                    if(!string.IsNullOrEmpty(partner.EDRPOU)) {
                        this.partEdrpous.Add(partner.EDRPOU);
                    }
                    if(!string.IsNullOrEmpty(partner.IPN)) {
                        sbIpn.Add(partner.IPN);
                    }
                    if(!string.IsNullOrEmpty(partner.ErrorMessage)) {
                        sbErrorMessages.Add(partner.ErrorMessage);
                    }
                }

                this.utePartnerEDRPOU.Text = string.Join(",", this.partEdrpous.ToArray());
                this.utePartnerName.Text = string.Join(",", sbErrorMessages.ToArray());
                this.utePartnerIND.Text = string.Join(",", sbIpn.ToArray());
            }
        }

        /// <summary>
        /// Clears only the text boxes; the caller empties partEdrpous itself.
        /// </summary>
        private void CleanPartners() {
            this.utePartnerEDRPOU.Text = string.Empty;
            this.utePartnerName.Text = string.Empty;
            this.utePartnerIND.Text = string.Empty;
        }

        /// <summary>
        /// del resets the text to NullText. Otherwise reference 2062 opens from the current text. A
        /// cancelled pick keeps the old text, and a record whose NUM is null also resets to
        /// NullText.
        /// </summary>
        private void uteUKTZED_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            if(e.Button.Key == "del") {
                this.uteUKTZED.Text = this.uteUKTZED.NullText;
                return;
            }

            DataRow rowSPR;
            rowSPR = FormZvitSpr.GetRecordRow(2062, this.uteUKTZED.Text, null, null);
            if(rowSPR == null) {
                return;
            }
            this.uteUKTZED.Text = (rowSPR["NUM"] == DBNull.Value) ? this.uteUKTZED.NullText : rowSPR["NUM"].ToString().Trim();
        }

        /// <summary>
        /// Same flow as the UKTZED button, but uses reference 2061 and passes an empty string when
        /// Text is null.
        /// </summary>
        private void uteServiceCode_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            if(e.Button.Key == "del") {
                this.uteServiceCode.Text = this.uteServiceCode.NullText;
                return;
            }

            DataRow rowSPR;
            rowSPR = FormZvitSpr.GetRecordRow(2061, this.uteServiceCode.Text ?? string.Empty, null, null);
            if(rowSPR == null) {
                return;
            }
            this.uteServiceCode.Text = (rowSPR["NUM"] == DBNull.Value) ? this.uteServiceCode.NullText : rowSPR["NUM"].ToString().Trim();
        }

        /// <summary>
        /// The Всі row is added first with code -15 and checked, then every status from IRTFs
        /// except the eight codes excluded below.
        /// </summary>
        private void FillStatus() {
            this.StatusDataTable.Clear();
            this.StatusDataTable.Columns.Add("CODE", typeof(int));
            this.StatusDataTable.Columns.Add("CHECKED", typeof(bool));
            this.StatusDataTable.Columns.Add("VCODE", typeof(string));
            this.StatusDataTable.Columns.Add("NAME", typeof(string));

            this.StatusNames = MELVILIAEnvironment.GetObject<IRTFs>().StatusNames;

            this.StatusDataTable.Rows.Add(new object[] { -15, true, "Всі", "Всі" });
            foreach(var status in this.StatusNames) {
                if(  status.Key != 47 
                  && status.Key != 48 
                  && status.Key != 53 
                  && status.Key != 102
                  && status.Key != 107 
                  && status.Key != 106 
                  && status.Key != 145 
                  && status.Key != 144 
                  ) {
                    this.StatusDataTable.Rows.Add(new object[] { status.Key, false, status.Value.SName, status.Value.Name });
                }
            }

            this.ucStatus.DataSource = this.StatusDataTable;
            // A limit of 100 items lets the drop-down show the whole status list without a tight
            // cap.
            this.ucStatus.MaxDropDownItems = 100;
            this.StatusDataTable.RowChanged += new DataRowChangeEventHandler(this.StatusDataTable_RowChanged);
        }

        /// <summary>
        /// Only the two HBSDOC kinds mapped to ПН and Дод2 are kept, with that short name as VCODE;
        /// МД with code 0 is then added by hand. Всі is checked first, as in the status list.
        /// </summary>
        private void FillType() {
            this.TypeDataTable.Clear();
            this.TypeDataTable.Columns.Add("CODE", typeof(int));
            this.TypeDataTable.Columns.Add("CHECKED", typeof(bool));
            this.TypeDataTable.Columns.Add("VCODE", typeof(string));
            this.TypeDataTable.Columns.Add("NAME", typeof(string));

            ZvitData.RTFTmplDS.HBSDOCDataTable hbsdocTable = ObjHelper.GetRTFTmpl.GetHBSDOCSpr();

            this.TypeDataTable.Rows.Add(new object[] { -15, true, "Всі", "Всі" });
            foreach(var hbsdoc in hbsdocTable) {
                string tmplName = null;
                switch((SDoc)hbsdoc.CODE) {
                    case SDoc._10100: tmplName = "ПН"; break;
                    case SDoc._10101: tmplName = "Дод2"; break;
                    // Any other document kind skips the row add.
                    default: continue;
                }
                this.TypeDataTable.Rows.Add(new object[] { hbsdoc.CODE, false, tmplName, hbsdoc.NAME });
            }
            this.TypeDataTable.Rows.Add(new object[] { 0, false, "МД", "Митна декларація" });

            this.ucType.DataSource = this.TypeDataTable;
            this.ucType.MaxDropDownItems = 100;
            this.TypeDataTable.RowChanged += new DataRowChangeEventHandler(this.TypeDataTable_RowChanged);
        }

        private void ubCustDeclar_Click(object sender, EventArgs e) {
            // The register is opened with a filter refreshed from the current editors.
            FillFilter();
            UCCustDecl.Run(this.filter);
        }

        /// <summary>
        /// Enables the month and year combos for За період, or the two date editors for Інтервал. A
        /// null CheckedItem, as after the constructor sets index -1, changes nothing.
        /// </summary>
        private void uOpSetPeriod_ValueChanged(object sender, EventArgs e) {
            if(this.uOpSetPeriod.CheckedItem == null) {
                return;
            }
            string strPeriod = this.uOpSetPeriod.CheckedItem.DataValue as string;
            if(strPeriod != null) {
                switch(strPeriod) {
                    case "За період":
                        this.ucPeriodMonth.Enabled = this.ucPeriodYear.Enabled = true;
                        this.udteStart.Enabled = this.udteEnd.Enabled = false;
                        break;
                    case "Інтервал":
                        this.ucPeriodMonth.Enabled = this.ucPeriodYear.Enabled = false;
                        this.udteStart.Enabled = this.udteEnd.Enabled = true;
                        break;
                }
            }
        }

        private void ubShow_Click(object sender, EventArgs e) {
            if(this._LockCurTab) return;
            this.UpdateGrid();
        }

        /// <summary>
        /// Keeps Всі and single statuses exclusive. Checking Всі unchecks every other row, and
        /// checking any other row unchecks Всі. Unchecking the last checked row re-checks Всі, so
        /// at least one row stays checked. The handler detaches itself while it writes cells,
        /// because those writes raise RowChanged again, and re-attaches in finally.
        /// </summary>
        private void StatusDataTable_RowChanged(object sender, DataRowChangeEventArgs e) {
            if(Convert.ToBoolean(e.Row["CHECKED"])) {
                try {
                    this.StatusDataTable.RowChanged -= new DataRowChangeEventHandler(this.StatusDataTable_RowChanged);
                    if(Convert.ToInt32(e.Row["CODE"]) == -15) {
                        this.ucStatus.BeginUpdate();
                        foreach(var row in this.ucStatus.Rows) {
                            if(Convert.ToInt32(row.Cells["CODE"].Value) != -15) {
                                row.Cells["CHECKED"].Value = false;
                            }
                        }
                        this.ucStatus.EndUpdate();
                    } else {
                        this.ucStatus.BeginUpdate();
                        foreach(var row in this.ucStatus.Rows) {
                            if(Convert.ToInt32(row.Cells["CODE"].Value) == -15) {
                                row.Cells["CHECKED"].Value = false;
                            }
                        }
                        this.ucStatus.EndUpdate();
                    }
                } finally {
                    this.StatusDataTable.RowChanged += new DataRowChangeEventHandler(this.StatusDataTable_RowChanged);
                }
            } else {
                // Stays true only if no row is left checked after this uncheck.
                var isSelectedAll = true;
                foreach(var row in this.ucStatus.Rows) {
                    if(Convert.ToBoolean(row.Cells["CHECKED"].Value)) {
                        isSelectedAll = false;
                        break;
                    }
                }
                if(isSelectedAll) {
                    try {
                        this.StatusDataTable.RowChanged -= new DataRowChangeEventHandler(this.StatusDataTable_RowChanged);
                        this.ucStatus.BeginUpdate();
                        foreach(var row in this.ucStatus.Rows) {
                            if(Convert.ToInt32(row.Cells["CODE"].Value) == -15) {
                                row.Cells["CHECKED"].Value = true;
                                break;
                            }
                        }
                        this.ucStatus.EndUpdate();
                    } finally {
                        this.StatusDataTable.RowChanged += new DataRowChangeEventHandler(this.StatusDataTable_RowChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as StatusDataTable_RowChanged, applied to the type list.
        /// </summary>
        private void TypeDataTable_RowChanged(object sender, DataRowChangeEventArgs e) {
            if(Convert.ToBoolean(e.Row["CHECKED"])) {
                try {
                    this.TypeDataTable.RowChanged -= new DataRowChangeEventHandler(this.TypeDataTable_RowChanged);
                    if(Convert.ToInt32(e.Row["CODE"]) == -15) {
                        this.ucType.BeginUpdate();
                        foreach(var row in this.ucType.Rows) {
                            if(Convert.ToInt32(row.Cells["CODE"].Value) != -15) {
                                row.Cells["CHECKED"].Value = false;
                            }
                        }
                        this.ucType.EndUpdate();
                    } else {
                        this.ucType.BeginUpdate();
                        foreach(var row in this.ucType.Rows) {
                            if(Convert.ToInt32(row.Cells["CODE"].Value) == -15) {
                                row.Cells["CHECKED"].Value = false;
                            }
                        }
                        this.ucType.EndUpdate();
                    }
                } finally {
                    this.TypeDataTable.RowChanged += new DataRowChangeEventHandler(this.TypeDataTable_RowChanged);
                }
            } else {
                var isSelectedAll = true;
                foreach(var row in this.ucType.Rows) {
                    if(Convert.ToBoolean(row.Cells["CHECKED"].Value)) {
                        isSelectedAll = false;
                        break;
                    }
                }
                if(isSelectedAll) {
                    try {
                        this.TypeDataTable.RowChanged -= new DataRowChangeEventHandler(this.TypeDataTable_RowChanged);
                        this.ucType.BeginUpdate();
                        foreach(var row in this.ucType.Rows) {
                            if(Convert.ToInt32(row.Cells["CODE"].Value) == -15) {
                                row.Cells["CHECKED"].Value = true;
                                break;
                            }
                        }
                        this.ucType.EndUpdate();
                    } finally {
                        this.TypeDataTable.RowChanged += new DataRowChangeEventHandler(this.TypeDataTable_RowChanged);
                    }
                }
            }
        }

        #region grid controller
        public void show_grid_controller_Execute(ToolBase tool) { this.gridController.Show(); }

        private void exportExcel_Execute(ToolBase tool) {
            // The CHECKED checkbox column is hidden only for the length of the export and shown
            // again afterwards.
            this.grData.DisplayLayout.Bands[0].Columns["CHECKED"].Hidden = true;
            new ExportUltraGridToExcel(this.grData).Export();
            this.grData.DisplayLayout.Bands[0].Columns["CHECKED"].Hidden = false;
        }

        private void select_all_Execute(ToolBase tool) { this.SelectDeselectAllRows(true); }

        private void deselect_Execute(ToolBase tool) { this.SelectDeselectAllRows(false); }

        /// <summary>
        /// Sets the same value in CHECKED on every top-level grid row under a wait indicator, which
        /// the finally block hides.
        /// </summary>
        private void SelectDeselectAllRows(bool select) {
            object waitControl = null;
            try {
                waitControl = Client.Globals.MainWindow.ShowWait("Зачекайте...");
                foreach(var row in this.grData.Rows) {
                    row.Cells["CHECKED"].Value = select;
                }
            } finally {
                if(waitControl != null) {
                    Client.Globals.MainWindow.HideWait(waitControl);
                }
            }
        }

        /// <summary>
        /// Builds a document from the checked rows. An empty grid returns at once, and a grid with
        /// no checked row shows a message instead.
        /// </summary>
        private void addJ1312303_Execute(ToolBase tool) {
            if(this.grData.Rows.Count == 0) {
                return;
            }

            // Commits a checkbox still in edit mode, so the CHECKED values read below include the
            // user's last click.
            this.GridExitEditMode();

            var checkedRows = new List<UltraGridRow>();
            foreach(var row in this.grData.Rows) {
                if((bool)row.Cells["CHECKED"].Value) {
                    checkedRows.Add(row);
                }
            }

            if(checkedRows.Count == 0) {
                MsgBox.Show("Не вибрано жодного рядку.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            var waitControl = Client.Globals.MainWindow.ShowWait(GalsaRix.WaitDocCrt);
            try {
                Application.DoEvents();
                this.CreateDoc(checkedRows);
            } finally {
                Client.Globals.MainWindow.HideWait(waitControl);
                // Rows are unchecked in finally, so the selection is cleared after every attempt,
                // successful or not.
                this.deselect_Execute(null);
            }
        }

        /// <summary>
        /// Creates a monthly document for the current firm and user with the first day of the
        /// current month as its period, fills its TAB1 with one row per checked grid row, and opens
        /// it. Any failure is shown as a message box instead of being thrown.
        /// </summary>
        private void CreateDoc(List<UltraGridRow> checkedRows) {
            try {
                IReps reps = MELVILIAEnvironment.GetObject<IReps>();
                var crtParam = new DocCrtParam();
                var today = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                // The group code depends on whether the current firm is a legal entity; the form
                // code is looked up for today's month.
                crtParam.FormCode = reps.GetFormCodeByGrpCode(ZvitClientInterface.Client.Globals.IsCurrFirmJur ? "J13123" : "F13123", false, false, today);
                crtParam.PerDate = today;
                crtParam.PerType = EPeriodType.Month;
                crtParam.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                crtParam.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                crtParam.CrtUserId = ZvitClientInterface.Client.Globals.UserID;

                var docID = reps.CreateDocument(crtParam);
                var doc = reps.OpenDocument(docID, false);

                var rowInAccTab = doc.GetDocumentInstance().GetTable("TAB1");
                var rowN = 0;
                foreach(var row in checkedRows) {
                    // A row is added only when rowN is not the last existing index. With one row
                    // present, the first checked row fills row 0 without adding anything, and each
                    // later row adds one first.
                    if(rowN != rowInAccTab.GetRowCount() - 1) {
                        rowInAccTab.NewRow();
                    }
                    // The goods code is used when present; otherwise the service code is taken.
                    var excpRule = (row.Cells["UKTZED"].Value != DBNull.Value) ? row.Cells["UKTZED"].Value : row.Cells["SERVICECODE"].Value;
                    // Issued rows write to TAB1_A3 and all others to TAB1_A2.
                    if((row.Cells["ROUTENAME"].Value).ToString().Trim() == "Виданий") {
                        rowInAccTab.GetRow(rowN).SetValue("TAB1_A3", excpRule);
                    } else {
                        rowInAccTab.GetRow(rowN).SetValue("TAB1_A2", excpRule);
                    }
                    rowN++;
                }

                UCDocMain2.OpenDocView(doc, SubSystems.ReportingGrJ);
            } catch(Exception ex) {
                // The inner exception's message is preferred when there is one.
                var message = ex.Message;
                if(ex.InnerException != null) {
                    message = ex.InnerException.Message;
                }
                MsgBox.Show(message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ends cell editing and pushes pending cell values to the data source.
        /// </summary>
        private void GridExitEditMode() {
            this.grData.PerformAction(UltraGridAction.ExitEditMode);
            this.grData.UpdateData();
        }

        private void ubAddJ1312303_Click(object sender, EventArgs e) {
            this.addJ1312303_Execute(null);
        }

        /// <summary>
        /// Tracks whether row filtering is on, so that UpdateMenu can set the filter tools to
        /// match.
        /// </summary>
        private bool _GridFilterEnabled;
        private void filter_on_Execute(ToolBase tool) {
            this.gridController.FilterOn();
            this._GridFilterEnabled = true;
        }

        private void filter_off_Execute(ToolBase tool) {
            this.gridController.FilterOff();
            this._GridFilterEnabled = false;
        }
        #endregion

        /// <summary>
        /// Keeps the hint label centred, e.g. a grid 789 wide and a label 588 wide give x = 100.
        /// </summary>
        private void grData_Resize(object sender, EventArgs e) {
            var x = (this.grData.ClientSize.Width - this.ulLb_infGrid.Width) / 2;
            var y = (this.grData.ClientSize.Height - this.ulLb_infGrid.Height) / 2;
            this.ulLb_infGrid.Location = new Point(x, y);
        }

        /// <summary>
        /// Opens details for the active row, reusing the period, partner, type and status values
        /// from the last FillFilter. The fields that describe a single row are reset and then
        /// filled from that row's cells.
        /// </summary>
        private void evalbyucgs_details_Execute(ToolBase tool) {
            if(this.grData.ActiveRow == null) {
                return;
            }

            filter.IsDetails = true;
            filter.Route = 0;            
            filter.UKTZED = string.Empty;
            filter.ServiceCode = string.Empty;
            filter.Description = string.Empty;
            filter.Unit = string.Empty;
            filter.InAccTab = string.Empty;
            filter.IsRisk = false;

            foreach(var item in this.grData.ActiveRow.Cells) {
                // Null and DBNull cells are skipped, so their fields keep the reset values set
                // above.
                if(item == null || item.Value == null || item.Value == DBNull.Value) {
                    continue;
                }

                switch(item.Column.Key) {
                    // Matches the route option indexes: 1 for Отриманий and 2 for any other text.
                    case "ROUTENAME": filter.Route = (item.Value).ToString() == "Отриманий" ? 1 : 2; break;
                    case "UKTZED": filter.UKTZED = (item.Value).ToString(); break;
                    case "SERVICECODE": filter.ServiceCode = (item.Value).ToString(); break;
                    case "DESCRIPTION": filter.Description = (item.Value).ToString(); break;
                    case "UNIT": filter.Unit = (item.Value).ToString(); break;
                    case "INACCTAB": filter.InAccTab = (item.Value).ToString(); break;
                    // Any non-null RISK value marks the details query as risky, whatever its text.
                    case "RISK": filter.IsRisk = true; break;
                }
            }

            UCEvalByUCGSDetails.Run(filter);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private ZvitClientInterface.ZvitColorPanel zvitClrPnlLeft;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.SimpleButton ubShow;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.Misc.UltraGroupBox ugRoute;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uOpSetRoute;
        private Infragistics.Win.Misc.UltraLabel documentDate_ultraLabel;
        private Infragistics.Win.Misc.UltraLabel ulType;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteEnd;
        private Infragistics.Win.Misc.UltraLabel ulServiceCode;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteStart;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucPeriodYear;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucPeriodMonth;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uOpSetPeriod;
        private Infragistics.Win.Misc.UltraLabel ulUKTZED;
        private Infragistics.Win.Misc.UltraLabel ulStatus;
        private System.Windows.Forms.Panel panel2;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel2;
        private Infragistics.Win.Misc.UltraLabel ulPartnerIND;
        private Infragistics.Win.Misc.UltraLabel ulPartnerName;
        private Infragistics.Win.Misc.UltraLabel ulPartnerEDRPOU;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePartnerEDRPOU;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePartnerName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePartnerIND;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteUKTZED;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteServiceCode;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private Infragistics.Win.UltraWinGrid.UltraGrid grData;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucStatus;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucType;
        private DevExpress.XtraEditors.SimpleButton ubAddJ1312303;
        private DevExpress.XtraEditors.SimpleButton ubCustDeclar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel ulLb_infGrid;

        /// <summary>
        /// Releases the designer container's components before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The type and status combos are checked lists bound to the CHECKED
        /// column, showing VCODE and using CODE as the value. uOpSetPeriod's DataValue strings are
        /// the ones FillFilter and uOpSetPeriod_ValueChanged match. FillFilter reads uOpSetRoute's
        /// item order as the route index.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VCODE", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED", 3);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VCODE", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED", 3);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("EvalByUCGS", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RISK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTENAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UKTZED");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SERVICECODE");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DESCRIPTION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UNIT");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VOLUME");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUPPLY");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDV_7PERECENT");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDV_14PERECENT");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDV_20PERECENT");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INACCTAB");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CNTPN");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CNTRK");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CNTMD");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zvitClrPnlLeft = new ZvitClientInterface.ZvitColorPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ucStatus = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.uteServiceCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteUKTZED = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.utePartnerName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utePartnerIND = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utePartnerEDRPOU = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulPartnerIND = new Infragistics.Win.Misc.UltraLabel();
            this.ulPartnerName = new Infragistics.Win.Misc.UltraLabel();
            this.ulPartnerEDRPOU = new Infragistics.Win.Misc.UltraLabel();
            this.zvitColorLabel2 = new ZvitClientInterface.ZvitColorLabel();
            this.ulUKTZED = new Infragistics.Win.Misc.UltraLabel();
            this.ulStatus = new Infragistics.Win.Misc.UltraLabel();
            this.ugRoute = new Infragistics.Win.Misc.UltraGroupBox();
            this.uOpSetRoute = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.documentDate_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ulType = new Infragistics.Win.Misc.UltraLabel();
            this.udteEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ulServiceCode = new Infragistics.Win.Misc.UltraLabel();
            this.udteStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ucPeriodYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucPeriodMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uOpSetPeriod = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ubShow = new DevExpress.XtraEditors.SimpleButton();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ulLb_infGrid = new Infragistics.Win.Misc.UltraLabel();
            this.grData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ubAddJ1312303 = new DevExpress.XtraEditors.SimpleButton();
            this.ubCustDeclar = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            this.zvitClrPnlLeft.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteServiceCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteUKTZED)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utePartnerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePartnerIND)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePartnerEDRPOU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugRoute)).BeginInit();
            this.ugRoute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uOpSetRoute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucPeriodYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucPeriodMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uOpSetPeriod)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grData)).BeginInit();
            this.panel6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.zvitClrPnlLeft);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(255, 906);
            this.panel1.TabIndex = 0;
            // 
            // zvitClrPnlLeft
            // 
            this.zvitClrPnlLeft.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            this.zvitClrPnlLeft.Controls.Add(this.panel3);
            this.zvitClrPnlLeft.Controls.Add(this.panel4);
            this.zvitClrPnlLeft.Controls.Add(this.zvitColorLabel1);
            this.zvitClrPnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zvitClrPnlLeft.Location = new System.Drawing.Point(0, 0);
            this.zvitClrPnlLeft.Name = "zvitClrPnlLeft";
            this.zvitClrPnlLeft.Padding = new System.Windows.Forms.Padding(6);
            this.zvitClrPnlLeft.Size = new System.Drawing.Size(255, 906);
            this.zvitClrPnlLeft.TabIndex = 22;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.Controls.Add(this.ucType);
            this.panel3.Controls.Add(this.ucStatus);
            this.panel3.Controls.Add(this.uteServiceCode);
            this.panel3.Controls.Add(this.uteUKTZED);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.ulUKTZED);
            this.panel3.Controls.Add(this.ulStatus);
            this.panel3.Controls.Add(this.ugRoute);
            this.panel3.Controls.Add(this.documentDate_ultraLabel);
            this.panel3.Controls.Add(this.ulType);
            this.panel3.Controls.Add(this.udteEnd);
            this.panel3.Controls.Add(this.ulServiceCode);
            this.panel3.Controls.Add(this.udteStart);
            this.panel3.Controls.Add(this.ucPeriodYear);
            this.panel3.Controls.Add(this.ucPeriodMonth);
            this.panel3.Controls.Add(this.ultraLabel1);
            this.panel3.Controls.Add(this.uOpSetPeriod);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(6, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(243, 787);
            this.panel3.TabIndex = 30;
            // 
            // ucType
            // 
            this.ucType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ucType.CheckedListSettings.CheckStateMember = "CHECKED";
            this.ucType.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.ucType.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ucType.CheckedListSettings.ListSeparator = ",";
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucType.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.DataType = typeof(int);
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Код";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 95;
            ultraGridColumn3.Header.Caption = "Назва";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 200;
            ultraGridColumn4.Header.Caption = "*";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Width = 25;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.ucType.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ucType.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ucType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucType.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ucType.DisplayLayout.MaxColScrollRegions = 1;
            this.ucType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucType.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucType.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ucType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ucType.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucType.DisplayLayout.Override.CellAppearance = appearance8;
            this.ucType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucType.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ucType.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ucType.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ucType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ucType.DisplayLayout.Override.RowAppearance = appearance11;
            this.ucType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucType.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ucType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucType.DisplayMember = "VCODE";
            this.ucType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucType.Location = new System.Drawing.Point(6, 160);
            this.ucType.Name = "ucType";
            this.ucType.Size = new System.Drawing.Size(230, 22);
            this.ucType.TabIndex = 63;
            this.ucType.ValueMember = "CODE";
            // 
            // ucStatus
            // 
            this.ucStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ucStatus.CheckedListSettings.CheckStateMember = "CHECKED";
            this.ucStatus.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.ucStatus.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ucStatus.CheckedListSettings.ListSeparator = ",";
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucStatus.DisplayLayout.Appearance = appearance13;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn5.DataType = typeof(int);
            ultraGridColumn5.Header.Caption = "";
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.Caption = "Код";
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Width = 95;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn7.Header.Caption = "Назва";
            ultraGridColumn7.Header.VisiblePosition = 3;
            ultraGridColumn7.Width = 200;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn8.Header.Caption = "*";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Width = 25;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            this.ucStatus.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ucStatus.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucStatus.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ucStatus.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucStatus.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ucStatus.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucStatus.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ucStatus.DisplayLayout.MaxColScrollRegions = 1;
            this.ucStatus.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucStatus.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucStatus.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ucStatus.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucStatus.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.ucStatus.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucStatus.DisplayLayout.Override.CellAppearance = appearance20;
            this.ucStatus.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucStatus.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ucStatus.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.ucStatus.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ucStatus.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucStatus.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ucStatus.DisplayLayout.Override.RowAppearance = appearance23;
            this.ucStatus.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucStatus.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ucStatus.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucStatus.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucStatus.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucStatus.DisplayMember = "VCODE";
            this.ucStatus.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucStatus.Location = new System.Drawing.Point(6, 210);
            this.ucStatus.Name = "ucStatus";
            this.ucStatus.Size = new System.Drawing.Size(230, 22);
            this.ucStatus.TabIndex = 62;
            this.ucStatus.ValueMember = "CODE";
            // 
            // uteServiceCode
            // 
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            this.uteServiceCode.ButtonsRight.Add(editorButton1);
            this.uteServiceCode.ButtonsRight.Add(editorButton2);
            this.uteServiceCode.Location = new System.Drawing.Point(6, 310);
            this.uteServiceCode.Name = "uteServiceCode";
            this.uteServiceCode.NullText = "Всі";
            this.uteServiceCode.ReadOnly = true;
            this.uteServiceCode.Size = new System.Drawing.Size(230, 21);
            this.uteServiceCode.TabIndex = 61;
            this.uteServiceCode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteServiceCode_EditorButtonClick);
            // 
            // uteUKTZED
            // 
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton4.Key = "del";
            editorButton4.Text = " X ";
            this.uteUKTZED.ButtonsRight.Add(editorButton3);
            this.uteUKTZED.ButtonsRight.Add(editorButton4);
            this.uteUKTZED.Location = new System.Drawing.Point(6, 260);
            this.uteUKTZED.Name = "uteUKTZED";
            this.uteUKTZED.NullText = "Всі";
            this.uteUKTZED.ReadOnly = true;
            this.uteUKTZED.Size = new System.Drawing.Size(230, 21);
            this.uteUKTZED.TabIndex = 60;
            this.uteUKTZED.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteUKTZED_EditorButtonClick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.utePartnerName);
            this.panel2.Controls.Add(this.utePartnerIND);
            this.panel2.Controls.Add(this.utePartnerEDRPOU);
            this.panel2.Controls.Add(this.ulPartnerIND);
            this.panel2.Controls.Add(this.ulPartnerName);
            this.panel2.Controls.Add(this.ulPartnerEDRPOU);
            this.panel2.Controls.Add(this.zvitColorLabel2);
            this.panel2.Location = new System.Drawing.Point(0, 490);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(243, 149);
            this.panel2.TabIndex = 31;
            // 
            // utePartnerName
            // 
            editorButton5.Key = "show";
            editorButton5.Text = "...";
            editorButton6.Key = "del";
            editorButton6.Text = " X ";
            this.utePartnerName.ButtonsRight.Add(editorButton5);
            this.utePartnerName.ButtonsRight.Add(editorButton6);
            this.utePartnerName.Location = new System.Drawing.Point(68, 62);
            this.utePartnerName.Name = "utePartnerName";
            this.utePartnerName.ReadOnly = true;
            this.utePartnerName.Size = new System.Drawing.Size(168, 21);
            this.utePartnerName.TabIndex = 59;
            this.utePartnerName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePartner_EditorButtonClick);
            // 
            // utePartnerIND
            // 
            editorButton7.Key = "show";
            editorButton7.Text = "...";
            editorButton8.Key = "del";
            editorButton8.Text = " X ";
            this.utePartnerIND.ButtonsRight.Add(editorButton7);
            this.utePartnerIND.ButtonsRight.Add(editorButton8);
            this.utePartnerIND.Location = new System.Drawing.Point(68, 92);
            this.utePartnerIND.Name = "utePartnerIND";
            this.utePartnerIND.ReadOnly = true;
            this.utePartnerIND.Size = new System.Drawing.Size(168, 21);
            this.utePartnerIND.TabIndex = 58;
            this.utePartnerIND.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePartner_EditorButtonClick);
            // 
            // utePartnerEDRPOU
            // 
            editorButton9.Key = "show";
            editorButton9.Text = "...";
            editorButton10.Key = "del";
            editorButton10.Text = " X ";
            this.utePartnerEDRPOU.ButtonsRight.Add(editorButton9);
            this.utePartnerEDRPOU.ButtonsRight.Add(editorButton10);
            this.utePartnerEDRPOU.Location = new System.Drawing.Point(68, 32);
            this.utePartnerEDRPOU.Name = "utePartnerEDRPOU";
            this.utePartnerEDRPOU.ReadOnly = true;
            this.utePartnerEDRPOU.Size = new System.Drawing.Size(168, 21);
            this.utePartnerEDRPOU.TabIndex = 57;
            this.utePartnerEDRPOU.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePartner_EditorButtonClick);
            // 
            // ulPartnerIND
            // 
            this.ulPartnerIND.AutoSize = true;
            this.ulPartnerIND.Location = new System.Drawing.Point(6, 95);
            this.ulPartnerIND.Name = "ulPartnerIND";
            this.ulPartnerIND.Size = new System.Drawing.Size(27, 14);
            this.ulPartnerIND.TabIndex = 56;
            this.ulPartnerIND.Text = "ІПН:";
            // 
            // ulPartnerName
            // 
            this.ulPartnerName.AutoSize = true;
            this.ulPartnerName.Location = new System.Drawing.Point(6, 65);
            this.ulPartnerName.Name = "ulPartnerName";
            this.ulPartnerName.Size = new System.Drawing.Size(40, 14);
            this.ulPartnerName.TabIndex = 55;
            this.ulPartnerName.Text = "Назва:";
            // 
            // ulPartnerEDRPOU
            // 
            this.ulPartnerEDRPOU.AutoSize = true;
            this.ulPartnerEDRPOU.Location = new System.Drawing.Point(6, 35);
            this.ulPartnerEDRPOU.Name = "ulPartnerEDRPOU";
            this.ulPartnerEDRPOU.Size = new System.Drawing.Size(56, 14);
            this.ulPartnerEDRPOU.TabIndex = 53;
            this.ulPartnerEDRPOU.Text = "ЄДРПОУ:";
            // 
            // zvitColorLabel2
            // 
            appearance25.BackColor = System.Drawing.Color.FromArgb(226, 232, 240);
            appearance25.FontData.SizeInPoints = 10F;
            appearance25.TextHAlignAsString = "Center";
            appearance25.TextVAlignAsString = "Middle";
            this.zvitColorLabel2.Appearance = appearance25;
            this.zvitColorLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.zvitColorLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel2.Location = new System.Drawing.Point(0, 0);
            this.zvitColorLabel2.Name = "zvitColorLabel2";
            this.zvitColorLabel2.Size = new System.Drawing.Size(243, 28);
            this.zvitColorLabel2.TabIndex = 54;
            this.zvitColorLabel2.Text = "Контрагент";
            // 
            // ulUKTZED
            // 
            this.ulUKTZED.AutoSize = true;
            this.ulUKTZED.Location = new System.Drawing.Point(6, 240);
            this.ulUKTZED.Name = "ulUKTZED";
            this.ulUKTZED.Size = new System.Drawing.Size(118, 14);
            this.ulUKTZED.TabIndex = 49;
            this.ulUKTZED.Text = "Код товару УКТ ЗЕД:";
            // 
            // ulStatus
            // 
            this.ulStatus.AutoSize = true;
            this.ulStatus.Location = new System.Drawing.Point(6, 190);
            this.ulStatus.Name = "ulStatus";
            this.ulStatus.Size = new System.Drawing.Size(44, 14);
            this.ulStatus.TabIndex = 47;
            this.ulStatus.Text = "Статус:";
            // 
            // ugRoute
            // 
            this.ugRoute.Controls.Add(this.uOpSetRoute);
            this.ugRoute.Location = new System.Drawing.Point(6, 340);
            this.ugRoute.Name = "ugRoute";
            this.ugRoute.Size = new System.Drawing.Size(230, 95);
            this.ugRoute.TabIndex = 46;
            this.ugRoute.Text = "Напрямок";
            // 
            // uOpSetRoute
            // 
            this.uOpSetRoute.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uOpSetRoute.CheckedIndex = 0;
            valueListItem1.DataValue = ((byte)(0));
            valueListItem1.DisplayText = "Всі";
            valueListItem2.DataValue = ((byte)(6));
            valueListItem2.DisplayText = "Отримані";
            valueListItem3.DataValue = ((byte)(0));
            valueListItem3.DisplayText = "Видані";
            this.uOpSetRoute.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uOpSetRoute.ItemSpacingVertical = 10;
            this.uOpSetRoute.Location = new System.Drawing.Point(6, 19);
            this.uOpSetRoute.Name = "uOpSetRoute";
            this.uOpSetRoute.Size = new System.Drawing.Size(150, 70);
            this.uOpSetRoute.TabIndex = 47;
            this.uOpSetRoute.Text = "Всі";
            // 
            // documentDate_ultraLabel
            // 
            this.documentDate_ultraLabel.AutoSize = true;
            this.documentDate_ultraLabel.Location = new System.Drawing.Point(6, 6);
            this.documentDate_ultraLabel.Name = "documentDate_ultraLabel";
            this.documentDate_ultraLabel.Size = new System.Drawing.Size(93, 14);
            this.documentDate_ultraLabel.TabIndex = 22;
            this.documentDate_ultraLabel.Text = "Дата документа:";
            // 
            // ulType
            // 
            this.ulType.AutoSize = true;
            this.ulType.Location = new System.Drawing.Point(6, 140);
            this.ulType.Name = "ulType";
            this.ulType.Size = new System.Drawing.Size(27, 14);
            this.ulType.TabIndex = 39;
            this.ulType.Text = "Тип:";
            // 
            // udteEnd
            // 
            this.udteEnd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.udteEnd.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udteEnd.FormatString = "dd.MM.yyyy";
            this.udteEnd.Location = new System.Drawing.Point(133, 104);
            this.udteEnd.Name = "udteEnd";
            this.udteEnd.Size = new System.Drawing.Size(105, 21);
            this.udteEnd.TabIndex = 29;
            this.udteEnd.Value = null;
            // 
            // ulServiceCode
            // 
            this.ulServiceCode.AutoSize = true;
            this.ulServiceCode.Location = new System.Drawing.Point(6, 290);
            this.ulServiceCode.Name = "ulServiceCode";
            this.ulServiceCode.Size = new System.Drawing.Size(108, 14);
            this.ulServiceCode.TabIndex = 37;
            this.ulServiceCode.Text = "Код послуги ДКПП:";
            // 
            // udteStart
            // 
            this.udteStart.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udteStart.FormatString = "dd.MM.yyyy";
            this.udteStart.Location = new System.Drawing.Point(6, 104);
            this.udteStart.Name = "udteStart";
            this.udteStart.Size = new System.Drawing.Size(105, 21);
            this.udteStart.TabIndex = 28;
            this.udteStart.Value = null;
            // 
            // ucPeriodYear
            // 
            this.ucPeriodYear.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ucPeriodYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ucPeriodYear.Location = new System.Drawing.Point(133, 48);
            this.ucPeriodYear.Name = "ucPeriodYear";
            this.ucPeriodYear.Size = new System.Drawing.Size(105, 21);
            this.ucPeriodYear.TabIndex = 36;
            // 
            // ucPeriodMonth
            // 
            this.ucPeriodMonth.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ucPeriodMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ucPeriodMonth.Location = new System.Drawing.Point(6, 48);
            this.ucPeriodMonth.Name = "ucPeriodMonth";
            this.ucPeriodMonth.Size = new System.Drawing.Size(105, 21);
            this.ucPeriodMonth.TabIndex = 36;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(113, 104);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(11, 14);
            this.ultraLabel1.TabIndex = 35;
            this.ultraLabel1.Text = "—";
            // 
            // uOpSetPeriod
            // 
            this.uOpSetPeriod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uOpSetPeriod.CheckedIndex = 0;
            valueListItem4.DataValue = "За період";
            valueListItem4.DisplayText = "";
            valueListItem5.DataValue = "Інтервал";
            this.uOpSetPeriod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.uOpSetPeriod.ItemSpacingVertical = 40;
            this.uOpSetPeriod.Location = new System.Drawing.Point(6, 8);
            this.uOpSetPeriod.Name = "uOpSetPeriod";
            this.uOpSetPeriod.Size = new System.Drawing.Size(150, 108);
            this.uOpSetPeriod.TabIndex = 42;
            this.uOpSetPeriod.Text = "За період";
            this.uOpSetPeriod.ValueChanged += new System.EventHandler(this.uOpSetPeriod_ValueChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Window;
            this.panel4.Controls.Add(this.ubShow);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(6, 821);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(243, 79);
            this.panel4.TabIndex = 29;
            // 
            // ubShow
            // 
            this.ubShow.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ubShow.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubShow.Appearance.Options.UseFont = true;
            this.ubShow.Location = new System.Drawing.Point(46, 22);
            this.ubShow.Name = "ubShow";
            this.ubShow.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubShow.Size = new System.Drawing.Size(148, 33);
            this.ubShow.TabIndex = 21;
            this.ubShow.Text = "Показати";
            this.ubShow.Click += new System.EventHandler(this.ubShow_Click);
            // 
            // zvitColorLabel1
            // 
            appearance26.BackColor = System.Drawing.Color.FromArgb(226, 232, 240);
            appearance26.FontData.SizeInPoints = 10F;
            appearance26.TextHAlignAsString = "Center";
            appearance26.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance26;
            this.zvitColorLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(6, 6);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(243, 28);
            this.zvitColorLabel1.TabIndex = 27;
            this.zvitColorLabel1.Text = "Документ";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ulLb_infGrid);
            this.panel5.Controls.Add(this.grData);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(255, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel5.Size = new System.Drawing.Size(795, 906);
            this.panel5.TabIndex = 20;
            // 
            // ulLb_infGrid
            // 
            appearance27.TextHAlignAsString = "Center";
            this.ulLb_infGrid.Appearance = appearance27;
            this.ulLb_infGrid.Enabled = false;
            this.ulLb_infGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulLb_infGrid.Location = new System.Drawing.Point(120, 308);
            this.ulLb_infGrid.Name = "ulLb_infGrid";
            this.ulLb_infGrid.Size = new System.Drawing.Size(588, 24);
            this.ulLb_infGrid.TabIndex = 26;
            this.ulLb_infGrid.Text = "Налаштуйте фільтр та натисніть \"Показати\"";
            // 
            // grData
            // 
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn9.Header.Caption = "";
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn10.Header.Caption = "Ризиковий УКТЗЕД";
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn11.Header.Caption = "Напрямок (Отриманий/Виданий)";
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance28.TextHAlignAsString = "Center";
            ultraGridColumn12.CellAppearance = appearance28;
            ultraGridColumn12.Header.Caption = "Код товару УКТ ЗЕД";
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance29.TextHAlignAsString = "Center";
            ultraGridColumn13.CellAppearance = appearance29;
            ultraGridColumn13.Header.Caption = "Код послуги ДКПП";
            ultraGridColumn13.Header.VisiblePosition = 4;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn14.Header.Caption = "Опис товарів/послуг";
            ultraGridColumn14.Header.VisiblePosition = 5;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance30.TextHAlignAsString = "Center";
            ultraGridColumn15.CellAppearance = appearance30;
            ultraGridColumn15.Header.Caption = "Умовні одиниці";
            ultraGridColumn15.Header.VisiblePosition = 6;
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance31.TextHAlignAsString = "Right";
            ultraGridColumn16.CellAppearance = appearance31;
            ultraGridColumn16.Header.Caption = "Об’єм/обсяг";
            ultraGridColumn16.Header.VisiblePosition = 7;
            ultraGridColumn16.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance32.TextHAlignAsString = "Right";
            ultraGridColumn17.CellAppearance = appearance32;
            ultraGridColumn17.Header.Caption = "Обсяг постачання, грн";
            ultraGridColumn17.Header.VisiblePosition = 8;
            ultraGridColumn17.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance33.TextHAlignAsString = "Right";
            ultraGridColumn18.CellAppearance = appearance33;
            ultraGridColumn18.Format = "#0.000000";
            ultraGridColumn18.Header.Caption = "Сума ПДВ 7%, грн";
            ultraGridColumn18.Header.VisiblePosition = 9;
            ultraGridColumn18.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance34.TextHAlignAsString = "Right";
            ultraGridColumn19.CellAppearance = appearance34;
            ultraGridColumn19.Format = "#0.000000";
            ultraGridColumn19.Header.Caption = "Сума ПДВ 14%, грн";
            ultraGridColumn19.Header.VisiblePosition = 10;
            ultraGridColumn19.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance35.TextHAlignAsString = "Right";
            ultraGridColumn20.CellAppearance = appearance35;
            ultraGridColumn20.Format = "#0.000000";
            ultraGridColumn20.Header.Caption = "Сума ПДВ 20%, грн";
            ultraGridColumn20.Header.VisiblePosition = 11;
            ultraGridColumn20.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance36.TextHAlignAsString = "Center";
            ultraGridColumn21.CellAppearance = appearance36;
            ultraGridColumn21.Header.Caption = "Код враховано в Таблиці даних платника";
            ultraGridColumn21.Header.VisiblePosition = 12;
            ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance37.TextHAlignAsString = "Right";
            ultraGridColumn22.CellAppearance = appearance37;
            ultraGridColumn22.Header.Caption = "Кількість ПН";
            ultraGridColumn22.Header.VisiblePosition = 13;
            ultraGridColumn23.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance38.TextHAlignAsString = "Right";
            ultraGridColumn23.CellAppearance = appearance38;
            ultraGridColumn23.Header.Caption = "Кількість РК";
            ultraGridColumn23.Header.VisiblePosition = 14;
            ultraGridColumn24.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance39.TextHAlignAsString = "Right";
            ultraGridColumn24.CellAppearance = appearance39;
            ultraGridColumn24.Header.Caption = "Кількість МД";
            ultraGridColumn24.Header.VisiblePosition = 15;
            ultraGridBand3.Columns.AddRange(new object[] {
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
            ultraGridColumn24});
            ultraGridBand3.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand3.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand3.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grData.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grData.DisplayLayout.GroupByBox.Hidden = true;
            this.grData.DisplayLayout.MaxColScrollRegions = 1;
            this.grData.DisplayLayout.MaxRowScrollRegions = 1;
            this.grData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grData.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.grData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grData.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.grData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grData.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            appearance40.BorderColor = System.Drawing.Color.Silver;
            this.grData.DisplayLayout.Override.RowAppearance = appearance40;
            this.grData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grData.Location = new System.Drawing.Point(6, 44);
            this.grData.Name = "grData";
            this.grData.Size = new System.Drawing.Size(789, 862);
            this.grData.TabIndex = 0;
            this.grData.Text = "ultraGrid1";
            this.grData.Resize += new System.EventHandler(this.grData_Resize);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tableLayoutPanel1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(6, 0);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel6.Size = new System.Drawing.Size(789, 44);
            this.panel6.TabIndex = 23;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel1.Controls.Add(this.ubAddJ1312303, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ubCustDeclar, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(783, 44);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // ubAddJ1312303
            // 
            this.ubAddJ1312303.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ubAddJ1312303.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubAddJ1312303.Appearance.Options.UseFont = true;
            this.ubAddJ1312303.Location = new System.Drawing.Point(5, 5);
            this.ubAddJ1312303.Name = "ubAddJ1312303";
            this.ubAddJ1312303.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubAddJ1312303.Size = new System.Drawing.Size(290, 33);
            this.ubAddJ1312303.TabIndex = 22;
            this.ubAddJ1312303.Text = "Створити Таблицю даних платника ПДВ";
            this.ubAddJ1312303.Click += new System.EventHandler(this.ubAddJ1312303_Click);
            // 
            // ubCustDeclar
            // 
            this.ubCustDeclar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ubCustDeclar.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubCustDeclar.Appearance.Options.UseFont = true;
            this.ubCustDeclar.Location = new System.Drawing.Point(559, 5);
            this.ubCustDeclar.Name = "ubCustDeclar";
            this.ubCustDeclar.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCustDeclar.Size = new System.Drawing.Size(197, 33);
            this.ubCustDeclar.TabIndex = 22;
            this.ubCustDeclar.Text = "Реєстр митних декларацій";
            this.ubCustDeclar.Click += new System.EventHandler(this.ubCustDeclar_Click);
            // 
            // UCEvalByUCGS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel1);
            this.Name = "UCEvalByUCGS";
            this.Size = new System.Drawing.Size(1050, 906);
            this.panel1.ResumeLayout(false);
            this.zvitClrPnlLeft.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteServiceCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteUKTZED)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utePartnerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePartnerIND)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePartnerEDRPOU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugRoute)).EndInit();
            this.ugRoute.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uOpSetRoute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucPeriodYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucPeriodMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uOpSetPeriod)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grData)).EndInit();
            this.panel6.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
