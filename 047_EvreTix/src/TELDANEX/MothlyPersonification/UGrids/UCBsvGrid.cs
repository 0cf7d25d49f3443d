/*
 * Hosts an editable grid over the TAB1 table of a document DataSet and keeps every added or edited
 * DataSet row mirrored into the visual document's TAB1 table, matched by the RECNO column.
 * CreateEForm has to build the control: it numbers the document rows, binds and lays out the grid,
 * and only then hooks the TableNewRow and RowChanged handlers that do the mirroring. The field
 * currentCollName is shared state between grid events and TAB1_RowChanged; it decides whether one
 * column or all columns are copied to the document on a change. Person rows are filled from the
 * "physpersons" directory, with start and end days clipped to the report month by hire, dismissal
 * and special-experience dates. ReleaseAllEvent unhooks the handlers and drops the document
 * references, so members that reach docDS or visualDoc fail after it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

using MELVILIA.Common;
using MELVILIA.Report;
using MELVILIA.Report.Document;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.DocEngine;
using MELVILIA.Config;

using ZvitInterface;
using ZvitClientInterface;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.TELDANEX.MothlyPersonification.UGrids
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCBsvGrid : UserControl, IDocEFormOperation
    {
        /// <summary>
        /// Column that TAB1_RowChanged copies to the document on a Change; null or empty means all
        /// columns. AfterCellUpdate sets it to the edited column, and each path that assigns cells
        /// in code sets it first so the right values reach the document.
        /// </summary>
        private string currentCollName;
        /// <summary>
        /// Host callbacks gathered by SetCallBackChanged; AfterEnterEditMode invokes them to report
        /// whether the active column opens a directory and whether TAB1 has rows.
        /// </summary>
        private MELVILIA.Report.Control.ReportOperationEnabledEventHandler selectionChangedEventHandler;

        /// <summary>
        /// Backing value for ReadOnly; only the true case changes grid settings, and nothing here
        /// restores them when it goes back to false.
        /// </summary>
        private bool readOnly;
        /// <summary>
        /// Document data given to CreateEForm; supplies the card code stamped on new rows and the
        /// period type and date for mnthPersMain.
        /// </summary>
        private ZDocumentImplData FDocData;
        /// <summary>
        /// Document whose TAB1 table receives the mirrored rows; GetDocumentRow finds its rows by
        /// RECNO and ReCalcTable writes row numbers into it.
        /// </summary>
        private MELVILIA.Document.VisualDocument visualDoc;

        /// <summary>
        /// DataSet returned by GetDocumentDS; the TAB1 and MAIN properties look their tables up in
        /// it by name on every access.
        /// </summary>
        private DataSet docDS;

        /// <summary>
        /// Wraps the grid for filtering, searching and the saved view; the view is loaded on Load
        /// and saved in ReleaseAllEvent.
        /// </summary>
        private GridController _CtrlGrid;

        /// <summary>
        /// Built from the card's period; its PerDate month sets the day-column ranges, the default
        /// end day and the month used to clip person dates.
        /// </summary>
        private MonthPersMain mnthPersMain;
        /// <summary>
        /// Cache for the MonthPers property, filled on first use.
        /// </summary>
        private IMonthPers monthPersonification;

        /// <summary>
        /// Cache for the Reps property, filled on first use.
        /// </summary>
        private IReps reps;

        /// <summary>
        /// First sorted column and its direction after the previous sort change; AfterSortChange
        /// compares against them to spot a third click on the same header.
        /// </summary>
        private UltraGridColumn curSortedColumn;
        private SortIndicator curSortIndicator;

        /// <summary>
        /// конструктор
        /// </summary>
        public UCBsvGrid()
        {
            // Must run first: GridController below takes uGridDocTable, which InitializeComponent
            // creates.
            InitializeComponent();
            _CtrlGrid = new GridController(uGridDocTable);

            Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.TELDANEX, this);
        }

        

        /// <summary>
        /// Looked up by name each time, so it throws a NullReferenceException once ReleaseAllEvent
        /// has set docDS to null.
        /// </summary>
        public DataTable TAB1
        {
            get { return docDS.Tables["TAB1"]; }
        }

        /// <summary>
        /// MAIN holds the single header row; PostDocumentData, RefreshSysFields and ReleaseAllEvent
        /// all read Rows[0] and need at least one row.
        /// </summary>
        public DataTable MAIN
        {
            get { return docDS.Tables["MAIN"]; }
        }


        public void SetControls(Action<Control.ControlCollection> setControls)
        {

        }

        /// <summary>
        /// Builds a ready form for a document: number document rows, fetch the DataSet, bind,
        /// configure columns, then hook the mirroring handlers; handlers are hooked last so none of
        /// the setup edits are copied back.
        /// </summary>
        public static UCBsvGrid CreateEForm(ZDocumentImplData doc_data)
        {
            UCBsvGrid bsv_grid = new UCBsvGrid();

            // Combines both insert-row flags into the document's enabled operations.
            doc_data.EnableOp = (EnableOperations.AllowInsertRowMask | EnableOperations.EnabledInsertRowMask);

            bsv_grid.FDocData = doc_data;

            bsv_grid.visualDoc = doc_data.GetDocumentInstance();

            IDocumentTable doc_table = bsv_grid.visualDoc.GetTable("TAB1");

            int doc_row_count = doc_table.GetRowCount();

            // Rows without RECNO get the next unused number here in the document; DataSet rows
            // still without one get 0 below. Later lookups call Convert.ToInt32 on RECNO, which throws on DBNull,
            // and GetDocumentRow skips document rows whose RECNO is null.
            int max_recno = -1;
            // First pass finds the highest RECNO; -1 stays when no row has one. Example: RECNOs 3,
            // null, 7 give max 7, and the second loop gives the null row 8.
            for (int i = 0; i < doc_row_count; i++)
            {
                object recno = doc_table.GetRow(i).GetValue("RECNO");
                if (recno != null && Convert.ToInt32(recno) > max_recno)
                    max_recno = Convert.ToInt32(recno);
            }
            // Second pass numbers each row lacking RECNO in table order, pre-incrementing so no
            // number is reused.
            for (int i = 0; i < doc_row_count; i++)
            {
                IDocumentRow doc_row = doc_table.GetRow(i);
                if (doc_row.GetValue("RECNO") == null)
                    doc_row.SetValue("RECNO", ++max_recno);
            }

            bsv_grid.docDS = doc_data.GetDocumentDS();

            foreach (DataRow row in bsv_grid.TAB1.Rows)
            {
                if (row["RECNO"] == DBNull.Value)
                    row["RECNO"] = 0;
            }
            // Binding must come before the band setup below, since the column lookups by key rely
            // on the band built from TAB1's columns.
            bsv_grid.uGridDocTable.DataSource = bsv_grid.TAB1;
            bsv_grid.uGridDocTable.DataBind();
            
            // Casts the card's numeric period type to EPeriodType; the period date fixes the month
            // every day value refers to.
            bsv_grid.mnthPersMain = new MonthPersMain((EPeriodType)bsv_grid.FDocData.FCardData.PERTYPE, bsv_grid.FDocData.FCardData.PERDATE);


            int maxPos = 0;
            // Days in the report month, e.g. 29 for February 2024; becomes MaxValue for the start
            // and end day columns.
            int daysInMounth = DateTime.DaysInMonth(bsv_grid.mnthPersMain.PerDate.Year, bsv_grid.mnthPersMain.PerDate.Month);
            
            
            //Уровень 0

            bsv_grid.uGridDocTable.BeginUpdate();
            // Key and numbering columns stay in the data and in the mirroring but are not shown.
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A4"].Hidden = true;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"].Hidden = true;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A1"].Hidden = true;


            // The identity columns use an edit button and ActivateOnly: the cell can be activated
            // so the button and F3 work, but its text is not typed in; values come from the
            // directory in uGridDocTable_ClickCellButton.
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].Header.Caption = "ІПН";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].Style = ColumnStyle.EditButton;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].MaxLength = 10;
            // maxPos hands out positions 0 to 6 to the first seven columns in order; later columns
            // use fixed positions, giving DAYS 7, HH 8, MM 9, NORMZ 10, A10 11 and A9 12.
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].Header.VisiblePosition = maxPos; maxPos++;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].CellActivation = Activation.ActivateOnly;

            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Header.Caption = "Прізвище";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Style = ColumnStyle.EditButton;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Header.VisiblePosition = maxPos; maxPos++;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].CellActivation = Activation.ActivateOnly;

            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Header.Caption = "Ім'я";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Style = ColumnStyle.EditButton;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Header.VisiblePosition = maxPos; maxPos++;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].CellActivation = Activation.ActivateOnly;

            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Header.Caption = "По батькові";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Style = ColumnStyle.EditButton;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Header.VisiblePosition = maxPos; maxPos++;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].CellActivation = Activation.ActivateOnly;

            // Unlike the name columns, TAB1_A3 has no ActivateOnly, so a code up to 8 characters
            // can be typed as well as picked from its directory.
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A3"].Header.Caption = "Спецстаж";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A3"].Style = ColumnStyle.EditButton;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A3"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A3"].MaxLength = 8;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A3"].Header.VisiblePosition = maxPos; maxPos++;

            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].Header.Caption = "Початок";
            // Two-digit mask with a space prompt and range 1 to the month's last day; values out
            // of range go to uGridDocTable_CellDataError, which shows the day-range message.
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].MaskInput = "99";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].PromptChar = ' ';
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].MinValue = 1;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].MaxValue = daysInMounth;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].Header.VisiblePosition = maxPos; maxPos++;

            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].Header.Caption = "Кінець";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].MaskInput = "99";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].PromptChar = ' ';
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].MinValue = 1;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].MaxValue = daysInMounth;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].Header.VisiblePosition = maxPos; maxPos++;

            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A9"].Header.Caption = "Ознака сезону";
            // Drop-down backed by the hidden ultraDropDown1 over udsSeason, whose CODE column is
            // both display and value member; one-character mask with string bounds "1" to "3".
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A9"].Style = ColumnStyle.DropDown;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A9"].ValueList = bsv_grid.ultraDropDown1;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A9"].MaskInput = "a";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A9"].MinValue = "1";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A9"].MaxValue = "3";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A9"].Header.VisiblePosition = 12;
            
            // Three-digit mask, 0 to 999; a bad entry ends in the matching message in
            // uGridDocTable_CellDataError.
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NORMZ"].Header.Caption = "Кількість нормо-змін";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NORMZ"].MaskInput = "999";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NORMZ"].PromptChar = ' ';
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NORMZ"].MaxValue = 999;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NORMZ"].MinValue = 0;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NORMZ"].Header.VisiblePosition = 10;

            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_HH"].Header.Caption = "Кількість годин";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_HH"].MaskInput = "999";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_HH"].PromptChar = ' ';
            // Hours accept three digits but the range stops at 248; the message in
            // uGridDocTable_CellDataError repeats that bound.
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_HH"].MaxValue = 248;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_HH"].MinValue = 0;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_HH"].Header.VisiblePosition = 8;

            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_MM"].Header.Caption = "Кількість хвилин";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_MM"].MaskInput = "99";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_MM"].PromptChar = ' ';
            // Minutes range 0 to 60 inclusive, matching the text of the TAB1_MM message.
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_MM"].MaxValue = 60;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_MM"].MinValue = 0;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_MM"].Header.VisiblePosition = 9;

            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_DAYS"].Header.Caption = "Кількість днів";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_DAYS"].MaskInput = "99";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_DAYS"].PromptChar = ' ';
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_DAYS"].MinValue = 0;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_DAYS"].MaxValue = 99;
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_DAYS"].Header.VisiblePosition = 7;

            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A10"].Header.Caption = "Норма";
            // Nine-digit mask with no range set; the value is checked with the period fields by
            // CheckPeriod_08 when the cell is left.
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A10"].MaskInput = "999999999";
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A10"].PromptChar = ' ';
            bsv_grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A10"].Header.VisiblePosition = 11;
            // Closes the BeginUpdate above so the grid repaints once after all column changes.
            bsv_grid.uGridDocTable.EndUpdate();
            

            // TableNewRow gives each new row its RECNO and card code; RowChanged then mirrors it
            // into the document.
            bsv_grid.TAB1.TableNewRow += new DataTableNewRowEventHandler(bsv_grid.TAB1_TableNewRow);
            bsv_grid.TAB1.RowChanged += new System.Data.DataRowChangeEventHandler(bsv_grid.TAB1_RowChanged);
            
            return bsv_grid;
        }

        /// <summary>
        /// Mirrors DataSet changes into the visual document. Add appends a document row; Change
        /// updates the row with the same RECNO, appending one if none exists. Other actions, such
        /// as Delete or Commit from AcceptChanges, are ignored.
        /// </summary>
        void TAB1_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add)
            {
                // RECNO was set in TAB1_TableNewRow when the row was created, so it links the new
                // document row to this DataRow.
                int rec_num = Convert.ToInt32(e.Row["RECNO"]);
                IDocumentTable docTB = visualDoc.GetTable("TAB1");
                int ind = docTB.InsertRow(docTB.GetRowCount());
                IDocumentRow docRow = docTB.GetRow(ind);
                docRow.SetValue("RECNO", rec_num);
                // Copies only non-null values and skips CARDCODE, so columns left empty keep the
                // document's own defaults.
                foreach (DataColumn colmn in TAB1.Columns)
                {
                    if (colmn.ColumnName == "CARDCODE")
                        continue;
                    if (e.Row[colmn] != DBNull.Value)
                        docRow.SetValue(colmn.ColumnName, e.Row[colmn]);
                }
            }
            else if (e.Action == DataRowAction.Change)
            {
                IDocumentTable docTB = visualDoc.GetTable("TAB1");
                int rowCount = docTB.GetRowCount();
                int rec_num = Convert.ToInt32(e.Row["RECNO"]);
                // Linear search by RECNO; a missing match appends a row instead of failing, so
                // edits are never lost.
                IDocumentRow docRow = GetDocumentRow(rec_num, rowCount, docTB);
                if (docRow == null)
                {
                    docTB.InsertRow(rowCount);
                    rowCount++;
                    docRow = docTB.GetRow(rowCount - 1);
                    docRow.SetValue("RECNO", rec_num);
                }
                // Copies just currentCollName when set, else every column. Example: after editing
                // TAB1_HH only that value goes over; after a directory pick it is null and all
                // columns go, DBNull included.
                foreach (DataColumn colmn in TAB1.Columns)
                {
                    if ((colmn.ColumnName == currentCollName) || string.IsNullOrEmpty(currentCollName))
                    {
                        // Row-number columns and CARDCODE are never copied on a change;
                        // ReCalcTable writes the numbering column in the document directly.
                        if (colmn.ColumnName == "TAB1_ROWNUM" || colmn.ColumnName == "TAB1_A1" || colmn.ColumnName == "CARDCODE")
                            continue;
                        docRow.SetValue(colmn.ColumnName, e.Row[colmn]);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on NewRow, before the row joins the table; stamps RECNO and the card code only on
        /// rows without RECNO. Example: live RECNOs 1 and 4 give 5; an empty table gives -1 + 1 =
        /// 0.
        /// </summary>
        void TAB1_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (e.Row["RECNO"] == DBNull.Value)
            {
                int pos = this.LastPosition + 1;

                e.Row["RECNO"] = pos;
                e.Row["CARDCODE"] = FDocData.FCardCode;
            }
        }

        /// <summary>
        /// Highest RECNO among non-deleted rows, starting from 0; -1 only when the Rows collection
        /// is empty. If every row is deleted the result is 0, so the next new row gets 1.
        /// </summary>
        private int LastPosition
        {

            get
            {
                if (TAB1.Rows.Count == 0)
                    return -1;

                int max = 0;
                foreach (DataRow row in TAB1.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        int pos = Convert.ToInt32(row["RECNO"]);
                        if (pos > max)
                        {
                            max = pos;
                        }
                    }
                }

                return max;
            }
        }
        #region IDocEFormOperation Members
        /// <summary>
        /// Признак открытия документа в режиме просмотра
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            // Switches the grid to row selection and removes the directory buttons and the season
            // drop-down when true; false only stores the flag.
            set
            {
                readOnly = value;
                if (readOnly)
                {
                    uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A3"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A9"].Style = ColumnStyle.Edit;
                }
            }
        }

        /// <summary>
        /// Passes straight through to the document script flag, which ReCalcTable also switches off
        /// and restores.
        /// </summary>
        public bool AutoCalcDocument
        {
            get { return this.visualDoc.Script.isScriptAllow; }
            set 
            {
                visualDoc.Script.isScriptAllow = value;
            }
        }
        /// <summary>
        /// обновление документа на экране
        /// </summary>
        public void RefreshDocument()
        {
            // Invalidate(false) marks only this control, not its children, and Update paints it at
            // once instead of waiting for the message queue.
            this.Invalidate(false);
            this.Update();
        }

        /// <summary>
        /// The as cast turns a delegate of another type into null, and adding null leaves the
        /// invocation list as it was.
        /// </summary>
        public void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler += operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
        }

        public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler -= operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
        }

        /// <summary>
        /// Tells the host which commands apply: the first flag says the column has a directory, the
        /// last whether TAB1 has rows, counting rows marked deleted since DataTable.Rows still
        /// holds them.
        /// </summary>
        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            UltraGridColumn curColumn = uGridDocTable.ActiveCell.Column;

            bool isColumnDictionary = curColumn.Key.Equals("TAB1_A2") ||
                                      curColumn.Key.Equals("TAB1_A3") ||
                                      curColumn.Key.Equals("TAB1_LN") ||
                                      curColumn.Key.Equals("TAB1_NM") ||
                                      curColumn.Key.Equals("TAB1_FTN");
            bool rows_exist = TAB1.Rows.Count > 0;
            MELVILIA.Report.Control.DocOperationEnabledEventArgs arg =
                new MELVILIA.Report.Control.DocOperationEnabledEventArgs(isColumnDictionary, true, rows_exist);
            selectionChangedEventHandler(null, arg);
        }

        /// <summary>
        /// Converts MAIN into the document only when its row is modified, since TAB1 is already
        /// mirrored row by row; then ends editing and commits the grid row so a pending cell edit
        /// reaches the DataTable and its RowChanged handler.
        /// </summary>
        public void PostDocumentData()
        {
            if (MAIN.Rows[0].RowState == DataRowState.Modified)
            {
                VisualDocDSConverter conv = new VisualDocDSConverter(visualDoc);
                conv.SetDS("MAIN", docDS);
            }
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            uGridDocTable.PerformAction(UltraGridAction.CommitRow);
        }

        /// <summary>
        /// Returns the first document row whose RECNO equals pos, or null when none matches or the
        /// table is empty; rows with null RECNO are skipped.
        /// </summary>
        private MELVILIA.Document.Data.IDocumentRow GetDocumentRow(int pos, int doc_row_count, MELVILIA.Document.Data.IDocumentTable doc_table)
        {
            if (doc_row_count == 0)
                return null;

            for (int i = 0; i < doc_row_count; i++)
            {
                MELVILIA.Document.Data.IDocumentRow doc_row = doc_table.GetRow(i);
                object o_val = doc_row.GetLongValue("RECNO");
                if (o_val != null)
                {
                    if (Convert.ToInt32(o_val) == pos)
                        return doc_row;
                }
            }

            return null;
        }

        /// <summary>
        /// Copies the first row of the given table into MAIN's first row for columns both share;
        /// extra columns in the source are ignored and MAIN columns missing there keep their
        /// values.
        /// </summary>
        public void RefreshSysFields(DataSet ds)
        {
            DataRow data_row = ds.Tables[0].Rows[0];
            DataRow main_row = this.MAIN.Rows[0];
            foreach (DataColumn data_column in ds.Tables[0].Columns)
            {
                if (!MAIN.Columns.Contains(data_column.ColumnName))
                    continue;
                main_row[data_column.ColumnName] = data_row[data_column.ColumnName];
            }
        }

        public void OpenCellDictionary()
        {            
        }

        /// <summary>
        /// Adds rows for people picked in the "physpersons" directory: one row per
        /// special-experience entry, or one row when a person has none. A blank single starting row
        /// is filled instead of adding one, then rows are renumbered and the first new row's INN
        /// cell is activated.
        /// </summary>
        public void AddTableRow()
        {
            DataTable tmp_tab = TAB1.GetChanges();
            // Index of the last grid row before the insert; ins_pos + 1 is later the first
            // appended row, provided the grid is not sorted.
            int ins_pos = uGridDocTable.Rows.Count - 1;

            List<Dictionary<string, object>> phys_persons = FormZvitSpr.GetRecords("physpersons", new List<string>());

            if (phys_persons.Count > 0)
            {
                foreach (Dictionary<string, object> person_rec in phys_persons)
                {
                    int counter = 0;
                    // With null or empty lstExp the do-while still runs once, giving one row with
                    // the default 1-to-last-day span and no TAB1_A3.
                    List<Dictionary<string, object>> spec_exps = person_rec["lstExp"] as List<Dictionary<string, object>>;

                    do
                    {
                        DataRow man_row = TAB1.NewRow();
                        // Default span covers the whole report month; the date logic below only
                        // narrows it.
                        man_row["TAB1_A5"] = 1;
                        man_row["TAB1_A6"] = DateTime.DaysInMonth(this.mnthPersMain.PerDate.Year, this.mnthPersMain.PerDate.Month);

                        if (spec_exps != null && spec_exps.Count > 0)
                        {
                            // A failed TryParse leaves default(DateTime), year 1, which never
                            // falls in the report month, so that date has no effect.
                            DateTime dateB;
                            DateTime.TryParse(person_rec["DATEADD"].ToString(), out dateB);
                            DateTime dateF;
                            DateTime.TryParse(person_rec["DATEEND"].ToString(), out dateF);

                            DateTime ExpDateB;
                            DateTime.TryParse(spec_exps[counter]["DATEBEG"].ToString(), out ExpDateB);
                            DateTime ExpDateF;
                            DateTime.TryParse(spec_exps[counter]["DATEEND"].ToString(), out ExpDateF);
                            
                            //work period
                            if (dateB.Year == this.mnthPersMain.PerDate.Year && dateB.Month == this.mnthPersMain.PerDate.Month)
                            {
                                man_row["TAB1_A5"] = dateB.Day;
                            }
                            if (ExpDateB.Year == this.mnthPersMain.PerDate.Year && ExpDateB.Month == this.mnthPersMain.PerDate.Month)
                            {
                                if (dateB < ExpDateB)
                                    man_row["TAB1_A5"] = ExpDateB.Day;
                            }
                            if (dateF.Year == this.mnthPersMain.PerDate.Year && dateF.Month == this.mnthPersMain.PerDate.Month)
                            {
                                man_row["TAB1_A6"] = dateF.Day;
                            }
                            // The end day is the earlier of dismissal and experience end in the
                            // month, or the experience end when there is no dismissal. Example:
                            // dismissal 20 March, experience to 25 March keeps 20; no dismissal
                            // gives 25.
                            if (ExpDateF.Year == this.mnthPersMain.PerDate.Year && ExpDateF.Month == this.mnthPersMain.PerDate.Month)
                            {
                                if (dateF > ExpDateF || dateF == default(DateTime))
                                    man_row["TAB1_A6"] = ExpDateF.Day;
                            }

                            // Each pass takes experience entry number counter, so one person with
                            // three entries yields three rows differing in TAB1_A3 and possibly in
                            // the days.
                            man_row["TAB1_A3"] = spec_exps[counter]["PFUNUM"];
                        }

                        // INN and name parts are stored upper-case, as in the directory button
                        // handler, so duplicate checks by INN compare like with like.
                        man_row["TAB1_A2"] = mnthPersMain.FormatINN(person_rec["NUM"].ToString(), true).ToUpper();
                        string ln_name, fst_name, f_thr_name;
                        mnthPersMain.GetFIOApart(person_rec["NAME"].ToString(), out ln_name, out fst_name, out f_thr_name);
                        man_row["TAB1_LN"] = ln_name.ToUpper();
                        man_row["TAB1_NM"] = fst_name.ToUpper();
                        man_row["TAB1_FTN"] = f_thr_name.ToUpper();

                        // One grid row with no data besides RECNO, CARDCODE, TAB1_ROWNUM and CODE
                        // counts as the blank starting row. Its cells take the new values and no row is
                        // added for this pass.
                        if (uGridDocTable.Rows.Count == 1)
                        {
                            bool hasVal = false;
                            foreach (DataRow row in TAB1.Rows)
                            {
                                if (row.RowState != DataRowState.Deleted)
                                {
                                    foreach (DataColumn colmn in TAB1.Columns)
                                    {
                                        if (colmn.ColumnName == "RECNO" || colmn.ColumnName == "CARDCODE" || colmn.ColumnName == "TAB1_ROWNUM" || colmn.ColumnName == "CODE")
                                            continue;
                                        if (row[colmn] != DBNull.Value)
                                        {
                                            hasVal = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (!hasVal)
                            {
                                foreach (DataRow row in TAB1.Rows)
                                {
                                    if (row.RowState != DataRowState.Deleted)
                                    {
                                        foreach (DataColumn colmn in TAB1.Columns)
                                        {
                                            if (colmn.ColumnName == "RECNO" || colmn.ColumnName == "CARDCODE" || colmn.ColumnName == "TAB1_ROWNUM" || colmn.ColumnName == "CODE")
                                                continue;
                                            // Setting currentCollName before each assignment makes
                                            // the Change raised by that assignment copy only that
                                            // column into the document.
                                            currentCollName = colmn.ColumnName;
                                            row[colmn] = man_row[colmn.ColumnName];
                                        }
                                    }
                                }
                                // No row is added for this pass; ins_pos steps back so the final
                                // activation lands on the reused row, and continue jumps to the
                                // loop condition with counter already advanced.
                                ins_pos--;
                                counter++;
                                continue;
                            }
                        }
                        // Rows.Add raises RowChanged with Add, which appends the matching document
                        // row.
                        TAB1.Rows.Add(man_row);
                        counter++;

                    } while (spec_exps != null && counter < spec_exps.Count);

                }

                // New document rows were appended without numbers, so the document numbering is
                // rewritten for the whole table.
                ReCalcTable();

                uGridDocTable.ActiveCell = uGridDocTable.Rows[ins_pos + 1].Cells["TAB1_A2"];
            }
        }

        public void EditTableRow()
        {
        }

        /// <summary>
        /// Removes the given rows from the document and the DataSet. When the grid has one row it
        /// is cleared instead of deleted and the method returns at once, so any later rows in the
        /// list are not visited.
        /// </summary>
        public void DeleteTableRow(List<DataRow> row_coll_to_del)
        {
            bool recalcTable = false;
            IDocumentTable docTBL = visualDoc.GetTable("TAB1");
            if (row_coll_to_del.Count > 0)
            {
                foreach (DataRow row_del in row_coll_to_del)
                {
                    // Rows already deleted, for example listed twice, are passed over.
                    if (row_del.RowState == DataRowState.Deleted)
                        continue;

                    if (uGridDocTable.Rows.Count == 1)
                    {
                        // Clearing each column with currentCollName set sends the DBNull to the
                        // document row too, keeping the starting row in both places.
                        foreach (DataColumn colmn in TAB1.Columns)
                        {
                            if (colmn.ColumnName == "RECNO" || colmn.ColumnName == "CARDCODE" || colmn.ColumnName == "CODE")
                                continue;
                            currentCollName = colmn.ColumnName;
                            row_del[colmn] = DBNull.Value;
                        }
                        ReCalcTable();
                        return;
                    }

                    // The document row is removed first; DataRow.Delete then raises a Delete that
                    // TAB1_RowChanged ignores. Without a matching document row the DataRow stays.
                    int rec_num = Convert.ToInt32(row_del["RECNO"]);
                    int rowCount = docTBL.GetRowCount();
                    IDocumentRow docRow = GetDocumentRow(rec_num, rowCount, docTBL);
                    if (docRow != null)
                    {
                        docTBL.RemoveRow(docRow.RowIndex);
                        row_del.Delete();
                        recalcTable = true;
                    }
                }

                // Renumbering runs only when at least one row was removed.
                if (recalcTable)
                {
                    ReCalcTable();
                }

                uGridDocTable.Selected.Rows.Clear();
                uGridDocTable.Refresh();
            }
        }

        /// <summary>
        /// Deletes the active row plus every row that has a selected cell or is selected, after
        /// confirmation, then selects the row at the old active index, moved back if it went past
        /// the end.
        /// </summary>
        public void DeleteTableRow()
        {
            // удаление записей
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);

            int activeRowIndex = 0;

            List<DataRow> rows_coll = new List<DataRow>();

            Infragistics.Win.UltraWinGrid.SelectedCellsCollection cellsColl = uGridDocTable.Selected.Cells;
            Infragistics.Win.UltraWinGrid.SelectedRowsCollection rowsColl = uGridDocTable.Selected.Rows;

            if (uGridDocTable.ActiveRow != null)
            {
                // The list holds DataRows, so Contains below drops a row reached through the
                // active row, a selected cell and a row selection at once.
                rows_coll.Add(((DataRowView)uGridDocTable.ActiveRow.ListObject).Row);
                activeRowIndex = uGridDocTable.ActiveRow.Index;
            }
            foreach (UltraGridCell sCell in cellsColl)
            {
                DataRow row_del = ((DataRowView)sCell.Row.ListObject).Row;
                if (!rows_coll.Contains(row_del))
                {
                    rows_coll.Add(row_del);
                }
            }

            foreach (UltraGridRow sRow in rowsColl)
            {
                DataRow row_del = ((DataRowView)sRow.ListObject).Row;
                if (!rows_coll.Contains(row_del))
                {
                    rows_coll.Add(row_del);
                }
            }

            if (rows_coll.Count > 0)
            {
                // Nothing is deleted unless AskForDelete returns true; the index adjustment below
                // still runs.
                if (mnthPersMain.AskForDelete())
                    DeleteTableRow(rows_coll);
            }

            // Example: five rows, active index 4, two deleted leaves three rows, so the index
            // becomes 2.
            if (activeRowIndex > uGridDocTable.Rows.Count - 1)
            {
                activeRowIndex = uGridDocTable.Rows.Count - 1;
                if (activeRowIndex < 0)
                {
                    activeRowIndex = 0;
                }
            }

            uGridDocTable.Selected.Rows.Add(uGridDocTable.Rows[activeRowIndex]);
            uGridDocTable.ActiveRow = uGridDocTable.Selected.Rows[0];
        }

        /// <summary>
        /// Writes running row numbers into the document's TAB1, restarting at 1 after every
        /// PageRowsCount rows, with change tracing and the script paused meanwhile. Example: page
        /// size 3 and 7 rows give 1, 2, 3, 1, 2, 3, 1.
        /// </summary>
        private void ReCalcTable()
        {
            visualDoc.StopTraceChanges();
            // The script flag is saved so both exit paths restore what the caller had, not a fixed
            // value.
            bool loadState = visualDoc.Script.isScriptAllow;
            if (loadState)
            {
                visualDoc.Script.isScriptAllow = false;
            }

            IDocumentTable doc_TBL = visualDoc.GetTable("TAB1");
            int pageRowCount = visualDoc.Report.PageRowsCount;
            // TAB1_ROWNUM is preferred; TAB1_A1 is used when it is absent, and with neither the
            // method restores state and does nothing.
            PropertyInfo docProp = doc_TBL.GetPropertyByName("TAB1_ROWNUM");
            if (docProp == null)
                docProp = doc_TBL.GetPropertyByName("TAB1_A1");
            if (docProp == null)
            {
                visualDoc.Script.isScriptAllow = loadState;
                visualDoc.StartTraceChanges();
                return;
            }
            
            int rowCount = doc_TBL.GetRowCount();
            int numRow = 1;
            for (int i = 0; i < rowCount; i++)
            {
                IDocumentRow row = doc_TBL.GetRow(i);
                // Only the document is numbered; the DataSet's numbering columns are not changed
                // here.
                row.SetValue(docProp, numRow);
                if (numRow == pageRowCount)
                {
                    numRow = 1;
                }
                else
                {
                    numRow++;
                }
            }
            
            visualDoc.Script.isScriptAllow = loadState;
            visualDoc.StartTraceChanges();
        }
        #endregion

        #region IDocEFormOperation Members

        public void CalcDocument()
        {
            
        }

        #endregion

        #region IEformCommon Members

        /// <summary>
        /// Получить фокус визуальным компонентам на экранной форме с документом
        /// </summary>
        public void SetFocus()
        {
            

            // Focus goes to the grid, the only visible input of this control.
            uGridDocTable.Focus();
        }

        #endregion

        #region IElectronicReport Members


        #region ICheckControl Members

        /// <summary>
        /// Checks surname, first name and patronymic of each live row and puts an error for each
        /// failure into the document list. Walking backwards while inserting at 0 sorts errors by
        /// ascending row; within one row they come out patronymic, first name, surname.
        /// </summary>
        public void CheckDocument()
        {
            for (int i = TAB1.Rows.Count - 1; i >= 0; i--)
            {
                if (TAB1.Rows[i].RowState == DataRowState.Deleted)
                    continue;
                
                //check FIO on cyrillic 
                string st_fio = ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_LN"].ToString());
                if (!string.IsNullOrEmpty(st_fio))
                {
                    // The line number is the DataTable index plus one, deleted rows included,
                    // which is the form ErrorListSelectedIndexChanged reads back.
                    visualDoc.ErrorInfoList.Insert(0,
                        new ErorrInfo("TAB1_LN",
                            String.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_A2"].ToString(), TAB1.Rows[i]["TAB1_LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Header.Caption),
                            i + 1));
                }
                st_fio = ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_NM"].ToString());
                if (!string.IsNullOrEmpty(st_fio))
                {
                    visualDoc.ErrorInfoList.Insert(0,
                        new ErorrInfo("TAB1_NM",
                            String.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_A2"].ToString(), TAB1.Rows[i]["TAB1_LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Header.Caption),
                            i + 1));
                }
                st_fio = ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_FTN"].ToString());
                if (!string.IsNullOrEmpty(st_fio))
                {
                    visualDoc.ErrorInfoList.Insert(0,
                        new ErorrInfo("TAB1_FTN",
                            String.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_A2"].ToString(), TAB1.Rows[i]["TAB1_LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Header.Caption),
                            i + 1));
                }
            }
        }

        /// <summary>
        /// Turns an error entry back into a grid cell: line is the 1-based DataTable index from
        /// CheckDocument, its RECNO finds the grid row whatever the sort order, and the cell whose
        /// key equals field_name becomes active. Lines past the end or on deleted rows are ignored.
        /// </summary>
        public void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            if (line.HasValue && TAB1.Rows.Count >= line.Value && TAB1.Rows[line.Value - 1].RowState != DataRowState.Deleted)
            {
                long rec_num = Convert.ToInt64(TAB1.Rows[line.Value - 1]["RECNO"]);
                bool isfind = false;
                foreach (UltraGridRow row in uGridDocTable.Rows)
                {
                    if (Convert.ToInt64(row.Cells["RECNO"].Value) == rec_num)
                    {
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            if (cell.Column.Key.Equals(field_name))
                            {
                                uGridDocTable.ActiveCell = cell;
                                isfind = true;
                                break;
                            }
                        }
                        if (isfind) break;
                    }
                }
            }
        }

        #endregion

        #endregion

        private void uGridDocTable_Error(object sender, ErrorEventArgs e)
        {
            if (e.ErrorType == ErrorType.Data)
            {
                e.ErrorText = "Неправильний формат даних";
            }
        }

        #region IEformViewBase Members

        public bool FormVisible
        {
            get { return this.Visible; }
            // Showing the form shows and enables the find commands; hiding it hides them.
            set 
            {
                this.Visible = value;
                if (this.Visible)
                    ActivateEFormMenu();
                else
                    DeactivateEFormMenu();
            }
        }

        #endregion

        public void SortTableRows()
        {
        }

        /// <summary>
        /// Sends only changed rows, from GetChanges, to the MonthPers store, then AcceptChanges so
        /// the next save sends only newer edits. AcceptChanges raises Commit, which TAB1_RowChanged
        /// ignores. The result is true in every path.
        /// </summary>
        public bool SaveDoc()
        {
            bool isSaved = true;
            // GetChanges returns null when nothing changed, so an unchanged table makes no store
            // call.
            DataTable changesTAB1 = TAB1.GetChanges();
            if (changesTAB1 != null)
            {
                MonthPers.UpdateTab08_TAB1(changesTAB1);
                TAB1.AcceptChanges();
                isSaved = true;
            }
            DataTable changesMAIN = MAIN.GetChanges();
            if (changesMAIN != null)
            {
                MonthPers.UpdateTab08_MAIN(changesMAIN);
                MAIN.AcceptChanges();
                isSaved = true;
            }
            return isSaved;
        }

        /// <summary>
        /// Resolves the service from the environment provider on first use and caches it; the as
        /// cast leaves null when the provider returns something else.
        /// </summary>
        private IMonthPers MonthPers
        {
            get
            {
                if (monthPersonification == null)
                {
                    monthPersonification = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IMonthPers)) as IMonthPers);
                }
                return monthPersonification;
            }
        }
        private IReps Reps
        {
            get
            {
                if (this.reps == null)
                {
                    this.reps = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps);
                }

                return this.reps;
            }
        }

        #region IEformViewBase Members

        public UCBsvGrid(IMainWindow w, long cardcode, EPeriodType perType, DateTime perDate)
        {
        }

        /// <summary>
        /// Sets the main window's menu for this form: record and document commands off, adding a
        /// record and search on, text editing commands hidden. Items the window does not have are
        /// skipped by the null checks.
        /// </summary>
        public void UpdateMenu()
        {
            // Установка состояния кнопок меню
            var t = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (t != null)
                t.SharedProps.Enabled = false;
            t = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (t != null)
                t.SharedProps.Enabled = false;
            t = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (t != null)
                t.SharedProps.Enabled = false;
            t = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (t != null)
                t.SharedProps.Enabled = false;
            t = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (t != null)
                t.SharedProps.Enabled = false;
            // Нажатие кнопки Добавить запись доступно.
            t = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (t != null)
                t.SharedProps.Enabled = true;
            // Убирается Копировать текст
            t = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
            if (t != null)
                t.SharedProps.Visible = false;
            // Убирается Вырезать текст
            t = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
            if (t != null)
                t.SharedProps.Visible = false;
            // Убирается Вставить текст
            t = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
            if (t != null)
                t.SharedProps.Visible = false;
            // Убирается Отменить
            t = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
            if (t != null)
                t.SharedProps.Visible = false;
            // Нажатие кнопки Найти в документе доступно
            t = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (t != null)
                t.SharedProps.Enabled = true;
            // Нажатие кнопки Найти далее доступно
            t = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (t != null)
                t.SharedProps.Enabled = true;
            // Нажатие кнопки Очистить документ отменяется.
            t = Client.Globals.MainWindow.GetMenuItemByName("clear_doc");
            if (t != null)
                t.SharedProps.Enabled = false;
            // Нажатие кнопки Пересчитать документ отменяется.
            t = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (t != null)
                t.SharedProps.Enabled = false;
            // Нажатие кнопки  Заполнить документ отменяется.
            t = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (t != null)
                t.SharedProps.Enabled = false;
            // Нажатие кнопки  Автоматическое заполнение документа (контекста) отменяется.
            t = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (t != null)
                t.SharedProps.Enabled = false;

        }
        #endregion

        #region IEformCommon Members

        /// <summary>
        /// Filtering and searching are delegated to the grid controller.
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

        #endregion
        /// <summary>
        /// Событие нажатия кнопок справочников
        /// </summary>
        private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e)
        {
            if(this.uGridDocTable.ActiveCell == null)
            {
                return;
            }
            UltraGridCell ch_cell = this.uGridDocTable.ActiveCell;
            string column_key = ch_cell.Column.Key;

            switch (column_key)
            {
                case "TAB1_A2":
                case "TAB1_LN":
                case "TAB1_NM":
                case "TAB1_FTN":
                    {
                        string selVal = string.Empty;
                        // The current INN is passed to the directory as the preselected value; an
                        // empty cell passes an empty string.
                        if (e.Cell.Row.Cells["TAB1_A2"].Value != DBNull.Value)
                            selVal = e.Cell.Row.Cells["TAB1_A2"].Value.ToString();
                        Dictionary<string, object> record = FormZvitSpr.GetRecord("physpersons", selVal);
                        // A result with more than one entry counts as a pick; anything else leaves
                        // the row unchanged.
                        if (record.Count > 1)
                        {
                            // The old INN is kept before overwriting so rows that belonged to the
                            // replaced person can be found below.
                            string curIPN = ch_cell.Row.Cells["TAB1_A2"].Value.ToString().Trim();
                            ch_cell.Row.Cells["TAB1_A2"].Value = mnthPersMain.FormatINN(record["NUM"].ToString(), true).ToUpper();
                            string ln_name, fst_name, f_thr_name;
                            mnthPersMain.GetFIOApart(record["NAME"].ToString(), out ln_name, out fst_name, out f_thr_name);
                            ch_cell.Row.Cells["TAB1_LN"].Value = ln_name.ToUpper();
                            ch_cell.Row.Cells["TAB1_NM"].Value = fst_name.ToUpper();
                            ch_cell.Row.Cells["TAB1_FTN"].Value = f_thr_name.ToUpper();
                            // по умолчанию - дни начала и конца
                            ch_cell.Row.Cells["TAB1_A5"].Value = 1;
                            ch_cell.Row.Cells["TAB1_A6"].Value = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);

                            // currentCollName null and EndEdit commit the row so RowChanged copies
                            // every column of the refilled row to the document.
                            currentCollName = null;
                            ((DataRowView)e.Cell.Row.ListObject).EndEdit();

                            //проверяем на новое значение поля A2 - IPN
                            List<DataRow> rowZdetect = new List<DataRow>();
                            // Rows with the old INN, other than this one, belong to the replaced
                            // person and go through DeleteTableRow without asking; matching is
                            // exact text against the trimmed old INN.
                            foreach (DataRow row in TAB1.Rows)
                            {
                                if (row.RowState != DataRowState.Deleted && row["TAB1_A2"].ToString().Equals(curIPN)
                                    && row != ((DataRowView)e.Cell.Row.ListObject).Row)
                                {
                                    rowZdetect.Add(row);
                                }
                            }
                            if (rowZdetect.Count > 0)
                            {
                                DeleteTableRow(rowZdetect);
                            }

                            int i = 0;
                            List<Dictionary<string, object>> spec_exps = record["lstExp"] as List<Dictionary<string, object>>;
                            // Entry 0 narrows this row's days and sets its TAB1_A3; each later
                            // entry adds a new row through NewRow and Rows.Add, so TableNewRow and
                            // RowChanged give it a RECNO and a document row. With no entries the
                            // row keeps the whole-month span.
                            while (spec_exps != null && i < spec_exps.Count)
                            {
                                if (i == 0)
                                {
                                    DateTime dateB;
                                    DateTime.TryParse(record["DATEADD"].ToString(), out dateB);
                                    DateTime dateF;
                                    DateTime.TryParse(record["DATEEND"].ToString(), out dateF);

                                    DateTime ExpDateB;
                                    DateTime.TryParse(spec_exps[0]["DATEBEG"].ToString(), out ExpDateB);
                                    DateTime ExpDateF;
                                    DateTime.TryParse(spec_exps[0]["DATEEND"].ToString(), out ExpDateF);

                                    //work period
                                    if (dateB.Year == mnthPersMain.PerDate.Year && dateB.Month == mnthPersMain.PerDate.Month)
                                    {
                                        ch_cell.Row.Cells["TAB1_A5"].Value = dateB.Day;
                                    }
                                    if (ExpDateB.Year == mnthPersMain.PerDate.Year && ExpDateB.Month == mnthPersMain.PerDate.Month)
                                    {
                                        // Same rule as AddTableRow: the start is the later of hire
                                        // and experience start inside the report month.
                                        if (dateB < ExpDateB)
                                            ch_cell.Row.Cells["TAB1_A5"].Value = ExpDateB.Day;
                                    }
                                    if (dateF.Year == mnthPersMain.PerDate.Year && dateF.Month == mnthPersMain.PerDate.Month)
                                    {
                                        ch_cell.Row.Cells["TAB1_A6"].Value = dateF.Day;
                                    }
                                    if (ExpDateF.Year == mnthPersMain.PerDate.Year && ExpDateF.Month == mnthPersMain.PerDate.Month)
                                    {
                                        // The end is the earlier of dismissal and experience end,
                                        // or the experience end when dismissal did not parse.
                                        if (dateF > ExpDateF || dateF == default(DateTime))
                                            ch_cell.Row.Cells["TAB1_A6"].Value = ExpDateF.Day;
                                    }

                                    ch_cell.Row.Cells["TAB1_A3"].Value = spec_exps[0]["PFUNUM"];
                                    currentCollName = null;
                                    ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                                }
                                else
                                {
                                    DataRow data_row = TAB1.NewRow();
                                    data_row["TAB1_A5"] = 1;
                                    data_row["TAB1_A6"] = DateTime.DaysInMonth(this.mnthPersMain.PerDate.Year, this.mnthPersMain.PerDate.Month);

                                    DateTime dateB;
                                    DateTime.TryParse(record["DATEADD"].ToString(), out dateB);
                                    DateTime dateF;
                                    DateTime.TryParse(record["DATEEND"].ToString(), out dateF);

                                    DateTime ExpDateB;
                                    DateTime.TryParse(spec_exps[i]["DATEBEG"].ToString(), out ExpDateB);
                                    DateTime ExpDateF;
                                    DateTime.TryParse(spec_exps[i]["DATEEND"].ToString(), out ExpDateF);

                                    //work period
                                    if (dateB.Year == this.mnthPersMain.PerDate.Year && dateB.Month == this.mnthPersMain.PerDate.Month)
                                    {
                                        data_row["TAB1_A5"] = dateB.Day;
                                    }
                                    if (ExpDateB.Year == this.mnthPersMain.PerDate.Year && ExpDateB.Month == this.mnthPersMain.PerDate.Month)
                                    {
                                        if (dateB < ExpDateB)
                                            data_row["TAB1_A5"] = ExpDateB.Day;
                                    }
                                    if (dateF.Year == this.mnthPersMain.PerDate.Year && dateF.Month == this.mnthPersMain.PerDate.Month)
                                    {
                                        data_row["TAB1_A6"] = dateF.Day;
                                    }
                                    if (ExpDateF.Year == this.mnthPersMain.PerDate.Year && ExpDateF.Month == this.mnthPersMain.PerDate.Month)
                                    {
                                        if (dateF > ExpDateF || dateF == default(DateTime))
                                            data_row["TAB1_A6"] = ExpDateF.Day;
                                    }

                                    data_row["TAB1_A2"] = mnthPersMain.FormatINN(record["NUM"].ToString(), true).ToUpper();
                                    mnthPersMain.GetFIOApart(record["NAME"].ToString(), out ln_name, out fst_name, out f_thr_name);
                                    data_row["TAB1_LN"] = ln_name.ToUpper();
                                    data_row["TAB1_NM"] = fst_name.ToUpper();
                                    data_row["TAB1_FTN"] = f_thr_name.ToUpper();
                                    data_row["TAB1_A3"] = spec_exps[i]["PFUNUM"];

                                    TAB1.Rows.Add(data_row);
                                }

                                i++;
                            }
                        }
                        break;
                    }
                case "TAB1_A3":
                    {
                        string selVal = string.Empty;
                        if (e.Cell.Value != DBNull.Value)
                            selVal = e.Cell.Value.ToString();
                        // Codes come from the "hbpfu04" directory with the current cell text
                        // preselected; only the NUM value is written back.
                        Dictionary<string, object> record = FormZvitSpr.GetRecord("hbpfu04", selVal);
                        if (record.Count > 1)
                        {
                            e.Cell.Value = record["NUM"].ToString();

                            // Only TAB1_A3 changed, so only that column is copied to the document.
                            currentCollName = "TAB1_A3";
                            ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Restores the saved grid view and syncs the filter command state when the control loads.
        /// </summary>
        private void UCBsvGrid_Load(object sender, EventArgs e)
        {
            _CtrlGrid.LoadView();
            _CtrlGrid.ActualizeFilterState();
        }
        /// <summary>
        /// значение ячейки при входе в нее
        /// </summary>
        string strCellVal = string.Empty;
        /// <summary>
        /// Records the cell text on entry; uGridDocTable_BeforeCellDeactivate skips every check
        /// when the text is unchanged on exit. DBNull gives an empty string.
        /// </summary>
        private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            strCellVal = e.Cell.Value.ToString();
        }
        /// <summary>
        /// проверка данных на корректность ввода при выходе из ячейки
        /// </summary>
        private void uGridDocTable_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (uGridDocTable.ActiveCell == null || !uGridDocTable.ActiveCell.Row.IsDataRow)
                return;

            if (strCellVal.Equals(uGridDocTable.ActiveCell.Value.ToString()))
                return;

            if (uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_A2") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_LN") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_NM") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_A3") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_A5") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_A6"))
            {
                // An emptied required cell only shows the message and skips the remaining checks
                // for this exit.
                if (string.IsNullOrEmpty(uGridDocTable.ActiveCell.Text.Trim()))
                {
                    MsgBox.Show(string.Format(EvreTix.Properties.MonthPers.RequiredField, 
                        uGridDocTable.ActiveCell.Column.Header.Caption), 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            switch (uGridDocTable.ActiveCell.Column.Key)
            {
                case "TAB1_A2":// Код ДРФО
                    string strMes;
                    // A non-empty message from CheckIPN is shown; the value stays as typed.
                    bool isIPN = ZMonthPersValidate.CheckIPN(this.uGridDocTable.ActiveCell.Value.ToString(), out strMes);
                    if (!string.IsNullOrEmpty(strMes))
                    {
                        MsgBox.Show(strMes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "TAB1_LN":
                case "TAB1_NM":
                case "TAB1_FTN":// ФИО
                    strMes = ZMonthPersValidate.CheckFIO(this.uGridDocTable.ActiveCell.Value.ToString());
                    if (!string.IsNullOrEmpty(strMes))
                    {
                        MsgBox.Show(strMes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // Compared only when the other day is set and above zero. Example: end 10 and new
                // start 20 fail EndGreatedThanStart, so the start is cleared and mirrored.
                case "TAB1_A5":// День начала
                    if (uGridDocTable.ActiveRow != null &&
                        uGridDocTable.ActiveRow.Cells["TAB1_A6"].Value != DBNull.Value)
                    {
                        // The stored end is taken from Value while the day just typed is read from
                        // Text; a failed parse gives 0.
                        int end;
                        int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_A6"].Value.ToString(), out end);
                        if (end > 0)
                        {
                            int start;
                            int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_A5"].Text, out start);
                            if (!mnthPersMain.EndGreatedThanStart(start, end))
                            {
                                MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Value = DBNull.Value;
                                currentCollName = uGridDocTable.ActiveCell.Column.Key;
                                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                            }
                        }
                    }
                    break;
                case "TAB1_A6":// День кінца
                    if (uGridDocTable.ActiveRow != null &&
                        uGridDocTable.ActiveRow.Cells["TAB1_A5"].Value != DBNull.Value)
                    {
                        int start;
                        int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_A5"].Value.ToString(), out start);
                        if (start > 0)
                        {
                            int end;
                            int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_A6"].Text, out end);
                            if (!mnthPersMain.EndGreatedThanStart(start, end))
                            {
                                MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Value = DBNull.Value;
                                currentCollName = uGridDocTable.ActiveCell.Column.Key;
                                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                            }
                        }
                    }
                    break;
                case "TAB1_HH":
                case "TAB1_MM":
                case "TAB1_A8":
                case "TAB1_A10":
                case "TAB1_R1":
                    string errStr = string.Empty;
                    // The row's period fields are validated together; on failure only the active
                    // cell is cleared and mirrored.
                    if (!ZMonthPersValidate.CheckPeriod_08(this.uGridDocTable.ActiveCell.Row.ListObject as DataRowView, ref errStr))
                    {
                        MsgBox.Show(errStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                    }
                    break;
            }

            // The day count may not exceed the span end - start + 1. Example: start 5, end 14
            // allow up to 10, so 11 is cleared; a missing or zero value skips the check.
            if (uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_DAYS"))
            {
                int tab01_a4, tab01_a5, tab1_days;
                int.TryParse((uGridDocTable.ActiveCell.Row.Cells["TAB1_A5"].Value).ToString(), out tab01_a4);
                int.TryParse((uGridDocTable.ActiveCell.Row.Cells["TAB1_A6"].Value).ToString(), out tab01_a5);
                int.TryParse((uGridDocTable.ActiveCell.Value).ToString(), out tab1_days);
                if (tab01_a4 > 0 && tab01_a5 > 0 && tab1_days > 0)
                {
                    if (tab1_days >(tab01_a5 - tab01_a4 + 1))
                    {
                        MsgBox.Show(EvreTix.Properties.MonthPers.WrongTAB1_DAYSVal, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Shows a warning when the row being left duplicates another; the row change goes ahead.
        /// </summary>
        private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            CheckDuplicate();
        }

        /// <summary>
        /// Duplicate means another live row with the same INN and TAB1_A3 text, so one person may
        /// have several rows with different experience codes. Uses the active cell's row, else the
        /// active row, and returns true at the first match.
        /// </summary>
        private bool CheckDuplicate()
        {
            UltraGridRow row = null;
            if (uGridDocTable.ActiveCell != null)
                row = uGridDocTable.ActiveCell.Row;
                if (row == null && uGridDocTable.ActiveRow != null)
                    row = uGridDocTable.ActiveRow;

            if (row == null)
                return false;

            DataRowView data_row = row.ListObject as DataRowView;
            if (data_row != null)
            {
                DataTable data_tbl = data_row.DataView.Table;
                int count_row = data_tbl.Rows.Count;
                for (int i = 0; i < count_row; i++)
                {
                    if (data_tbl.Rows[i].RowState != DataRowState.Deleted &&
                        data_row["TAB1_A2"].ToString().Equals(data_tbl.Rows[i]["TAB1_A2"].ToString()) &&
                        data_row["TAB1_A3"].ToString().Equals(data_tbl.Rows[i]["TAB1_A3"].ToString()) &&
                        data_tbl.Rows[i] != data_row.Row)
                    {
                        MsgBox.Show(EvreTix.Properties.MonthPers.RowExists, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// For a value the grid cannot accept, keeps the cell in edit mode, suppresses the grid's
        /// own error, shows a range message for the column, clears the value and mirrors the
        /// DBNull. A forced exit only suppresses the grid error.
        /// </summary>
        private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            if (!e.ForceExit)
            {
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false;
                // Recomputed from PerDate so the message shows the same last day as the column's
                // MaxValue.
                int daysInMounth = DateTime.DaysInMonth(this.mnthPersMain.PerDate.Year, this.mnthPersMain.PerDate.Month);
                switch (uGridDocTable.ActiveCell.Column.Key)
                {
                    case "TAB1_A5":
                        MsgBox.Show("Значення поля \"Початок дії пільги\" повинно бути цілим числом від 1 до " + daysInMounth.ToString(),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "TAB1_A6":
                        MsgBox.Show("Значення поля \"Кінець дії пільги\" повинно бути цілим числом від 1 до " + daysInMounth.ToString(),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "TAB1_DAYS":
                        MsgBox.Show("Значення поля \"Кількість днів\" повинно бути цілим числом від 0 до 99",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "TAB1_NORMZ":
                        MsgBox.Show("Значення поля \"Кількість нормо-змін\" повинно бути цілим числом від 0 до 999",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "TAB1_HH":
                        MsgBox.Show("Значення поля \"Кількість годин\" повинно бути цілим числом від 0 до 248",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "TAB1_MM":
                        MsgBox.Show("Значення поля \"Кількість хвилин\" повинно бути цілим числом від 0 до 60",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "TAB1_A9":
                        MsgBox.Show("Значення поля \"Ознака сезону\" повинно бути від 1 до 3",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    // Other columns get no message; they stay in edit mode with the grid error
                    // suppressed.
                    default:
                        e.RaiseErrorEvent = false;
                        break;
                }
            }
            else
            {
                e.RaiseErrorEvent = false;
            }
        }

        /// <summary>
        /// Gives headers three states: ascending, descending, then back to CODE order. Example:
        /// clicking TAB1_LN records ascending, then descending; a third click reports ascending
        /// after descending, so sorting is reset to CODE ascending and the memory cleared.
        /// </summary>
        private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e)
        {
            if (e.Band.SortedColumns.Count != 0)
            {
                if (curSortedColumn != null &&
                    curSortedColumn.Key == e.Band.SortedColumns[0].Key &&
                    e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending &&
                    curSortIndicator == SortIndicator.Descending)
                {
                    e.Band.SortedColumns.Clear();
                    // The last argument false sorts CODE ascending.
                    e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                    curSortedColumn = null;
                    return;
                }

                curSortedColumn = e.Band.SortedColumns[0];
                curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
            }
        }
        /// <summary>
        /// Количество строк на страницу
        /// </summary>
        public int SetPageCount
        {
            set { }
        }

        /// <summary>
        /// Runs for cell edits and code assignments alike; the next RowChanged copies just this
        /// column.
        /// </summary>
        private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
        {
            currentCollName = e.Cell.Column.Key;
        }

        /// <summary>
        /// сброс всех событий
        /// </summary>
        public void ReleaseAllEvent()
        {
            if (this.uGridDocTable.Rows.Count == 1)
            {
                bool hasVal = false;
                foreach (DataRow row in TAB1.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        foreach (DataColumn colmn in TAB1.Columns)
                        {
                            // TAB1_A1 is also ignored here, unlike the blank-row test in
                            // AddTableRow, so a row holding only its number still counts as empty.
                            if (colmn.ColumnName == "RECNO" || colmn.ColumnName == "CARDCODE" || colmn.ColumnName == "TAB1_ROWNUM" || colmn.ColumnName == "CODE" || colmn.ColumnName == "TAB1_A1")
                                continue;
                            if (row[colmn] != DBNull.Value)
                            {
                                hasVal = true;
                                break;
                            }
                        }
                    }
                }
                if (!hasVal)
                {
                    if (MAIN.Rows[0]["CARDCODE"] != DBNull.Value)
                    {
                        long cardCode = Convert.ToInt64(this.MAIN.Rows[0]["CARDCODE"]);
                        this.MonthPers.DeleteTab1ByCardCode(cardCode, 5862);
                        this.MonthPers.DeleteFP0408B01_MAINByCardCode(cardCode);
                    }
                }
            }

            Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);
            selectionChangedEventHandler = null;
            // Removal with a new delegate works because delegates to the same method on the same
            // instance compare equal.
            TAB1.TableNewRow -= new System.Data.DataTableNewRowEventHandler(this.TAB1_TableNewRow);
            TAB1.RowChanged -= new System.Data.DataRowChangeEventHandler(this.TAB1_RowChanged);

            this.docDS = null;
            this.visualDoc = null;
            this.FDocData = null;
            this._CtrlGrid.SaveView();
        }

        /// <summary>
        /// Deletes every TAB1 row and clears MAIN except its key and form-type columns, then writes
        /// both whole tables through MonthPers and accepts the changes.
        /// </summary>
        public void ClearDocument()
        {
            // Очистка формы документа.
            for (int i = TAB1.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = TAB1.Rows[i];
                row.Delete();
            }

            // инициализация
            if (MAIN.Rows.Count > 0)
            {
                foreach (DataColumn sColumn in MAIN.Columns)
                {
                    if (sColumn.ColumnName == "RECNO" || sColumn.ColumnName == "CARDCODE" || sColumn.ColumnName == "CODE" || sColumn.ColumnName == "FORM_TYPE")
                        continue;
                    MAIN.Rows[0][sColumn] = DBNull.Value;
                }
            }

            // Whole tables are passed, not GetChanges, so the store sees the deleted rows and the
            // cleared header in one call each.
            MonthPers.UpdateTab08_TAB1(this.TAB1);
            TAB1.AcceptChanges();
            MonthPers.UpdateTab08_MAIN(this.MAIN);
            MAIN.AcceptChanges();
        }
        /// <summary>
        /// Вызов процедуры по умолчанию
        /// </summary>
        public bool DefaultMenuProc(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Returns true only for the two find commands it handled, so the caller can run its
            // own action for any other tool.
            if (tool.Key.Equals("find"))
            {
                Find();
                return true;
            }
            if (tool.Key.Equals("find_next"))
            {
                Find_Next();
                return true;
            }
            return false;
        }
        /// <summary>
        /// деактивация меню (когда вкладка скрыта)
        /// </summary>
        public void DeactivateEFormMenu()
        {
            // Find commands are hidden while the form is hidden so they do not act on a grid that
            // is not shown.
            var t = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (t != null)
                t.SharedProps.Visible = false;
            t = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (t != null)
                t.SharedProps.Visible = false;
        }
        /// <summary>
        /// активация меню (когда вкладка в фокусе)
        /// </summary>
        public void ActivateEFormMenu()
        {
            var t = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (t != null)
            {
                t.SharedProps.Visible = true;
                t.SharedProps.Enabled = true;
            }
            t = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (t != null)
            {
                t.SharedProps.Visible = true;
                t.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Обновить состояние меню для данной формы
        /// </summary>
        public void RefreshEFormMenu()
        {
            // Keeps document-wide commands off on each refresh, then syncs the filter command with
            // the grid controller.
            var t = Client.Globals.MainWindow.GetMenuItemByName("clear_doc");
            if (t != null)
                t.SharedProps.Enabled = false;
            t = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (t != null)
                t.SharedProps.Enabled = false;
            t = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (t != null)
                t.SharedProps.Enabled = false;
            t = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (t != null)
                t.SharedProps.Enabled = false;
            t = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (t != null)
                t.SharedProps.Enabled = false;
            _CtrlGrid.ActualizeFilterState();
        }
        /// <summary>
        /// Вызываем справочник ФЛ по F3
        /// </summary>        
        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 reuses the button handler for the active cell; columns outside its switch are
            // left unchanged.
            if (e.KeyCode == Keys.F3 && uGridDocTable.ActiveCell != null)
            {
                uGridDocTable_ClickCellButton(uGridDocTable, new CellEventArgs(uGridDocTable.ActiveCell));
            }
        }

        public bool DocFlagsChanged(ref DocFlags docFlags)
        {
            return false;
        }

        public DialogResult? CloseQuery()
        {
            return null;
        }

        public void CopyTableRows()
        {
            
        }

        public bool CanEditTableRow()
        {
            // Row editing follows ReadOnly, so it reflects the last value set there.
            return !this.ReadOnly;
        }

        public bool ExportDocument()
        {
	        return false;
        }

        #region IExportLegacy Members

        public void ChangeDataDoc()
        {
        }

        #endregion

        #region IEformCommon Members


        public UserControl GetUserControl()
        {
            // The host gets this control itself as its visual part.
            return this;
        }

        #endregion
        public void SaveSortTable()
        {
        }
    }
}
