/*
 * Shows, in an editable grid, the records that INakl returns for the current firm and the period
 * held by the DocNaklRst object, and lets the user tick rows to open, import, delete or
 * bulk-update them. Init drives loading: it saves the grid view, fetches the table, adds local
 * columns, merges positive decisions from IReps, configures columns, then restores the saved view
 * through GridController and sets the filter operators. The period and year combos write the
 * chosen period back to DocNaklRst and call Init again; DocNaklRst events push external period and
 * read-only changes back here. Filter edits in the grid are turned into FilteringConditions, which
 * Init passes to the server only in fake mode. The PERIODCHECK column holds the tick marks that
 * every command method reads after committing the active row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using ZvitInterface.Adm;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface;
using EvreTix.Properties;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Resource;


namespace EvreTix.Nakl
{
    public partial class UCNaklSelect : UserControl, ITabUserControl2
    {
        /// <summary>
        /// When true, UpdateMenu and RefreshView skip merging this control's toolbar into the main
        /// window.
        /// </summary>
        private bool _NewView;
        /// <summary>
        /// Resolved from the environment provider in the constructor with an "as" cast, so it is
        /// null if the provider returns an object of another type.
        /// </summary>
        private INakl NaklIntf;
        private IReps RepsIntf;
        /// <summary>
        /// Holds the period type and date chosen in the two toolstrip combos; the combo handlers,
        /// RefreshLblPeriod and ChangenaklSelect all read the period from here.
        /// </summary>
        public PerCombo PerCombos = null;
        /// <summary>
        /// Supplies the period, the mode flags and the Open, ImportNakl and CloseQuery operations
        /// this control delegates to; cleared in Dispose.
        /// </summary>
        private DocNaklRst FDocNaklRst;
        /// <summary>
        /// Static so that the static CreateValueListForColumn can use the image as well as every
        /// instance's InitializeRow handler.
        /// </summary>
        private static Image imagecs = EvreTix.Properties.Resources.chk2;
        private static Image imageunlock = EvreTix.Properties.Resources.unlock;
        /// <summary>
        /// Created on the first Init call and reused afterwards; it saves and restores the grid
        /// layout and runs searches, so Search needs Init to have run first.
        /// </summary>
        public GridController gridController;
        public UltraGrid FGrid;
        /// <summary>
        /// Keeps the positive-decision table from the latest Init until the next reload replaces
        /// it.
        /// </summary>
        private DataTable _tableP;
        /// <summary>
        /// Static, so every instance shares one value and the latest Init of any instance
        /// overwrites it.
        /// </summary>
        private static int _GridRowCnt;
        /// <summary>
        /// Rebuilt from scratch on every row-filter change; only fake-mode loading hands it to the
        /// server.
        /// </summary>
        private ZvitInterface.FilteringConditions _FilterParams = new ZvitInterface.FilteringConditions();
        /// <summary>
        /// Filters on these columns never become server conditions; PERIODNAME and RSTCODENAME, for
        /// example, are added to the table locally in Init.
        /// </summary>
        private List<string> notFilteredColumNames = new List<string>() {
            "PERIODNAME", "RSTCODENAME", "NAKL_TYPENAME", "REGIMG", "PERIODCHECK", "FIRMNAME", "N4NAME", "TABA6", "CARDFLAGS" };

        /// <summary>
        /// Returns the live condition object rather than a copy, so callers see later rebuilds.
        /// </summary>
        public ZvitInterface.FilteringConditions FilterParams
        {
            get
            {
                return _FilterParams;
            }
        }

        public static int GridRowCnt
        {
            get { return _GridRowCnt; }
            set { _GridRowCnt = value; }
        }


        /// <summary>
        /// Same as the two-argument constructor with newView false, so the toolbar is merged into
        /// the main window.
        /// </summary>
        public UCNaklSelect(DocNaklRst docNaklRst) : this(docNaklRst, false)
        {
        }

        /// <summary>
        /// The order matters here: InitializeComponent must create the combos before PerCombos
        /// fills them, and the designer-attached handlers are detached around InitCombos so that
        /// filling the combos does not fire Init or write a period back to FDocNaklRst before
        /// construction finishes.
        /// </summary>
        public UCNaklSelect(DocNaklRst docNaklRst, bool newView)
        {
            _NewView = newView;
            FDocNaklRst = docNaklRst;
            PerCombos = new PerCombo();
            InitializeComponent();
            NaklIntf = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(INakl)) as INakl;
            RepsIntf = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

            // Attached here rather than in the designer; it rebuilds _FilterParams whenever a
            // column filter is about to change.
            uGrid.BeforeRowFilterChanged += new BeforeRowFilterChangedEventHandler(uGrid_BeforeRowFilterChanged);
            FGrid = uGrid;
            toolStrip1.Visible = false;
            tsComboPeriod.SelectedIndexChanged -= tsComboPeriod_SelectedIndexChanged;
            tsComboYear.SelectedIndexChanged -= tsComboYear_SelectedIndexChanged;
            // Fills both combos from the document's current period; the year argument depends on
            // whether the document is an RVOD one.
            PerCombos.InitCombos(FDocNaklRst.PerDate, FDocNaklRst.PerType, tsComboPeriod, tsComboYear, false,
                FDocNaklRst.IsRVODDoc ? 2015 : 0, null);
            tsComboPeriod.SelectedIndexChanged += tsComboPeriod_SelectedIndexChanged;
            tsComboYear.SelectedIndexChanged += tsComboYear_SelectedIndexChanged;
            // Keeps the combos in step when the document changes the period itself, and switches
            // menu items when it becomes read-only.
            FDocNaklRst.NaklRstEvent += UpdatePerCombos;
            FDocNaklRst.NaklRstReadOnlyEvent += SetReadOnly;
            RefreshLblPeriod();

            imagecs = EvreTix.Properties.Resources.chk2;
            imageunlock = EvreTix.Properties.Resources.unlock;
        }

        /// <summary>
        /// Runs before the grid applies the new filter, so the column being edited still holds its
        /// old conditions; that column's filter is taken from e.NewColumnFilter instead, while
        /// every other band-0 column uses its current filter.
        /// </summary>
        private void uGrid_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
        {
            if (_FilterParams.Count> 0);
                // Cleared on every change because the whole condition set is rebuilt from all
                // columns below.
                _FilterParams.Clear();

            foreach (ColumnFilter cf in uGrid.DisplayLayout.Bands[0].ColumnFilters)
            {
                if (notFilteredColumNames.Contains(cf.Column.Key))
                    continue;
                
                // Swapping in the pending filter makes the rebuilt set match what the grid will
                // show once the change is applied.
                ColumnFilter cfA = cf;
                if (e.NewColumnFilter.Column == cfA.Column)
                    cfA = e.NewColumnFilter;
                if (cfA.FilterConditions.Count == 0)
                    continue;

                foreach (FilterCondition fc in cfA.FilterConditions)
                {
                    // Conditions with no compare value, or one whose text is empty, add nothing to
                    // the set.
                    if (fc.CompareValue == null || fc.CompareValue.ToString().Length == 0)
                        continue;
                    // Operators that GridController says the database cannot evaluate are dropped,
                    // leaving that filter to the grid alone.
                    if (!GridController.IsOperationEnabledInDb(fc))
                        continue;

                    // The displayed type name is mapped to the integer NAKL_TYPE column: the one
                    // matching literal gives NAKL_TYPE = 1, and any other text gives NAKL_TYPE <>
                    // 1.
                    if (cfA.Column.Key == "NAKL_TYPENAME" )
                    {
                        if (fc.CompareValue != null && fc.CompareValue.ToString() == "Виданий")
                            _FilterParams.AddCond("NAKL_TYPE", FilteringConditionDataType.INT, RstCommon.ConditionType.EQUAL, 1);
                        else
                            _FilterParams.AddCond("NAKL_TYPE", FilteringConditionDataType.INT, RstCommon.ConditionType.NOT_EQUAL, 1);
                        continue;
                    }

                    // The grid's "blanks" and "non-blanks" filter values become null-or-empty and
                    // not-null-and-not-empty conditions; the non-blanks type is recognised by its
                    // full type name.
                    if (fc.CompareValue.GetType() == typeof(BlanksClass))
                    {
                        _FilterParams.AddCond(cfA.Column.DataType, RstCommon.ConditionType.NULL_OR_EMPT, cfA.Column.Key, fc.CompareValue);
                        continue;
                    }
                    else if (fc.CompareValue.GetType().ToString() == "Infragistics.Win.UltraWinGrid.NonBlanksClass")
                    {
                        _FilterParams.AddCond(cfA.Column.DataType, RstCommon.ConditionType.NOT_NULL_AND_EMPT, cfA.Column.Key, fc.CompareValue);
                        continue;
                    }

                    // Maps the grid operator to a server condition type; a null result means the
                    // operator has no mapping, and that condition is skipped.
                    RstCommon.ConditionType? op = ZvitClientInterface.FilterUtils.GetFilterConditionOperation(fc.ComparisionOperator);
                    if (op == null)
                        continue;

                    _FilterParams.AddCond(cfA.Column.DataType, (RstCommon.ConditionType)op, cfA.Column.Key, fc.CompareValue);
                }
            }
        }
        /// <summary>
        /// Saves the current view before rebinding so layout changes made by the user survive;
        /// LoadView at the end restores them over the defaults set here.
        /// </summary>
        internal void Init()
        {
            if (gridController != null)
                gridController.SaveView(true, false, true);

            DataTable tbl;
            if (FDocNaklRst.FakeMode)
            {
                // In fake mode the conditions are copied aside and the set is cleared, so the fake
                // query receives an empty FilterParams; the copied conditions are then added back
                // so _FilterParams still reflects the grid's filters.
                FilteringCondition[] opt = _FilterParams.ToArray();
                _FilterParams.Clear();
                tbl = NaklIntf.GetNoImportedNaklFake(Globals.CurrentFirm, Globals.CurrentFirm, FDocNaklRst.PerDate, FDocNaklRst.PerType,
                                                            (int)FDocNaklRst.RstType, false, -1, FilterParams);
                foreach (FilteringCondition c in opt)
                    _FilterParams.Add(c);
            }
            else 
                tbl = NaklIntf.GetNoImportedNakl(Globals.CurrentFirm, FDocNaklRst.PerDate, FDocNaklRst.PerType);
            
            // These three columns are not in the fetched table: PERIODNAME is filled per row in
            // uGrid_InitializeRow, and POSITIVEDECISION by the merge loop below.
            tbl.Columns.Add("PERIODNAME", typeof(string));
            tbl.Columns.Add("RSTCODENAME", typeof(string));
            tbl.Columns.Add("POSITIVEDECISION", typeof(int));

            _tableP = RepsIntf.GetPositiveDecisions(FDocNaklRst.PerDate, FDocNaklRst.PerType, Globals.CurrentFirm);
            // For each decision row, the first table row with the same CODE gets the decision
            // MESSAGE appended to CARDNOTATION after a ";" (or MESSAGE alone when the note is
            // empty), POSITIVEDECISION set to 1 and SEND_DPA_DATE set to REGDATE. Example: note
            // "a" and MESSAGE "b" give "a;b".
            foreach (DataRow row in _tableP.Rows)
            {
                // CODE is placed unquoted in the Select expression, so it matches as a number.
                DataRow[] f = tbl.Select(String.Format("CODE = {0}", row["CODE"]));
                if (f != null && f.Length > 0)
                {
                    f[0]["CARDNOTATION"] = f[0]["CARDNOTATION"].ToString() != "" ? f[0]["CARDNOTATION"]?.ToString() + ";" + row["MESSAGE"]?.ToString() : row["MESSAGE"];
                    f[0]["POSITIVEDECISION"] = 1;
                    f[0]["SEND_DPA_DATE"] = row["REGDATE"];
                }
            }

            // Binding a new table rebuilds band 0; columns configured below without an Exists
            // check must be present in every table the query returns.
            uGrid.DataSource = tbl;
            uGrid.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["PERDATE"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["PERTYPE"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["FORM"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["N4"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["N4NAME"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["TABA6"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["NAKLTYPE"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["NAKL_TYPE"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["RSTCODE"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["RSTTYPE"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["FIRM_INN"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["SEND_PERSON"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["SENDSTT"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["SEND_DPA"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["CARDFLAGS"].Hidden = true;

            // PERIODCHECK is the editable tick column; the command methods treat a value whose
            // text is "1" as ticked.
            uGrid.DisplayLayout.Bands[0].Columns["PERIODCHECK"].Header.Caption = "";
            uGrid.DisplayLayout.Bands[0].Columns["PERIODCHECK"].Header.VisiblePosition = 1;
            uGrid.DisplayLayout.Bands[0].Columns["PERIODCHECK"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            uGrid.DisplayLayout.Bands[0].Columns["PERIODCHECK"].CellActivation = Activation.AllowEdit;

            uGrid.DisplayLayout.Bands[0].Columns["REGIMG"].Header.Caption = "Реєстрація в ЄРПН";
            uGrid.DisplayLayout.Bands[0].Columns["REGIMG"].Header.VisiblePosition = 2;
            // REGIMG shows an image rather than a value; its filter drop-down list is built in
            // uGrid_BeforeRowFilterDropDownPopulate.
            uGrid.DisplayLayout.Bands[0].Columns["REGIMG"].FilterOperandStyle = FilterOperandStyle.DropDownList;
            uGrid.DisplayLayout.Bands[0].Columns["REGIMG"].Editor.DataFilter = ImageFilterCellDataFilter.Instance;
            uGrid.DisplayLayout.Bands[0].Columns["REGIMG"].CellActivation = Activation.NoEdit;

            uGrid.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.Caption = "Бланк";
            uGrid.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.VisiblePosition = 3;
            uGrid.DisplayLayout.Bands[0].Columns["CHARCODE"].CellActivation = Activation.NoEdit;

            uGrid.DisplayLayout.Bands[0].Columns["PERIODNAME"].Header.Caption = "Період";
            uGrid.DisplayLayout.Bands[0].Columns["PERIODNAME"].Header.VisiblePosition = 4;
            uGrid.DisplayLayout.Bands[0].Columns["PERIODNAME"].CellActivation = Activation.NoEdit;

            uGrid.DisplayLayout.Bands[0].Columns["A5_7"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["A5_71"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["A5_72"].Hidden = true;

            uGrid.DisplayLayout.Bands[0].Columns["N11"].Header.Caption = "Дата виписки";
            uGrid.DisplayLayout.Bands[0].Columns["N11"].Header.VisiblePosition = 5;
            uGrid.DisplayLayout.Bands[0].Columns["KM"].Header.Caption = "Касовий метод(КМ)";
            uGrid.DisplayLayout.Bands[0].Columns["KM"].Header.VisiblePosition = 6;
            uGrid.DisplayLayout.Bands[0].Columns["KM"].CellActivation = Activation.NoEdit;
            uGrid.DisplayLayout.Bands[0].Columns["KM"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

            uGrid.DisplayLayout.Bands[0].Columns["N11"].CellActivation = Activation.NoEdit;
            uGrid.DisplayLayout.Bands[0].Columns["N13"].Header.Caption = "Дата отримання";
            uGrid.DisplayLayout.Bands[0].Columns["N13"].Header.VisiblePosition = 7;
            uGrid.DisplayLayout.Bands[0].Columns["N13"].CellActivation = Activation.NoEdit;

            uGrid.DisplayLayout.Bands[0].Columns["CUSTDECDTR"].Header.Caption = "Дата МД";
            uGrid.DisplayLayout.Bands[0].Columns["CUSTDECDTR"].Header.VisiblePosition = 8;
            uGrid.DisplayLayout.Bands[0].Columns["CUSTDECDTR"].CellActivation = Activation.NoEdit;

            uGrid.DisplayLayout.Bands[0].Columns["N2_1"].Header.Caption = "№";
            uGrid.DisplayLayout.Bands[0].Columns["N2_1"].Header.VisiblePosition = 9;
            uGrid.DisplayLayout.Bands[0].Columns["N2_1"].CellActivation = Activation.NoEdit;

            uGrid.DisplayLayout.Bands[0].Columns["PKRED"].Header.Caption = "Код кредиту";
            uGrid.DisplayLayout.Bands[0].Columns["PKRED"].Header.VisiblePosition = 10;
            uGrid.DisplayLayout.Bands[0].Columns["PKRED"].CellActivation = Activation.NoEdit;

            uGrid.DisplayLayout.Bands[0].Columns["PZOB"].Header.Caption = "Код зобов'язання";
            uGrid.DisplayLayout.Bands[0].Columns["PZOB"].Header.VisiblePosition = 11;
            uGrid.DisplayLayout.Bands[0].Columns["PZOB"].CellActivation = Activation.NoEdit;

            uGrid.DisplayLayout.Bands[0].Columns["RSTCODENAME"].Header.Caption = "Стан";
            uGrid.DisplayLayout.Bands[0].Columns["RSTCODENAME"].Header.VisiblePosition = 12;
            uGrid.DisplayLayout.Bands[0].Columns["RSTCODENAME"].CellActivation = Activation.NoEdit;
            // Given a caption and position like the others, then hidden.
            uGrid.DisplayLayout.Bands[0].Columns["RSTCODENAME"].Hidden = true;

            uGrid.DisplayLayout.Bands[0].Columns["FIRMNAME"].Header.Caption = "Контрагент";
            uGrid.DisplayLayout.Bands[0].Columns["FIRMNAME"].Header.VisiblePosition = 13;
            uGrid.DisplayLayout.Bands[0].Columns["FIRMNAME"].CellActivation = Activation.NoEdit;

            uGrid.DisplayLayout.Bands[0].Columns["IPN"].Header.Caption = "Індивідуальний податковий номер контрагента";
            uGrid.DisplayLayout.Bands[0].Columns["IPN"].Header.VisiblePosition = 14;
            uGrid.DisplayLayout.Bands[0].Columns["IPN"].CellActivation = Activation.NoEdit;

            uGrid.DisplayLayout.Bands[0].Columns["NAKL_TYPENAME"].Header.Caption = "Тип";
            uGrid.DisplayLayout.Bands[0].Columns["NAKL_TYPENAME"].Header.VisiblePosition = 15;
            uGrid.DisplayLayout.Bands[0].Columns["NAKL_TYPENAME"].CellActivation = Activation.NoEdit;

            // The branch-code column is shown only when reports are received from child entities;
            // otherwise it is hidden.
            if (Globals.RcvRepsFromChild)
            {
                uGrid.DisplayLayout.Bands[0].Columns["N2_13"].Header.Caption = "Код філії";
                uGrid.DisplayLayout.Bands[0].Columns["N2_13"].Header.VisiblePosition = 16;
                uGrid.DisplayLayout.Bands[0].Columns["N2_13"].CellActivation = Activation.NoEdit;
            }
            else
                uGrid.DisplayLayout.Bands[0].Columns["N2_13"].Hidden = true;

            uGrid.DisplayLayout.Bands[0].Columns["N2_12"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["A5_8"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["A6_8"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["POSITIVEDECISION"].Hidden = true;

            // These columns are checked with Exists first because not every returned table has
            // them.
            if (uGrid.DisplayLayout.Bands[0].Columns.Exists("A7_7"))
                uGrid.DisplayLayout.Bands[0].Columns["A7_7"].Hidden = true;
            if (uGrid.DisplayLayout.Bands[0].Columns.Exists("A7_71"))
                uGrid.DisplayLayout.Bands[0].Columns["A7_71"].Hidden = true;
            if (uGrid.DisplayLayout.Bands[0].Columns.Exists("CARDNOTATION"))
            {
                uGrid.DisplayLayout.Bands[0].Columns["CARDNOTATION"].Header.Caption = "Примітка";
                uGrid.DisplayLayout.Bands[0].Columns["CARDNOTATION"].Header.VisiblePosition = 17;
                uGrid.DisplayLayout.Bands[0].Columns["CARDNOTATION"].CellActivation = Activation.NoEdit;
            }
            if (uGrid.DisplayLayout.Bands[0].Columns.Exists("SEND_DPA_DATE"))
            {
                uGrid.DisplayLayout.Bands[0].Columns["SEND_DPA_DATE"].Header.Caption = "Дата реєстрації";
                uGrid.DisplayLayout.Bands[0].Columns["SEND_DPA_DATE"].Header.VisiblePosition = 16;
                uGrid.DisplayLayout.Bands[0].Columns["SEND_DPA_DATE"].CellActivation = Activation.NoEdit;
            }
            if (uGrid.DisplayLayout.Bands[0].Columns.Exists("SUMPDV"))
            {
                uGrid.DisplayLayout.Bands[0].Columns["SUMPDV"].Header.Caption = "Сума";
                uGrid.DisplayLayout.Bands[0].Columns["SUMPDV"].CellActivation = Activation.NoEdit;
                uGrid.DisplayLayout.Bands[0].Columns["SUMPDV"].Format = "#0.00";
            }
            if (uGrid.DisplayLayout.Bands[0].Columns.Exists("SUMWITHOUTPDV"))
            {
                uGrid.DisplayLayout.Bands[0].Columns["SUMWITHOUTPDV"].Header.Caption = "Сума Без ПДВ";
                uGrid.DisplayLayout.Bands[0].Columns["SUMWITHOUTPDV"].CellActivation = Activation.NoEdit;
                uGrid.DisplayLayout.Bands[0].Columns["SUMWITHOUTPDV"].Format = "#0.00";
            }
            if (uGrid.DisplayLayout.Bands[0].Columns.Exists("PDV"))
            {
                uGrid.DisplayLayout.Bands[0].Columns["PDV"].Header.Caption = "ПДВ";
                uGrid.DisplayLayout.Bands[0].Columns["PDV"].CellActivation = Activation.NoEdit;
                uGrid.DisplayLayout.Bands[0].Columns["PDV"].Format = "#0.00";
            }
            // Guarded by key so that repeated Init calls on the same band do not add a second
            // count summary.
            if (!uGrid.DisplayLayout.Bands[0].Summaries.Exists("rowsCnt"))
            {
                uGrid.DisplayLayout.Bands[0].Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;
                uGrid.DisplayLayout.Bands[0].Override.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
                // Counts the rows under the CHARCODE column and shows the count, formatted with
                // the caption, in a footer fixed at the bottom.
                SummarySettings st = uGrid.DisplayLayout.Bands[0].Summaries.Add("rowsCnt", Infragistics.Win.UltraWinGrid.SummaryType.Count,
                                                                                uGrid.DisplayLayout.Bands[0].Columns["CHARCODE"],
                                                                                Infragistics.Win.UltraWinGrid.SummaryPosition.Left);
                st.DisplayFormat = "Рядків: {0}";
            }
            
            // Set from the table's rows, so it counts every loaded row regardless of any grid
            // filter.
            GridRowCnt = tbl.Rows.Count;

            // LoadView runs after the defaults above so a saved layout overrides them;
            // SetGridFilter runs last so its operator settings apply on top of the loaded view.
            if (gridController == null)
                gridController = new GridController(this, uGrid);
            gridController.LoadView(true, false);
            SetGridFilter();
        }

        /// <summary>
        /// Without edit access nothing happens. The active row is committed first so a tick that is
        /// still being edited is in the cell value. Every ticked row is opened in grid order; only
        /// when none is ticked is the row of the first selected cell opened.
        /// </summary>
        internal void edit_rec_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.EditMode, false))
                return;

            uGrid.PerformAction(UltraGridAction.CommitRow);
            bool noTicked = false;
            foreach (UltraGridRow row in uGrid.Rows)
            {
                if (((object)(row.Cells["PERIODCHECK"].Value)).ToString().Equals("1"))
                {
                    noTicked = true;
                    DataRow r = (row.ListObject as DataRowView).Row;
                    FDocNaklRst.Open(r);
                }
            }
            if (!noTicked && uGrid.Selected.Cells.Count > 0)
            {
                DataRow r = (uGrid.Selected.Cells[0].Row.ListObject as DataRowView).Row;
                FDocNaklRst.Open(r);
            }
        }

        /// <summary>
        /// Needs import access and at least one ticked row; the backward scan stops at the first
        /// tick found. The whole grid's rows are gathered before the dialog, then the period,
        /// record type and portion chosen in FormNaklSelPer go to ImportNakl, and Init reloads the
        /// grid afterwards.
        /// </summary>
        internal void imp_rec_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.ImportMode, false))
                return;

            uGrid.PerformAction(UltraGridAction.CommitRow);
            bool noTicked = false;
            for (int i = uGrid.Rows.Count - 1; i >= 0; i--)
            {
                if (((object)(uGrid.Rows[i].Cells["PERIODCHECK"].Value)).ToString().Equals("1"))
                {
                    noTicked = true;
                    break;
                }
            }
            if (!noTicked)
                return;

            IEnumerable<DataRow> allrows = ZvitClientInterface.Utils.GetAllGridRows(uGrid);
            FormNaklSelPer f = new FormNaklSelPer(ShowImpRnnType.None, FDocNaklRst, null, false, false, false);

            if (f.ShowDialog() != DialogResult.OK)
                return;

            EPeriodType type = f.PerCombos.UPerType;
            DateTime date = f.PerCombos.UPerDate;
            NaklGalsaRixType rstType = f.RstType;
            // Which of the passed rows are imported is decided inside ImportNakl; the tick check
            // above only decides whether the dialog opens.
            FDocNaklRst.ImportNakl(type, date, rstType, f.PortionNum, allrows, true);
            this.Init();
        }

        /// <summary>
        /// Collects the ticked row indexes from the last row backwards, so the list is in
        /// descending order and each deletion leaves the indexes still waiting in the list valid.
        /// Example: ticks on rows 2 and 5 give [5, 2]; deleting row 5 leaves row 2 at index 2. With
        /// no ticks, the active row is used.
        /// </summary>
        internal void del_rec_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.EditMode, false))
                return;

            List<int> rowsForDel = new List<int>();
            uGrid.PerformAction(UltraGridAction.CommitRow);
            for (int i = uGrid.Rows.Count - 1; i >= 0; i--)
            {
                if (((object)(uGrid.Rows[i].Cells["PERIODCHECK"].Value)).ToString().Equals("1"))
                    rowsForDel.Add(i);
            }
            if (rowsForDel.Count == 0 && uGrid.ActiveRow != null)
                 rowsForDel.Add(uGrid.ActiveRow.Index);
            
            if (rowsForDel.Count == 0)
                return;

            // Nothing is deleted unless the user confirms with OK.
            if (MsgBox.Show(NaklResource.delqStatus, Globals.PrgName,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            long realcode = Convert.ToInt64(0);
            UltraGridRow row = null;
            for (int i = 0; i < rowsForDel.Count; i++)
            {
                row = uGrid.Rows[rowsForDel[i]];
                realcode = Convert.ToInt64(row.Cells["CODE"].Value);

                // The send status is fetched from the server for each row rather than read from
                // the grid's SENDSTT cell.
                int sendStt = RepsIntf.GetDocSendStt(realcode);
                // Defaults of -1 stand for DBNull cells, so a missing value never matches the skip
                // values checked below.
                int send_dpa = -1;
                int sendPerson = -1;
                int natype = -1;
                object objValue;

                objValue = row.Cells["SEND_DPA"].Value;
                if (objValue != DBNull.Value)
                    send_dpa = Convert.ToInt32(objValue);

                objValue = row.Cells["SEND_PERSON"].Value;
                if (objValue != DBNull.Value)
                    sendPerson = Convert.ToInt32(objValue);

                objValue = row.Cells["NAKL_TYPE"].Value;
                if (objValue != DBNull.Value)
                    natype = Convert.ToInt32(objValue);

                // Rows with NAKL_TYPE 1 are skipped when SEND_PERSON is 3 to 6 or SEND_DPA is 9 to
                // 12. Other rows are skipped unless the send status is 0 or 15 and the 8192 bit of
                // CARDFLAGS is clear; for example, CARDFLAGS 8193 gives 8193 & 8192 = 8192, so
                // that row stays. Skipped rows stay in the grid without any message.
                if (natype == 1)
                {
                    if (sendPerson == 3 || sendPerson == 4 || sendPerson == 5 || sendPerson == 6)
                        continue;
                                        
                    if (send_dpa == 10  || send_dpa == 9 || send_dpa == 11 || send_dpa == 12)
                        continue;                
                } 
                else
                {
                    int cardflags = 0;
                    objValue = row.Cells["CARDFLAGS"].Value;
                    if (objValue != DBNull.Value)
                        cardflags = Convert.ToInt32(objValue);
                    
                    if ((sendStt != 0 && sendStt != 15) || (cardflags & 8192) != 0) 
                        continue;                
                }

                // The server-side trash status is saved before the grid row is removed;
                // Delete(false) removes it without the grid's own confirmation prompt, and
                // DoEvents lets the window repaint between rows.
                ZvitInterface.ObjHelper.GetReps.SaveInTrashStatus(Globals.UserID, realcode, true);
                row.Delete(false);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Sets which main-window tools this view offers. Import is enabled when there are rows and
        /// the document is not blocked, or when the current portion has type Current; since
        /// &amp;&amp; binds tighter than ||, either case is enough.
        /// </summary>
        public void UpdateMenu()
        {
            if (!_NewView)
                Globals.MainWindow.MergeToolbar(this);

            ButtonTool btn = Globals.MainWindow.GetButtonToolByName("select");
            if (btn != null)
                btn.SharedProps.Enabled = true;
            btn = Globals.MainWindow.GetButtonToolByName("deselect");
            if (btn != null)
                btn.SharedProps.Enabled = true;

            btn = Globals.MainWindow.GetButtonToolByName("select_all");
            if (btn != null)
                btn.SharedProps.Enabled = true;
            btn = Globals.MainWindow.GetButtonToolByName("add_rec");
            if (btn != null)
                btn.SharedProps.Visible = false;

            btn = Globals.MainWindow.GetButtonToolByName("imp_rec");
            if (btn != null)
            {
                btn.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.ImportMode, false);
                if (btn.SharedProps.Visible)
                    btn.SharedProps.Enabled = (uGrid.Rows.Count > 0 && !FDocNaklRst.IsBlocked) ||
                                              FDocNaklRst.CurPortion != null && FDocNaklRst.CurPortion.Type == RNNPortionType.Current;
            }

            btn = Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (btn != null)
                btn.SharedProps.Enabled = uGrid.Rows.Count > 0;
            btn = Globals.MainWindow.GetButtonToolByName("del_rec");
            if (btn != null)
                btn.SharedProps.Enabled = uGrid.Rows.Count > 0;

            btn = Globals.MainWindow.GetButtonToolByName("find");
            if (btn != null)
                btn.SharedProps.Enabled = uGrid.Rows.Count > 0;

            btn = Globals.MainWindow.GetButtonToolByName("print");
            if (btn != null)
                btn.SharedProps.Enabled = false;
            btn = Globals.MainWindow.GetButtonToolByName("print_selected_rows");
            if (btn != null)
                btn.SharedProps.Visible = false;

            btn = Globals.MainWindow.GetButtonToolByName("export");
            if (btn != null)
                btn.SharedProps.Enabled = false;
            btn = Globals.MainWindow.GetButtonToolByName("send_reestr");
            if (btn != null)
                btn.SharedProps.Enabled = false;

            btn = Globals.MainWindow.GetButtonToolByName("save_crypt_doc");
            if (btn != null)
                btn.SharedProps.Enabled = false;
            btn = Globals.MainWindow.GetButtonToolByName("DocNaklRst_Add1");
            if (btn != null)
                btn.SharedProps.Visible = false;
            btn = Globals.MainWindow.GetButtonToolByName("copy");
            if (btn != null)
                btn.SharedProps.Enabled = false;

            ToolBase menu = Globals.MainWindow.GetMenuItemByName("DocNaklRst_FillDate");
            if (menu != null)
                menu.SharedProps.Visible = false;

            menu = Globals.MainWindow.GetMenuItemByName("DocNaklRst_FillDept");
            if (menu != null)
                menu.SharedProps.Visible = false;

            menu = Globals.MainWindow.GetMenuItemByName("exportAll");
            if (menu != null)
                menu.SharedProps.Visible = menu.SharedProps.Enabled = false;

            // Refreshes the filter indicator state only after Init has created the controller.
            if (gridController != null)
                gridController.ActualizeFilterState();

            ColorPerCombo();
        }


        /// <summary>
        /// Saves the grid view before handing the decision to close over to the document object.
        /// </summary>
        public bool CloseQuery()
        {
            if (gridController != null)
                gridController.SaveView(true, false, true);

            return FDocNaklRst.CloseQuery();
        }

        #region ITabUserControl Members

        /// <summary>
        /// Fixed caption; the setter ignores assigned values.
        /// </summary>
        public string Caption
        {
            get { return "Реєстр отриманих та виданих податкових накладних"; }
            set { }
        }

        /// <summary>
        /// Reloads the data, merges the toolbar again unless in the new-view mode, and updates the
        /// period label.
        /// </summary>
        public void RefreshView()
        {
            Init();
            if (!_NewView)
                Globals.MainWindow.MergeToolbar(this);
            RefreshLblPeriod();
        }
      
        #endregion

        /// <summary>
        /// Runs for each row as the grid initializes it. PERIODNAME gets the period name built from
        /// PERDATE and PERTYPE with a leading space, and the row text turns red when SENDSTT is 16
        /// or SEND_PERSON is 5.
        /// </summary>
        private void uGrid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Cells["PERDATE"].Value != null && e.Row.Cells["PERDATE"].Value != DBNull.Value &&
                e.Row.Cells["PERTYPE"].Value != null && e.Row.Cells["PERTYPE"].Value != DBNull.Value)
            {
                e.Row.Cells["PERIODNAME"].Value = " " + ZvitInterface.PeriodInfo.GetPeriodAnsiName(Convert.ToDateTime(e.Row.Cells["PERDATE"].Value),
                                                                                                (EPeriodType)Convert.ToInt16(e.Row.Cells["PERTYPE"].Value),
                                                                                                true);
            }
            if (e.Row.Cells["SENDSTT"].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells["SENDSTT"].Value) == 16)
            {
                e.Row.Appearance.ForeColor = System.Drawing.Color.Red;
            }
            if (e.Row.Cells["SEND_PERSON"].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells["SEND_PERSON"].Value) == 5)
            {
                e.Row.Appearance.ForeColor = System.Drawing.Color.Red;
            }
            // A positive decision takes precedence: its image is shown even when SEND_DPA is 12;
            // otherwise the image is cleared, so a row that is initialized again does not keep a
            // stale image.
            if (e.Row.Cells.Exists("POSITIVEDECISION") && e.Row.Cells["POSITIVEDECISION"].Value != DBNull.Value &&
                Convert.ToInt32(e.Row.Cells["POSITIVEDECISION"].Value) == 1)
            {
                    e.Row.Cells["REGIMG"].Appearance.ImageBackground = imageunlock;
            }
            else if (e.Row.Cells.Exists("SEND_DPA") && e.Row.Cells["SEND_DPA"].Value != DBNull.Value && 
                     Convert.ToInt32(e.Row.Cells["SEND_DPA"].Value) == 12)
            {
                e.Row.Cells["REGIMG"].Appearance.ImageBackground = imagecs;
            }
            else
                e.Row.Cells["REGIMG"].Appearance.ImageBackground = null;
        }

        /// <summary>
        /// Remember the first sorted column and its direction from the previous sort change, so a
        /// third header click can be detected.
        /// </summary>
        UltraGridColumn curSortedColumn;
        SortIndicator curSortIndicator;
        /// <summary>
        /// Makes header clicks cycle ascending, descending, then unsorted: when the same column
        /// turns ascending right after being descending, the sort is cleared and replaced by an
        /// ascending sort on CODE, and the remembered column is reset so the next click starts
        /// over.
        /// </summary>
        private void uGrid_AfterSortChange(object sender, BandEventArgs e)
        {
            if (e.Band.SortedColumns.Count != 0)
            {
                if (curSortedColumn != null && curSortedColumn.Key == e.Band.SortedColumns[0].Key &&
                   e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending && curSortIndicator == SortIndicator.Descending)
                {
                    e.Band.SortedColumns.Clear();
                    e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                    curSortedColumn = null;
                }
                else
                {
                    curSortedColumn = e.Band.SortedColumns[0];
                    curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
                }
            }
        }

        /// <summary>
        /// Both combo handlers copy the combos' period into the document and reload, so the grid
        /// always shows the period the combos show.
        /// </summary>
        private void tsComboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            FDocNaklRst.PerType = PerCombos.PerType;
            FDocNaklRst.PerDate = PerCombos.PerDate;
            Init();
            RefreshLblPeriod();
        }

        private void tsComboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            FDocNaklRst.PerType = PerCombos.PerType;
            FDocNaklRst.PerDate = PerCombos.PerDate;
            Init();
            RefreshLblPeriod();
        }

        /// <summary>
        /// Handlers are detached while the combo text is set, so updating the combos from the
        /// document does not trigger Init and write the period back. When several periods match the
        /// month and type, the last one in the list wins.
        /// </summary>
        private void UpdatePerCombos()
        {
            tsComboPeriod.SelectedIndexChanged -= tsComboPeriod_SelectedIndexChanged;
            tsComboYear.SelectedIndexChanged -= tsComboYear_SelectedIndexChanged;
            List<PeriodInfo> periods = RepsIntf.GetPeriodList(PerCombos.IsAll);
            int month = FDocNaklRst.PerDate.Month;
            int year = FDocNaklRst.PerDate.Year;

            foreach (PeriodInfo p in periods)
            {
                if (p.PerMonth == month && p.PerType == FDocNaklRst.PerType)
                    tsComboPeriod.Text = p.ToString();
            }
            tsComboYear.Text = year.ToString();
            tsComboPeriod.SelectedIndexChanged += tsComboPeriod_SelectedIndexChanged;
            tsComboYear.SelectedIndexChanged += tsComboYear_SelectedIndexChanged;
        }

        /// <summary>
        /// Passes the inverted read-only flag, so menu items are enabled only when the document is
        /// writable.
        /// </summary>
        private void SetReadOnly(bool setValue)
        {
            FDocNaklRst.EnableMenuItems(!setValue, 3);
        }

        /// <summary>
        /// Opens the row of the first selected cell, but only while the main window's edit tool is
        /// enabled, so double-click obeys the same enablement as the edit button.
        /// </summary>
        private void uGrid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (Globals.MainWindow.GetButtonToolByName("edit_rec").SharedProps.Enabled)
            {
                uGrid.PerformAction(UltraGridAction.CommitRow);
                if (uGrid.Selected.Cells.Count > 0)
                {
                    DataRow r = (uGrid.Selected.Cells[0].Row.ListObject as DataRowView).Row;
                    FDocNaklRst.Open(r);
                }
            }
        }

        /// <summary>
        /// Ticks only the row of the active cell; other ticks are left as they are.
        /// </summary>
        internal void select_Execute(ToolBase tool)
        {
            if (uGrid.ActiveCell != null)
                uGrid.ActiveCell.Row.Cells["PERIODCHECK"].Value = 1;
        }

        /// <summary>
        /// Clears every tick first and then ticks only rows that pass the current filter, so hidden
        /// rows end up unticked.
        /// </summary>
        internal void select_all_Execute(ToolBase tool)
        {
            UltraGridRow[] rows = uGrid.Rows.GetFilteredInNonGroupByRows();
            if (rows != null)
            {
                deselect_Execute(null);
                foreach (UltraGridRow row in rows)
                    row.Cells["PERIODCHECK"].Value = 1;
            }
        }

        /// <summary>
        /// Sets PERIODCHECK to 0 on every row in uGrid.Rows, whether filtered in or not.
        /// </summary>
        internal void deselect_Execute(ToolBase tool)
        {
            foreach (UltraGridRow row in uGrid.Rows)
                row.Cells["PERIODCHECK"].Value = 0;
        }

        /// <summary>
        /// Only while visible; the main window's combo tool is found by this control's combo name.
        /// </summary>
        internal void ColorPerCombo()
        {
            if (Visible)
                PerCombos.ColorPerCombo(Globals.MainWindow.GetComboBoxToolByName(tsComboPeriod.Name));
        }

        /// <summary>
        /// Shows the period from PerCombos, not the document, with a leading space as in the
        /// PERIODNAME column.
        /// </summary>
        internal void RefreshLblPeriod()
        {
            ultraLabel9.Text = " " + ZvitInterface.PeriodInfo.GetPeriodAnsiName(PerCombos.PerDate, PerCombos.PerType, true);
        }

        /// <summary>
        /// After the dialog returns its settings, the target rows are all rows when selAll is set;
        /// otherwise the ticked rows if any row is ticked; otherwise the active row and any row
        /// with a selected cell. Group-by rows are skipped, and the view is reloaded at the end.
        /// </summary>
        internal void ChangenaklSelect()
        {
            int rstType;
            int code4992;
            bool? cs;
            bool selAll;
            if (FormNaklSelectRenum.CallFormNaklSelectRenum(PerCombos.PerDate, out rstType, out code4992, out cs, out selAll))
            {
                uGrid.PerformAction(UltraGridAction.CommitRow);
                bool ticket = uGrid.Rows.Any(row => row.Cells.Exists("PERIODCHECK") && Convert.ToInt32(row.Cells["PERIODCHECK"].Value) == 1);

                foreach (UltraGridRow row in uGrid.Rows)
                {
                    bool isChecked = row.Cells.Exists("PERIODCHECK") && Convert.ToInt32(row.Cells["PERIODCHECK"].Value) == 1;
                    bool isOneCellSelected = row.Cells.OfType<UltraGridCell>().Any(cell => cell.Selected);
                    if (!selAll &&
                            ((ticket && !isChecked) ||
                            (!ticket && !row.Activated && !isOneCellSelected))) 
                        continue;

                    if (!row.IsDataRow)
                        continue;

                    long naklcode = Convert.ToInt64(row.Cells["CODE"].Value);
                    NaklType naklTyp = NaklType.Original;
                    // The row is treated as an adjustment only when NAKLTYPE equals the Adjust
                    // value; DBNull or any other value gives Original.
                    if (row.Cells["NAKLTYPE"].Value != DBNull.Value && Convert.ToInt32(row.Cells["NAKLTYPE"].Value) == (int)NaklType.Adjust)
                        naklTyp = NaklType.Adjust;


                    NaklMoveType typ = NaklMoveType.Undefined;
                    // Any non-zero NAKL_TYPE counts as Income; zero or DBNull gives Undefined.
                    if (row.Cells["NAKL_TYPE"].Value != DBNull.Value && Convert.ToInt32(row.Cells["NAKL_TYPE"].Value) != 0)
                        typ = NaklMoveType.Income;

                    
                    ZvitInterface.ObjHelper.GetNakl.SetPzob_Pkred_KM_InDoc(naklcode, rstType, code4992, cs, typ, naklTyp);
                }
                RefreshView();
            }
        }
        internal void Search()
        {
            gridController.Search();
        }

        /// <summary>
        /// String columns offer text operators; other columns offer comparison operators and an
        /// editor for the operand. Each column defaults to Like and filters again on every change
        /// of the filter cell.
        /// </summary>
        internal void SetGridFilter()
        {
            foreach (ColumnFilter cf in uGrid.DisplayLayout.Bands[0].ColumnFilters)
            {
                if (cf.Column.DataType == typeof(string))
                {
                    cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.StartsWith |
                                                            FilterOperatorDropDownItems.EndsWith | FilterOperatorDropDownItems.Contains;
                }
                else
                {
                    cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.LessThan |
                                                            FilterOperatorDropDownItems.LessThanOrEqualTo | FilterOperatorDropDownItems.GreaterThan |
                                                            FilterOperatorDropDownItems.GreaterThanOrEqualTo;
                    cf.Column.FilterOperandStyle = FilterOperandStyle.Editor;
                }
                cf.Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Like;
                cf.Column.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            }
        }

        /// <summary>
        /// Only REGIMG gets a list: a blanks entry and a "1" entry shown with the check image. An
        /// existing list passed in is cleared and refilled in place; any other column sets vl to
        /// null.
        /// </summary>
        public static void CreateValueListForColumn(string colName, ref ValueList vl)
        {
            if (colName == "REGIMG")
            {
                if (vl == null)
                    vl = new ValueList();
                vl.ValueListItems.Clear();

                ValueListItem vli = new ValueListItem(BlanksClass.Value, "(Порожні)");
                vl.ValueListItems.Add(vli);
                vli = new ValueListItem("1", "Так");
                vli.Appearance.Image = imagecs;
                vl.ValueListItems.Add(vli);
            }
            else
                vl = null;
        }

        /// <summary>
        /// Marks the event handled only when a list was built, so other columns keep the grid's
        /// default drop-down values; for REGIMG the event's own list is modified in place.
        /// </summary>
        private void uGrid_BeforeRowFilterDropDownPopulate(object sender, BeforeRowFilterDropDownPopulateEventArgs e)
        {
            ValueList vl = e.ValueList;
            CreateValueListForColumn(e.Column.Key, ref vl);
            if (vl != null && vl.ValueListItems.Count > 0 )
                e.Handled = true;
        }

       
        /// <summary>
        /// Drops the document reference and disposes the designer components before the base class
        /// disposes the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                FDocNaklRst = null;
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
