/*
 * Hosts an editable grid over the TAB1 rows of a monthly document and keeps the grid's DataTable
 * and the visual document's TAB1 table in step by matching RECNO values. CreateEForm is the entry
 * point: it numbers rows that lack a RECNO, binds and lays out the grid, and subscribes the
 * DataTable handlers last. Cell handlers fill fields from reference lookups and validate values
 * when a cell is left. They set currentCollName before ending the row edit, so RowChanged copies
 * only that column. SaveDoc sends pending changes through the IMonthPers service; ReleaseAllEvent
 * detaches the handlers and drops the document references.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using Microsoft.Win32;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;

using ZvitClientInterface;
using ZvitInterface;

using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;

using EvreTix.Properties;
using ZvitClientInterface.Printing;
using MELVILIA.Config;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.TELDANEX.MothlyPersonification.UGrids
{
    /// <summary>
    /// Control with grid
    /// </summary>
    [System.ComponentModel.ToolboxItem(false), System.ComponentModel.DesignTimeVisible(false)]
    public class UCIndaniOtherGrid : UserControl, IDocEFormOperation
    {
        /// <summary>
        /// Column the RowChanged handler copies into the document row. Null or empty means every
        /// column is copied. Cell handlers set it just before calling EndEdit, and AfterCellUpdate
        /// sets it to the key of the updated cell.
        /// </summary>
        string currentCollName = null;
        /// <summary>
        /// Multicast callback built by SetCallBackChanged and invoked when a cell enters edit mode,
        /// to report which operations apply. ReleaseAllEvent sets it to null.
        /// </summary>
        ReportOperationEnabledEventHandler selectionChangedEventHandler = null;

        /// <summary>
        /// Backing field for ReadOnly; CanEditTableRow returns its negation.
        /// </summary>
        bool readOnly = false;

        /// <summary>
        /// Document descriptor handed to CreateEForm. It supplies the card code for new rows and
        /// the period type and date for MonthPersMain and the category lookup. ReleaseAllEvent sets
        /// it to null.
        /// </summary>
        ZDocumentImplData FDocData;

        /// <summary>
        /// Visual document whose TAB1 table mirrors the grid's DataTable; rows of the two are
        /// paired by equal RECNO values, not by position.
        /// </summary>
        MELVILIA.Document.VisualDocument visualDoc;
        /// <summary>
        /// DataSet taken from the document after RECNO numbering. Its TAB1 table is the grid's data
        /// source and its MAIN table holds the single header row.
        /// </summary>
        System.Data.DataSet docDS;
        /// <summary>
        /// Grid helper used for filtering, searching and loading or saving the grid view; it wraps
        /// this one grid instance for the control's lifetime.
        /// </summary>
        GridController _CtrlGrid;
        /// <summary>
        /// Built in CreateEForm from the card's period type and date. Used to format tax numbers,
        /// split full names, confirm deletes and supply the sum caps used by CellChange.
        /// </summary>
        MonthPersMain mnthPersMain;

        /// <summary>
        /// Cached service instance, reached only through the MonthPers property, which fills it on
        /// first use.
        /// </summary>
        ZvitInterface.IMonthPers monthPersonification = null;
        /// <summary>
        /// Cached instance, filled on first access through the Reps property.
        /// </summary>
        ZvitInterface.IReps reps = null;

        #region sortingCode
        /// <summary>
        /// First sorted column recorded after the last sort change; null once the order has been
        /// reset to CODE. Together with curSortIndicator it drives the three-state header sort in
        /// AfterSortChange.
        /// </summary>
        private UltraGridColumn curSortedColumn = null;
        // MRV-921 use SortIndicator enum type

        private SortIndicator curSortIndicator = SortIndicator.None;
        #endregion sortingCode

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid bound to TAB1; every grid event handler in this class is attached to it in
        /// InitializeComponent.
        /// </summary>
        private InputGrid uGridDocTable;
        /// <summary>
        /// Fixed, read-only list of payment type codes with their labels; it is the data source of
        /// ultraDropDown1.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsTypes;
        /// <summary>
        /// Hidden drop-down used as the value list of the TAB1_PAY_TP column.
        /// </summary>
        private UltraDropDown ultraDropDown1;
        
        /// <summary>
        /// Text of the cell when it became active. BeforeCellDeactivate compares the current text
        /// against it and skips all checks when they are equal.
        /// </summary>
        string strCellVal = string.Empty;
       
       
        /// <summary>
        /// Constructor
        /// </summary>
        public UCIndaniOtherGrid()
        {
            // Designer setup must run first, because the grid controller and the colour call below
            // both need the grid created here.
            InitializeComponent();

            _CtrlGrid = new GridController(uGridDocTable);

            Client.Globals.MainWindow.ApplySubSysSubColor(ZvitInterface.SubSystems.PersMMonthly, this);
        }

        //----------------------------------------------------------------------------------
        // From IEForm interface
        //----------------------------------------------------------------------------------
        #region IEForm interface

        #region Properties
        //Таблица с строками документа (таблица секции Tab1)
        public DataTable TAB1
        {
            get
            {
                // Valid only while docDS is set, that is after CreateEForm and before
                // ReleaseAllEvent; the table is looked up by name on every access.
                return docDS.Tables["TAB1"];
            }
        }

        //Заголовочная таблица
        public DataTable MAIN
        {
            get
            {
                // Header table; all code here reads or writes only its first row, so that row must
                // exist.
                return docDS.Tables["MAIN"];
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Required by the interface; it does nothing for this control.
        /// </summary>
        public void SetControls(Action<ControlCollection> setControls)
        {
        }

        //Инициализация полей и параметров в закладках формы документа
        public static UCIndaniOtherGrid CreateEForm(ZDocumentImplData doc_data)
        {
            // The grid exists at this point but has no data source until the binding step below.
            UCIndaniOtherGrid ucMD = new UCIndaniOtherGrid();

            //Параметры режима работы
            doc_data.EnableOp = EnableOperations.Edit;

            //Связка документа и вспомогательных обьектов
            ucMD.FDocData = doc_data;

            //Визуальный документ - без него данные документа не имеют смысла
            ucMD.visualDoc = doc_data.GetDocumentInstance();

            // Rows without a RECNO get an unused number before the DataSet is taken, so every
            // DataTable row carries a distinct RECNO that Convert.ToInt32 can read in the sync
            // handlers.
            IDocumentTable doc_table = ucMD.visualDoc.GetTable("TAB1");
            // First pass finds the highest RECNO present, and next_recno ends one above it, or at
            // 0 when no row has a RECNO. Example: RECNOs 3, null and 7 give next_recno 8.
            int doc_row_count = doc_table.GetRowCount();
            int next_recno = 0;
            for (int i = 0; i < doc_row_count; i++)
            {
                object recno_obj = doc_table.GetRow(i).GetValue("RECNO");
                if (recno_obj != null && Convert.ToInt32(recno_obj) >= next_recno)
                {
                    next_recno = Convert.ToInt32(recno_obj) + 1;
                }
            }
            // Second pass hands the next free number to each row lacking a RECNO, in table order.
            // Continuing the example, the null row becomes 8 and a further one would get 9.
            for (int i = 0; i < doc_row_count; i++)
            {
                IDocumentRow doc_row = doc_table.GetRow(i);

                if (doc_row.GetValue("RECNO") == null)
                {
                    doc_row.SetValue("RECNO", next_recno++);
                }
            }
            
            //Копирование актуальных данных документа в другие структуры - DataTable для их загрузки в соответствующие флажки формы
            ucMD.docDS = doc_data.GetDocumentDS();

            //Данные на экран
            ucMD.uGridDocTable.DataSource = ucMD.TAB1;
            // Binding must come before the layout code below, because the band's columns named
            // there are created from the DataTable schema when the grid binds.
            ucMD.uGridDocTable.DataBind();

            // Must exist before the user can press a cell button or add rows, since those paths
            // call its FormatINN and GetFIOApart.
            ucMD.mnthPersMain = new MonthPersMain((ZvitInterface.EPeriodType)ucMD.FDocData.FCardData.PERTYPE, ucMD.FDocData.FCardData.PERDATE);

            //Оформление - с запретом на генерацию событий
            ucMD.uGridDocTable.BeginUpdate();
            // System columns stay in the DataTable but are hidden; the sync and delete code still
            // reads RECNO and CARDCODE from them.
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"].Hidden = true;

            //CM_0172138 (25.04.2011) hide tab1_rownum column
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ROWNUM"].Hidden = true;
            //----------------------------------
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].Header.Caption = "ІПН";
            // The edit-button style together with ActivateOnly means the person columns cannot be
            // typed into. Their values come only from the lookup opened by the button or by F3.
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].Style = ColumnStyle.EditButton;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].CellButtonAppearance.ImageBackground = Resources.Dots;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].MaxLength = 10;
            // VisiblePosition values set the column order. Tax number 0, names 1 to 3, category 4,
            // rate 5, payment type 6, month 7, year 8, total 9, capped sum 10, contributions 11,
            // then the checkboxes at 12 and 13.
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].Header.VisiblePosition = 0;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].CellActivation = Activation.ActivateOnly;

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Header.Caption = "Прізвище";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Style = ColumnStyle.EditButton;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].CellButtonAppearance.ImageBackground = Resources.Dots;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Header.VisiblePosition = 1;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].CellActivation = Activation.ActivateOnly;

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Header.Caption = "Ім'я";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Style = ColumnStyle.EditButton;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].CellButtonAppearance.ImageBackground = Resources.Dots;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Header.VisiblePosition = 2;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].CellActivation = Activation.ActivateOnly;

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Header.Caption = "По батькові";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Style = ColumnStyle.EditButton;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].CellButtonAppearance.ImageBackground = Resources.Dots;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Header.VisiblePosition = 3;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].CellActivation = Activation.ActivateOnly;

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].Header.Caption = "Категорія";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].Style = ColumnStyle.EditButton;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].CellButtonAppearance.ImageBackground = Resources.Dots;
            // Two-digit mask with a blank prompt. The value itself is checked by CheckTAB1ZO_06_07
            // when the cell is left.
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].MaskInput = "99";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].PromptChar = ' ';
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].Header.VisiblePosition = 4;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].Width = 120;

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].Header.Caption = "Ставка";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].Style = ColumnStyle.EditButton;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].CellButtonAppearance.ImageBackground = Resources.Dots;
            // Same two-digit mask as the category; the value is checked by CheckTAB1ZIC_06_07 when
            // the cell is left.
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].MaskInput = "99";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].PromptChar = ' ';
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].Header.VisiblePosition = 5;

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_OTK"].Header.Caption = "Труд. книжка";
            // Checkbox column. AddTableRow and the person lookup set it to 1 or 0 from the
            // WORKBOOK flag of the chosen record.
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_OTK"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_OTK"].Header.VisiblePosition = 12;

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_EXP"].Header.Caption = "Спецстаж";
            // Checkbox column set from the WOFEE flag. It is also one of the fields compared by
            // CheckDuplicate.
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_EXP"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_EXP"].Header.VisiblePosition = 13;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_EXP"].Width = 120;

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_TOTAL"].Header.Caption = "Загальна сума нарахованого заробітку/доходу";
            // The double mask admits a sign, so negative sums can be entered. Whether a negative
            // or positive value is kept depends on the payment type rules in BeforeCellDeactivate.
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_TOTAL"].MaskInput = "{double:-9.2}";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_TOTAL"].PromptChar = ' ';
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_TOTAL"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_TOTAL"].Header.VisiblePosition = 9;

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_INS"].Header.Caption = "Сума страхових внесків";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_INS"].MaskInput = "{double:-9.2}";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_INS"].PromptChar = ' ';
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_INS"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_INS"].Header.VisiblePosition = 11;


            // Besides manual input, this column is written by the CellChange handler whenever
            // TAB1_SUM_TOTAL is typed into for a period covered there.
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].Header.Caption = "Сума у межах максимальної величини";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].MaskInput = "{double:-9.2}";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].PromptChar = ' ';
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].Header.VisiblePosition = 10;

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_MNTH"].Header.Caption = "Місяць";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_MNTH"].MaskInput = "99";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_MNTH"].PromptChar = ' ';
            // The grid rejects values outside MinValue and MaxValue. CellDataError then shows the
            // column's own message, clears the cell and mirrors the cleared value.
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_MNTH"].MinValue = 1;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_MNTH"].MaxValue = 12;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_MNTH"].Header.VisiblePosition = 7;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_MNTH"].Width = 90;
            

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_YEAR"].Header.Caption = "Рік";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_YEAR"].MaskInput = "9999";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_YEAR"].PromptChar = ' ';
            // Year bounds, enforced the same way as the month bounds through CellDataError.
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_YEAR"].MinValue = 2000;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_YEAR"].MaxValue = 2050;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_YEAR"].Header.VisiblePosition = 8;

            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_TP"].Header.Caption = "Тип нарахувань";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_TP"].MaskInput = "9";
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_TP"].PromptChar = ' ';
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_TP"].MinValue = 1;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_TP"].MaxValue = 9;
            // Drop-down style bound to ultraDropDown1, whose list holds codes 1 to 6 and 9, each
            // with a descriptive label.
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_TP"].Style = ColumnStyle.DropDown;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_TP"].ValueList = ucMD.ultraDropDown1;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_TP"].Header.VisiblePosition = 6;
            ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_TP"].Width = 140;

            //Итоговые колонки таблицы
            UltraGridSummary summOfMax = ucMD.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"], SummaryPosition.UseSummaryPositionColumn);
            // Sum summaries for the three money columns appear in the fixed footer set up in
            // InitializeComponent, each with two decimals. Example: rows of 10.5 and 2.25 show
            // 12.75.
            summOfMax.DisplayFormat = "{0:0.00}";
            UltraGridSummary summTotalSum = ucMD.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_TOTAL"], SummaryPosition.UseSummaryPositionColumn);
            summTotalSum.DisplayFormat = "{0:0.00}";
            UltraGridSummary summIns = ucMD.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, ucMD.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_INS"], SummaryPosition.UseSummaryPositionColumn);
            summIns.DisplayFormat = "{0:0.00}";

            // Pairs with the BeginUpdate above, so the grid repaints once with the whole layout
            // applied.
            ucMD.uGridDocTable.EndUpdate();

            //Подключение обработчиков событий
            ucMD.TAB1.TableNewRow += new DataTableNewRowEventHandler(ucMD.TAB1_TableNewRow);
            // Attached last, so only rows added or changed after the form is built are mirrored
            // into the document; nothing done during setup goes through these handlers.
            ucMD.TAB1.RowChanged += new DataRowChangeEventHandler(ucMD.TAB1_RowChanged);

            return ucMD;
        }


        //----------------------------------------------------------------------------------
        // Insert/Delete system fields into DataTable and DocumentTable
        //----------------------------------------------------------------------------------
        #region Handle data events
        //Обработка вставки новой строки в DataTable и синхронное обновление соответствующих данных документа
        void TAB1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Add: a new DataTable row becomes a new document row appended at the end and carrying
            // the same RECNO, so later updates and deletes can find it.
            if(e.Action == DataRowAction.Add)
            {//Insert
                int recno = Convert.ToInt32(e.Row["RECNO"]);

                IDocumentTable doc_table = visualDoc.GetTable("TAB1");
                // Inserting at the current row count appends; the returned value is the new row's
                // position.
                int doc_row_pos = doc_table.InsertRow(doc_table.GetRowCount());
                IDocumentRow doc_row = doc_table.GetRow(doc_row_pos);
                doc_row.SetValue("RECNO", recno);

                //установка колонок в таблице
                foreach(DataColumn dc in TAB1.Columns)
                {
                    // CARDCODE is not copied, and DBNull cells are skipped, so only values
                    // actually set on the new DataTable row reach the document row.
                    if(dc.ColumnName == "CARDCODE"
                        || e.Row[dc] == System.DBNull.Value)
                    {
                        continue;
                    }

                    doc_row.SetValue(dc.ColumnName, e.Row[dc]);
                }
            }
            else if(e.Action == DataRowAction.Change)
            {//Update
                // Change: the document row with the same RECNO is located and the edited column or
                // columns are copied into it.
                IDocumentTable doc_table = visualDoc.GetTable("TAB1");
                int doc_row_count = doc_table.GetRowCount();

                int recno = Convert.ToInt32(e.Row["RECNO"]);
                IDocumentRow doc_row = GetDocumentRow(recno, doc_row_count, doc_table);
                // When no document row carries this RECNO, an empty row is appended and receives
                // the values instead.
                if (doc_row == null)
                {
                    doc_table.InsertRow(doc_row_count);
                    ++doc_row_count;

                    doc_row = doc_table.GetRow(doc_row_count - 1);
                }

                //установка значения ячейки (колонки) в соответствующей строке таблицэи
                foreach(DataColumn dc in TAB1.Columns)
                {
                    // With currentCollName set, only that one column is copied; when it is null or
                    // empty, every column is copied. Example: after a category lookup it is
                    // TAB1_ZO, so only TAB1_ZO is written.
                    if(currentCollName != dc.ColumnName
                        && !string.IsNullOrEmpty(currentCollName))
                    {
                        continue;
                    }

                    // Row-number columns are left out because ReCalcTable writes them straight
                    // into the document; CARDCODE is skipped as well.
                    if (dc.ColumnName == "TAB1_ROWNUM"
                        || dc.ColumnName == "TAB1_A1"
                        || dc.ColumnName == "CARDCODE")//заполняется ниже
                    {
                        continue;
                    }

                    doc_row.SetValue(dc.ColumnName, e.Row[dc]);
                }
            }
            //DataRowAction.Delete - обработка не нужна - см. метод DeleteTableRow()            
        }

        
        //Инициализация системных полей новой строки DataTable (DocumentTable)
        void TAB1_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // Runs when NewRow is called, before the row is added, and numbers only rows that have
            // no RECNO yet. Example: live RECNOs 0, 4 and 2 give LastPosition 4, so the new row
            // gets 5; an empty table gives -1 and the row gets 0.
            if (e.Row["RECNO"] == System.DBNull.Value)
            {
                int pos = LastPosition + 1;
                e.Row["RECNO"] = pos;
                // The card code is set only together with a fresh RECNO; a row that already
                // carries a RECNO keeps whatever CARDCODE it has.
                e.Row["CARDCODE"] = FDocData.FCardCode;
            }
        }
        

        //Определить последний RECNO - Tab1
        private int LastPosition
        {
            get
            {
                // An empty table returns -1, so the first new row is numbered 0.
                if (TAB1.Rows.Count == 0)
                {
                    return -1;
                }

                // Rows in the Deleted state are skipped because their current values cannot be
                // read. The maximum starts at 0, so a table holding only deleted rows yields 0 and
                // the next row gets 1.
                int result = 0;
                foreach (DataRow row in TAB1.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }

                    int pos = Convert.ToInt32(row["RECNO"]);
                    
                    if (pos > result)
                    {
                        result = pos;                        
                    }
                }

                return result;
            }
        }
        #endregion

        public bool ReadOnly
        {
            get { return this.readOnly; }
            set
            {
                readOnly = value;

                // Read-only mode makes a click select the whole row and turns the lookup columns
                // back to the default style, which removes their buttons. The payment type column
                // switches from drop-down to plain edit style.
                if (readOnly)
                {
                    uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_PAY_TP"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
                }
            }
        }

        public bool AutoCalcDocument
        {
            // Passes straight through to the document script flag, which ReCalcTable switches off
            // while it renumbers rows.
            get { return this.visualDoc.Script.isScriptAllow; }
            set { this.visualDoc.Script.isScriptAllow = value; }
        }

        public void RefreshDocument()
        {
            // Invalidates this control without its child controls and then forces an immediate
            // paint.
            Invalidate(false);
            Update();
        }

        public void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            // The 'as' cast yields null for a delegate of another type, and combining with null
            // leaves the handler as it was.
            selectionChangedEventHandler += operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            // Removing a null or unregistered delegate leaves the handler unchanged.
            selectionChangedEventHandler -= operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Reports whether the current cell is one of the lookup columns and whether TAB1 has
            // any rows. That count also includes rows in the Deleted state.
            UltraGridColumn cell_column = uGridDocTable.ActiveCell.Column;
            bool is_edit_cell =
                (cell_column.Key.Equals( "TAB1_NUMIDENT")) ||
                (cell_column.Key.Equals( "TAB1_LN")) ||
                (cell_column.Key.Equals("TAB1_NM")) ||
                (cell_column.Key.Equals("TAB1_FTN")) ||
                (cell_column.Key.Equals("TAB1_ZO")) ||
                (cell_column.Key.Equals("TAB1_ZIC"));

            bool is_edit_table = (TAB1.Rows.Count > 0);

            // The arguments carry the lookup flag, a constant true and the non-empty flag, in that
            // order.
            MELVILIA.Report.Control.DocOperationEnabledEventArgs op_state_evt = new MELVILIA.Report.Control.DocOperationEnabledEventArgs(is_edit_cell, true, is_edit_table);
            selectionChangedEventHandler(null, op_state_evt);
        }

        //Сохранение радактируемого документа в БД
        //При переопределении обязательно вызывать предка
        public void PostDocumentData()
        {
            //1. Если заголовок был модифицирован, обновить его данные в визуальном документе
            if (MAIN.Rows[0].RowState == DataRowState.Modified)
            {
                // Header values are copied into the visual document only when the single MAIN row
                // is in the Modified state; an Added or Unchanged row is not converted.
                VisualDocDSConverter doc_conv = new VisualDocDSConverter(visualDoc);
                doc_conv.SetDS("MAIN", docDS);
            }

            //2. Записать данные в документ в БД
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            // Leaving edit mode commits the pending cell value first. CommitRow then ends the row
            // edit, which raises RowChanged and so mirrors the row into the document.
            uGridDocTable.PerformAction(UltraGridAction.CommitRow);
        }

        //----------------------------------------------------------------------------------
        // Auxillary methods
        //----------------------------------------------------------------------------------
        private IDocumentRow GetDocumentRow(int pos, int doc_row_count, IDocumentTable doc_table)
        {
            // Linear scan of the first doc_row_count rows; rows whose RECNO is null are skipped.
            // The first match wins, so a repeated RECNO resolves to the lower index, and null is
            // returned when nothing matches.
            for (int i = 0; i < doc_row_count; i++)
            {
                IDocumentRow doc_row = doc_table.GetRow(i);
                object recno_obj = doc_row.GetLongValue("RECNO");

                if (recno_obj == null)
                {
                    continue;
                }

                if (Convert.ToInt32(recno_obj) == pos)
                {
                    return doc_row;
                }
            }

            return null;
        }

        public void RefreshSysFields(DataSet ds)
        {
            //Заголовок
            DataRow src_row = ds.Tables[0].Rows[0];

            //Таблица данных формы
            DataRow dest_row = MAIN.Rows[0];

            // Copies the first row of ds's first table into the MAIN row by column name; columns
            // that MAIN lacks are ignored. Both tables must hold at least one row, since row 0 is
            // indexed directly.
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                if (!MAIN.Columns.Contains(dc.ColumnName))
                {
                    continue;
                }

                dest_row[dc.ColumnName] = src_row[dc.ColumnName];
            }
        }

        public void OpenCellDictionary()
        {
        }
        
        public void AddTableRow()
        {
            TAB1.GetChanges();
            // Index of the last grid row before anything is added. The new active cell is placed
            // one past it at the end.
            int lastRowIndex = uGridDocTable.Rows.Count - 1;
            // Opens the person lookup. Each returned record becomes one row, and an empty result
            // leaves the table and the active cell untouched.
            List<Dictionary<string, object>> dicSotrs = FormZvitSpr.GetRecords("physpersons", new List<string>());
            if (dicSotrs.Count>0)
            {
                foreach (var dicSotr in dicSotrs)
                {
                    DataRow newRow = TAB1.NewRow();

                    // The tax number is formatted by MonthPersMain and upper-cased; the full name
                    // is split into surname, first name and patronymic in the same way as the
                    // cell-button lookup.
                    newRow["TAB1_NUMIDENT"] = mnthPersMain.FormatINN(dicSotr["NUM"].ToString(), true).ToUpper();

                    string Ln;
                    string Nm;
                    string Ftn;
                    mnthPersMain.GetFIOApart(dicSotr["NAME"].ToString(), out Ln, out Nm, out Ftn);
                    
                    newRow["TAB1_LN"] = Ln.ToUpper();
                    newRow["TAB1_NM"] = Nm.ToUpper();
                    newRow["TAB1_FTN"] = Ftn.ToUpper();

                    // WORKBOOK and WOFEE map to checkbox values: null, empty text or zero give 0,
                    // and any other integer gives 1. Example: "2" gives 1 and "" gives 0.
                    if (dicSotr["WORKBOOK"] != null && !string.IsNullOrEmpty(dicSotr["WORKBOOK"].ToString()) && Convert.ToInt32(dicSotr["WORKBOOK"]) != 0)
                    {
                        newRow["TAB1_OTK"] = 1;
                    }
                    else
                    {
                        newRow["TAB1_OTK"] = 0;
                    }
                    if (dicSotr["WOFEE"] != null && !string.IsNullOrEmpty(dicSotr["WOFEE"].ToString()) && Convert.ToInt32(dicSotr["WOFEE"]) != 0)
                    {
                        newRow["TAB1_EXP"] = 1;
                    }
                    else
                    {
                        newRow["TAB1_EXP"] = 0;
                    }

                    // When the grid shows a single row with no value outside RECNO, CARDCODE and
                    // TAB1_ROWNUM, that placeholder row is filled with this record instead of
                    // adding one. After the first fill the row has values, so later records are
                    // appended normally.
                    if (uGridDocTable.Rows.Count == 1)
                    {
                        bool hasValue = false;
                        foreach (DataRow dbRow in TAB1.Rows)
                        {
                            if (dbRow.RowState == DataRowState.Deleted)
                            {
                                continue;
                            }
                            foreach (DataColumn DBColumn in TAB1.Columns)
                            {
                                if (DBColumn.ColumnName == "RECNO" || DBColumn.ColumnName == "CARDCODE" || DBColumn.ColumnName == "TAB1_ROWNUM")
                                {
                                    continue;
                                }
                                if (dbRow[DBColumn] != System.DBNull.Value)
                                {
                                    hasValue = true;
                                    break;
                                }
                            }
                        }
                        if (!hasValue)
                        {
                            foreach (DataRow dbRow in TAB1.Rows)
                            {
                                if (dbRow.RowState == DataRowState.Deleted)
                                {
                                    continue;
                                }
                                foreach (DataColumn DBColumn in TAB1.Columns)
                                {
                                    if (DBColumn.ColumnName == "RECNO" || DBColumn.ColumnName == "CARDCODE" || DBColumn.ColumnName == "TAB1_ROWNUM")
                                    {
                                        continue;
                                    }
                                    // currentCollName is set before each assignment so that
                                    // RowChanged mirrors just that column into the document row.
                                    currentCollName = DBColumn.ColumnName;
                                    dbRow[DBColumn] = newRow[DBColumn.ColumnName];
                                }
                            }
                            // No row was added, so the index is lowered. With one row it goes from
                            // 0 to -1, and the active cell below lands back on row 0.
                            lastRowIndex--;
                            continue;
                        }
                    }
                    // Adding raises RowChanged with the Add action, which appends the matching
                    // document row.
                    TAB1.Rows.Add(newRow);
                }
                // Renumbers the document rows once, after all records are in.
                ReCalcTable();

                // Example: with 3 rows before and 2 records added, lastRowIndex is 2, so the tax
                // number cell of row 3, the first added row, becomes active.
                uGridDocTable.ActiveCell = uGridDocTable.Rows[lastRowIndex + 1].Cells["TAB1_NUMIDENT"];
            }
        }

        public void EditTableRow()
        {
        }

        //Удаление строки таблицы
        public void DeleteTableRow()
        {
            // Need to call this to commit all changes to non-bound cell values
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);

            //Строки для удаления - для обоих режимов, т.к. одновременный выбор и на закладке, и на гриде
            int activeRowIndex = 0;
            bool hasChangeSmt = false;
            // Rows to delete are gathered from the active row, the rows of selected cells and the
            // selected rows; Contains checks keep each DataRow in the list once.
            List<DataRow> forDeletion = new List<DataRow>();

            // selected cells
            SelectedCellsCollection rowSelected = uGridDocTable.Selected.Cells;
            // selected rows
            SelectedRowsCollection cellSelected = uGridDocTable.Selected.Rows;

            if (uGridDocTable.ActiveRow != null)
            {
                // Add the Edm_DocumentTableRow object to the list of rows to be deleted.
                forDeletion.Add(((DataRowView)uGridDocTable.ActiveRow.ListObject).Row);
                // Remembered so the same position can be reselected after deletion.
                activeRowIndex = uGridDocTable.ActiveRow.Index;
            }

            foreach (UltraGridCell cell in rowSelected)
            {
                DataRow viewRow = ((DataRowView)cell.Row.ListObject).Row;

                if (!forDeletion.Contains(viewRow))
                {
                    forDeletion.Add(viewRow);
                }
            }

            foreach (UltraGridRow row in cellSelected)
            {
                DataRow viewRow = ((DataRowView)row.ListObject).Row;

                if (!forDeletion.Contains(viewRow))
                {
                    forDeletion.Add(viewRow);
                }
            }

            MELVILIA.Document.Data.IDocumentTable doc_table = this.visualDoc.GetTable("TAB1");

                      
            //Строки удаляются в обеих таблицах (DataTable & doc_table) 
            //В доктабле - по соответствующей секции поля RECNO
            //В DataTable - обычное удаление (остальные клиенты работают с документом только в рел. времени)                        
            if (forDeletion.Count > 0 && this.mnthPersMain.AskForDelete())
            {
                // Reached only when at least one row was collected and the user confirmed through
                // AskForDelete.
                foreach (DataRow row in forDeletion)
                {
                    //в случае удаления единственной строки - очистить её
                    if (uGridDocTable.Rows.Count == 1)
                    {
                        // With a single grid row left, the row is emptied rather than deleted.
                        // Every column except RECNO, CARDCODE and CODE becomes DBNull and is
                        // mirrored one at a time through currentCollName; the method then
                        // renumbers and returns at once.
                        foreach (DataColumn DBColumn in TAB1.Columns)
                        {
                            if (DBColumn.ColumnName == "RECNO" || DBColumn.ColumnName == "CARDCODE" || DBColumn.ColumnName == "CODE")
                            {
                                continue;
                            }
                            currentCollName = DBColumn.ColumnName;
                            row[DBColumn] = System.DBNull.Value;
                        }

                        ReCalcTable();
                        return;
                    }

                    // RECNO is read before Delete, because a deleted row's values can no longer be
                    // read.
                    int recno = Convert.ToInt32(row["RECNO"]);

                    //Документ
                    int doc_row_count = doc_table.GetRowCount();
                    IDocumentRow doc_row = GetDocumentRow(recno, doc_row_count, doc_table);

                    //Если строки нет - пропустить
                    if (doc_row == null)
                    {
                        // A row without a matching document row stays in the DataTable and does
                        // not count as a change.
                        continue;
                    }

                    // The document row is removed by index first, then the DataTable row is marked
                    // deleted. RowChanged does nothing for the Delete action, so the document side
                    // has to be handled here.
                    doc_table.RemoveRow(doc_row.RowIndex);
                    row.Delete();
                    hasChangeSmt = true;
                }

                //Пересчитываем аннотации
                if (hasChangeSmt)
                {
                    // Renumbering runs only if at least one row was actually removed.
                    ReCalcTable();
                }
                                
                // сбрасываем все выделения
                uGridDocTable.Selected.Rows.Clear();

                // оставляем активной ту же позицию, что была активной до удаления
                // либо убавляем позицию (в случае, если был удален последний)
                if (activeRowIndex > uGridDocTable.Rows.Count - 1)
                {
                    // Example: with 5 rows and active index 4, deleting two leaves 3 rows, so the
                    // index drops to 2. A negative result would be raised to 0.
                    activeRowIndex = uGridDocTable.Rows.Count - 1;

                    if (activeRowIndex < 0)
                    {
                        activeRowIndex = 0;
                    }
                }
                // After selections are cleared, the remembered position is selected again and made
                // the active row.
                uGridDocTable.Selected.Rows.Add(uGridDocTable.Rows[activeRowIndex]);
                uGridDocTable.ActiveRow = uGridDocTable.Selected.Rows[0];

                uGridDocTable.Refresh();
            }
        }

        //Пересчитывает аннотации таблицы/ Не вынесены в общий класс таблицы, т.к. формат данных может меняться по годоам
        private void ReCalcTable()
        {
            // Change tracking and script execution are paused while row numbers are written. Both
            // are restored on each exit, and a script flag that was already off stays off.
            visualDoc.StopTraceChanges();

            bool isScriptAllowed = this.visualDoc.Script.isScriptAllow;
            if (isScriptAllowed)
            {
                this.visualDoc.Script.isScriptAllow = false;
            }
            IDocumentTable doc_table = visualDoc.GetTable("TAB1");
            // The report's rows-per-page value decides when numbering starts over.
            int rowCount = this.visualDoc.Report.PageRowsCount;

            // Uses TAB1_ROWNUM, or TAB1_A1 when the table has no such property; with neither, no
            // rows are renumbered.
            PropertyInfo rownumProp = doc_table.GetPropertyByName("TAB1_ROWNUM");
            if (rownumProp == null)
            {
                rownumProp = doc_table.GetPropertyByName("TAB1_A1");
            }
            if (rownumProp == null)
            {
                this.visualDoc.Script.isScriptAllow = isScriptAllowed;
                this.visualDoc.StartTraceChanges();
                return;
            }

            // Numbers run from 1 up to the page row count and then wrap to 1. Example: a page size
            // of 3 over 7 rows gives 1, 2, 3, 1, 2, 3, 1.
            int rowNum = 1;
            for (int i = 0, doc_row_count = doc_table.GetRowCount(); i < doc_row_count; ++i)
            {
                doc_table.GetRow(i).SetValue(rownumProp, rowNum);
                if (rowNum == rowCount) { rowNum = 1; }
                else { ++rowNum; }
            }

            this.visualDoc.Script.isScriptAllow = isScriptAllowed;
            this.visualDoc.StartTraceChanges();
        }

        /// <summary>
        /// Расчет документа
        /// </summary>
        public void CalcDocument()
        {
        }

        /// <summary>
        /// Установка фокуса ввода в грид
        /// </summary>
        public void SetFocus()
        {
            uGridDocTable.Focus();
        }

        /// <summary>
        /// Проверка документа на корректность введенных данных
        /// </summary>
        public void CheckDocument()
        {
            // Rows are walked from last to first, and each error is inserted at the front, so the
            // list ends in ascending row order. Within one row the patronymic error precedes the
            // first name and surname errors.
            for (int i = TAB1.Rows.Count - 1; i >= 0; i--)
            {
                if (TAB1.Rows[i].RowState == DataRowState.Deleted)
                {
                    continue;
                }
                //Фамилия
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_LN"].ToString())))
                {
                    // The stored line is i + 1, the one-based DataTable index that
                    // ErrorListSelectedIndexChanged turns back into a row. All three messages show
                    // the row's tax number and surname and the failing column's caption.
                    visualDoc.ErrorInfoList.Insert(0, new MELVILIA.Report.Document.ErorrInfo("TAB1_LN", string.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_NUMIDENT"].ToString(), TAB1.Rows[i]["TAB1_LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Header.Caption), i + 1));
                }
                //Имя
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_NM"].ToString())))
                {
                    visualDoc.ErrorInfoList.Insert(0, new MELVILIA.Report.Document.ErorrInfo("TAB1_NM", string.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_NUMIDENT"].ToString(), TAB1.Rows[i]["TAB1_LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Header.Caption), i + 1));
                }
                //Отчество
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_FTN"].ToString())))
                {
                    visualDoc.ErrorInfoList.Insert(0, new MELVILIA.Report.Document.ErorrInfo("TAB1_FTN", string.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_NUMIDENT"].ToString(), TAB1.Rows[i]["TAB1_LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Header.Caption), i + 1));
                }
            }
        }

        public void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            if (!line.HasValue || TAB1.Rows.Count < line.Value || TAB1.Rows[line.Value - 1].RowState == DataRowState.Deleted)
            {
                return;
            }

            // The grid row is found by RECNO rather than by index, because sorting can put grid
            // rows in a different order from the DataTable.
            long recNo = Convert.ToInt64(TAB1.Rows[line.Value - 1]["RECNO"]);
            bool isCellFound = false;
            foreach (UltraGridRow row in uGridDocTable.Rows)
            {
                if (Convert.ToInt64(row.Cells["RECNO"].Value) != recNo)
                {
                    continue;
                }
                // In that row, the cell whose column key equals field_name becomes active; if no
                // column matches, the active cell is left as it was.
                foreach (UltraGridCell cell in row.Cells)
                {
                    if (cell.Column.Key.Equals(field_name))
                    {
                        uGridDocTable.ActiveCell = cell;
                        isCellFound = true;
                        break;
                    }
                }
                if (isCellFound)
                {
                    break;
                }
            }
        }

        private void uGridDocTable_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            // Only data errors get the generic wrong-format text; other error types keep the
            // grid's own text.
            if (e.ErrorType == Infragistics.Win.UltraWinGrid.ErrorType.Data)
            {
                e.ErrorText = "Неправильний формат даних";
            }
        }

        #endregion

        #region IEForm interface

        //----------------------------------------------------------------------------------
        // From IEForm interface
        //----------------------------------------------------------------------------------
        public bool FormVisible
        {
            get { return Visible; }
            set
            {
                // Showing the control makes find and find-next visible and enabled; hiding it
                // hides both.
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
        /// Сохранение выбранной  строки в бд
        /// </summary>
        public bool SaveDoc()
        {
            bool result = true;

            // GetChanges returns null when nothing was added, modified or deleted, so each table
            // is sent only when it changed. AcceptChanges then clears the change state, so a
            // repeat call sends nothing. The method returns true either way.
            DataTable dt_to_update = TAB1.GetChanges();
            if (dt_to_update != null)
            {
                MonthPers.UpdateTab07_TAB1(dt_to_update);
                TAB1.AcceptChanges();
                result = true;
            }

            dt_to_update = MAIN.GetChanges();
            if (dt_to_update != null)
            {                
                MonthPers.UpdateTab07_MAIN(dt_to_update);
                MAIN.AcceptChanges();
                
                result = true;
            }

            return result;
        }
        #endregion

        #region Properties
        ZvitInterface.IMonthPers MonthPers
        {
            get
            {
                // Resolved from the environment provider on first use and cached. If the provider
                // returns no IMonthPers, the 'as' yields null and the lookup is tried again on the
                // next access.
                if (monthPersonification == null)
                    monthPersonification = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IMonthPers)) as ZvitInterface.IMonthPers;
                return monthPersonification;
            }
        }
        #endregion M

        IReps Reps
        {
            get
            {
                // Same lazy resolution and caching as MonthPers, for IReps.
                if (reps == null)
                    reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as IReps;
                return reps;
            }
        }

        public UCIndaniOtherGrid(IMainWindow w, long cardcode, EPeriodType perType, DateTime perDate)
        {

        }

        public void UpdateMenu()
        {
            // Each tool is looked up by name and changed only if the main window has it. Add,
            // delete, copy, export, signing and the document-level tools are disabled; add_rec,
            // find and find_next are enabled; the text clipboard and undo items are hidden.
            ToolBase tool;
            tool = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (tool != null)
            {
                tool.SharedProps.Enabled = true;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
            if (tool != null)
            {
                tool.SharedProps.Visible = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
            if (tool != null)
            {
                tool.SharedProps.Visible = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
            if (tool != null)
            {
                tool.SharedProps.Visible = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
            if (tool != null)
            {
                tool.SharedProps.Visible = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tool != null)
            {
                tool.SharedProps.Enabled = true;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tool != null)
            {
                tool.SharedProps.Enabled = true;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("clear_doc");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
        }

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

        private void uGridDocTable_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Also called from KeyDown for F3 with a new CellEventArgs built for the active cell;
            // without an active cell nothing happens.
            if (uGridDocTable.ActiveCell == null)
            {
                return;
            }
            UltraGridCell activeCell = uGridDocTable.ActiveCell;

            string key = activeCell.Column.Key;
            if (key == "TAB1_NUMIDENT" || key == "TAB1_LN" || key == "TAB1_NM" || key == "TAB1_FTN")
            {
                // Any of the four person columns opens the same person lookup, seeded with the
                // row's current tax number, or with an empty string when that cell is DBNull.
                string str = string.Empty;
                if (e.Cell.Row.Cells["TAB1_NUMIDENT"].Value != DBNull.Value)
                {
                    str = e.Cell.Row.Cells["TAB1_NUMIDENT"].Value.ToString();
                }

                Dictionary<string, object> dic = FormZvitSpr.GetRecord("physpersons", str);

                // A result with one entry or none is treated as no selection, and nothing is
                // written.
                if (dic.Count > 1)
                {
                    // Tax number, the three name parts and both checkboxes are overwritten from
                    // the chosen record, using the same formatting and 1/0 flag rules as
                    // AddTableRow.
                    activeCell.Row.Cells["TAB1_NUMIDENT"].Value = mnthPersMain.FormatINN(dic["NUM"].ToString(), true).ToUpper();
                    string Ln;
                    string Nm;
                    string Ftn;
                    mnthPersMain.GetFIOApart(dic["NAME"].ToString(), out Ln, out Nm, out Ftn);
                    activeCell.Row.Cells["TAB1_LN"].Value = Ln.ToUpper();
                    activeCell.Row.Cells["TAB1_NM"].Value = Nm.ToUpper();
                    activeCell.Row.Cells["TAB1_FTN"].Value = Ftn.ToUpper();
                    if (dic["WORKBOOK"] != null && !string.IsNullOrEmpty(dic["WORKBOOK"].ToString()) && Convert.ToInt32(dic["WORKBOOK"]) != 0)
                    {
                        activeCell.Row.Cells["TAB1_OTK"].Value = 1;
                    }
                    else
                    {
                        activeCell.Row.Cells["TAB1_OTK"].Value = 0;
                    }
                    if (dic["WOFEE"] != null && !string.IsNullOrEmpty(dic["WOFEE"].ToString()) && Convert.ToInt32(dic["WOFEE"]) != 0)
                    {
                        activeCell.Row.Cells["TAB1_EXP"].Value = 1;
                    }
                    else
                    {
                        activeCell.Row.Cells["TAB1_EXP"].Value = 0;
                    }

                    // currentCollName is cleared so the RowChanged raised by EndEdit copies the
                    // whole row into the document, covering all six cells set above.
                    currentCollName = null;
                    ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                }
            }
            else if (key == "TAB1_ZO")
            {
                string str = string.Empty;
                if (e.Cell.Value != DBNull.Value)
                {
                    str = e.Cell.Value.ToString();
                }
                // The category lookup passes the card's period date as both date arguments.
                Dictionary<string, object> dic = FormZvitSpr.GetRecord("hbpfu02", str, FDocData.FCardData.PERDATE, FDocData.FCardData.PERDATE, null);

                if (dic.Count > 1)
                {
                    // Only the chosen NUM is stored. currentCollName limits the document update
                    // raised by EndEdit to this column.
                    e.Cell.Value = dic["NUM"].ToString();
                    currentCollName = "TAB1_ZO";
                    ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                }
            }
            else if (key == "TAB1_ZIC")
            {
                string str = string.Empty;
                if (e.Cell.Value != DBNull.Value)
                {
                    str = e.Cell.Value.ToString();
                }

                // The rate lookup takes no period arguments. As with the category, only NUM is
                // written and mirrored.
                Dictionary<string, object> dic = FormZvitSpr.GetRecord("hbpfu01", str);

                if (dic.Count > 1)
                {
                    e.Cell.Value = dic["NUM"].ToString();
                    currentCollName = "TAB1_ZIC";
                    ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                }
            }
        }

        private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            // Stores the value's text form; a DBNull value becomes an empty string.
            strCellVal = e.Cell.Value.ToString();
        }

        private void uGridDocTable_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rows that are not data rows are ignored.
            if (!uGridDocTable.ActiveCell.Row.IsDataRow)
            {
                return;
            }

            // An unchanged value skips every check, so passing through a cell does not raise its
            // messages again.
            if (strCellVal.Equals(uGridDocTable.ActiveCell.Value.ToString()))
            {
                return;
            }

            #region Проверка обязательного поля
            // Mandatory columns: empty or whitespace-only text shows the RequiredField message
            // with the column caption. Leaving the cell is not cancelled, so the cell stays empty.
            if (uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_NUMIDENT") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_LN") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_NM") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_ZO") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_ZIC") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_PAY_TP") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_PAY_MNTH") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_PAY_YEAR"))
            {
                if (string.IsNullOrEmpty(uGridDocTable.ActiveCell.Text.Trim()))
                {
                    MsgBox.Show(string.Format(EvreTix.Properties.MonthPers.RequiredField, uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            #endregion

            #region Разные проверки

            string strMsg;
            switch (uGridDocTable.ActiveCell.Column.Key)
            {
                case "TAB1_NUMIDENT":
                    // Any message returned by CheckIPN is shown, whatever the returned flag is.
                    bool res = ZMonthPersValidate.CheckIPN(uGridDocTable.ActiveCell.Value.ToString(), out strMsg);
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        MsgBox.Show(strMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
                case "TAB1_LN":
                case "TAB1_NM":
                case "TAB1_FTN":
                    strMsg = ZMonthPersValidate.CheckFIO(uGridDocTable.ActiveCell.Value.ToString());
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        MsgBox.Show(strMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
                case "TAB1_ZO":
                    strMsg = string.Empty;
                    // An invalid category is reported, cleared to DBNull and mirrored through
                    // EndEdit, so the document row loses the value too.
                    if (!ZMonthPersValidate.CheckTAB1ZO_06_07(uGridDocTable.ActiveCell.Value.ToString(), out strMsg))
                    {
                        MsgBox.Show(strMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;

                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        return;
                    }
                    break;
                case "TAB1_ZIC":
                    strMsg = string.Empty;
                    // The rate is handled like the category: on failure it is reported, cleared
                    // and mirrored.
                    if (!ZMonthPersValidate.CheckTAB1ZIC_06_07(uGridDocTable.ActiveCell.Value.ToString(), out strMsg))
                    {
                        MsgBox.Show(strMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;

                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        return;
                    }
                    break;
                case"TAB1_PAY_MNTH":
                case"TAB1_PAY_YEAR":
                case"TAB1_PAY_TP":
                case"TAB1_SUM_INS":
                case"TAB1_SUM_MAX":
                case "TAB1_SUM_TOTAL":
                    // Money and period columns re-check the row whenever the left cell holds a
                    // value. The checks use the row's payment type, not the value of the left
                    // cell.
                    if (uGridDocTable.ActiveCell.Value != System.DBNull.Value)
                    {
                        strMsg = string.Empty;
                        DataRowView dr = uGridDocTable.ActiveCell.Row.ListObject as DataRowView;
                        // перевіряю весь рядок
                        strMsg = string.Empty;
                        string cellValue = dr["TAB1_PAY_TP"].ToString();
                        // An invalid payment type clears the cell being left, which may be a sum
                        // or period column rather than TAB1_PAY_TP itself.
                        if (!ZMonthPersValidate.CheckTAB1PAY_TP_07(cellValue, ref strMsg))
                        {
                            MsgBox.Show(strMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            uGridDocTable.ActiveCell.Value = System.DBNull.Value;

                            currentCollName = uGridDocTable.ActiveCell.Column.Key;
                            ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                            return;
                        }

                        // Sign rules by payment type: types 1, 2, 3 and 9 reject a positive
                        // contribution sum, and types 4, 5 and 6 reject a negative contribution,
                        // capped or total sum. The offending sum cell is cleared, whichever cell
                        // was left; e.g. type 5 with a total of -100 clears TAB1_SUM_TOTAL.
                        List<string> vals = new List<string>() { "4", "5", "6" };

                        //негативна сума страхових внесків доступна для РТ 1,2,3
                        // для 4, 5, 6 ставим додатню суму страхових внесків.
                        if (!string.IsNullOrEmpty(uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_INS"].Text))//sum ins
                        {//sum max
                            // Values are compared through the cells' display text converted to
                            // double, and zero passes every sign rule.
                            if (new List<string> { "1", "2", "3" }.Contains(cellValue)
                                && Convert.ToDouble(uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_INS"].Text) > 0)
                            {
                                MsgBox.Show("Для даного типу нарахувань у таблиці 7 заповнюються лише від`ємні значення \"Cтрахових внесків\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_INS"].Value = DBNull.Value;
                                
                                currentCollName = uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_INS"].Column.Key;
                                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                                return;
                            }
                            else if (vals.Contains(cellValue)
                                && Convert.ToDouble(uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_INS"].Text) < 0)
                            {
                                MsgBox.Show("Для типу нарахувань 4, 5, 6 можна заповнювати лише позитивні значення у графах \"Cумма\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_INS"].Value = DBNull.Value;
                               
                                currentCollName = uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_INS"].Column.Key;
                                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                                return;
                            }
                            else if (cellValue.Equals("9")
                                && Convert.ToDouble(uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_INS"].Text) > 0)
                            {
                                MsgBox.Show("Для типу нарахувань 9 заповнюються лише від`ємні значення \"Cтрахових внесків\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_INS"].Value = DBNull.Value;

                                currentCollName = uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_INS"].Column.Key;
                                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                                return;
                            }
                        }

                        // The capped and total sums are checked only against types 4, 5 and 6.
                        if (!string.IsNullOrEmpty(uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_MAX"].Text))
                        {
                            if (vals.Contains(cellValue)
                                && Convert.ToDouble(uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_MAX"].Text) < 0)
                            {
                                MsgBox.Show("Для типу нарахувань 4, 5, 6 можна заповнювати лише позитивні значення у графах \"Cумма\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_MAX"].Value = DBNull.Value;

                                currentCollName = uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_MAX"].Column.Key;
                                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                                return;
                            }
                        }
                        if (!string.IsNullOrEmpty(uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_TOTAL"].Text))
                        {
                            if (vals.Contains(cellValue)
                                && Convert.ToDouble(uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_TOTAL"].Text) < 0)
                            {
                                MsgBox.Show("Для типу нарахувань 4, 5, 6 можна заповнювати лише позитивні значення у графах \"Cумма\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_TOTAL"].Value = DBNull.Value;

                                currentCollName = uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM_TOTAL"].Column.Key;
                                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                                return;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            #endregion
        }

        private void uGridDocTable_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Leaving a row runs the duplicate check, which can show a warning.
            CheckDuplicate();
        }

        /// <summary>
        /// проверка на повторяемость данных в таблице
        /// </summary>
        private bool CheckDuplicate()
        {
            // The row checked is the active cell's row, or else the active row; with neither, the
            // method returns false.
            UltraGridRow curRow = null;

            if (uGridDocTable.ActiveCell != null)
            {
                curRow = uGridDocTable.ActiveCell.Row;
            }

            if (curRow == null && uGridDocTable.ActiveRow != null)
            {
                curRow = uGridDocTable.ActiveRow;
            }

            if (curRow == null)
            {
                return false;
            }

            DataRowView curView = curRow.ListObject as DataRowView;

            if (curView != null)
            {
                DataTable dt = ((DataRowView)curView).DataView.Table;

                int rowCount = dt.Rows.Count;

                for (int i = 0; i < rowCount; i++)
                {
                    if (dt.Rows[i].RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // Rows are duplicates when tax number, category, rate, payment type, month,
                    // year and the special-experience flag match as text, the current row's
                    // category, rate, type, month and year are non-blank, and the row is a
                    // different DataRow. Sums and names are not compared, so rows with EXP 1 and 0
                    // differ.
                    if (curView["TAB1_NUMIDENT"].ToString().Equals(dt.Rows[i]["TAB1_NUMIDENT"].ToString()) &&
                        curView["TAB1_ZIC"].ToString().Equals(dt.Rows[i]["TAB1_ZIC"].ToString()) &&
                        !string.IsNullOrEmpty(curView["TAB1_ZO"].ToString().Trim()) && !string.IsNullOrEmpty(curView["TAB1_ZIC"].ToString().Trim()) && !string.IsNullOrEmpty(curView["TAB1_PAY_TP"].ToString().Trim()) && !string.IsNullOrEmpty(curView["TAB1_PAY_MNTH"].ToString().Trim()) && !string.IsNullOrEmpty(curView["TAB1_PAY_YEAR"].ToString().Trim()) &&
                        curView["TAB1_ZO"].ToString().Equals(dt.Rows[i]["TAB1_ZO"].ToString()) &&
                        curView["TAB1_PAY_TP"].ToString().Equals(dt.Rows[i]["TAB1_PAY_TP"].ToString()) &&
                        curView["TAB1_PAY_MNTH"].ToString().Equals(dt.Rows[i]["TAB1_PAY_MNTH"].ToString()) &&
                        curView["TAB1_PAY_YEAR"].ToString().Equals(dt.Rows[i]["TAB1_PAY_YEAR"].ToString()) &&
                        curView["TAB1_EXP"].ToString().Equals(dt.Rows[i]["TAB1_EXP"].ToString()) &&
                        !dt.Rows[i].Equals(curView.Row))
                    {
                        MsgBox.Show("Даний запис вже існує", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Stops at the first match, so one warning is shown at most.
                        return true;
                    }
                }
            }
            return false;
        }


        private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // For a non-forced exit the cell stays in edit mode and the grid's own error event is
            // suppressed. The three range-limited columns get a specific message, and the cell is
            // cleared and mirrored. For a forced exit only the error event is suppressed.
            if (!e.ForceExit)
            {
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false; 
                switch (uGridDocTable.ActiveCell.Column.Key)
                {
                    case "TAB1_PAY_TP":

                        MsgBox.Show("Значення поля \"Тип нарахувань\" повинно бути від 1 до 6, або 9", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;

                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "TAB1_PAY_MNTH":
                        MsgBox.Show("Значення поля \"Місяць\" повинно бути числом від 1 до 12", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;

                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "TAB1_PAY_YEAR":
                        MsgBox.Show("Значення поля \"Рік\" повинно бути числом від 2000 до 2050", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;

                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                e.RaiseErrorEvent = false; 
            }

        }

        private void UCIndaniOtherGrid_Load(object sender, EventArgs e)
        {
            // Restores the saved grid view and then aligns the filter state with it;
            // ReleaseAllEvent saves the view again.
            _CtrlGrid.LoadView();
            _CtrlGrid.ActualizeFilterState();
        }

        private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e)
        {
            #region sortingCode
            // With no sorted column there is nothing to record.
            if (e.Band.SortedColumns.Count == 0)
            {
                return;
            }

            // Header clicks cycle ascending, descending, then default. When the same column flips
            // from descending back to ascending, the sort is replaced by CODE ascending and
            // tracking is cleared. Example: three clicks on the surname header give ascending,
            // descending, then CODE order.
            if (curSortedColumn != null &&
                curSortedColumn.Key == e.Band.SortedColumns[0].Key &&
                e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending &&
                curSortIndicator == SortIndicator.Descending)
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
            #endregion sortingCode
        }

        public int SetPageCount { set { } }

        private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Every committed cell update records its column, so the RowChanged that follows
            // copies only that column.
            currentCollName = e.Cell.Column.Key;
        }

        public void ReleaseAllEvent()
        {
            // очищаем документ если не ввели имя и фамилию в первую строку
            if (uGridDocTable.Rows.Count == 1)
            {
                // If the grid holds one row with no value outside the system columns, and the
                // header has a card code, the card's stored TAB1 rows and header are deleted
                // through the service.
                bool haveValueInFirstRow = false;
                foreach (DataRow dbRow in TAB1.Rows)
                {
                    if (dbRow.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    foreach (DataColumn DBColumn in TAB1.Columns)
                    {
                        if (DBColumn.ColumnName == "RECNO" || DBColumn.ColumnName == "CARDCODE" || DBColumn.ColumnName == "TAB1_ROWNUM" || DBColumn.ColumnName == "CODE")
                        {
                            continue;
                        }
                        if (dbRow[DBColumn] != System.DBNull.Value)
                        {
                            haveValueInFirstRow = true;
                            break;
                        }
                    }
                }
                if (!haveValueInFirstRow && MAIN.Rows[0]["CARDCODE"] != System.DBNull.Value)
                {
                    Int64 cardCode = Convert.ToInt64(MAIN.Rows[0]["CARDCODE"]);
                    MonthPers.DeleteTab1ByCardCode(cardCode, 5861);
                    MonthPers.DeleteFP0407B01_MAINByCardCode(cardCode);
                }
            }
            // Callbacks and DataTable handlers are detached before the document references are
            // dropped. After this, TAB1 and MAIN can no longer be reached.
            Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);
            selectionChangedEventHandler = null;
            // Removing a newly created delegate works because delegate equality compares the
            // target and the method.
            TAB1.TableNewRow -= new DataTableNewRowEventHandler(TAB1_TableNewRow);
            TAB1.RowChanged -= new DataRowChangeEventHandler(TAB1_RowChanged);
            docDS = null;
            visualDoc = null;
            FDocData = null;

            _CtrlGrid.SaveView();
        }

        public void ClearDocument()
        {
            // Select() returns an array of the rows, so rows can be marked deleted while
            // iterating. The RowChanged handler ignores deletions, so the visual document's rows
            // are not removed here.
            foreach (DataRow row in TAB1.Select())
            {
                row.Delete();
            }

            if (MAIN.Rows.Count > 0)
            {
                foreach (DataColumn clmn in MAIN.Columns)
                {
                    // Header columns other than RECNO, CARDCODE, CODE and FORM_TYPE are set to
                    // DBNull.
                    if (clmn.ColumnName != "RECNO" && clmn.ColumnName != "CARDCODE" && clmn.ColumnName != "CODE" && clmn.ColumnName != "FORM_TYPE")
                    {
                        MAIN.Rows[0][clmn] = System.DBNull.Value;
                    }
                }
            }
            // Both whole tables go to the service. AcceptChanges then removes the deleted rows and
            // clears the modified state.
            MonthPers.UpdateTab07_TAB1(TAB1);
            TAB1.AcceptChanges();

            MonthPers.UpdateTab07_MAIN(MAIN);
            MAIN.AcceptChanges();
        }

        public bool DefaultMenuProc(ToolBase tool)
        {
            // Handles only find and find_next and returns true for them; any other tool returns
            // false for the caller to process.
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

        public void DeactivateEFormMenu()
        {
            ToolBase tool;
            tool = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tool != null)
            {
                tool.SharedProps.Visible = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tool != null)
            {
                tool.SharedProps.Visible = false;
            }
        }

        public void ActivateEFormMenu()
        {
            ToolBase tool;
            tool = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = true;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = true;
            }
        }

        public void RefreshEFormMenu()
        {
            ToolBase tool;
            // Disables the document-level tools and signing on each refresh, then brings the
            // filter tool state in line with the grid controller.
            tool = Client.Globals.MainWindow.GetMenuItemByName("clear_doc");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
            _CtrlGrid.ActualizeFilterState();
        }

        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 on an active cell runs the same lookup as clicking its button. Columns without a
            // lookup branch are left unchanged.
            if (e.KeyCode == Keys.F3 && uGridDocTable.ActiveCell != null)
            {
                uGridDocTable_ClickCellButton(uGridDocTable, new CellEventArgs(uGridDocTable.ActiveCell));
            }
        }

        private void uGridDocTable_CellChange(object sender, CellEventArgs e)
        {
            //при изменении суммы автоматом ставим величину предельной суммы
            if (e.Cell.Column.Key == "TAB1_SUM_TOTAL" && e.Cell.Row.Cells["TAB1_PAY_MNTH"].Value != System.DBNull.Value && e.Cell.Row.Cells["TAB1_PAY_YEAR"].Value != System.DBNull.Value)
            {
                // Runs as the total is typed, once month and year are both set; the period start
                // is the first day of that month. The ranges below are contiguous and disjoint, so
                // at most one applies, and a period before the first leaves TAB1_SUM_MAX
                // untouched.
                DateTime periodStart = new DateTime(Convert.ToInt32(e.Cell.Row.Cells["TAB1_PAY_YEAR"].Value), Convert.ToInt32(e.Cell.Row.Cells["TAB1_PAY_MNTH"].Value), 1);

                if (periodStart >= new DateTime(2010, 1, 1) && periodStart < new DateTime(2010, 4, 1))
                {
                    // The capped sum is the typed total limited to the period's cap: a total at or
                    // below the cap is copied, and a larger one is replaced by the cap. Text that
                    // does not parse counts as 0.
                    double sum = 0.00d;
                    double.TryParse(e.Cell.Text, out sum);
                    if (sum <= mnthPersMain.SUM_MAX_06_07)
                    {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = sum;
                    }
                    else
                    {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07;
                    }

                    // Ending the row edit with this column name mirrors only TAB1_SUM_MAX into the
                    // document row.
                    currentCollName = "TAB1_SUM_MAX";
                    ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
                // Same rule for the next range, with its own cap.
                if (periodStart >= new DateTime(2010, 4, 1) && periodStart < new DateTime(2010, 7, 1))
                {
                    double sum = 0.00d;
                    double.TryParse(e.Cell.Text, out sum);
                    if (sum <= mnthPersMain.SUM_MAX_06_07_04_2010)
                    {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = sum;
                    }
                    else
                    {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_04_2010;
                    }

                    currentCollName = "TAB1_SUM_MAX";
                    ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
                // Same rule for the next range, with its own cap.
                if (periodStart >= new DateTime(2010, 7, 1) && periodStart < new DateTime(2010, 10, 1))
                {
                    double sum = 0.00d;
                    double.TryParse(e.Cell.Text, out sum);
                    if (sum <= mnthPersMain.SUM_MAX_06_07_07_2010)
                    {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = sum;
                    }
                    else
                    {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_07_2010;
                    }

                    currentCollName = "TAB1_SUM_MAX";
                    ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
                // Same rule for the next range, with its own cap.
                if (periodStart >= new DateTime(2010, 10, 1) && periodStart < new DateTime(2010, 12, 1))
                {
                    double sum = 0.00d;
                    double.TryParse(e.Cell.Text, out sum);
                    if (sum <= mnthPersMain.SUM_MAX_06_07_10_2010)
                    {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = sum;
                    }
                    else
                    {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_10_2010;
                    }

                    currentCollName = "TAB1_SUM_MAX";
                    ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
                // Open-ended last range: every later period uses this cap.
                if (periodStart >= new DateTime(2010, 12, 1))
                {
                    double sum = 0.00d;
                    double.TryParse(e.Cell.Text, out sum);
                    if (sum <= mnthPersMain.SUM_MAX_06_07_12_2010)
                    {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = sum;
                    }
                    else
                    {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_12_2010;
                    }

                    currentCollName = "TAB1_SUM_MAX";
                    ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
            }
        }

        #endregion IEForm Members

        public bool DocFlagsChanged(ref DocFlags docFlags)
        {
            return false;
        }

        #region IDocEFormOperation Members


        public DialogResult? CloseQuery()
        {
            return null;
        }

        public void CopyTableRows()
        {
        }

        public bool CanEditTableRow()
        {
            // Follows ReadOnly.
            return !ReadOnly;
        }

        #endregion


        public bool ExportDocument()
        {
            return false;
        }

        public void ChangeDataDoc()
        {
        }

        public UserControl GetUserControl()
        {
            return this;
        }

        public void SaveSortTable()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components; the base class disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: builds the payment type list and its drop-down, configures the grid's
        /// appearance and behaviour, and attaches every grid event handler. CreateEForm adjusts the
        /// column layout after binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NAME");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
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
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.udsTypes = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraDropDown1 = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.uGridDocTable = new ZvitClientInterface.InputGrid();
            ((System.ComponentModel.ISupportInitialize)(this.udsTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).BeginInit();
            this.SuspendLayout();
            // 
            // udsTypes
            // 
            this.udsTypes.AllowAdd = false;
            this.udsTypes.AllowDelete = false;
            this.udsTypes.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.udsTypes.ReadOnly = true;
            this.udsTypes.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "1",
                        "NAME",
                        "1 - оплата перших п’яти днів лікарняних"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "2",
                        "NAME",
                        "2 - лікарняні за рахунок коштів ФСС"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "3",
                        "NAME",
                        "3 - сума заробітку за дні відпустки"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "4",
                        "NAME",
                        "4 - сума заробітку, на яку донараховані страх. внески"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "5",
                        "NAME",
                        "5 - сума зар., на яку помилково нарах. страх. внески"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "6",
                        "NAME",
                        "6 - сума перерахунку зар-ку, повяз. з уточненням відпрац. часу"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "9",
                        "NAME",
                        "9 - донарахування заробітної плати за січень-квітень 2010 року"})});
            // 
            // ultraDropDown1
            // 
            this.ultraDropDown1.DataMember = null;
            this.ultraDropDown1.DataSource = this.udsTypes;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraDropDown1.DisplayLayout.Appearance = appearance1;
            this.ultraDropDown1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.VisibleRows;
            ultraGridColumn2.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 422;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.GroupHeadersVisible = false;
            this.ultraDropDown1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraDropDown1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraDropDown1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraDropDown1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraDropDown1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraDropDown1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraDropDown1.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraDropDown1.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraDropDown1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraDropDown1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraDropDown1.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraDropDown1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraDropDown1.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraDropDown1.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraDropDown1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraDropDown1.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.ultraDropDown1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraDropDown1.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraDropDown1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraDropDown1.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraDropDown1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraDropDown1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraDropDown1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraDropDown1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraDropDown1.Location = new System.Drawing.Point(199, 100);
            this.ultraDropDown1.Name = "ultraDropDown1";
            this.ultraDropDown1.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.ultraDropDown1.Size = new System.Drawing.Size(424, 80);
            this.ultraDropDown1.TabIndex = 4;
            this.ultraDropDown1.Text = "ultraDropDown1";
            this.ultraDropDown1.Visible = false;
            // 
            // uGridDocTable
            // 
            this.uGridDocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridDocTable.DisplayLayout.Appearance = appearance13;
            this.uGridDocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.uGridDocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.uGridDocTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.GroupByBox.Hidden = true;
            this.uGridDocTable.DisplayLayout.GroupByBox.Prompt = " ";
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.uGridDocTable.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridDocTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridDocTable.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridDocTable.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.uGridDocTable.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGridDocTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.uGridDocTable.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridDocTable.DisplayLayout.Override.CellAppearance = appearance20;
            this.uGridDocTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGridDocTable.DisplayLayout.Override.CellPadding = 0;
            this.uGridDocTable.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            this.uGridDocTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridDocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.uGridDocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            this.uGridDocTable.DisplayLayout.Override.RowAppearance = appearance22;
            this.uGridDocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            appearance23.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance23.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterAppearance = appearance23;
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance24.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance24.FontData.BoldAsString = "True";
            appearance24.TextHAlignAsString = "Right";
            this.uGridDocTable.DisplayLayout.Override.SummaryValueAppearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridDocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.uGridDocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridDocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridDocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGridDocTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridDocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGridDocTable.Location = new System.Drawing.Point(0, 0);
            this.uGridDocTable.Name = "uGridDocTable";
            this.uGridDocTable.Size = new System.Drawing.Size(788, 308);
            this.uGridDocTable.TabIndex = 3;
            this.uGridDocTable.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.uGridDocTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_AfterCellUpdate);
            this.uGridDocTable.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeCellDeactivate);
            this.uGridDocTable.AfterEnterEditMode += new System.EventHandler(this.uGridDocTable_AfterEnterEditMode);
            this.uGridDocTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGridDocTable_KeyDown);
            this.uGridDocTable.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeRowDeactivate);
            this.uGridDocTable.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.uGridDocTable_AfterSortChange);
            this.uGridDocTable.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_ClickCellButton);
            this.uGridDocTable.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGridDocTable_BeforeCellActivate);
            this.uGridDocTable.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uGridDocTable_CellDataError);
            this.uGridDocTable.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_CellChange);
            // 
            // UCIndaniOtherGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uGridDocTable);
            this.Controls.Add(this.ultraDropDown1);
            this.Name = "UCIndaniOtherGrid";
            this.Size = new System.Drawing.Size(788, 308);
            this.Load += new System.EventHandler(this.UCIndaniOtherGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udsTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
