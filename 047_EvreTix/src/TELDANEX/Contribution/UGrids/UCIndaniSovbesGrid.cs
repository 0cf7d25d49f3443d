/*
 * Shows one document's TAB1 rows in an Infragistics grid, lets the user edit them through lookups
 * and per-cell checks, and keeps the document model in step with the grid's DataSet. The control
 * has to be built through CreateEForm, which numbers rows, binds TAB1, sets up columns and
 * summaries, and attaches the DataTable handlers. Each add or change in TAB1 passes through
 * TAB1_RowChanged into the document's TAB1 table, matched by RECNO. The shared currentCollName,
 * set by the edit handlers just before they commit a row, limits which column a change copies.
 * Page totals from the grid summaries go into MAIN's first row, and SaveDoc sends the TAB1 and
 * MAIN changes through IContribution.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using ZvitClientInterface;
using MELVILIA.Report.Document;
using ZvitInterface;
using MELVILIA.Config;
using MELVILIA.Document.Data;
using EvreTix.Properties;
using Infragistics.Win.UltraWinGrid;
using EvreTix.TELDANEX.MothlyPersonification;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.TELDANEX.Contribution.UGrids {
public partial class UCIndaniSovbesGrid : UserControl, IDocEFormOperation {

    #region Fields (24) 

    /// <summary>
    /// Names the one column that TAB1_RowChanged copies to the document on a Change; null or empty
    /// means every column is copied. Handlers set it right before calling EndEdit on a row view, so
    /// the commit they trigger writes only that column. AfterCellUpdate also sets it to the column
    /// of the cell just updated.
    /// </summary>
    string currentCollName = null;
    /// <summary>
    /// Callback chain filled by SetCallBackChanged and invoked by AfterEnterEditMode with the
    /// active cell's position and the enabled operations. It is invoked with no null check, so a
    /// callback has to be registered before any cell enters edit mode.
    /// </summary>
    MELVILIA.Report.Control.ReportOperationEnabledEventHandler selectionChangedEventHandler = null;
    /// <summary>
    /// Backing value of ReadOnly. Setting it to true changes the grid layout; setting it to false
    /// only stores the flag.
    /// </summary>
    bool readOnly = false;
    /// <summary>
    /// Document data passed to CreateEForm. It supplies the card code, the period date and type,
    /// the form code and the read-only flag. ReleaseAllEvent sets it to null, so no member that
    /// reads it may run after teardown.
    /// </summary>
    ZvitInterface.ZDocumentImplData FDocData = null;
    /// <summary>
    /// Document model whose TAB1 table mirrors the grid rows by RECNO. Its script flag is the one
    /// AutoCalcDocument exposes and ReCalcTable switches off for a moment.
    /// </summary>
    MELVILIA.Document.VisualDocument visualDoc = null;
    /// <summary>
    /// DataSet taken from the document data. TAB1 and MAIN look their tables up in it, so both
    /// throw before CreateEForm sets it and again after ReleaseAllEvent clears it.
    /// </summary>
    DataSet docDS;
    /// <summary>
    /// Wraps the grid for filtering, search, and saving and loading the view.
    /// </summary>
    private ZvitClientInterface.GridController _CtrlGrid;
    /// <summary>
    /// Built in CreateEForm from the card period. It supplies the period date for the lookups, INN
    /// formatting, the delete prompt, the start/stop day check and the SUM_MAX caps.
    /// </summary>
    private MonthPersMain mnthPersMain;

    /// <summary>
    /// Filled on first use by the iContribution property.
    /// </summary>
    private IContribution contribution = null;


    /// <summary>
    /// Filled on first use by the Reps property.
    /// </summary>
    private IReps reps = null;
    /// <summary>
    /// Cell text captured when a cell is activated. BeforeCellDeactivate compares the current text
    /// with it and skips every check when nothing changed.
    /// </summary>
    string strCellVal = string.Empty;
    /// <summary>
    /// Column seen at the last AfterSortChange. Together with curSortIndicator it detects the click
    /// that resets the sort.
    /// </summary>
    private UltraGridColumn curSortedColumn = null;
    private SortIndicator curSortIndicator = SortIndicator.None;
    #endregion Fields 


    #region Constructors (1) 

    /// <summary>
    /// Конструктор для отображение документа
    /// </summary>
    public UCIndaniSovbesGrid() {
        InitializeComponent();
        // The controller needs the grid instance, which exists only once InitializeComponent has
        // run, so it is made second.
        _CtrlGrid = new GridController(this.uGridDocTable);

        ZvitClientInterface.Client.Globals.MainWindow.ApplySubSysSubColor(ZvitInterface.SubSystems.ZPFU, this);
    }

    #endregion Constructors 


    #region Properties (7) 

    /// <summary>
    /// Both table properties look the table up by name on every call, and a missing name yields
    /// null.
    /// </summary>
    public DataTable TAB1 { get { return docDS.Tables["TAB1"]; } }
    public DataTable MAIN { get { return docDS.Tables["MAIN"]; } }

    /// <summary>
    /// Has no effect; the action it receives is never called.
    /// </summary>
    public void SetControls(Action<ControlCollection> setControls) { }

    /// <summary>
    /// Only this factory yields a working control; the bare constructor leaves docDS, visualDoc and
    /// FDocData unset. The steps run in a fixed order: RECNO numbering in the document, taking the
    /// DataSet, binding, column setup, summaries, and finally the DataTable handlers, so the setup
    /// work itself sends nothing to the document.
    /// </summary>
    public static UCIndaniSovbesGrid CreateEForm(ZvitInterface.ZDocumentImplData doc_data) {
        //Инициализируем контрол с гридом
        UCIndaniSovbesGrid grid = new UCIndaniSovbesGrid();

        doc_data.EnableOp = ZvitInterface.EnableOperations.Insert;
        grid.FDocData = doc_data;
        // The document instance is taken before the DataSet because the RECNO numbering below
        // writes into it.
        grid.visualDoc = doc_data.GetDocumentInstance();

        IDocumentTable tab1 = grid.visualDoc.GetTable("TAB1");
        int cnt, i;
        IDocumentRow curRow;
        cnt = tab1.GetRowCount();
        // Document rows without RECNO get the next free number before the DataSet is taken. This
        // way LastPosition, the RECNO lookups and the conversions of RECNO meet a number rather
        // than a null.
        int maxRecno = -1;
        // The first pass finds the highest RECNO. If no row has one, maxRecno stays -1 and the
        // first unnumbered row gets 0. Example: RECNOs 3, null, 5 give the null row 6.
        for (i = 0; i < cnt; i++) {
            object curRecno = tab1.GetRow(i).GetValue("RECNO");
            if (curRecno != null && Convert.ToInt32(curRecno) > maxRecno) maxRecno = Convert.ToInt32(curRecno);
        }
        // The second pass fills the gaps in row order, each with the next number. Example: RECNOs
        // null, 2, null become 3, 2, 4.
        for (i = 0; i < cnt; i++) {
            curRow = tab1.GetRow(i);
            if (curRow.GetValue("RECNO") == null) {
                curRow.SetValue("RECNO", ++maxRecno);
            }
        }

        // From here on TAB1 and MAIN resolve, and the grid binds to TAB1.
        grid.docDS = doc_data.GetDocumentDS();

        //Связываем источник данных с гридом
        grid.uGridDocTable.DataSource = grid.TAB1;
        grid.uGridDocTable.DataBind();
        // The card's period type and date feed every period-based rule that mnthPersMain applies
        // in the handlers below.
        grid.mnthPersMain = new MonthPersMain((ZvitInterface.EPeriodType)grid.FDocData.FCardData.PERTYPE, grid.FDocData.FCardData.PERDATE);
        // Upper bound for the START_DT and STOP_DT columns. It stays 31 whatever the length of the
        // period's month, so a 30-day month still accepts 31 at column level. CellDataError uses
        // its own 31 in the messages.
        int days = 31;

        // Painting is held until EndUpdate, after the summaries have been added.
        grid.uGridDocTable.BeginUpdate();
        foreach (UltraGridColumn column in grid.uGridDocTable.DisplayLayout.Bands[0].Columns) {
            // A 23 px floor keeps every column, including those set narrow in InitializeComponent,
            // from shrinking below that under the ResizeAllColumns auto-fit.
            column.MinWidth = 23;
        }

        // These four columns stay bound but hidden. Their values still reach the document through
        // TAB1_RowChanged, except CARDCODE on both paths and ROWNUM on changes.
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"].Hidden = true;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["ROWNUM"].Hidden = true;

        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.Caption = "Громадянин України";
        // A checkbox column; the value comes from the person record's UKR_GROMAD field when a
        // person is picked.
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Style = ColumnStyle.CheckBox;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.VisiblePosition = 0;

        //Настраиваем колонку с Идентификационным кодом
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = "ІПН";
        // EditButton together with ActivateOnly lets the user activate the cell and click its
        // button but not type. The value therefore comes from the person lookup in
        // ClickCellButton, started by the button or by F3. LN, NM and FTN are set up the same way.
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = ColumnStyle.EditButton;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
        // A ten-character limit on the formatted INN.
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].MaxLength = 10;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = 1;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellActivation = Activation.ActivateOnly;

        //Колонка Прізвище
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = "Прізвище";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = ColumnStyle.EditButton;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = 2;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellActivation = Activation.ActivateOnly;

        //Колонка Ім'я
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = "Ім'я";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = ColumnStyle.EditButton;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellActivation = Activation.ActivateOnly;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = 3;

        //Колонка По батькові
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = "По батькові";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = ColumnStyle.EditButton;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = 4;
        // This overrides the width of 59 given in InitializeComponent.
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Width = 150;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellActivation = Activation.ActivateOnly;

        //Колонка Категорія
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.Caption = "Категорія";
        // Unlike the name columns, ZO is left editable with a two-digit mask. Its button opens the
        // category lookup, and BeforeCellDeactivate checks typed values through CheckZOSC_TAB8.
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Style = ColumnStyle.EditButton;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].MaskInput = "99";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].PromptChar = ' ';
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.VisiblePosition = 5;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Width = 120;

        //Настраиваем колонку "Тип нарахувань"
        if (grid.FDocData.FCardData.PERDATE >= ContibutionFunc.DTContributionFrom09_11) {
            // PAY_TP is shown only from the DTContributionFrom09_11 period on, with a range of 1
            // to 2 that widens to 1 to 4 from Date01_2013. For earlier periods it is hidden.
            // CellDataError shows the message that matches the active range.
            grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].Header.Caption = "Тип нарахувань";
            
            // One digit with a blank prompt. Values outside MinValue and MaxValue raise
            // CellDataError.
            grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaskInput = "9";
            grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].PromptChar = ' ';
            grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MinValue = 1;
            grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaxValue = 2;
            if (grid.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013) {
                grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaxValue = 4;
            }
        }
        else {
            grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].Hidden = true;
        }
        // The position is set in both branches, so hiding PAY_TP does not shift the columns after
        // it.
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].Header.VisiblePosition = 8;

        //Настраиваем колонку "Місяць"
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.Caption = "Місяць";
        // Month 1 to 12. A value such as 13 fails MaxValue, and CellDataError then empties the
        // cell and commits that column alone.
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MaskInput = "99";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].PromptChar = ' ';
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MinValue = 1;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MaxValue = 12;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.VisiblePosition = 9;

        //Настраиваем колонку "Рік"
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.Caption = "Рік";
        // Year 2000 to 2050, enforced the same way as the month.
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MaskInput = "9999";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].PromptChar = ' ';
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MinValue = 2000;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MaxValue = 2050;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.VisiblePosition = 10;

        //Настраиваем колонку "Загальна сума"
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].Header.Caption = "Загальна сума";
        // The {double:-7.2} mask takes a sign, up to seven integer digits and two decimals.
        // SUM_MAX and SUM_INS below allow six and five integer digits.
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].MaskInput = "{double:-7.2}";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].PromptChar = ' ';
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].Header.VisiblePosition = 11;

        //Настраиваем колонку "Сума у межах максимальної величини"
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].Header.Caption = "Сума у межах максимальної величини";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].MaskInput = "{double:-6.2}";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].PromptChar = ' ';
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].Header.VisiblePosition = 12;
        //Настраиваем колонку "Сума єдиного внеску"
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].Header.Caption = "Сума єдиного внеску";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].MaskInput = "{double:-5.2}";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].PromptChar = ' ';
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].Header.VisiblePosition = 13;

        // START_DT and STOP_DT are configured after the sums but placed at positions 6 and 7,
        // ahead of PAY_TP at 8.
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.Caption = "Початок";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaskInput = "99";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].PromptChar = ' ';
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MinValue = 1;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaxValue = days;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.VisiblePosition = 6;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Width = 100;

        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Header.Caption = "Кінець";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MaskInput = "99";
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].PromptChar = ' ';
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MinValue = 1;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MaxValue = days;
        grid.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Header.VisiblePosition = 7;




        // For FormCode values below 16160, the numbered header groups built in InitializeComponent
        // are removed and the band has no groups.
        if (grid.FDocData.FormCode < 16160) grid.uGridDocTable.DisplayLayout.Bands[0].Groups.Clear();
        // The display format for this NUMIDENT summary holds no placeholder, so its footer cell
        // shows the period name from PeriodInfo.GetPeriodAnsiName and no computed value.
        var numsumpage = grid.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(string.Empty, SummaryPosition.Right, grid.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"]);
        numsumpage.DisplayFormat = ZvitInterface.PeriodInfo.GetPeriodAnsiName(grid.FDocData.FCardData.PERDATE,
                                                                              (ZvitInterface.EPeriodType)grid.FDocData.FCardData.PERTYPE,
                                                                              true);
        // A count on LN. With three rows the footer reads "Рядків: 3".
        var rowsumpage = grid.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count,
            grid.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"],
            SummaryPosition.Right);
        rowsumpage.DisplayFormat = "Рядків: {0}";

        // Tab8Calc custom summaries on SUM_MAX, SUM_TOTAL and SUM_INS. When the document is not
        // read-only, each recalculated value goes through SummaryValueChanged into MAIN's PAGE_
        // column of the same name.
        var total = grid.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Custom,
            new Tab8Calc(),
            grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"],
            SummaryPosition.Right,
            null);
        total.DisplayFormat = "{0:0.00}";
        var totalpage = grid.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Custom,
            new Tab8Calc(),
            grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"],
            SummaryPosition.Right,
            null);
        totalpage.DisplayFormat = "{0:0.00}";
        var worksumpage = grid.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Custom,
            new Tab8Calc(),
            grid.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"],
            SummaryPosition.Right,
            null);
        worksumpage.DisplayFormat = "{0:0.00}";



        // Ends the painting hold begun before the column setup.
        grid.uGridDocTable.EndUpdate();

        // The handlers are attached last. From here on, every row created, added or changed in
        // TAB1 is mirrored into the document.
        grid.TAB1.TableNewRow += new DataTableNewRowEventHandler(grid.TAB1_TableNewRow);
        grid.TAB1.RowChanged += new DataRowChangeEventHandler(grid.TAB1_RowChanged);

        //Если не в режиме чтения, то подключаем обработчик
        if (!doc_data.ReadOnly) grid.uGridDocTable.SummaryValueChanged
                += new SummaryValueChangedEventHandler(grid.uGridDocTable_SummaryValueChanged);
        return grid;
    }

    /// <summary>
    /// Copies each page total into MAIN's first row, rounded to two places away from zero. For
    /// example, 2.125 becomes 2.13 and -2.125 becomes -2.13. Summaries with no source column are
    /// skipped. The LN count and the NUMIDENT summary fall through the switch with no effect.
    /// Nothing is written when MAIN is empty or lacks the target column.
    /// </summary>
    void uGridDocTable_SummaryValueChanged(object sender, SummaryValueChangedEventArgs e) {
        if (e.SummaryValue.SummarySettings.SourceColumn == null)
            return;
        if (MAIN == null || MAIN.Rows.Count == 0)
            return;
        switch (e.SummaryValue.SummarySettings.SourceColumn.Key) {
            case "SUM_MAX":
                if (MAIN.Columns.Contains("PAGE_SUM_MAX"))
                    MAIN.Rows[0]["PAGE_SUM_MAX"] = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
                break;
            case "SUM_TOTAL":
                if (MAIN.Columns.Contains("PAGE_SUM_TOTAL"))
                    MAIN.Rows[0]["PAGE_SUM_TOTAL"] = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
                break;
            case "SUM_INS":
                if (MAIN.Columns.Contains("PAGE_SUM_INS"))
                    MAIN.Rows[0]["PAGE_SUM_INS"] = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
                break;
            case "SUM_DIFF":
                if (MAIN.Columns.Contains("PAGE_SUM_DIFF"))
                    MAIN.Rows[0]["PAGE_SUM_DIFF"] = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
                break;
            case "SUM_NARAH":
                if (MAIN.Columns.Contains("PAGE_SUM_NARAH"))
                    MAIN.Rows[0]["PAGE_SUM_NARAH"] = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
                break;
        }
    }

    /// <summary>
    /// Keeps the document's TAB1 table in step with the DataTable. Add appends a new document row.
    /// Change finds the document row by RECNO and writes one column or all of them. The Delete
    /// action is not handled here; DeleteTableRow and ClearDocument remove document rows
    /// themselves.
    /// </summary>
    void TAB1_RowChanged(object sender, DataRowChangeEventArgs e) {
        if (e.Action == DataRowAction.Add) {
            // RECNO has to be set by TableNewRow before the row is added. A DBNull here would make
            // Convert.ToInt32 throw.
            int recno = Convert.ToInt32(e.Row["RECNO"]);
            IDocumentTable tab1 = visualDoc.GetTable("TAB1");
            // Inserting at the current row count appends at the end. The index that comes back is
            // used to fetch the new document row.
            int newdocrecidx = tab1.InsertRow(tab1.GetRowCount());
            IDocumentRow newdocrow = tab1.GetRow(newdocrecidx);
            newdocrow.SetValue("RECNO", recno);
            foreach (DataColumn col in TAB1.Columns) {
                if (col.ColumnName == "CARDCODE")
                    continue;
                // On Add, null cells are not written and CARDCODE is skipped. ROWNUM is copied
                // when it is set, as ClearDocument's new row shows.
                if (e.Row[col] != DBNull.Value)
                    newdocrow.SetValue(col.ColumnName, e.Row[col]);
            }

        }
        else if (e.Action == DataRowAction.Change) {
            IDocumentTable tab1 = visualDoc.GetTable("TAB1");
            int doc_rows_count = tab1.GetRowCount();
            int recno = Convert.ToInt32(e.Row["RECNO"]);
            // GetDocumentRow scans the document rows linearly. If no row carries this RECNO, an
            // empty row is appended and given it, so the change still has a target.
            IDocumentRow docrow = GetDocumentRow(recno, doc_rows_count, tab1);
            if (docrow == null) {
                tab1.InsertRow(doc_rows_count);
                doc_rows_count++;
                docrow = tab1.GetRow(doc_rows_count - 1);
                docrow.SetValue("RECNO", recno);
            }
            foreach (DataColumn col in TAB1.Columns) {
                // With currentCollName set to, for example, "ZO", only ZO is written. If it names
                // ROWNUM or CARDCODE, nothing is written at all.
                if (!string.IsNullOrEmpty(currentCollName) && col.ColumnName != currentCollName) continue;
                if (col.ColumnName == "ROWNUM") continue;
                if (col.ColumnName == "CARDCODE") continue;
                
                    // Unlike Add, DBNull is written here too. This is how emptied cells and
                    // DeleteTableRow's reset of the last row reach the document.
                    docrow.SetValue(col.ColumnName, e.Row[col]);
                }
        }
    }

    /// <summary>
    /// Runs when NewRow creates a row, before it is added, so RowChanged on Add can read RECNO. The
    /// number is one above LastPosition: live RECNOs 0, 2 and 7 give 8, and an empty table gives 0.
    /// CARDCODE is filled only in this same branch, so a row that already has a RECNO keeps its
    /// CARDCODE.
    /// </summary>
    void TAB1_TableNewRow(object sender, DataTableNewRowEventArgs e) {
        if (e.Row["RECNO"] == DBNull.Value) {
            int newposition = LastPosition + 1;
            e.Row["RECNO"] = newposition;
            e.Row["CARDCODE"] = FDocData.FCardCode;
        }
    }

    /// <summary>
    /// Highest RECNO among rows that are not deleted, starting from 0. A table that holds only
    /// deleted rows, or only RECNO 0, therefore yields 0, and the next row gets 1. A table with no
    /// rows at all yields -1, and the next row gets 0.
    /// </summary>
    private int LastPosition {
        get {
            if (TAB1.Rows.Count == 0)
                return -1;
            int position = 0;
            foreach (DataRow row in TAB1.Rows) {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                // A null RECNO here would make Convert.ToInt32 throw. CreateEForm gives document rows
                // that have none the next free number.
                int cur_pos = Convert.ToInt32(row["RECNO"]);
                if (cur_pos > position)
                    position = cur_pos;
            }
            return position;
        }
    }


    #endregion Properties 


    #region Внутренние методы (1) 
    /// <summary>
    /// Tells the host which operations fit the cell that just entered edit mode. Keyboard input is
    /// flagged for the five lookup columns, the second argument is always true, and the third
    /// reports whether TAB1 holds any rows, deleted ones included. Line is the grid row index,
    /// which follows the grid's display order.
    /// </summary>
    private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e) {
        UltraGridColumn curCol = uGridDocTable.ActiveCell.Column;
        bool has_keyboard_input = (curCol.Key.Equals("NUMIDENT") ||
                                   curCol.Key.Equals("LN") ||
                                   curCol.Key.Equals("NM") ||
                                   curCol.Key.Equals("FTN") ||
                                   curCol.Key.Equals("ZO"));
        bool has_rows = TAB1.Rows.Count > 0;
        var args = new MELVILIA.Report.Control.DocOperationEnabledEventArgs(has_keyboard_input, true, has_rows);
        MELVILIA.Report.Control.CellInfo cur_cell = new MELVILIA.Report.Control.CellInfo();
        cur_cell.FieldName = uGridDocTable.ActiveCell.Column.Key;
        cur_cell.TableName = uGridDocTable.ActiveCell.Band.Key;
        cur_cell.Line = uGridDocTable.ActiveCell.Row.Index;
        selectionChangedEventHandler(cur_cell, args);
    }

    #endregion Внутренние методы 


    #region Implementation of IDocEFormOperation

    /// <summary>
    /// Setting true switches clicks to whole-row selection and removes the buttons from the five
    /// lookup columns. Setting false does not bring them back. CanEditTableRow returns the inverse
    /// of this value.
    /// </summary>
    public bool ReadOnly {
        get { return readOnly; }
        set {
            readOnly = value;
            if (readOnly) {
                this.uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
                // Убиваем кнопки
                this.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = ColumnStyle.Default;
                this.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = ColumnStyle.Default;
                this.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = ColumnStyle.Default;
                this.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = ColumnStyle.Default;
                this.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Style = ColumnStyle.Default;
            }
        }
    }

    /// <summary>
    /// Reads and writes the document script's flag directly. ReCalcTable turns the same flag off
    /// while it works and then restores whatever value it found.
    /// </summary>
    public bool AutoCalcDocument {
        get { return visualDoc.Script.isScriptAllow; }
        set { visualDoc.Script.isScriptAllow = value; }
    }

    /// <summary>
    /// Invalidate(false) marks only this control, not its children, for repaint, and Update paints
    /// at once.
    /// </summary>
    public void RefreshDocument() {
        this.Invalidate(false);
        this.Update();
    }

    /// <summary>
    /// The as cast turns a delegate of any other type into null, and combining with null leaves the
    /// chain as it was.
    /// </summary>
    public void SetCallBackChanged(Delegate operation_enabled_delegate) {
        this.selectionChangedEventHandler += operation_enabled_delegate as
            MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
    }

    /// <summary>
    /// Removing a null, or a delegate that is not in the chain, leaves the chain unchanged.
    /// </summary>
    public void RemoveCallBackChanged(Delegate operation_enabled_delegate) {
        this.selectionChangedEventHandler -= operation_enabled_delegate as
            MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
    }

    /// <summary>
    /// MAIN goes to the document only when its first row is Modified. The grid first leaves edit
    /// mode and commits the pending row, so TAB1 holds the last typed value.
    /// </summary>
    public void PostDocumentData() {
        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
        uGridDocTable.PerformAction(UltraGridAction.SaveRowCellUpdate);

        // MAIN must have a first row, or the index throws. TAB1 needs no copy here because
        // TAB1_RowChanged has already mirrored each committed row.
        if (MAIN.Rows[0].RowState == DataRowState.Modified) {
            new ZvitInterface.VisualDocDSConverter(visualDoc).SetDS("MAIN", docDS);
        }
    }

    /// <summary>
    /// Searches the first doc_row_count document rows linearly for a RECNO equal to pos and skips
    /// rows without one. The first match is returned, so repeated RECNOs resolve to the earliest
    /// row. Null means no match. Callers pass a count read just before the call.
    /// </summary>
    private IDocumentRow GetDocumentRow(int pos, int doc_row_count, IDocumentTable doc_table) {
        for (int i = 0; i < doc_row_count; i++) {
            IDocumentRow docrow = doc_table.GetRow(i);
            object recno = docrow.GetLongValue("RECNO");
            if (recno != null && Convert.ToInt32(recno) == pos)
                return docrow;
        }
        return null;
    }

    /// <summary>
    /// Copies the first row of the first table in ds into MAIN's first row, creating that row when
    /// MAIN is empty. Only columns present in both tables are copied; the rest keep their values,
    /// or the column defaults in a new row. ds needs at least one table with one row, or Rows[0]
    /// throws.
    /// </summary>
    public void RefreshSysFields(DataSet ds) {

        DataRow mainRow;
        DataRow docRow = ds.Tables[0].Rows[0];
        if (MAIN.Rows.Count < 1) {
            mainRow = MAIN.NewRow();
            MAIN.Rows.Add(mainRow);
        }
        else {
            mainRow = MAIN.Rows[0];
        }

        foreach (DataColumn docColumn in ds.Tables[0].Columns) {
            if (MAIN.Columns.Contains(docColumn.ColumnName)) {
                mainRow[docColumn.ColumnName] = docRow[docColumn.ColumnName];
            }
        }
    }

    public void OpenCellDictionary() { }

    /// <summary>
    /// Opens the person picker and adds one TAB1 row per chosen record. Names are upper-cased, null
    /// names become empty strings, and the day range 1 to 31 narrows to the DATEADD or DATEEND day
    /// when that date falls in the period's month and year. Example: DATEADD on the 15th of the
    /// period month and DATEEND in a later month give START_DT 15 and STOP_DT 31.
    /// </summary>
    public void AddTableRow() {
        TAB1.GetChanges();
        // Index of the last grid row before anything is added. The active cell then goes to idx+1:
        // the first appended row, or the filled placeholder, because filling the placeholder takes
        // idx down by one.
        int idx = uGridDocTable.Rows.Count - 1;

        var personalCardCodes = (new List<string>());
        var records = FormZvitSpr.GetRecords("physpersons", personalCardCodes);
        // Nothing changes when the picker returns no records.
        if (records.Count > 0) {
            foreach (Dictionary<string, object> pc in records) {
                DataRow row = TAB1.NewRow();

                // The INN goes through mnthPersMain.FormatINN and is then upper-cased.
                row["NUMIDENT"] = mnthPersMain.FormatINN(pc["NUM"].ToString(), true).ToUpper();
                row["LN"] = (pc["LASTNAME"] == DBNull.Value) ? string.Empty :
                                   pc["LASTNAME"].ToString().ToUpper();
                row["NM"] = (pc["FIRSTNAME"] == DBNull.Value) ? string.Empty :
                                  pc["FIRSTNAME"].ToString().ToUpper();
                row["FTN"] = (pc["MIDDLENAME"] == DBNull.Value) ? string.Empty :
                                   pc["MIDDLENAME"].ToString().ToUpper();
                row["UKR_GROMAD"] = pc["UKR_GROMAD"];
                row["START_DT"] = 1;
                row["STOP_DT"] = 31;
                DateTime DATEADD, DATEEND;
                // A date that does not parse leaves DateTime.MinValue. Its year never equals the
                // period year, so the default day stays.
                DateTime.TryParse(pc["DATEADD"].ToString(), out DATEADD);
                DateTime.TryParse(pc["DATEEND"].ToString(), out DATEEND);
                if (DATEADD.Year == mnthPersMain.PerDate.Year) {
                    if (DATEADD.Month == mnthPersMain.PerDate.Month) {
                        row["START_DT"] = DATEADD.Day;
                    }
                }
                if (DATEEND.Year == mnthPersMain.PerDate.Year) {
                    if (DATEEND.Month == mnthPersMain.PerDate.Month) {
                        row["STOP_DT"] = DATEEND.Day;
                    }
                }

                // When the grid shows a single row with nothing set outside the system columns,
                // the first record fills that placeholder in place and is not added as a new row.
                // Example: one empty row and three records. The first fills row 0, idx drops from
                // 0 to -1, the other two are appended, and the active cell lands on row 0.
                if (uGridDocTable.Rows.Count == 1) {

                    bool bExistsRecord = false;
                    foreach (DataRow curRow in TAB1.Rows) {
                        if (curRow.RowState == DataRowState.Deleted)
                            continue;
                        foreach (DataColumn col in TAB1.Columns) {
                            if (col.ColumnName == "RECNO" || col.ColumnName == "CODE" ||
                                col.ColumnName == "CARDCODE" || col.ColumnName == "ROWNUM")
                                continue;
                            if (curRow[col] != DBNull.Value) {
                                bExistsRecord = true;
                                break;
                            }
                        }
                    }
                    if (!bExistsRecord) {
                        foreach (DataRow curRow in TAB1.Rows) {
                            if (curRow.RowState == DataRowState.Deleted)
                                continue;
                            foreach (DataColumn col in TAB1.Columns) {
                                if (col.ColumnName == "RECNO" ||
                                    col.ColumnName == "CODE" ||
                                    col.ColumnName == "CARDCODE" ||
                                    col.ColumnName == "ROWNUM")
                                    continue;
                                // Each write sets currentCollName first, so the RowChanged it
                                // raises copies just that column to the document.
                                currentCollName = col.ColumnName;
                                // Values come from the new row, which was never added. RECNO,
                                // CODE, CARDCODE and ROWNUM are skipped, so the placeholder keeps
                                // its own.
                                curRow[col] = row[col.ColumnName];
                            }
                        }
                        // The unadded row was only a holder for the values. LastPosition never saw
                        // it, so the next NewRow gets the same RECNO again.
                        idx--;
                        continue;
                    }
                }
                // NewRow has already raised TableNewRow. Adding now raises RowChanged with Add,
                // which appends the document row.
                TAB1.Rows.Add(row);
            }
            // Renumbers ROWNUM in the document after the additions.
            ReCalcTable();
            uGridDocTable.ActiveCell = uGridDocTable.Rows[idx + 1].Cells["NUMIDENT"];
        }
    }

    public void EditTableRow() { }

    /// <summary>
    /// Gathers the active row and the rows of any selected cells or rows, without repeats. It asks
    /// once, then removes each row from the document by RECNO and deletes it from TAB1. A non-data
    /// active row, such as the add row, ends the call before anything is touched.
    /// </summary>
    public void DeleteTableRow() {
        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
        int idx = 0;
        bool delete_occurred = false;
        List<DataRow> rows_to_delete = new List<DataRow>();
        SelectedCellsCollection seldCells = uGridDocTable.Selected.Cells;
        SelectedRowsCollection seldRows = uGridDocTable.Selected.Rows;

        if (uGridDocTable.ActiveRow != null) {
            if (!uGridDocTable.ActiveRow.IsDataRow)
                return;
            // ListObject of a bound data row is the DataRowView over the TAB1 row.
            rows_to_delete.Add(((DataRowView)uGridDocTable.ActiveRow.ListObject).Row);

            idx = uGridDocTable.ActiveRow.Index;
        }
        foreach (UltraGridCell seldCell in seldCells) {
            DataRow curRow = ((DataRowView)seldCell.Row.ListObject).Row;
            if (!rows_to_delete.Contains(curRow)) {
                rows_to_delete.Add(curRow);
            }
        }
        foreach (UltraGridRow seldRow in seldRows) {
            DataRow curRow = ((DataRowView)seldRow.ListObject).Row;
            if (!rows_to_delete.Contains(curRow)) {
                rows_to_delete.Add(curRow);
            }
        }
        // Если нет выделенных строк - выходим
        if (rows_to_delete.Count <= 0)
            return;

        // Спрашиваем о необходимости удаления

        IDocumentTable doc_table = visualDoc.GetTable("TAB1");
        // Nothing changes if the user declines.
        if (!mnthPersMain.AskForDelete()) return;

        foreach (DataRow row_to_delete in rows_to_delete) {

            
            // When the grid shows a single row, that row is emptied and not deleted: every column
            // except RECNO, CARDCODE and CODE becomes DBNull, ROWNUM included, one column at a
            // time through currentCollName. The count falls as rows are deleted, so deleting all
            // three of three rows removes two and empties the third.
            if (uGridDocTable.Rows.Count == 1) {
                foreach (DataColumn col in TAB1.Columns) {
                    if (col.ColumnName == "RECNO" || col.ColumnName == "CARDCODE" || col.ColumnName == "CODE")
                        continue;
                    currentCollName = col.ColumnName;
                    row_to_delete[col] = DBNull.Value;
                }
                ReCalcTable();
                return;
            }
            int recno = Convert.ToInt32(row_to_delete["RECNO"]);

            int doc_rows_count = doc_table.GetRowCount();

            IDocumentRow docrow = GetDocumentRow(recno, doc_rows_count, doc_table);
            // A TAB1 row with no matching RECNO in the document stays in the grid and is not
            // deleted.
            if (docrow != null) {
                doc_table.RemoveRow(docrow.RowIndex);
                // Delete marks a row loaded earlier as Deleted, which SaveDoc's GetChanges then
                // carries. A row added since the last accept is removed outright.
                row_to_delete.Delete();


                delete_occurred = true;
            }
        }


        // Renumbers ROWNUM only when something was actually removed.
        if (delete_occurred)
            ReCalcTable();
        // Удаляем выделение
        uGridDocTable.Selected.Rows.Clear();

        // Устанавливаем активную строку
        if (idx > uGridDocTable.Rows.Count - 1) {
            // Clamps the index to the last row. Example: deleting the last of five rows, at index
            // 4, leaves four rows, so idx becomes 3.
            idx = uGridDocTable.Rows.Count - 1;
            // Rows[idx] below still needs at least one row in the grid.
            if (idx < 0) idx = 0;
        }
        this.uGridDocTable.Selected.Rows.Add(this.uGridDocTable.Rows[idx]);
        // The reselected row becomes active and is scrolled into view.
        this.uGridDocTable.ActiveRow = this.uGridDocTable.Selected.Rows[0];
        this.uGridDocTable.ActiveRowScrollRegion.ScrollRowIntoView(this.uGridDocTable.ActiveRow);
        this.uGridDocTable.Refresh();

    }

    /// <summary>
    /// Renumbers ROWNUM in document order, restarting at 1 after each page of PageRowsCount rows.
    /// With rowlim 3 and seven rows the values are 1,2,3,1,2,3,1. With rowlim 1 or less the numbers
    /// never restart: 1 to 7. It writes only to the document table and does not touch TAB1.
    /// </summary>
    void ReCalcTable() {
        // Tracing stops and the script flag is turned off while ROWNUM is written. Both are put
        // back on each exit, including the early exit when there is no ROWNUM property.
        visualDoc.StopTraceChanges();
        bool calcFlag = visualDoc.Script.isScriptAllow;
        if (calcFlag)
            visualDoc.Script.isScriptAllow = false;

        IDocumentTable doc_table = visualDoc.GetTable("TAB1");
        int rowlim = visualDoc.Report.PageRowsCount;
        MELVILIA.Document.MetaInfo.PropertyInfo rownum_col = doc_table.GetPropertyByName("ROWNUM");
        if (rownum_col == null) {
            visualDoc.Script.isScriptAllow = calcFlag;
            visualDoc.StartTraceChanges();
            return;
        }

        int rownum = 1;
        int cnt = doc_table.GetRowCount();
        for (int i = 0; i < cnt; i++) {

            doc_table.GetRow(i).SetValue(rownum_col, rownum);
            if (rownum == rowlim && rowlim > 1)
                rownum = 1;
            else rownum++;
        }

        visualDoc.Script.isScriptAllow = calcFlag;
        visualDoc.StartTraceChanges();
    }

    public void CalcDocument() { }

    public void SetFocus() {
        this.uGridDocTable.Focus();

    }

    /// <summary>
    /// Walks TAB1 from last to first. For each live row it inserts an error at index 0 for each of
    /// LN, NM and FTN that CheckFIO rejects. This leaves rows in ascending order, and within one
    /// row the order is FTN, NM, LN. The line is i+1, the one-based TAB1 index that
    /// ErrorListSelectedIndexChanged turns back into a row.
    /// </summary>
    public void CheckDocument() {
        for (int i = TAB1.Rows.Count - 1; i >= 0; i--) {
            if (TAB1.Rows[i].RowState != DataRowState.Deleted) {
                var fnResult = ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["LN"].ToString());
                // Each message includes the row's NUMIDENT and LN together with the caption of the
                // failing column.
                if (!String.IsNullOrEmpty(fnResult))
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("LN", string.Format(Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(), TAB1.Rows[i]["LN"].ToString(), this.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption), i + 1));
                var fnResult2 = ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["NM"].ToString());
                if (!String.IsNullOrEmpty(fnResult2))
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("NM", string.Format(Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(), TAB1.Rows[i]["LN"].ToString(), this.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption), i + 1));
                var fnResult3 = ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["FTN"].ToString());
                if (!String.IsNullOrEmpty(fnResult3))
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("FTN", string.Format(Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(), TAB1.Rows[i]["LN"].ToString(), this.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption), i + 1));
            }
        }

    }

    /// <summary>
    /// Turns the one-based line back into a TAB1 row and reads its RECNO. It then scans the grid
    /// rows for that RECNO and activates the field_name cell, so the right cell is found even after
    /// the grid has been re-sorted. Nothing happens for a null line, a line past the table, or a
    /// deleted row. A line of 0 would index -1.
    /// </summary>
    public void ErrorListSelectedIndexChanged(string field_name, int? line) {
        if (line != null && TAB1.Rows.Count >= line.Value && TAB1.Rows[line.Value - 1].RowState != DataRowState.Deleted) {
            long recno = Convert.ToInt64(TAB1.Rows[line.Value - 1]["RECNO"]);
            bool found = false;
            foreach (UltraGridRow row in this.uGridDocTable.Rows) {
                if (Convert.ToInt64(row.Cells["RECNO"].Value) == recno) {
                    foreach (UltraGridCell cell in row.Cells) {
                        if (cell.Column.Key.Equals(field_name)) {
                            this.uGridDocTable.ActiveCell = cell;
                            found = true;
                            break;
                        }
                    }
                    if (found) return;
                }
            }
        }
    }

    /// <summary>
    /// Replaces the text of data errors with a fixed message; other error types keep their text.
    /// </summary>
    private void uGridDocTable_Error(object sender, ErrorEventArgs e) {
        if (e.ErrorType == ErrorType.Data) {
            e.ErrorText = "Неправильний формат даних";
        }
    }

    public bool FormVisible {
        get {
            return this.Visible;
        }
        // Showing the form also shows and enables the find menu items, and hiding it hides them.
        set {
            this.Visible = value;
            if (this.Visible) ActivateEFormMenu();
            else DeactivateEFormMenu();
        }
    }

    public void SortTableRows() {
    }

    /// <summary>
    /// Sends TAB1 changes through UpdateTable and merges the table that comes back. It then sends
    /// MAIN changes without a merge and stores the document checksum in FCtrlSum. GetChanges
    /// returns null when a table has no pending changes, which skips that table.
    /// </summary>
    public bool SaveDoc() {
        bool b_result = true;
        DataTable tab1_changes = TAB1.GetChanges();
        if (tab1_changes != null) {
            tab1_changes = iContribution.UpdateTable(FDocData.FCardCode, tab1_changes, "FE0408C01_TAB1", true);
            var tab1_keys = TAB1.PrimaryKey;
            // RECNO serves as the key only during the merge, so returned rows overwrite the rows
            // with the same RECNO instead of being appended. The original key is restored right
            // after.
            TAB1.PrimaryKey = new DataColumn[] { TAB1.Columns["RECNO"] };
            tab1_changes.PrimaryKey = new DataColumn[] { tab1_changes.Columns["RECNO"] };
            // The changes are accepted before the merge and again after it, so TAB1 holds no
            // pending changes once the returned values are in.
            TAB1.AcceptChanges();
            TAB1.Merge(tab1_changes);
            TAB1.PrimaryKey = tab1_keys;
            TAB1.AcceptChanges();
            b_result = true;
            tab1_changes.Dispose();
            tab1_changes = null;
        }
        DataTable main_changes = MAIN.GetChanges();
        if (main_changes != null) {
            iContribution.UpdateTable(FDocData.FCardCode, main_changes, "FE0408C01_MAIN", true);
            MAIN.AcceptChanges();
            b_result = true;
            main_changes.Dispose();
            main_changes = null;
        }
        if (b_result) {
            // The checksum is computed from the document model, which the RowChanged mirroring and
            // PostDocumentData keep in step with the grid.
            FDocData.FCtrlSum = (decimal)ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(visualDoc);
        }
        return b_result;
    }

    /// <summary>
    /// Resolved from MELVILIAEnvironment on first access and kept for the life of the control.
    /// </summary>
    private IContribution iContribution {
        get {
            if (contribution == null) {
                contribution = MELVILIAEnvironment.GetObject<IContribution>();
            }

            return contribution;
        }
    }

    private IReps Reps {
        get {
            if (reps == null) {
                reps = MELVILIAEnvironment.GetObject<IReps>();
            }

            return reps;
        }
    }

    /// <summary>
    /// Sets the main window's menus for this form. List-level items are disabled, record add is
    /// enabled, the text clipboard items are hidden, find is enabled, calculation and loading items
    /// are disabled, and the check item is shown. Items the window does not have are skipped.
    /// </summary>
    public void UpdateMenu() {
        //Отключаем плавающие менюшки
        Infragistics.Win.UltraWinToolbars.ToolBase mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add");
        if (mn != null) mn.SharedProps.Enabled = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("del");
        if (mn != null) mn.SharedProps.Enabled = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("copy");
        if (mn != null) mn.SharedProps.Enabled = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("export");
        if (mn != null) mn.SharedProps.Enabled = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
        if (mn != null) mn.SharedProps.Enabled = false;

        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add_rec");
        if (mn != null) mn.SharedProps.Enabled = true;

        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("copy_text");
        if (mn != null) mn.SharedProps.Visible = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("cut_text");
        if (mn != null) mn.SharedProps.Visible = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("paste_text");
        if (mn != null) mn.SharedProps.Visible = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("undo_text");
        if (mn != null) mn.SharedProps.Visible = false;

        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find");
        if (mn != null) mn.SharedProps.Enabled = true;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find_next");
        if (mn != null) mn.SharedProps.Enabled = true;

        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
        if (mn != null) mn.SharedProps.Enabled = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
        if (mn != null) mn.SharedProps.Enabled = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
        if (mn != null) mn.SharedProps.Enabled = false;

        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("check_doc");
        if (mn != null) mn.SharedProps.Visible = true;

        // Brings the filter menu state in line with the grid after the menus change.
        this._CtrlGrid.ActualizeFilterState();
    }

    /// <summary>
    /// FilterOn, FilterOff, Find and Find_Next pass straight through to the grid controller.
    /// </summary>
    public void FilterOn() {
        _CtrlGrid.FilterOn();
    }

    public void FilterOff() {
        _CtrlGrid.FilterOff();
    }

    public void Find() {
        _CtrlGrid.Search();
    }

    public void Find_Next() {
        _CtrlGrid.SearchNext();
    }

    #endregion

    /// <summary>
    /// Handles the cell buttons and F3. For the four person columns it opens the person lookup at
    /// the row's NUMIDENT, or at an empty code when that is null. A returned record fills every
    /// person field and the day range the same way AddTableRow does. For ZO it opens the category
    /// lookup for the card period. A record with more than one entry counts as a choice.
    /// </summary>
    private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e) {
        if (uGridDocTable.ActiveCell == null)
            return;
        // The switch reads ActiveCell while the values come from e.Cell. On the F3 path both are
        // the same cell.
        UltraGridCell activeCell = uGridDocTable.ActiveCell;
        switch (activeCell.Column.Key) {
            case "NUMIDENT":
            case "LN":
            case "NM":
            case "FTN":
                string nodeCode = string.Empty;
                if (e.Cell.Row.Cells["NUMIDENT"].Value != DBNull.Value)
                    nodeCode = e.Cell.Row.Cells["NUMIDENT"].Value.ToString();
                var record = FormZvitSpr.GetRecord("physpersons", nodeCode);
                if (record.Count > 1) {
                    activeCell.Row.Cells["NUMIDENT"].Value = mnthPersMain.FormatINN(record["NUM"].ToString(), true).ToUpper();
                    activeCell.Row.Cells["LN"].Value = (record["LASTNAME"] == DBNull.Value) ? string.Empty : record["LASTNAME"].ToString().ToUpper();
                    activeCell.Row.Cells["NM"].Value = (record["FIRSTNAME"] == DBNull.Value) ? string.Empty : record["FIRSTNAME"].ToString().ToUpper();
                    activeCell.Row.Cells["FTN"].Value = (record["MIDDLENAME"] == DBNull.Value) ? string.Empty : record["MIDDLENAME"].ToString().ToUpper();
                    activeCell.Row.Cells["UKR_GROMAD"].Value = record["UKR_GROMAD"];
                    activeCell.Row.Cells["START_DT"].Value = 1;
                    activeCell.Row.Cells["STOP_DT"].Value = 31;
                    DateTime DATEADD, DATEEND;
                    DateTime.TryParse(record["DATEADD"].ToString(), out DATEADD);
                    DateTime.TryParse(record["DATEEND"].ToString(), out DATEEND);
                    if (DATEADD.Year == mnthPersMain.PerDate.Year) {
                        if (DATEADD.Month == mnthPersMain.PerDate.Month) {
                            activeCell.Row.Cells["START_DT"].Value = DATEADD.Day;
                        }
                    }
                    if (DATEEND.Year == mnthPersMain.PerDate.Year) {
                        if (DATEEND.Month == mnthPersMain.PerDate.Month) {
                            activeCell.Row.Cells["STOP_DT"].Value = DATEEND.Day;
                        }
                    }
                    // Several cells changed at once, so a null currentCollName makes the EndEdit
                    // commit copy every column to the document.
                    currentCollName = null;
                    ((DataRowView)activeCell.Row.ListObject).EndEdit();
                }
                return;
            case "ZO":
                string nodeCode2 = string.Empty;
                if (e.Cell.Value != DBNull.Value)
                    nodeCode2 = e.Cell.Value.ToString();
                // The card period date is passed as both bounds of the category lookup.
                var record2 = FormZvitSpr.GetRecord("hbpfu02", nodeCode2, FDocData.FCardData.PERDATE, FDocData.FCardData.PERDATE, null);
                if (record2.Count > 1) {
                    e.Cell.Value = record2["NUM"].ToString();
                    // Only ZO changed, so only ZO is copied when the row view's edit ends.
                    currentCollName = "ZO";
                    ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                }
                return;
        }
    }

    private void uGridDocTable_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e) {
        // The handler does not set e.Cancel, so row deactivation always goes ahead.
        CheckDuplicate();
    }

    private bool CheckDuplicate() {
        return false;
    }

    /// <summary>
    /// Runs when a typed value fails the column's mask or its minimum or maximum. Unless the grid
    /// forces the exit, the editor stays open and the grid's own error is suppressed. For month,
    /// year, the two days and PAY_TP a specific message is shown, the cell is emptied, and that
    /// column alone is committed. Other columns only stay in edit mode.
    /// </summary>
    private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e) {
        if (!e.ForceExit) {
            e.StayInEditMode = true;
            e.RaiseErrorEvent = false;
            // This 31 matches the days bound set on START_DT and STOP_DT in CreateEForm, and the
            // two need to stay equal.
            int maxDays = 31;
            switch (this.uGridDocTable.ActiveCell.Column.Key) {
                case "PAY_MNTH":
                    ZvitClientInterface.MsgBox.Show("Значення поля \"Місяць\" повинно бути цілим числом від 1 до 12", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                    currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                    ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                    break;
                case "PAY_YEAR":
                    ZvitClientInterface.MsgBox.Show("Значення поля \"Рік\" повинно бути цілим числом від 2000 до 2050", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                    currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                    ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                    break;
                case "START_DT":
                    ZvitClientInterface.MsgBox.Show("Значення поля \"Дата початку\" повинно бути цілим числом від 1 до " + maxDays.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                    currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                    ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                    break;
                case "STOP_DT":
                    ZvitClientInterface.MsgBox.Show("Значення поля \"Дата кінця\" повинно бути цілим числом від 1 до " + maxDays.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                    currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                    ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                    break;
                case "PAY_TP":
                    // The message follows the same Date01_2013 split that set PAY_TP's MaxValue to
                    // 4 or left it at 2.
                    if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013) {
                        ZvitClientInterface.MsgBox.Show("Значення поля \"Тип нарахувань\" повинно бути від 1 до 4", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else {
                        ZvitClientInterface.MsgBox.Show("Значення поля \"Тип нарахувань\" повинно бути 1 або 2", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                    currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                    ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                    break;
            }
        }
        else
            e.RaiseErrorEvent = false;
    }

    private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e) {
        // DBNull turns into an empty string here, and that empty string is what
        // BeforeCellDeactivate compares against.
        strCellVal = e.Cell.Value.ToString();
    }

    /// <summary>
    /// Checks the cell being left, but only when its text differs from the text seen at activation.
    /// No branch sets e.Cancel, so the user always leaves the cell. The required-field, INN and
    /// name checks only show a message. The day-pair and ZO failures also empty the cell and commit
    /// that column.
    /// </summary>
    private void uGridDocTable_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e) {
        if (!this.uGridDocTable.ActiveCell.Row.IsDataRow) return;
        // The comparison is on strings, so an empty cell left empty counts as unchanged and skips
        // every check.
        if (strCellVal.Equals(this.uGridDocTable.ActiveCell.Value.ToString())) return;
        // These columns must not be left blank. The name and number columns are ActivateOnly and
        // change only through a lookup, but the check still runs on them.
        if (this.uGridDocTable.ActiveCell.Column.Key.Equals("NUMIDENT")
            || this.uGridDocTable.ActiveCell.Column.Key.Equals("LN")
            || this.uGridDocTable.ActiveCell.Column.Key.Equals("NM")
            || this.uGridDocTable.ActiveCell.Column.Key.Equals("ZO")
            || this.uGridDocTable.ActiveCell.Column.Key.Equals("SUM_TOTAL")
            || this.uGridDocTable.ActiveCell.Column.Key.Equals("SUM_MAX")
            || this.uGridDocTable.ActiveCell.Column.Key.Equals("SUM_INS")) {
            if (String.IsNullOrEmpty(this.uGridDocTable.ActiveCell.Text.Trim())) {
                ZvitClientInterface.MsgBox.Show(String.Format(EvreTix.Properties.MonthPers.RequiredField, this.uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        // Before the DTContributionFrom09_11 period, the start and stop days are required as well.
        if (FDocData.FCardData.PERDATE < ContibutionFunc.DTContributionFrom09_11) {

            if (this.uGridDocTable.ActiveCell.Column.Key.Equals("START_DT")
                || this.uGridDocTable.ActiveCell.Column.Key.Equals("STOP_DT")) {
                if (String.IsNullOrEmpty(this.uGridDocTable.ActiveCell.Text.Trim())) {
                    ZvitClientInterface.MsgBox.Show(String.Format(EvreTix.Properties.MonthPers.RequiredField, this.uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
        }
        string sMessage;
        switch (this.uGridDocTable.ActiveCell.Column.Key) {
            case "NUMIDENT":
                bool fnResult;
                // Only sMessage decides whether a message is shown.
                fnResult = ZMonthPersValidate.CheckIPN(this.uGridDocTable.ActiveCell.Value.ToString(), out sMessage);
                if (!string.IsNullOrEmpty(sMessage)) {
                    ZvitClientInterface.MsgBox.Show(sMessage, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                break;
            case "LN":
            case "NM":
            case "FTN":
                sMessage = ZMonthPersValidate.CheckFIO(this.uGridDocTable.ActiveCell.Value.ToString());
                if (!string.IsNullOrEmpty(sMessage)) {
                    ZvitClientInterface.MsgBox.Show(sMessage, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                break;
            case "START_DT":
                // Checked only when STOP_DT holds a positive day. The start day comes from the
                // cell's Text, which shows the edit, and the stop day from the stored Value. A
                // start that does not parse reads as 0. When mnthPersMain.EndGreatedThanStart
                // returns true for the pair, the start cell is emptied and committed on its own.
                if (this.uGridDocTable.ActiveRow != null && this.uGridDocTable.ActiveRow.Cells["STOP_DT"].Value != DBNull.Value) {
                    int day_stop = 0;
                    Int32.TryParse(this.uGridDocTable.ActiveRow.Cells["STOP_DT"].Value.ToString(), out day_stop);
                    if (day_stop > 0) {
                        int day_start = 0;
                        Int32.TryParse(this.uGridDocTable.ActiveRow.Cells["START_DT"].Text, out day_start);
                        if (mnthPersMain.EndGreatedThanStart(day_start, day_stop)) {
                            ZvitClientInterface.MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        }
                    }
                }
                break;
            case "STOP_DT":
                // The mirror of the START_DT case: the edited stop day is read from Text, and on
                // failure the stop cell is emptied and committed on its own.
                if (this.uGridDocTable.ActiveRow != null && this.uGridDocTable.ActiveRow.Cells["START_DT"].Value != DBNull.Value) {
                    int day_start = 0;
                    Int32.TryParse(this.uGridDocTable.ActiveRow.Cells["START_DT"].Value.ToString(), out day_start);
                    if (day_start > 0) {
                        int day_stop = 0;
                        Int32.TryParse(this.uGridDocTable.ActiveRow.Cells["STOP_DT"].Text, out day_stop);
                        if (mnthPersMain.EndGreatedThanStart(day_start, day_stop)) {
                            ZvitClientInterface.MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        }
                    }
                }
                break;
            case "ZO":
                // CheckZOSC_TAB8 checks the typed category against the card period. On failure its
                // message is shown and the cell is emptied and committed on its own.
                if (!ZMonthPersValidate.CheckZOSC_TAB8(this.uGridDocTable.ActiveCell.Value.ToString(), FDocData.FCardData.PERDATE, out sMessage)) {
                    ZvitClientInterface.MsgBox.Show(sMessage, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                    currentCollName = this.uGridDocTable.ActiveCell.Column.Key;

                    ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                    break;
                }
                break;
        }
    }

    /// <summary>
    /// Restores the saved grid view when the control loads. ReleaseAllEvent saves it back.
    /// </summary>
    private void UCIndaniSovbesGrid_Load(object sender, EventArgs e) {
        _CtrlGrid.LoadView();
        _CtrlGrid.ActualizeFilterState();
    }
    /// <summary>
    /// Lets a column cycle through ascending, descending and unsorted. When the same column comes
    /// back ascending right after a descending sort, the sort is replaced with CODE and the memory
    /// is cleared. Example: clicking LN gives ascending, a second click gives descending, and the
    /// third click's ascending matches the rule, so rows return to CODE order.
    /// </summary>
    private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e) {
        //Запоминаем колонку, по которой отсортирована таблица, и состояние сортировки
        if (e.Band.SortedColumns.Count != 0) {
            if (curSortedColumn != null && curSortedColumn.Key == e.Band.SortedColumns[0].Key && e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending && curSortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending) {
                //если одно и то же состояние сортировки по колонке то обнуляем колонки сортировки
                e.Band.SortedColumns.Clear();
                // The false argument gives CODE an ascending sort.
                e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                curSortedColumn = null;
            }
            else {
                curSortedColumn = e.Band.SortedColumns[0];
                curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
            }
        }
    }

    public int SetPageCount {
        // The page count passed in is ignored.
        set { }
    }

    private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e) {
        // Records the column just updated, so the row commit that follows in TAB1_RowChanged
        // copies only that column.
        currentCollName = e.Cell.Column.Key;
    }

    /// <summary>
    /// Teardown. When the grid holds one row with nothing set outside the system columns and MAIN
    /// has a card code, the stored TAB1 and MAIN records for that card are deleted, with a code
    /// chosen by the card period from the newest boundary down. Then the callbacks and DataTable
    /// handlers are detached, the document references are cleared and the grid view is saved.
    /// </summary>
    public void ReleaseAllEvent() {
        if (uGridDocTable.Rows.Count == 1) {
            bool bExistsRecord = false;
            foreach (DataRow row in TAB1.Rows) {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                foreach (DataColumn col in TAB1.Columns) {
                    if (col.ColumnName == "RECNO" || col.ColumnName == "CARDCODE" || col.ColumnName == "ROWNUM"
                        || col.ColumnName == "CODE")
                        continue;
                    if (row[col] != DBNull.Value) {
                        bExistsRecord = true;
                        break;
                    }
                }
            }
            // MAIN must have a first row here, or the index throws.
            if (!bExistsRecord && MAIN.Rows[0]["CARDCODE"] != DBNull.Value) {
                long cardCode = Convert.ToInt64(MAIN.Rows[0]["CARDCODE"]);
                // The boundaries are tested from the newest down, so each period uses the first
                // boundary it reaches or passes.
                if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date09_2013) {
                    iContribution.DeleteTab1ByCardCode(cardCode, 9885);
                    iContribution.DeleteMAINByCardCode(cardCode, 9885);
                }
                else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date07_2013) {
                    iContribution.DeleteTab1ByCardCode(cardCode, 9721);
                    iContribution.DeleteMAINByCardCode(cardCode, 9721);
                }
                else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013) {
                    iContribution.DeleteTab1ByCardCode(cardCode, 8948);
                    iContribution.DeleteMAINByCardCode(cardCode, 8948);
                }
                else if (FDocData.FCardData.PERDATE >= ContibutionFunc.DTContributionFrom09_11) {
                    iContribution.DeleteTab1ByCardCode(cardCode, 7342);
                    iContribution.DeleteMAINByCardCode(cardCode, 7342);
                }
                else {
                    iContribution.DeleteTab1ByCardCode(cardCode, 6553);
                    iContribution.DeleteMAINByCardCode(cardCode, 6553);
                }
            }
        }
        Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);
        // Clearing the field drops every registered callback.
        selectionChangedEventHandler = null;
        // The handlers come off before docDS is cleared, because TAB1 looks up its table through
        // docDS.
        this.TAB1.TableNewRow -= TAB1_TableNewRow;
        this.TAB1.RowChanged -= TAB1_RowChanged;
        docDS = null;
        visualDoc = null;
        //Закрываем документ
        FDocData = null;
        // Saving the view uses only the grid, so it still works after the document references are
        // gone.
        _CtrlGrid.SaveView();
    }

    /// <summary>
    /// Empties the document's TAB1 and deletes the grid's TAB1 rows. It then adds one row with
    /// ROWNUM 1 and blanks MAIN's first row except its key and identity columns. RowChanged ignores
    /// deletions, which is why the document table is cleared directly. The cast requires that table
    /// to be a List of IDocumentRow.
    /// </summary>
    public void ClearDocument() {

        IDocumentTable tab = visualDoc.GetTable("TAB1");
        ((List<IDocumentRow>)tab).Clear();

        int rowcnt = 0;
        // Deleting an Added row removes it from the collection, so the index stays put; any other
        // row stays in place as Deleted and the index moves on. Example: for Unchanged, Added,
        // Unchanged, the first is marked and the index moves to 1, the Added row disappears, and
        // the third row shifts to 1 and is marked.
        while (rowcnt < TAB1.Rows.Count) {
            bool added = false;
            if (TAB1.Rows[rowcnt].RowState == DataRowState.Added)
                added = true;
            TAB1.Rows[rowcnt].Delete();

            if (!added) {
                rowcnt++;
            }
        }
        // TableNewRow gives this row a RECNO. Deleted rows still count for LastPosition, so it
        // gets 1, or 0 when every row was Added and removed. Adding it appends a matching row to
        // the now empty document table.
        DataRow newrow = TAB1.NewRow();
        newrow["ROWNUM"] = 1;
        TAB1.Rows.Add(newrow);
        // Only MAIN's first row is blanked, and only when it exists.
        if (MAIN.Rows.Count > 0) {
            foreach (DataColumn col in MAIN.Columns) {
                if (col.ColumnName == "RECNO" ||
                    col.ColumnName == "CARDCODE" ||
                    col.ColumnName == "CODE" ||
                    col.ColumnName == "FORM_TYPE" ||
                    col.ColumnName == "PK" ||
                    col.ColumnName == "SK" ||
                    col.ColumnName == "ID_OUT" ||
                    col.ColumnName == "PAGE_NUM")
                    continue;
                MAIN.Rows[0][col] = DBNull.Value;
            }
        }
    }


    /// <summary>
    /// Handles find and find_next and returns true for them. False leaves any other tool to the
    /// caller.
    /// </summary>
    public bool DefaultMenuProc(Infragistics.Win.UltraWinToolbars.ToolBase tool) {
        if (tool.Key.Equals("find")) {
            Find();
            return true;
        }
        else if (tool.Key.Equals("find_next")) {
            Find_Next();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only hides the find items. UpdateMenu and ActivateEFormMenu turn them back on.
    /// </summary>
    public void DeactivateEFormMenu() {
        Infragistics.Win.UltraWinToolbars.ToolBase mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find");
        if (mn != null) mn.SharedProps.Visible = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find_next");
        if (mn != null) mn.SharedProps.Visible = false;
    }

    public void ActivateEFormMenu() {
        Infragistics.Win.UltraWinToolbars.ToolBase mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find");
        if (mn != null) {
            mn.SharedProps.Visible = true;
            mn.SharedProps.Enabled = true;
        }

        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find_next");
        if (mn != null) {
            mn.SharedProps.Visible = true;
            mn.SharedProps.Enabled = true;
        }
    }

    /// <summary>
    /// Disables the calculation, loading and registry signing items again, then brings the filter
    /// state in line with the grid.
    /// </summary>
    public void RefreshEFormMenu() {
        Infragistics.Win.UltraWinToolbars.ToolBase mn;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
        if (mn != null) mn.SharedProps.Enabled = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
        if (mn != null) mn.SharedProps.Enabled = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
        if (mn != null) mn.SharedProps.Enabled = false;
        mn = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
        if (mn != null) mn.SharedProps.Enabled = false;

        this._CtrlGrid.ActualizeFilterState();
    }

    private void uGridDocTable_KeyDown(object sender, KeyEventArgs e) {
        // F3 on any active cell behaves like the cell button. ClickCellButton ignores columns
        // other than the five with lookups.
        if (e.KeyCode == Keys.F3) {
            if (uGridDocTable.ActiveCell != null)
                uGridDocTable_ClickCellButton(uGridDocTable, new CellEventArgs(uGridDocTable.ActiveCell));
        }
    }

    /// <summary>
    /// Runs on every keystroke in SUM_TOTAL and fills SUM_MAX with the typed total, capped at the
    /// limit for the row's period. The period is PAY_YEAR and PAY_MNTH when both are set, and the
    /// card period otherwise. Typed text that does not parse gives 0. Before the first boundary
    /// tested below, no block matches and SUM_MAX stays as it is.
    /// </summary>
    private void uGridDocTable_CellChange(object sender, CellEventArgs e) {
        if (e.Cell.IsDataCell && e.Cell.Column.Key == "SUM_TOTAL") {
            DateTime perDate = mnthPersMain.PerDate;
            if (e.Cell.Row.Cells["PAY_MNTH"].Value != DBNull.Value && e.Cell.Row.Cells["PAY_YEAR"].Value != DBNull.Value) {
                // Day 1 keeps the date valid for any month. The column limits hold the month to 1
                // to 12 and the year to 2000 to 2050.
                perDate = new DateTime(Convert.ToInt32(e.Cell.Row.Cells["PAY_YEAR"].Value), Convert.ToInt32(e.Cell.Row.Cells["PAY_MNTH"].Value), 1);

            }
            // 2010
            if (perDate >= new DateTime(2010, 1, 1) && perDate < new DateTime(2010, 4, 1)) {
                // Each block keeps the typed value when it is at or under the cap and otherwise
                // uses the cap. Example: 5000 typed against a cap of 3000 gives SUM_MAX 3000, and
                // 2500 typed gives 2500.
                double sum_max_04_2010 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_04_2010);
                if (sum_max_04_2010 <= mnthPersMain.SUM_MAX_06_07) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_04_2010;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07;
                }
                // SUM_MAX is named before EndEdit, so that commit writes only SUM_MAX to the
                // document.
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2010, 4, 1) && perDate < new DateTime(2010, 7, 1)) {
                double sum_max_04_2010 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_04_2010);
                if (sum_max_04_2010 <= mnthPersMain.SUM_MAX_06_07_04_2010) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_04_2010;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_04_2010;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2010, 7, 1) && perDate < new DateTime(2010, 10, 1)) {
                double sum_max_07_2010 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_07_2010);
                if (sum_max_07_2010 <= mnthPersMain.SUM_MAX_06_07_07_2010) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_07_2010;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_07_2010;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            // This block and the one after it close their ranges on both sides, like the earlier
            // ones, so at most one of these bounded blocks matches.
            if (perDate >= new DateTime(2010, 10, 1) && perDate < new DateTime(2010, 12, 1)) {
                double sum_max_2010 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2010);
                if (sum_max_2010 <= mnthPersMain.SUM_MAX_06_07_10_2010) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2010;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_10_2010;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2010, 12, 1) && perDate < new DateTime(2011, 1, 1)) {
                double sum_max_2010 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2010);
                if (sum_max_2010 <= mnthPersMain.SUM_MAX_06_07_12_2010) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2010;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_12_2010;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2011, 1, 1) && perDate < new DateTime(2011, 4, 1)) {
                double sum_max_2011 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2011);
                if (sum_max_2011 <= mnthPersMain.SUM_MAX_06_07_01_2011) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2011;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_01_2011;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2011, 4, 1) && perDate < new DateTime(2011, 10, 1)) {
                double sum_max_2011 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2011);
                if (sum_max_2011 <= mnthPersMain.SUM_MAX_06_07_04_2011) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2011;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_04_2011;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2011, 10, 1) && perDate < new DateTime(2011, 12, 1)) {
                double sum_max_2011 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2011);
                if (sum_max_2011 <= mnthPersMain.SUM_MAX_06_07_10_2011) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2011;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_10_2011;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            // From this block on, each test has only a lower bound. Every later block that matches
            // overwrites SUM_MAX again, so the cap of the latest boundary at or before perDate is
            // the one that stays.
            if (perDate >= new DateTime(2011, 12, 1)) {
                double sum_max_2011 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2011);
                if (sum_max_2011 <= mnthPersMain.SUM_MAX_06_07_12_2011) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2011;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_12_2011;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            //2012
            if (perDate >= new DateTime(2012, 1, 1)) {
                // Once perDate passes this boundary, this block and every later one up to its
                // period run in turn, and each ends the row edit again.
                double sum_max_2012 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2012);
                if (sum_max_2012 <= mnthPersMain.SUM_MAX_06_07_01_2012) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2012;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_01_2012;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2012, 4, 1)) {
                double sum_max_2012 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2012);
                if (sum_max_2012 <= mnthPersMain.SUM_MAX_06_07_04_2012) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2012;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_04_2012;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2012, 7, 1)) {
                double sum_max_2012 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2012);
                if (sum_max_2012 <= mnthPersMain.SUM_MAX_06_07_07_2012) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2012;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_07_2012;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2012, 10, 1)) {
                double sum_max_2012 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2012);
                if (sum_max_2012 <= mnthPersMain.SUM_MAX_06_07_10_2012) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2012;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_10_2012;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2012, 12, 1)) {
                double sum_max_2012 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2012);
                if (sum_max_2012 <= mnthPersMain.SUM_MAX_06_07_12_2012) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2012;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_12_2012;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            //2013
            if (perDate >= new DateTime(2013, 1, 1)) {
                double sum_max_2013 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2013);
                if (sum_max_2013 <= mnthPersMain.SUM_MAX_06_07_01_2013) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2013;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_01_2013;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2013, 12, 1)) {
                double sum_max_2013 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2013);
                if (sum_max_2013 <= mnthPersMain.SUM_MAX_06_07_12_2013) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2013;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_12_2013;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            //2015
            if (perDate >= new DateTime(2015, 9, 1)) {
                double sum_max_2013 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2013);
                if (sum_max_2013 <= mnthPersMain.SUM_MAX_06_01_09_2015) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2013;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_09_2015;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            //2016
            if (perDate >= new DateTime(2016, 1, 1)) {
                double sum_max_2016 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2016);

                if (sum_max_2016 <= mnthPersMain.SUM_MAX_06_01_01_2016) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2016;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_01_2016;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2016, 5, 1)) {
                double sum_max_2016 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2016);

                if (sum_max_2016 <= mnthPersMain.SUM_MAX_06_01_05_2016) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2016;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_05_2016;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2016, 12, 1)) {
                double sum_max_2016 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2016);
                if (sum_max_2016 <= mnthPersMain.SUM_MAX_06_01_12_2016) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2016;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_12_2016;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2017, 5, 1)) {
                double sum_max_2017 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2017);
                if (sum_max_2017 <= mnthPersMain.SUM_MAX_06_01_05_2017) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2017;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_05_2017;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
            if (perDate >= new DateTime(2017, 12, 1)) {
                double sum_max_2017 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2017);
                if (sum_max_2017 <= mnthPersMain.SUM_MAX_06_01_12_2017) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2017;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_12_2017;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }

            if (perDate >= new DateTime(2018, 1, 1)) {
                double sum_max_2018 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2018);

                if (sum_max_2018 <= mnthPersMain.SUM_MAX_06_01_01_2018) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2018;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_01_2018;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }

            if (perDate >= new DateTime(2019, 1, 1)) {
                double sum_max_2019 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2019);

                if (sum_max_2019 <= mnthPersMain.SUM_MAX_06_01_01_2019) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2019;
                } else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_01_2019;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }

            if (perDate >= new DateTime(2020, 1, 1)) {
                double sum_max_2020 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2020);

                if (sum_max_2020 <= mnthPersMain.SUM_MAX_06_01_01_2020) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2020;
                } else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_01_2020;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }

            if (perDate >= new DateTime(2020, 9, 1)) {
                double sum_max_2020 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2020);

                if (sum_max_2020 <= mnthPersMain.SUM_MAX_06_01_09_2020) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2020;
                } else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_09_2020;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }

            if (perDate >= new DateTime(2021, 1, 1)) {
                double sum_max_2021 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2021);

                if (sum_max_2021 <= mnthPersMain.SUM_MAX_06_01_01_2021) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2021;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_01_2021;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }

            if (perDate >= new DateTime(2021, 12, 1)) {
                double sum_max_2021 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2021);

                if (sum_max_2021 <= mnthPersMain.SUM_MAX_06_01_12_2021) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2021;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_12_2021;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }

            if (perDate >= new DateTime(2022, 10, 1)) {
                double sum_max_2022 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2022);

                if (sum_max_2022 <= mnthPersMain.SUM_MAX_06_01_10_2022) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2022;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_10_2022;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }

            if (perDate >= new DateTime(2024, 1, 1)) {
                double sum_max_2024 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2024);

                if (sum_max_2024 <= mnthPersMain.SUM_MAX_06_01_01_2024) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2024;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_01_2024;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }

            if (perDate >= new DateTime(2024, 4, 1)) {
                double sum_max_2024 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2024);

                if (sum_max_2024 <= mnthPersMain.SUM_MAX_06_01_04_2024) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2024;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_04_2024;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }

            if (perDate >= new DateTime(2025, 1, 1)) {
                double sum_max_2025 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2025);

                if (sum_max_2025 <= mnthPersMain.SUM_MAX_06_01_01_2025) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2025;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_01_2025;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }

            // The last and newest boundary. For any period on or after it, this cap is the one
            // that stays in SUM_MAX.
            if (perDate >= new DateTime(2026, 1, 1)) {
                double sum_max_2026 = 0;
                Double.TryParse(e.Cell.Text, out sum_max_2026);

                if (sum_max_2026 <= mnthPersMain.SUM_MAX_06_01_01_2026) {
                    e.Cell.Row.Cells["SUM_MAX"].Value = sum_max_2026;
                }
                else {
                    e.Cell.Row.Cells["SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_01_01_2026;
                }
                currentCollName = "SUM_MAX";
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            }
        }
    }
    #region IDocOperation Members

    public bool DocFlagsChanged(ref ZvitInterface.DocFlags docFlags) {

        // Leaves docFlags unchanged and reports no change.
        return false;
    }

    public DialogResult? CloseQuery() {

        // Null means the control has no answer of its own for closing.
        return null;
    }

    public void CopyTableRows() {
    }
    public bool CanEditTableRow() {
        // Returns the inverse of ReadOnly, so an edit stays allowed until ReadOnly is set to true.
        return !ReadOnly;
    }

    #endregion

    public bool ExportDocument() {
        // The control does no export of its own and reports false.
        return false;
    }

    /// <summary>
    /// This runs again when a row's data changes, so the colours are reset to black, and the active
    /// and selected colours to default, before PAY_TP 2 or 4 turns the three sums red.
    /// </summary>
    private void uGridDocTable_InitializeRow(object sender, InitializeRowEventArgs e) {
        
        e.Row.Cells["SUM_INS"].Appearance.ForeColor = Color.Black;
        e.Row.Cells["SUM_MAX"].Appearance.ForeColor = Color.Black;
        e.Row.Cells["SUM_TOTAL"].Appearance.ForeColor = Color.Black;
        e.Row.Cells["SUM_INS"].ActiveAppearance.ForeColor = Color.Empty;
        e.Row.Cells["SUM_MAX"].ActiveAppearance.ForeColor = Color.Empty;
        e.Row.Cells["SUM_TOTAL"].ActiveAppearance.ForeColor = Color.Empty;
        e.Row.Cells["SUM_INS"].SelectedAppearance.ForeColor = Color.Empty;
        e.Row.Cells["SUM_MAX"].SelectedAppearance.ForeColor = Color.Empty;
        e.Row.Cells["SUM_TOTAL"].SelectedAppearance.ForeColor = Color.Empty;

        // The value is checked for both null and DBNull before conversion, so an empty PAY_TP
        // keeps the black default.
        var value = e.Row.Cells["PAY_TP"].Value;
        if(value != null && value!=System.DBNull.Value){
            int valueAsInt =  Convert.ToInt32(value);
            // Only 2 and 4 turn the sums red; 1 and 3 keep the defaults. Example: a row changed
            // from 4 to 3 goes back to black on the next InitializeRow.
            if (valueAsInt == 2 || valueAsInt == 4) {
                e.Row.Cells["SUM_INS"].Appearance.ForeColor = Color.Red;
                e.Row.Cells["SUM_MAX"].Appearance.ForeColor = Color.Red;
                e.Row.Cells["SUM_TOTAL"].Appearance.ForeColor = Color.Red;
                
                e.Row.Cells["SUM_INS"].ActiveAppearance.ForeColor = Color.Red;
                e.Row.Cells["SUM_MAX"].ActiveAppearance.ForeColor = Color.Red;
                e.Row.Cells["SUM_TOTAL"].ActiveAppearance.ForeColor = Color.Red;

                e.Row.Cells["SUM_INS"].SelectedAppearance.ForeColor = Color.Red;
                e.Row.Cells["SUM_MAX"].SelectedAppearance.ForeColor = Color.Red;
                e.Row.Cells["SUM_TOTAL"].SelectedAppearance.ForeColor = Color.Red;
            }
        }
    }

    public void ChangeDataDoc() {

    }

    public UserControl GetUserControl() {
        // The control itself is the user control that the host shows.
        return this;
    }

    public void SaveSortTable() {
    }
}
}
