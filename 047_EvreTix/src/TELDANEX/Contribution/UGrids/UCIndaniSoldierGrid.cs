/*
 * Shows TAB1 of a document form as an editable grid and keeps the grid's DataSet and the visual
 * document in step. CreateEForm gives each document row a RECNO, binds the grid to the DataSet's
 * TAB1, lays out the columns and summaries, and subscribes to table events. From then on, each
 * added or changed TAB1 DataRow is copied into the visual document's TAB1 row with the same RECNO,
 * and currentCollName limits a change to the column just edited. Summary totals flow into the MAIN
 * row, SaveDoc sends pending changes to the contribution service, and ReleaseAllEvent detaches
 * everything when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using MELVILIA.Report.Document;
using MELVILIA.Report.Control;
using EvreTix.TELDANEX.MothlyPersonification;
using ZvitShared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Linq;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.TELDANEX.Contribution.UGrids
{
    public partial class UCIndaniSoldierGrid : UserControl, IDocEFormOperation
    {
        #region Instance fields
        /// <summary>
        /// Text of the cell's value when it became active. BeforeCellDeactivate compares against
        /// it, so validation messages appear only when the value really changed.
        /// </summary>
        private string strCellVal = String.Empty;  
        /// <summary>
        /// Column whose change TAB1_RowChanged copies into the document. Null or empty makes it
        /// copy every column. Handlers set it just before a row edit is committed.
        /// </summary>
        private string currentCollName;
        /// <summary>
        /// Callback collected through SetCallBackChanged and called when a cell enters edit mode.
        /// </summary>
        private MELVILIA.Report.Control.ReportOperationEnabledEventHandler selectionChangedEventHandler = null; 
        private bool readOnly = false;
        /// <summary>
        /// Document data handed to CreateEForm. It supplies the card code, period data, form code
        /// and read-only flag, and SaveDoc writes the control sum back into it.
        /// </summary>
        private ZDocumentImplData FDocData;
        /// <summary>
        /// Document model whose TAB1 rows mirror the grid rows, matched by RECNO rather than by
        /// position.
        /// </summary>
        private MELVILIA.Document.VisualDocument visualDoc;
        /// <summary>
        /// DataSet holding the TAB1 and MAIN tables. Set in CreateEForm and cleared in
        /// ReleaseAllEvent.
        /// </summary>
        private DataSet docDS;
        /// <summary>
        /// Filter, search and saved-view helper wrapped around the grid.
        /// </summary>
        private GridController _CtrlGrid;
        /// <summary>
        /// Built in CreateEForm from the card's period type and date. Used for INN formatting, the
        /// period month, delete confirmation and day-range checks.
        /// </summary>
        private MonthPersMain mnthPersMain;
        /// <summary>
        /// Service instance cached by the iContribution property on first use.
        /// </summary>
        private IContribution contribution;
        private IReps reps;
        #endregion

        /// <summary>
        /// Column and direction of the last sort. AfterSortChange uses them to spot a third click
        /// on the same header.
        /// </summary>
        private UltraGridColumn curSortedColumn;
        private SortIndicator curSortIndicator;

        #region Class constructors
        public UCIndaniSoldierGrid()
        {
            // InitializeComponent must run first, because the grid controller wraps uGridDocTable,
            // which is created there.
            InitializeComponent();
            _CtrlGrid = new GridController(uGridDocTable);
            Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.AUTHENTIFICATION, this);
        }
        #endregion

        #region Instance properties
        /// <summary>
        /// Grid's data table. It throws until CreateEForm sets docDS, and again after
        /// ReleaseAllEvent clears it.
        /// </summary>
        public DataTable TAB1
        {
            get
            {
                return docDS.Tables["TAB1"];
            }
        }

        /// <summary>
        /// Header table. Only Rows[0] is read or written, by the summary handler, RefreshSysFields,
        /// PostDocumentData and ClearDocument.
        /// </summary>
        public DataTable MAIN
        {
            get
            {
                return docDS.Tables["MAIN"];
            }
        }

        #endregion 

        public void SetControls(Action<Control.ControlCollection> setControls)
        {

        }

        #region IDocEFormOperation Members
        #region static methods

        /// <summary>
        /// Builds a ready form from document data: numbers the document rows, binds the grid, lays
        /// out columns and summaries, and hooks the table events. An instance from the bare
        /// constructor has no document, and the TAB1 and MAIN properties throw on it.
        /// </summary>
        public static UCIndaniSoldierGrid CreateEForm(ZDocumentImplData doc_data)
        {
            var instance = new UCIndaniSoldierGrid();
            // The document is flagged to allow adding data before the instance takes it over.
            doc_data.EnableOp = EnableOperations.ADD_DATA;
            instance.FDocData = doc_data;
            instance.visualDoc = doc_data.GetDocumentInstance();

            var doc_table = instance.visualDoc.GetTable("TAB1");
            int doc_row_count = doc_table.GetRowCount();
            // Document rows without RECNO get the next unused number, so every row carries a
            // distinct number that Convert.ToInt32 and the RECNO lookup can use.
            int next_rec_no = 0;
            // First pass finds one past the largest RECNO present. Example: values 3, null and 7
            // give next_rec_no 8, so in the second pass the null row becomes 8 and the next one
            // would be 9.
            for (int i = 0; i < doc_row_count; i++)
            {
                var rec_no_value = doc_table.GetRow(i).GetValue("RECNO");
                if (rec_no_value != null && Convert.ToInt32(rec_no_value) >= next_rec_no)
                {
                    next_rec_no = Convert.ToInt32(rec_no_value) + 1;
                }
            }
            for (int i = 0; i < doc_row_count; i++)
            {
                var doc_row = doc_table.GetRow(i);
                if (doc_row.GetValue("RECNO") == null)
                {
                    doc_row.SetValue("RECNO", next_rec_no++);
                }
            }
            // TAB1 and MAIN read from this DataSet, so neither property is usable before this
            // assignment.
            instance.docDS = doc_data.GetDocumentDS();
            // Bound to a DataTable, so each grid row's ListObject is a DataRowView; the delete,
            // lookup and error handlers rely on that cast.
            instance.uGridDocTable.DataSource = instance.TAB1;
            instance.uGridDocTable.DataBind();
            instance.mnthPersMain = new MonthPersMain((EPeriodType)instance.FDocData.FCardData.PERTYPE, instance.FDocData.FCardData.PERDATE);
            // Painting is suspended while the band is reconfigured, and EndUpdate below resumes
            // it.
            instance.uGridDocTable.BeginUpdate();

            // Bookkeeping columns are hidden but stay in the band. The handlers still read RECNO
            // from grid cells to find rows.
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"].Hidden = true;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["ROWNUM"].Hidden = true;
            #region Колонка "ІПН"
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = "ІПН";
            // EditButton together with ActivateOnly lets the cell take focus but not typed input.
            // The identity fields are filled from the person lookup, by the button or F3.
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = ColumnStyle.EditButton;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            // Caps the identity number at ten characters.
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].MaxLength = 10;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = 0;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellActivation = Activation.ActivateOnly;
            #endregion
            
            #region Колонка "Прізвище"
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = "Прізвище";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = ColumnStyle.EditButton;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = 1;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellActivation = Activation.ActivateOnly;
            #endregion

            #region Колонка "Ім`я"
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = "Ім'я";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = ColumnStyle.EditButton;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = 2;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellActivation = Activation.ActivateOnly;
            #endregion

            #region Колонка "По батькові"
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = "По батькові";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = ColumnStyle.EditButton;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = 3;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellActivation = Activation.ActivateOnly;
            #endregion

            #region Колонка "Категорія"
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.Caption = "Категорія";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Style = ColumnStyle.EditButton;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            // Unlike the identity columns, the category stays typeable: two digits with a blank
            // prompt. The value is checked by CheckTAB1ZO_10 when the cell is left.
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].MaskInput = "99";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].PromptChar = ' ';
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.VisiblePosition = 4;
            #endregion

            #region Колонка "Мінімальний розмір ЗП"
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MIN"].Header.Caption = "Мінімальний розмір ЗП";
            // Signed number with up to four integer and two fractional digits. The SUM_MIN and
            // SUM_VN sums below format their totals to two decimals as well.
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MIN"].MaskInput = "{double:-4.2}";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MIN"].PromptChar = ' ';
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MIN"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MIN"].Header.VisiblePosition = 9;
            #endregion

            #region Колонка "Сума єдиного внеску"
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_VN"].Header.Caption = "Сума єдиного внеску";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_VN"].MaskInput = "{double:-4.2}";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_VN"].PromptChar = ' ';
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_VN"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_VN"].Header.VisiblePosition = 10;
            #endregion

            #region Колонка "Початок"
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.Caption = "Початок";
            // Two-digit day bounded to 1..31. A value outside the bounds raises CellDataError,
            // which shows the range message and clears the cell.
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaskInput = "99";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].PromptChar = ' ';
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MinValue = 1;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaxValue = 31;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.VisiblePosition = 5;
            #endregion

            #region Колонка "Кінець"
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Header.Caption = "Кінець";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MaskInput = "99";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].PromptChar = ' ';
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MinValue = 1;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MaxValue = 31;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Header.VisiblePosition = 6;
            #endregion

            #region Колонка "Місяць"
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.Caption = "Місяць";
            // Month bounded to 1..12, matching the CellDataError message for this column.
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MaskInput = "99";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].PromptChar = ' ';
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MinValue = 1;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MaxValue = 12;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.VisiblePosition = 7;
            #endregion

            #region Колонка "Рік"
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.Caption = "Рік";
            // Four-digit year bounded to 2000..2050, matching the CellDataError message for this
            // column.
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MaskInput = "9999";
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].PromptChar = ' ';
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MinValue = 2000;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MaxValue = 2050;
            instance.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.VisiblePosition = 8;
            #endregion

            // For form codes below this value, the numbered group headers built in
            // InitializeComponent are removed and only the column captions remain.
            if (instance.FDocData.FormCode < 16164)
            {
                instance.uGridDocTable.DisplayLayout.Bands[0].Groups.Clear();
            }

            // Summary under NUMIDENT with no aggregate. Its display format is the period name
            // text, so the footer shows the reporting period.
            instance.uGridDocTable.DisplayLayout.Bands[0].Summaries.
                Add(string.Empty, SummaryPosition.UseSummaryPositionColumn, instance.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"]).
                    DisplayFormat = ZvitInterface.PeriodInfo.GetPeriodAnsiName(instance.FDocData.FCardData.PERDATE, (EPeriodType)instance.FDocData.FCardData.PERTYPE, true);

            // Counts rows under the surname column. The footer reads, for example, "Рядків: 12".
            instance.uGridDocTable.DisplayLayout.Bands[0].Summaries.
                Add(SummaryType.Count, instance.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "Рядків: {0}";
            // Sums are placed under their own columns. SummaryValueChanged copies these two totals
            // into MAIN.
            instance.uGridDocTable.DisplayLayout.Bands[0].Summaries.
                Add(SummaryType.Sum, instance.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MIN"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "{0:0.00}";
            instance.uGridDocTable.DisplayLayout.Bands[0].Summaries.
                Add(SummaryType.Sum, instance.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_VN"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "{0:0.00}";

            instance.uGridDocTable.EndUpdate();

            // Subscribed after binding and layout. From here on, each new TAB1 row gets a RECNO
            // and each added or changed row is mirrored into the document.
            instance.TAB1.TableNewRow += instance.TAB1_TableNewRow;
            instance.TAB1.RowChanged += instance.TAB1_RowChanged;

            // Totals are copied into MAIN only for editable documents; read-only ones keep MAIN as
            // loaded.
            if (!instance.FDocData.ReadOnly)
            {
                instance.uGridDocTable.SummaryValueChanged += instance.uGridDocTable_SummaryValueChanged;
            } 

            return instance;
        }
        #endregion



        /// <summary>
        /// Copies a grid total into the matching PAGE_ column of the first MAIN row, rounded to two
        /// decimals with midpoints away from zero. Keys not listed, such as the LN row count, are
        /// ignored.
        /// </summary>
        private void uGridDocTable_SummaryValueChanged(object sender, SummaryValueChangedEventArgs e)
        {
            // Summaries without a source column are skipped, because their key cannot be mapped.
            if (e.SummaryValue.SummarySettings.SourceColumn == null)
            {
                return;
            }
            // With no MAIN row there is nowhere to store totals, so nothing is written.
            if (MAIN == null || MAIN.Rows.Count == 0)
            {
                return;
            }
            // Each case writes only if MAIN has the target column. Forms whose MAIN lacks the
            // column simply skip the write.
            switch (e.SummaryValue.SummarySettings.SourceColumn.Key)
            {
                case "SUM_MAX":
                    if (MAIN.Columns.Contains("PAGE_SUM_MAX"))
                    {
                        // Example: a total of 10.125 is stored as 10.13 and -10.125 as -10.13,
                        // because of MidpointRounding.AwayFromZero.
                        MAIN.Rows[0]["PAGE_SUM_MAX"] = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
                    }
                    break;
                case "SUM_TOTAL":
                    if (MAIN.Columns.Contains("PAGE_SUM_TOTAL"))
                    {
                        MAIN.Rows[0]["PAGE_SUM_TOTAL"] = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
                    }
                    break;
                case "SUM_INS":
                    if (MAIN.Columns.Contains("PAGE_SUM_INS"))
                    {
                        MAIN.Rows[0]["PAGE_SUM_INS"] = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
                    }
                    break;
                case "SUM_DIFF":
                    if (MAIN.Columns.Contains("PAGE_SUM_DIFF"))
                    {
                        MAIN.Rows[0]["PAGE_SUM_DIFF"] = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
                    }
                    break;
                case "SUM_NARAH":
                    if (MAIN.Columns.Contains("PAGE_SUM_NARAH"))
                    {
                        MAIN.Rows[0]["PAGE_SUM_NARAH"] = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
                    }
                    break;
                case "SUM_MIN":
                    if (MAIN.Columns.Contains("PAGE_SUM_MIN"))
                    {
                        MAIN.Rows[0]["PAGE_SUM_MIN"] = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
                    }
                    break;
                case "SUM_VN":
                    if (MAIN.Columns.Contains("PAGE_SUM_VN"))
                    {
                        MAIN.Rows[0]["PAGE_SUM_VN"] = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
                    }
                    break;
            }
        }

        #region Методы для таблиці ТАБ1
        /// <summary>
        /// Mirrors TAB1 edits into the document's TAB1, matching rows by RECNO. Deletions raise
        /// this event too, but they fall through both branches; DeleteTableRow removes those
        /// document rows itself.
        /// </summary>
        private void TAB1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add)
            {
                // RECNO was assigned by TAB1_TableNewRow, so a newly added row always has one to
                // carry into the document.
                var rec_no = Convert.ToInt32(e.Row["RECNO"]);
                var doc_table = visualDoc.GetTable("TAB1");
                // Inserting at the current count appends a row at the end, and the returned
                // position addresses it.
                var pos = doc_table.InsertRow(doc_table.GetRowCount());
                var doc_row = doc_table.GetRow(pos);
                doc_row.SetValue("RECNO", rec_no);
                
                // Every non-null column is copied except CARDCODE, including ROWNUM, so the new
                // document row starts with the grid's values.
                foreach (DataColumn col in TAB1.Columns)
                {
                    if (col.ColumnName == "CARDCODE")
                    {
                        continue;
                    }
                    if (e.Row[col] != DBNull.Value)
                    {
                        doc_row.SetValue(col.ColumnName, e.Row[col]);
                    }
                }
            }
            else if (e.Action == DataRowAction.Change)
            {
                // Change branch. The grid row is located in the document by RECNO, because sorting
                // and deletions make positions differ.
                var doc_table = visualDoc.GetTable("TAB1");
                var doc_row_count = doc_table.GetRowCount();
                int rec_no = Convert.ToInt32(e.Row["RECNO"]);
                var doc_row = GetDocumentRow(rec_no, doc_row_count, doc_table);
                // If no document row has this RECNO, one is appended with it, so the change is not
                // lost.
                if (doc_row == null)
                {
                    doc_table.InsertRow(doc_row_count);
                    doc_row_count = doc_row_count + 1;
                    doc_row = doc_table.GetRow(doc_row_count - 1);
                    doc_row.SetValue("RECNO", rec_no);
                }
                foreach (DataColumn col in TAB1.Columns)
                {
                    // Only the column named by currentCollName is copied. A null or empty name
                    // copies every column, as after a lookup fills a whole row.
                    if (col.ColumnName == currentCollName ||
                        string.IsNullOrEmpty(currentCollName))
                    {
                        // ROWNUM and CARDCODE are never overwritten here; ReCalcTable keeps ROWNUM
                        // numbered on the document side.
                        if (col.ColumnName == "ROWNUM" ||
                            col.ColumnName == "CARDCODE")
                        {
                            continue;
                        }
                        doc_row.SetValue(col.ColumnName, e.Row[col]);
                    }
                }
            }
        }

        /// <summary>
        /// TableNewRow fires from TAB1.NewRow, before the row is added. The RECNO assigned here is
        /// therefore present when RowChanged with Add runs.
        /// </summary>
        private void TAB1_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (e.Row["RECNO"] == DBNull.Value)
            {
                // Example: an empty table gives LastPosition -1 and RECNO 0. With rows numbered 2,
                // 5 and 3, the new row gets 6.
                var new_pos = LastPosition + 1;
                e.Row["RECNO"] = new_pos;
                e.Row["CARDCODE"] = FDocData.FCardCode;
            }
        }

        /// <summary>
        /// Largest RECNO among rows not marked deleted, or -1 when TAB1 has no rows at all. If
        /// every row is deleted it returns 0, so the next row gets 1.
        /// </summary>
        private int LastPosition
        {
            get
            {
                if (TAB1.Rows.Count == 0)
                {
                    return -1;
                }
                int last_rec_no = 0;
                foreach (DataRow row in TAB1.Rows)
                {
                    // Deleted rows are skipped, because reading a field of a deleted DataRow
                    // throws DeletedRowInaccessibleException.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        var rec_no = Convert.ToInt32(row["RECNO"]);
                        if (rec_no > last_rec_no)
                        {
                            last_rec_no = rec_no;
                        }
                    }
                }
                return last_rec_no;
            }
        }
        #endregion

        /// <summary>
        /// Only setting true changes the grid. It switches clicks to row selection and removes the
        /// lookup button style from the identity and category columns; setting false leaves those
        /// settings as they are.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
                if (readOnly)
                {
                    uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Style = ColumnStyle.Default;
                }
            }
        }

        /// <summary>
        /// Works only when the visual document is a MELVILIA.Document.Document.
        /// </summary>
        public bool AutoCalcDocument
        {
            get
            {
                return ((MELVILIA.Document.Document)visualDoc).Script.isScriptAllow;
            }
            set
            {
                ((MELVILIA.Document.Document)visualDoc).Script.isScriptAllow = value;
            }
        }

        /// <summary>
        /// Invalidate(false) marks the control's own area for repaint without its children, and
        /// Update paints it at once instead of waiting for the message queue.
        /// </summary>
        public void RefreshDocument()
        {
            Invalidate(false);
            Update();
        }

        /// <summary>
        /// A delegate of another type becomes null through the as cast, and combining null leaves
        /// the handler unchanged.
        /// </summary>
        public void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler += operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
        }

        /// <summary>
        /// Removal uses the same cast, so only a delegate of the handler's type is taken off.
        /// </summary>
        public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler -= operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
        }

        /// <summary>
        /// Tells the host which cell is being edited and which operations apply. It relies on a
        /// callback having been registered through SetCallBackChanged.
        /// </summary>
        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            var s_coll = uGridDocTable.ActiveCell.Column;
            // Copy is reported as available only for the identity and category columns.
            bool is_copy_cell = s_coll.Key.Equals("NUMIDENT") ||
                s_coll.Key.Equals("LN") || 
                s_coll.Key.Equals("NM") ||
                s_coll.Key.Equals("FTN") ||
                s_coll.Key.Equals("ZO");

            // Third flag: whether TAB1 holds any rows, including rows marked deleted.
            var table = TAB1.Rows.Count > 0;

            DocOperationEnabledEventArgs doc_enabled_event_args = new DocOperationEnabledEventArgs(is_copy_cell, true, table);
            CellInfo cell_info = new CellInfo();
            cell_info.FieldName = s_coll.Key;
            cell_info.TableName = uGridDocTable.ActiveCell.Band.Key;
            // Line is the grid row index, which is zero-based and follows the grid's current sort
            // order.
            cell_info.Line = uGridDocTable.ActiveCell.Row.Index;
            selectionChangedEventHandler(cell_info, doc_enabled_event_args);
        }

        /// <summary>
        /// The MAIN row is pushed into the document only when it was modified. The grid then
        /// commits its pending row and leaves edit mode, which raises RowChanged for TAB1. MAIN
        /// must have a row, or Rows[0] throws.
        /// </summary>
        public void PostDocumentData()
        {
            if (MAIN.Rows[0].RowState == DataRowState.Modified)
            {
                VisualDocDSConverter converter = new VisualDocDSConverter(visualDoc);
                converter.SetDS("MAIN", docDS);
            }
            uGridDocTable.PerformAction(UltraGridAction.CommitRow);
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Linear search of the first doc_row_count document rows for the first one whose RECNO
        /// equals pos. Returns null when none matches; rows without RECNO are skipped.
        /// </summary>
        private IDocumentRow GetDocumentRow(int pos, int doc_row_count, IDocumentTable doc_table)
        {
            for (int i = 0; i < doc_row_count; i++)
            {
                var doc_row = doc_table.GetRow(i);
                var row_pos = doc_row.GetLongValue("RECNO");
                if (row_pos != null && Convert.ToInt32(row_pos) == pos)
                {
                    return doc_row;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies the first row of the first table in ds into MAIN's first row, column by column.
        /// The source table must have a row, or Rows[0] throws.
        /// </summary>
        public void RefreshSysFields(DataSet ds)
        {
            DataRow new_row = ds.Tables[0].Rows[0];
            DataRow old_row;
            if (MAIN.Rows.Count < 1)
            {
                // If MAIN is empty, a row is created and added so the values have a target.
                old_row = MAIN.NewRow();
                MAIN.Rows.Add(old_row);
            }
            else
            {
                old_row = MAIN.Rows[0];
            }
            foreach (DataColumn col in ds.Tables[0].Columns)
            {
                // Columns present in ds but absent in MAIN are skipped, so extra system fields do
                // no harm.
                if (MAIN.Columns.Contains(col.ColumnName))
                {
                    old_row[col.ColumnName] = new_row[col.ColumnName];
                }
            }
        }

        public void OpenCellDictionary()
        {
            
        }

        /// <summary>
        /// Добавление строки таблицы документа
        /// </summary>
        public void AddTableRow()
        {
            TAB1.GetChanges();

            // Index of the current last grid row. Activating lastRowIndex + 1 after the loop lands
            // on the first row added.
            int lastRowIndex = uGridDocTable.Rows.Count - 1;
            // The person picker returns the chosen records. An empty result leaves the table
            // unchanged.
            List<Dictionary<string, object>> records = FormZvitSpr.GetRecords("physpersons", new List<string>());
            if (records.Count > 0)
            {
                foreach (Dictionary<string, object> record in records)
                {
                    var row = TAB1.NewRow();
                    // Names are uppercased and the identity number is formatted through
                    // mnthPersMain, the same way the cell-button lookup does it.
                    row["NUMIDENT"] = mnthPersMain.FormatINN(record["NUM"].ToString(), true).ToUpper();
                    row["LN"] = record["LASTNAME"] == DBNull.Value ? string.Empty : record["LASTNAME"].ToString().ToUpper();
                    row["NM"] = record["FIRSTNAME"] == DBNull.Value ? string.Empty : record["FIRSTNAME"].ToString().ToUpper();
                    row["FTN"] = record["MIDDLENAME"] == DBNull.Value ? string.Empty : record["MIDDLENAME"].ToString().ToUpper();
                    // Category, start day and stop day get defaults: the Zo10 category and the
                    // whole reporting month.
                    row["ZO"] = ZMonthPersValidate.Zo10;
                    row["START_DT"] = 1;
                    // Example: a period of February 2024 gives STOP_DT 29.
                    row["STOP_DT"] = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);
                    DateTime DateAdd;
                    // A missing or unparsable date leaves DateTime.MinValue, whose year 1 never
                    // matches the period, so the defaults stay.
                    DateTime.TryParse(record["DATEADD"].ToString(), out DateAdd);
                    DateTime DateEnd;
                    DateTime.TryParse(record["DATEEND"].ToString(), out DateEnd);
                    // Example: period March 2024 and DATEADD 10.03.2024 give START_DT 10; a
                    // DATEEND of 20.03.2024 gives STOP_DT 20.
                    if (DateAdd.Year == mnthPersMain.PerDate.Year && DateAdd.Month == mnthPersMain.PerDate.Month)
                    {
                        row["START_DT"] = DateAdd.Day;
                    }
                    if (DateEnd.Year == mnthPersMain.PerDate.Year && DateEnd.Month == mnthPersMain.PerDate.Month )
                    {
                        row["STOP_DT"] = DateEnd.Day;
                    }

                    // With one grid row, the row is tested for being the blank placeholder. Only
                    // bookkeeping columns count as empty; any other non-null value marks it as in
                    // use.
                    if (uGridDocTable.Rows.Count == 1)
                    {
                        bool f = false;
                        foreach (DataRow dr in TAB1.Rows)
                        {
                            if (dr.RowState != DataRowState.Deleted)
                            {
                                foreach (DataColumn c in TAB1.Columns)
                                {
                                    if (c.ColumnName == "RECNO" || c.ColumnName == "CODE" || c.ColumnName == "CARDCODE" || c.ColumnName == "ROWNUM")
                                    {
                                        continue;
                                    }
                                    if (dr[c] != DBNull.Value)
                                    {
                                        f = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // The placeholder is filled in place instead of adding a row. Once filled
                        // it holds data, so later records in the same pick are added as new rows.
                        if (!f)
                        {
                            foreach (DataRow dr in TAB1.Rows)
                            {
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    foreach (DataColumn c in TAB1.Columns)
                                    {
                                        if (c.ColumnName == "RECNO" || c.ColumnName == "CODE" || c.ColumnName == "CARDCODE" || c.ColumnName == "ROWNUM")
                                        {
                                            continue;
                                        }

                                        // Each assignment outside BeginEdit raises its own
                                        // RowChanged. Naming the column first makes each one copy
                                        // just that column to the document.
                                        currentCollName = c.ColumnName;
                                        dr[c] = row[c.ColumnName];
                                    }
                                }
                            }
                            // No row was added, so the index is stepped back and the focus lands
                            // on the filled placeholder, at index 0.
                            lastRowIndex--;
                            continue;
                        }
                    }

                    // Adding raises RowChanged with Add, which appends the matching document row.
                    TAB1.Rows.Add(row);
                }

                // Renumbers ROWNUM in the document after the rows changed.
                ReCalcTable();
                uGridDocTable.ActiveCell = uGridDocTable.Rows[lastRowIndex + 1].Cells["NUMIDENT"];
            }
            
        }

        public void EditTableRow()
        {
        }

        /// <summary>
        /// Удаление строки таблицы документа
        /// </summary>
        public void DeleteTableRow()
        {
            // The pending edit is committed first, so the row being edited is not left half-saved
            // when rows are collected.
            uGridDocTable.PerformAction(UltraGridAction.CommitRow);

            #region Удаление строки
            // Ends up as the smallest index among the rows to delete. Selection moves back there
            // afterwards.
            int lastRowIndex = 0;
            bool deleted = false;
            List<DataRow> rows = new List<DataRow>();
            SelectedCellsCollection selectedCells = uGridDocTable.Selected.Cells;
            SelectedRowsCollection selectedRows = uGridDocTable.Selected.Rows;
            
            if (uGridDocTable.ActiveRow != null)
            {
                // A non-data active row, such as a template or summary row, stops the delete
                // entirely.
                if (!uGridDocTable.ActiveRow.IsDataRow)
                {
                    return;
                }
                rows.Add(((DataRowView)(uGridDocTable.ActiveRow.ListObject)).Row);
                lastRowIndex = uGridDocTable.ActiveRow.Index;
            }

            // Selected cells and selected rows add their DataRows too. Contains removes
            // duplicates, so a row is handled once however it was picked.
            foreach (UltraGridCell cell in selectedCells)
            {
                DataRow row = ((DataRowView)cell.Row.ListObject).Row;
                if (!rows.Contains(row))
                {
                    rows.Add(row);
                    if (cell.Row.Index < lastRowIndex)
                    {
                        lastRowIndex = cell.Row.Index;
                    }
                }
            }
            
            foreach (UltraGridRow r in selectedRows)
            {
                DataRow row = ((DataRowView)r.ListObject).Row;
                if (!rows.Contains(row))
                {
                    rows.Add(row);
                    if (r.Index < lastRowIndex)
                    {
                        lastRowIndex = r.Index;
                    }
                }
            }
            

            var visual_doc_table = visualDoc.GetTable("TAB1");

            // Nothing is deleted unless there are rows and the user confirms.
            if (rows.Count > 0 && mnthPersMain.AskForDelete())
            {
                
                foreach (var row in rows)
                {
                    // When the grid has a single row, that row is blanked rather than deleted, so
                    // a placeholder row is always left. The count is read again before each row is
                    // handled.
                    if (uGridDocTable.Rows.Count == 1)
                    {
                        // RECNO, CARDCODE and CODE survive, so the blanked row still maps to its
                        // document row. ROWNUM is cleared in the grid only, because RowChanged
                        // never copies ROWNUM.
                        foreach (DataColumn c in TAB1.Columns)
                        {
                            if (c.ColumnName == "RECNO" || c.ColumnName == "CARDCODE" || c.ColumnName == "CODE")
                            {
                                continue;
                            }

                            currentCollName = c.ColumnName;
                            row[c] = DBNull.Value;
                        }
                        ReCalcTable();
                        return;
                    }
                    // The document row is found by RECNO and removed before DataRow.Delete,
                    // because RowChanged does not handle deletions.
                    var recno = Convert.ToInt32(row["RECNO"]);
                    var cnt = visual_doc_table.GetRowCount();
                    var docRow = GetDocumentRow(recno, cnt, visual_doc_table);
                    // A grid row with no matching document row is left in place.
                    if (docRow != null)
                    {
                        visual_doc_table.RemoveRow(docRow.RowIndex);
                        row.Delete();
                        deleted = true;
                    }
                }
                if (deleted)
                {
                    ReCalcTable();
                }
                uGridDocTable.Selected.Rows.Clear();
                // Example: the lowest deleted index was 4 and 3 rows remain, so selection moves to
                // index 2. With no rows it falls to 0.
                if (lastRowIndex > uGridDocTable.Rows.Count - 1)
                {
                    lastRowIndex = uGridDocTable.Rows.Count - 1;
                    if (lastRowIndex < 0) lastRowIndex = 0;
                }
                // Reselects and scrolls to the row that now sits where the first deleted row was.
                uGridDocTable.Selected.Rows.Add(uGridDocTable.Rows[lastRowIndex]);
                uGridDocTable.ActiveRow = uGridDocTable.Selected.Rows[0];
                uGridDocTable.ActiveRowScrollRegion.ScrollRowIntoView(uGridDocTable.ActiveRow);
                uGridDocTable.Refresh();
            }
            #endregion
        }

        /// <summary>
        /// Numbers each document row's ROWNUM from 1 to the report's rows per page, then starts
        /// again at 1. Example: 3 rows per page and 7 rows give 1,2,3,1,2,3,1; with 0 or 1 row per
        /// page the count runs on without resetting.
        /// </summary>
        private void ReCalcTable()
        {
            // Change tracing and the document script are paused, so writing ROWNUM to each row
            // does not trigger either. Both are restored on every exit.
            visualDoc.StopTraceChanges();
            bool scriptAllow = visualDoc.Script.isScriptAllow;
            if (scriptAllow)
                visualDoc.Script.isScriptAllow = false;

            var doc_table = visualDoc.GetTable("TAB1");

            int linesPerPage = visualDoc.Report.PageRowsCount;
            PropertyInfo roww = doc_table.GetPropertyByName("ROWNUM");
            // A TAB1 without a ROWNUM property is left untouched, after restoring tracing and the
            // script state.
            if (roww == null)
            {
                visualDoc.Script.isScriptAllow = scriptAllow;
                visualDoc.StartTraceChanges();
                return;
            }
            int visPos = 1;
            for (int i = 0, count = doc_table.GetRowCount(); i < count; i++)
            {
                var doc_row = doc_table.GetRow(i);
                doc_row.SetValue(roww, visPos);
                
                if (visPos == linesPerPage && linesPerPage>1)
                    visPos = 1;
                else
                    visPos = visPos + 1;
            }

            visualDoc.Script.isScriptAllow = scriptAllow;
            visualDoc.StartTraceChanges();
        }
        public void CalcDocument()
        {
           
        }

        public void SetFocus()
        {
            uGridDocTable.Focus();
        }

        /// <summary>
        /// Checks surname, first name and middle name of each live row with CheckFIO and adds an
        /// error for each one it rejects.
        /// </summary>
        public void CheckDocument()
        {
            if (TAB1.Rows.Count > 0)
            {
                // Rows are walked from last to first and each error is inserted at the front. The
                // final list runs by ascending row, and within a row the middle name comes first,
                // then the first name, then the surname.
                for (int i = TAB1.Rows.Count - 1; i >= 0; i--)
                {
                    if (TAB1.Rows[i].RowState != DataRowState.Deleted)
                    {
                        if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["LN"].ToString())))
                        {
                            // The error carries the field name and a one-based TAB1 index, which
                            // ErrorListSelectedIndexChanged takes back. The message names the
                            // identity number, surname and column caption.
                            visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("LN", String.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(), TAB1.Rows[i]["LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption), i + 1));
                        }
                        if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["NM"].ToString())))
                        {
                            visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("NM", String.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(), TAB1.Rows[i]["LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption), i + 1));
                        }
                        if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["FTN"].ToString())))
                        {
                            visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("FTN", String.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(), TAB1.Rows[i]["LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption), i + 1));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the grid focus to the cell named by an error entry. line is the one-based TAB1
        /// index that CheckDocument stored.
        /// </summary>
        public void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            // Nothing happens for a missing line, one beyond TAB1's row count, or a row marked
            // deleted.
            if (line.HasValue && TAB1.Rows.Count >= line && TAB1.Rows[line.Value - 1].RowState != DataRowState.Deleted)
            {
                // The grid row is located by RECNO, because sorting means grid order can differ
                // from TAB1 order.
                var recNo = Convert.ToInt64(TAB1.Rows[line.Value - 1]["RECNO"]);
                bool isCellFinded = false;
                foreach (UltraGridRow row in uGridDocTable.Rows)
                {
                    if (Convert.ToInt64(row.Cells["RECNO"].Value) == recNo)
                    {
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            if (cell.Column.Key.Equals(field_name))
                            {
                                uGridDocTable.ActiveCell = cell;
                                isCellFinded = true;
                                break;
                            }
                        }
                        if (isCellFinded)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For data errors, the grid's default message text is replaced with a fixed Ukrainian one.
        /// </summary>
        private void uGridDocTable_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            if (e.ErrorType == ErrorType.Data)
            {
                e.ErrorText = "Неправильний формат даних";
            }
        }

        /// <summary>
        /// Showing the form also shows and enables the find commands, and hiding it hides them.
        /// </summary>
        public bool FormVisible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
                if (Visible)
                {
                    ActivateEFormMenu();
                }
                else
                {
                    DeactivateEFormMenu();
                }
            }
        }

        public void SortTableRows()
        {
        }

        /// <summary>
        /// Sends pending TAB1 and MAIN changes to the contribution service, takes back TAB1's
        /// returned rows, then recomputes the document's control sum.
        /// </summary>
        public bool SaveDoc()
        {
            bool updated = true;
            // GetChanges returns null when nothing changed, so the TAB1 round trip is skipped.
            var tab1_changes = TAB1.GetChanges();
            DataTable tab1Table = null;
            if (tab1_changes != null)
            {
                // The service returns a TAB1 table that is merged back in below.
                tab1Table = iContribution.UpdateTable(FDocData.FCardCode, tab1_changes, "FE0409C01_TAB1", true);

                // The current key is saved so it can be restored. Both tables are then keyed on
                // RECNO so Merge pairs rows by RECNO.
                DataColumn[] primeryCols = TAB1.PrimaryKey;
                TAB1.PrimaryKey = new DataColumn[] { TAB1.Columns["RECNO"] };
                tab1Table.PrimaryKey = new DataColumn[] { tab1Table.Columns["RECNO"] };

                // Changes are accepted first, so Merge overwrites matching rows with the returned
                // values instead of stacking them on pending edits. Returned rows with a RECNO not
                // yet present are added. The final AcceptChanges marks everything unchanged.
                TAB1.AcceptChanges();
                TAB1.Merge(tab1Table);
                TAB1.PrimaryKey = primeryCols;
                TAB1.AcceptChanges();

                updated = true;
                if (tab1Table != null)
                {
                    tab1Table.Dispose();
                    tab1Table = null;
                }
            }

            // MAIN is sent the same way, but nothing is merged back.
            var main_changes = MAIN.GetChanges();
            if (main_changes != null)
            {
                iContribution.UpdateTable(FDocData.FCardCode, main_changes, "FE0409C01_MAIN", true);
                MAIN.AcceptChanges();
                updated = true;
                main_changes.Dispose();
                main_changes = null;
            }

            if (updated)
            {
                // The control sum is computed from the visual document, not from the DataSet
                // tables.
                FDocData.FCtrlSum = ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(visualDoc);
            } 

            return updated;
        }

        /// <summary>
        /// Resolved from the environment on first use, then kept in contribution.
        /// </summary>
        private IContribution iContribution
        {
            get
            {
                if (contribution == null)
                {
                    contribution = MELVILIAEnvironment.GetObject<IContribution>();
                }
                return contribution;
            }
        }

        /// <summary>
        /// Resolved from the environment on first use, then kept in reps.
        /// </summary>
        private IReps Reps
        {
            get
            {
                if (reps == null)
                {
                    reps = MELVILIAEnvironment.GetObject<IReps>();
                }
                return reps;
            }
        }

        /// <summary>
        /// Sets the main window's toolbar for this form: list-level commands off, row adding and
        /// find on, text-clipboard commands hidden, calculation commands off, check shown. Items
        /// missing from the menu are skipped.
        /// </summary>
        public void UpdateMenu()
        {
            ToolBase formItem = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (formItem != null) formItem.SharedProps.Enabled = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (formItem != null) formItem.SharedProps.Enabled = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (formItem != null) formItem.SharedProps.Enabled = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (formItem != null) formItem.SharedProps.Enabled = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (formItem != null) formItem.SharedProps.Enabled = false;

            formItem = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (formItem != null) formItem.SharedProps.Enabled = true;

            formItem = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
            if (formItem != null) formItem.SharedProps.Visible = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
            if (formItem != null) formItem.SharedProps.Visible = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
            if (formItem != null) formItem.SharedProps.Visible = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
            if (formItem != null) formItem.SharedProps.Visible = false;

            formItem = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (formItem != null) formItem.SharedProps.Enabled = true;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (formItem != null) formItem.SharedProps.Enabled = true;

            formItem = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (formItem != null) formItem.SharedProps.Enabled = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (formItem != null) formItem.SharedProps.Enabled = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (formItem != null) formItem.SharedProps.Enabled = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
            if (formItem != null) formItem.SharedProps.Visible = true;
            // The filter commands are brought in line with the grid's current filter.
            _CtrlGrid.ActualizeFilterState();
        }

        /// <summary>
        /// The filter and search commands all hand off to the grid controller.
        /// </summary>
        public void FilterOn()
        {
             _CtrlGrid.FilterOn();
        }

        public void FilterOff()
        {
            _CtrlGrid.FilterOff();
        }

        public void Find()
        {
            _CtrlGrid.Search();
        }


        public void Find_Next()
        {
            _CtrlGrid.SearchNext();
        }

        /// <summary>
        /// Fills the row from a lookup. For identity columns the person picker opens on the row's
        /// identity number; for the category column the category picker opens on the cell's value
        /// for the period date.
        /// </summary>
        private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e)
        {
            // F3 reaches this handler through KeyDown too, so a missing active cell is checked.
            if (uGridDocTable.ActiveCell == null)
            {
                return;
            }
            var cell = uGridDocTable.ActiveCell;
            Dictionary<string, object> record;
            string sPIB;
            switch (cell.Column.Key)
            {
                case "NUMIDENT":
                case "LN":
                case "NM":
                case "FTN":
                    sPIB = string.Empty;
                    // The current identity number is passed as the search text; an empty cell
                    // passes an empty string.
                    if (e.Cell.Row.Cells["NUMIDENT"].Value != DBNull.Value)
                    {
                        sPIB = e.Cell.Row.Cells["NUMIDENT"].Value.ToString();
                    }
                    record = FormZvitSpr.GetRecord("physpersons", sPIB);
                    // The picker must return more than one field, which signals that a record was
                    // picked. The row then gets the same values as AddTableRow gives a new row.
                    if (record.Count > 1)
                    {
                        cell.Row.Cells["NUMIDENT"].Value = mnthPersMain.FormatINN(record["NUM"].ToString(), true).ToUpper();
                        cell.Row.Cells["LN"].Value = record["LASTNAME"] == DBNull.Value ? string.Empty : record["LASTNAME"].ToString().ToUpper();
                        cell.Row.Cells["NM"].Value = record["FIRSTNAME"] == DBNull.Value ? string.Empty : record["FIRSTNAME"].ToString().ToUpper();
                        cell.Row.Cells["FTN"].Value = record["MIDDLENAME"] == DBNull.Value ? string.Empty : record["MIDDLENAME"].ToString().ToUpper();
                        cell.Row.Cells["ZO"].Value = ZMonthPersValidate.Zo10;
                        cell.Row.Cells["START_DT"].Value = 1;
                        cell.Row.Cells["STOP_DT"].Value = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);
                        DateTime DateAdd;
                        DateTime.TryParse(record["DATEADD"].ToString(), out DateAdd);
                        DateTime DateEnd;
                        DateTime.TryParse(record["DATEEND"].ToString(), out DateEnd);
                        if (DateAdd.Year==mnthPersMain.PerDate.Year && DateAdd.Month == mnthPersMain.PerDate.Month)
                        {
                            cell.Row.Cells["START_DT"].Value = DateAdd.Day;
                        }
                        if (DateEnd.Year == mnthPersMain.PerDate.Year && DateEnd.Month == mnthPersMain.PerDate.Month)
                        {
                            cell.Row.Cells["STOP_DT"].Value = DateEnd.Day;
                        }

                        // Null makes RowChanged copy every column, because several cells changed
                        // together. EndEdit then commits the row view.
                        currentCollName = null;
                        ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                    } 
                    
                    break;
                case "ZO":
                    sPIB = string.Empty;
                    if (e.Cell.Value != DBNull.Value)
                    {
                        sPIB = e.Cell.Value.ToString();
                    }
                    // Category records are looked up for the card's period date, so the list
                    // offered depends on the period.
                    record = FormZvitSpr.GetRecord("hbpfu02", sPIB, FDocData.FCardData.PERDATE);
                    if (record.Count > 1)
                    {
                        e.Cell.Value = record["NUM"].ToString();
                        // Only the category changed, so only that column is copied to the document
                        // on commit.
                        currentCollName = "ZO";
                        ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                    }
                    break;
            }
        }

        private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            CheckDuplicate();
        }

        private bool CheckDuplicate()
        {
            return false;
        }

        /// <summary>
        /// Handles values the grid cannot convert or that fall outside a column's bounds.
        /// </summary>
        private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            if (!e.ForceExit)
            {
                // Keeps the user in the cell and suppresses the grid's own error event. For the
                // four bounded numeric columns, a range message is shown and the cell is cleared.
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false;
                switch (uGridDocTable.ActiveCell.Column.Key)
                {
                    case "PAY_MNTH":
                        MsgBox.Show("Значення поля \"Місяць\" повинно бути цілим числом від 1 до 12", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The bad value is replaced with DBNull and committed for that column
                        // only, so the document gets an empty field rather than the rejected text.
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "PAY_YEAR":
                        MsgBox.Show("Значення поля \"Рік\" повинно бути цілим числом від 2000 до 2050", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "START_DT":
                        MsgBox.Show("Значення поля \"Дата початку\" повинно бути цілим числом від 1 до 31", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "STOP_DT":
                        MsgBox.Show("Значення поля \"Дата кінця\" повинно бути цілим числом від 1 до 31", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                }
                
            }
            else
            {
                // On a forced exit only the error event is suppressed, and the cell keeps its
                // state.
                e.RaiseErrorEvent = false;
            }
        }

        private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            // Value.ToString() of DBNull is an empty string, so empty cells compare as "".
            strCellVal = e.Cell.Value.ToString();
        }

        /// <summary>
        /// Validates the cell being left, but only when its text differs from the one stored on
        /// activation.
        /// </summary>
        private void uGridDocTable_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // Template and other non-data rows are not validated.
            if (!uGridDocTable.ActiveCell.Row.IsDataRow)
            {
                return;
            }
            if (strCellVal.Equals(uGridDocTable.ActiveCell.Value.ToString())) return;
            // These columns must not be blank. A blank one shows the required-field message and
            // skips the per-column checks below.
            if (uGridDocTable.ActiveCell.Column.Key.Equals("NUMIDENT") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("LN") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("NM") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("ZO") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("SUM_VN") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("START_DT") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("STOP_DT"))
            {
                if (String.IsNullOrEmpty(uGridDocTable.ActiveCell.Text.Trim()))
                {
                    MsgBox.Show(
                        string.Format(EvreTix.Properties.MonthPers.RequiredField, uGridDocTable.ActiveCell.Column.Header.Caption),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            string passMes;
            switch (uGridDocTable.ActiveCell.Column.Key)
            {
                case "NUMIDENT":
                    // CheckIPN reports problems through passMes, and a non-empty message means the
                    // identity number was rejected.
                    ZMonthPersValidate.CheckIPN(uGridDocTable.ActiveCell.Value.ToString(), out passMes);
                    if (!String.IsNullOrEmpty(passMes))
                    {
                        MsgBox.Show(passMes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
                case "LN":
                case "NM":
                case "FTN":
                    // CheckFIO returns the problem text, empty when the name passes.
                    passMes = ZMonthPersValidate.CheckFIO(uGridDocTable.ActiveCell.Value.ToString());
                    if (!String.IsNullOrEmpty(passMes))
                    {
                        MsgBox.Show(passMes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
                case "ZO":
                    passMes = string.Empty;
                    // A rejected category is cleared and committed, so the document never keeps a
                    // value that failed the check.
                    if (!ZMonthPersValidate.CheckTAB1ZO_10(uGridDocTable.ActiveCell.Value.ToString(), out passMes))
                    {
                        MsgBox.Show(passMes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        return;
                    }
                    break;
                case "START_DT":
                    // Compared only when the other day column holds a positive number. Example:
                    // STOP_DT empty or 0 skips the check entirely.
                    if (uGridDocTable.ActiveRow != null)
                    {
                        if (uGridDocTable.ActiveRow.Cells["STOP_DT"].Value != DBNull.Value)
                        {
                            int end_dt = 0;
                            // The other column is read from its Value, while the active column is
                            // read from Text, which holds what is being typed but not yet
                            // committed.
                            int.TryParse(uGridDocTable.ActiveRow.Cells["STOP_DT"].Value.ToString(), out end_dt);
                            if (end_dt > 0)
                            {
                                int start_dt = 0;
                                int.TryParse(uGridDocTable.ActiveRow.Cells["START_DT"].Text, out start_dt);

                                // When EndGreatedThanStart returns true, the message about start
                                // and end is shown and the day just entered is cleared and
                                // committed.
                                if (mnthPersMain.EndGreatedThanStart(start_dt, end_dt))
                                {
                                    MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    uGridDocTable.ActiveCell.Value = DBNull.Value;
                                    currentCollName = uGridDocTable.ActiveCell.Column.Key;
                                    ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                                    break;
                                }
                            }
                        }
                    }
                    break;
                // Mirror of the START_DT case with the roles swapped: the start day comes from
                // Value and the stop day from the edited Text.
                case "STOP_DT":
                    if (uGridDocTable.ActiveRow != null)
                    {
                        if (uGridDocTable.ActiveRow.Cells["START_DT"].Value != DBNull.Value)
                        {
                            int start_dt = 0;
                            int.TryParse(uGridDocTable.ActiveRow.Cells["START_DT"].Value.ToString(), out start_dt);
                            if (start_dt > 0)
                            {
                                int end_dt = 0;
                                int.TryParse(uGridDocTable.ActiveRow.Cells["STOP_DT"].Text, out end_dt);
                                if (mnthPersMain.EndGreatedThanStart(start_dt, end_dt))
                                {
                                    MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    uGridDocTable.ActiveCell.Value = DBNull.Value;
                                    currentCollName = uGridDocTable.ActiveCell.Column.Key;
                                    ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                                    break;
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The saved grid view is restored when the control loads and saved again in
        /// ReleaseAllEvent.
        /// </summary>
        private void UCIndaniSoldierGrid_Load(object sender, EventArgs e)
        {
            _CtrlGrid.LoadView();
            _CtrlGrid.ActualizeFilterState();
        }

        /// <summary>
        /// Makes header clicks cycle ascending, descending, then back to the stored CODE order.
        /// </summary>
        private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e)
        {
            if (e.Band.SortedColumns.Count == 0)
            {
                return;
            }
            // Example: a click sorts a column ascending and is stored. A second click makes it
            // descending and is stored. A third click returns it to ascending while the stored
            // indicator is descending, which resets the sort.
            if (curSortedColumn != null && curSortedColumn.Key == e.Band.SortedColumns[0].Key &&
                e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending && curSortIndicator == SortIndicator.Descending)
            {
                e.Band.SortedColumns.Clear();
                // The false argument means not descending, so rows return to ascending CODE order
                // and the stored column is forgotten.
                e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                curSortedColumn = null;
            }
            else
            {
                curSortedColumn = e.Band.SortedColumns[0];
                curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
            }
        }

        public int SetPageCount
        {
            set { }
        }

        private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Records the edited column, so the row commit that follows copies only that field to
            // the document.
            currentCollName = e.Cell.Column.Key;
        }

        /// <summary>
        /// Tears the form down. A card left with only a blank placeholder row has its stored TAB1
        /// and MAIN deleted; then callbacks, table events and document references are released and
        /// the grid view is saved.
        /// </summary>
        public void ReleaseAllEvent()
        {
            if (uGridDocTable.Rows.Count == 1)
            {
                // isEmpty turns true as soon as any non-bookkeeping value is found, so deletion
                // below happens only when it stays false.
                bool isEmpty = false;
                foreach (DataRow dr in TAB1.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        foreach (DataColumn c in TAB1.Columns)
                        {
                            if (c.ColumnName == "RECNO" || c.ColumnName == "CARDCODE" || c.ColumnName == "ROWNUM" || c.ColumnName == "CODE")
                            {
                                continue;
                            }

                            if (dr[c] != DBNull.Value)
                            {
                                isEmpty = true;
                                break;
                            }
                        }
                    }
                }
                if (!isEmpty)
                {
                    // Deletion needs the card code from MAIN. Without it nothing is removed.
                    if (MAIN.Rows[0]["CARDCODE"] != DBNull.Value)
                    {
                        var cardcode = Convert.ToInt64(MAIN.Rows[0]["CARDCODE"]);
                        // The period date picks one of these calls, testing the latest threshold
                        // first. Each branch passes a different numeric argument to both delete
                        // calls.
                        if (FDocData.FCardData.PERDATE >= ZvitInterface.ZMonthPersValidate.Date09_2013)
                        {
                            iContribution.DeleteTab1ByCardCode(cardcode, 9886);
                            iContribution.DeleteMAINByCardCode(cardcode, 9886);
                        }
                        else if (FDocData.FCardData.PERDATE >= ZvitInterface.ZMonthPersValidate.Date07_2013)
                        {
                            iContribution.DeleteTab1ByCardCode(cardcode, 9722);
                            iContribution.DeleteMAINByCardCode(cardcode, 9722);
                        }
                        else if (FDocData.FCardData.PERDATE >= ZvitInterface.ZMonthPersValidate.Date01_2013)
                        {
                            iContribution.DeleteTab1ByCardCode(cardcode, 8949);
                            iContribution.DeleteMAINByCardCode(cardcode, 8949);
                        }
                        else if (FDocData.FCardData.PERDATE >= ZvitInterface.ContibutionFunc.DTContributionFrom09_11)
                        {
                            iContribution.DeleteTab1ByCardCode(cardcode, 7343);
                            iContribution.DeleteMAINByCardCode(cardcode, 7343);
                        }
                        else
                        {
                            iContribution.DeleteTab1ByCardCode(cardcode, 6554);
                            iContribution.DeleteMAINByCardCode(cardcode, 6554);
                        }
                    }
                }
            }

            

            // After this point TAB1 and MAIN throw because docDS is null, so the control cannot be
            // used again.
            selectionChangedEventHandler = null;
            TAB1.TableNewRow -= TAB1_TableNewRow;
            TAB1.RowChanged -= TAB1_RowChanged;
            docDS = null;
            visualDoc = null;
            FDocData = null;
            // Runs last, while the grid and its controller still hold the current layout.
            _CtrlGrid.SaveView();
        }

        /// <summary>
        /// Empties the document's TAB1 and the grid's TAB1, leaves one blank row numbered 1, and
        /// clears MAIN except its key and identity fields. The document table must be a List of
        /// IDocumentRow, or the cast throws.
        /// </summary>
        public void ClearDocument()
        {
            // Таблица
            var doc_table = visualDoc.GetTable("TAB1");
            ((List<IDocumentRow>)doc_table).Clear();
            // Вьюшка
            int i = 0;
            // Deleting an Added row removes it from the collection, so the same index is tested
            // again. Other rows only become Deleted and stay, so the index moves on.
            while (i < TAB1.Rows.Count)
            {
                bool wasAdded = false;
                if (TAB1.Rows[i].RowState == DataRowState.Added)
                {
                    wasAdded = true;
                }
                TAB1.Rows[i].Delete();
                if (!wasAdded)
                {
                    i++;
                }
            }
            // NewRow fires TableNewRow, which gives RECNO and CARDCODE. Adding the row then fires
            // RowChanged with Add, which appends the matching document row.
            DataRow newRow = TAB1.NewRow();
            newRow["ROWNUM"] = 1;
            TAB1.Rows.Add(newRow);

            // Шапка
            if (MAIN.Rows.Count > 0)
            {
                // Every other MAIN column is set to DBNull, while keys, form type and page number
                // are kept.
                foreach (DataColumn c in MAIN.Columns)
                {
                    if (c.ColumnName == "RECNO" || c.ColumnName == "CARDCODE" || c.ColumnName == "CODE" ||
                        c.ColumnName == "FORM_TYPE" || c.ColumnName == "PK" || c.ColumnName == "SK" ||
                        c.ColumnName == "ID_OUT" || c.ColumnName == "PAGE_NUM")
                    {
                        continue;
                    }
                    MAIN.Rows[0][c] = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Handles the find and find_next commands and returns true for them. Any other tool
        /// returns false.
        /// </summary>
        public bool DefaultMenuProc(ToolBase tool)
        {
            if (tool.Key.Equals("find"))
            {
                Find();
                return true;
            }
            else if (tool.Key.Equals("find_next"))
            {
                Find_Next();
                return true;
            }
            return false; 
        }

        /// <summary>
        /// Hides find and find_next when the form is hidden, if the menu has them.
        /// </summary>
        public void DeactivateEFormMenu()
        {
            ToolBase formItem = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (formItem != null)
            {
                formItem.SharedProps.Visible = false;
            }
            formItem = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (formItem != null)
            {
                formItem.SharedProps.Visible = false;
            }
        }

        /// <summary>
        /// Shows and enables find and find_next when the form becomes visible.
        /// </summary>
        public void ActivateEFormMenu()
        {
            ToolBase formItem = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (formItem != null)
            {
                formItem.SharedProps.Visible = true;
                formItem.SharedProps.Enabled = true;
            }
            formItem = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (formItem != null)
            {
                formItem.SharedProps.Visible = true;
                formItem.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Turns off the calculation, loading and signing commands again and refreshes the filter
        /// state.
        /// </summary>
        public void RefreshEFormMenu()
        {
            ToolBase formItem = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (formItem != null) formItem.SharedProps.Enabled = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (formItem != null) formItem.SharedProps.Enabled = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (formItem != null) formItem.SharedProps.Enabled = false;
            formItem = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (formItem != null) formItem.SharedProps.Enabled = false;

            _CtrlGrid.ActualizeFilterState();
        }

        /// <summary>
        /// F3 runs the same lookup as clicking the cell button on the active cell.
        /// </summary>
        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (uGridDocTable.ActiveCell != null)
                {
                    uGridDocTable_ClickCellButton(uGridDocTable, new CellEventArgs(uGridDocTable.ActiveCell));
                }
            }
        }

       
        #endregion

        public bool DocFlagsChanged(ref DocFlags docFlags)
        {
            return false;
        }

        new public DialogResult? CloseQuery()
        {
            return null;
        }

        public void CopyTableRows()
        {
            
        }

        /// <summary>
        /// Follows the ReadOnly property, so rows stay editable until ReadOnly is set to true.
        /// </summary>
        public bool CanEditTableRow()
        {
            return !ReadOnly;
        }

        public bool ExportDocument()
        {
            return false;
        }

        public void ChangeDataDoc()
        {
            
        }

        /// <summary>
        /// The form itself is the control the host embeds.
        /// </summary>
        public UserControl GetUserControl()
        {
            return this;
        }

        public void SaveSortTable()
        {
        }
    }
}
