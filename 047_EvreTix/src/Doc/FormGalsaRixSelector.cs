/*
 * Shows a dialog that loads report rows for the current firm over the period picked in the period
 * and year combos, lets the user tick rows, and on OK returns the ticked codes in CardCodes.
 * Loading runs on a worker thread while the UI thread polls it and pumps messages, showing a wait
 * window once it runs longer than a second. Subscribers to RowFilter can drop rows before they are
 * added. Each combo change reloads, and a version counter discards results from loads that were
 * overtaken by a newer one.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using ZvitData;

namespace EvreTix.Doc
{
    /// <summary>
    /// Выбор отчетов
    /// </summary>
    public partial class FormGalsaRixSelector : FormZBase
    {
        private bool _hideDate;
        public bool HideDate
        {
            get { return _hideDate; }
            // Hiding the toolbar does not reload; the hidden combos still supply the period used
            // by LoadData.
            set { _hideDate = value; tsPeriods.Visible = !_hideDate; }
        }

        /// <summary>
        /// Raised on the worker thread in LoadData, once per source row; setting RowFiltered skips
        /// that row.
        /// </summary>
        public event EventHandler<RowFilterEventArgs> RowFilter;

        /// <summary>
        /// Passes beginYear 0 through to InitCombos.
        /// </summary>
        public FormGalsaRixSelector(DateTime perDate) : this(perDate, 0) { }
        public FormGalsaRixSelector(int beginYear): this(DateTime.Today, beginYear) { }
        /// <summary>
        /// Cleared on every close and filled only when the dialog closes with OK, so a cancelled
        /// dialog leaves it empty.
        /// </summary>
        public List<Int64> CardCodes { get; } = new List<Int64>();
        public PerCombo _PerCombos { get; } = new PerCombo();
        private IReps reps = ObjHelper.GetReps; 

        /// <summary>
        /// Loaded once per form; InitializeRow maps each row's month and period type to a
        /// description from it.
        /// </summary>
        private List<PeriodInfo> periodInfos = ObjHelper.GetReps.GetPeriodList(true);


        /// <summary>
        /// Matched against grid column keys by exact string equality; any column whose key is not
        /// listed is hidden.
        /// </summary>
        readonly List<string> visibleColumnNames = new List<string> {"CHARCODE", "PERIOD", "SELECTED", "NAME", "MODDATE"};

        /// <summary>
        /// Because LoadData pumps messages while waiting, a combo change can start a nested
        /// LoadData; the outer call then sees a newer value here and drops its own table.
        /// </summary>
        private int loadVersion;

        public FormGalsaRixSelector(DateTime perDate, int beginYear)
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.ZVIT)
                Common.UI.CustomControls.SetButtonsStyle(ubtnCancel);
            
            _PerCombos.InitCombos(perDate, EPeriodType.None, tsPeriod /*кмбПериод*/,  tsYear /*кмбГод*/,  true, beginYear, null);
            // Subscribing after InitCombos means any selection it makes does not call LoadData;
            // the first load happens in OnLoad.
            tsPeriod.SelectedIndexChanged += tsPeriod_SelectedIndexChanged;
            tsYear.SelectedIndexChanged += tsYear_SelectedIndexChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Loading before base.OnLoad binds the grid before Load handlers run.
            LoadData();
            
            base.OnLoad(e);
        }

        private void LoadData()
        {
            var data = new RepDS.REPRST2DataTable();
            var version = ++loadVersion;

            // Defaults to false so the bool cast in FormClosing holds for every row.
            var checkedColumn = data.Columns.Add("SELECTED");
            checkedColumn.Caption = "Вибір";
            checkedColumn.DataType = typeof(bool);
            checkedColumn.DefaultValue = false;

            var perCol = data.Columns.Add("PERIOD");
            perCol.Caption = "Період";
            perCol.DataType = typeof(string);
            perCol.DefaultValue = string.Empty;
            // Puts PERIOD at MODDATE's position, shifting MODDATE one place right.
            perCol.SetOrdinal(data.MODDATEColumn.Ordinal);


            object _dlg = null;
            try
            {

                Thread add = new Thread(() =>
                {
                    try
                    {
                        var rep5Params = new RepListForSignRstParams5 { IDOrg = Client.Globals.CurrentFirm };

                        if (_PerCombos == null)
                        {
                            rep5Params.PerType = EPeriodType.None;
                            rep5Params.PerDateBeg = DateTime.Now;
                            rep5Params.PerDateEnd = new DateTime(DateTime.Now.Year, 12, 31);

                        }
                        else
                        {
                            rep5Params.PerType = _PerCombos.PerType;
                            rep5Params.PerDateBeg = _PerCombos.PerDate;
                            // For EPeriodType.None the range is widened to the end of the chosen
                            // year, e.g. a period date in 2023 gives an end of 31.12.2023.
                            if (_PerCombos.PerType == EPeriodType.None)
                                rep5Params.PerDateEnd = new DateTime(_PerCombos.PerDate.Year, 12, 31);
                        }

                        rep5Params.SignStates.Add(Convert.ToInt32(DocSendStt.Approved));
                        rep5Params.SignStates.Add(Convert.ToInt32(DocSendStt.FinallyApproved));

                        // Only rows in the two sign states added above are requested.
                        foreach (DataRow rstRow in reps.GetRepRst5(rep5Params, Client.Globals.UserID, true, false))
                        {
                            var args = new RowFilterEventArgs(rstRow);

                            RowFilter?.Invoke(this, args);
                            if (args.RowFiltered) continue;

                            var row = data.NewREPRST2Row();

                            foreach (DataColumn c in data.Columns)
                            {
                                if (c.ColumnName == "SELECTED") continue;
                                if (c.ColumnName == "PERIOD") continue;
                                // Copies by column name, so every REPRST2 column must exist in the
                                // source row; a missing one throws, and the rows added so far are
                                // kept.
                                row[c.ColumnName] = rstRow[c.ColumnName];
                            }

                            data.Rows.Add(row);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are only logged; the form then shows whatever rows were added
                        // before the failure.
                        MELVILIA.Config.Logger.LogException(ex);
                    }
                    return;
                });
                add.Start();
                DateTime now = DateTime.Now;
                // Polls every 100 ms; for a 2.5 s load the wait window appears on the first poll
                // after one second has passed.
                while (!add.Join(100))
                {
                    if (_dlg == null)
                    {
                        // если задача выполняется более 1 секунды
                        // то покажем окно ожидания и по-прежнему ждем
                        // завершения потока
                        if ((DateTime.Now - now).TotalSeconds > 1)
                            _dlg = Client.Globals.MainWindow.ShowWindowWait(this, "Зачекайте...");
                    }
                    // Keeps the form responsive while the worker runs, which is also what allows
                    // re-entrant LoadData calls.
                    Application.DoEvents();
                }
            }
            finally
            {
                // отработало - закроем окно ожидания
                if (_dlg != null)
                {
                    Client.Globals.MainWindow.HideWindowWait(_dlg);
                }
            }

            // A stale load returns here without touching the binding.
            if (version != loadVersion) return;
            bsRst.DataSource = data;
            // The grid is bound once; later loads only swap the binding source's table.
            if (ugRst.DataSource == null)
                ugRst.DataSource = bsRst;
        }

        private void tsPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void tsYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void ugRst_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // отображение периода
            var perDate = (DateTime) e.Row.Cells["PERDATE"].Value;
            // If no period info matches, PERIOD keeps its empty default.
            var perType = (EPeriodType) e.Row.Cells["PERTYPE"].Value;
            var per = periodInfos.FirstOrDefault(x => x.PerMonth == perDate.Month && x.PerType == perType);
            if (per == null) return; 
            e.Row.Cells["PERIOD"].Value = per.PerDesc;

        }

        private void ugRst_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            if (e.Layout.Bands!=null)
                foreach (UltraGridBand band in e.Layout.Bands)
                    foreach ( UltraGridColumn c in band.Columns)
                    {
                        if (!visibleColumnNames.Contains(c.Key))
                        {
                            c.Hidden = true;
                            continue;
                        }

                        // Only SELECTED stays editable; other visible columns select the whole row
                        // on click.
                        switch (c.Key)
                        {
                            case "SELECTED":
                                c.Header.VisiblePosition = 0;
                                c.Style = ColumnStyle.CheckBox;
                                break;
                            case "MODDATE":
                                c.Style = ColumnStyle.Date;
                                c.CellClickAction = CellClickAction.RowSelect;
                                c.CellActivation = Activation.NoEdit;
                                break;
                            default:
                                c.CellClickAction = CellClickAction.RowSelect;
                                c.CellActivation = Activation.NoEdit;
                                break;
                        }
                    }
        }

        private void FormGalsaRixSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            CardCodes.Clear();

            if (DialogResult != DialogResult.OK) return;

            // Relies on SELECTED holding a bool in every row, as its default guarantees.
            foreach (var row in ugRst.Rows.Where(x => (bool)x.Cells["SELECTED"].Value))
            {
                CardCodes.Add(Convert.ToInt64(row.Cells["CODE"].Value));
            }
        }

        private void ugRst_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key != "SELECTED") return;
            // Recomputed from all rows on each checkbox change, so OK is enabled only while at
            // least one row is ticked.
            ubtnOk.Enabled = false;
            foreach (var row in ugRst.Rows)
            {
                // For the edited row the cell's Text is read, since the change is read while the
                // edit is still in progress.
                if (Convert.ToBoolean(row == e.Cell.Row ? e.Cell.Text : row.GetCellValue("SELECTED")))
                {
                    ubtnOk.Enabled = true;
                    break;
                }
            }
        }
    }
}
