/*
 * Binds the single header row of MAIN to the form's editors, and keeps the grid tables TAB1 and
 * TAB2 in step with the same-named tables of the visual document. Rows on the two sides are
 * matched by their RECNO value. BeginPostData builds a RECNO-to-document-row map, PostDocumentData
 * uses it to update or append document rows, and EndPostData drops it, so these must run in that
 * order. RecalcDocRows and PostDocumentData switch off the document script while they renumber or
 * write rows, and restore the saved flag in finally blocks. RefreshSysFields copies system fields
 * into MAIN and, for documents with no flags, renumbers TAB1 on both sides so the two row layouts
 * match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Versioning;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod4EForm
    {
        #region Привязка данных

        /// <summary>
        /// Привязка данных 
        /// </summary>
        private void BindMainTableData()
        {
            // The BindingSource is created only on the first call and reused after that; only its
            // DataSource is replaced with MAIN.
            if (mainDSBS == null)
            {
                // Для привязки элементов управления к данным
                mainDSBS = new BindingSource();
            }
            // Таблица
            this.mainDSBS.DataSource = this.MAIN;

            #region "Таблица"
            // Each binding takes mainDSBS.DataSource, which is the MAIN table itself, as its
            // source, with formatting enabled, and writes back to the row on every property change
            // rather than on validation.
            this.uTextEditorPageNum.DataBindings.Add(new Binding("Text", this.mainDSBS.DataSource, "KA", true, DataSourceUpdateMode.OnPropertyChanged));
            this.uTextEditorRowCount.DataBindings.Add(new Binding("Text", this.mainDSBS.DataSource, "KK", true, DataSourceUpdateMode.OnPropertyChanged));
            this.uTextEditorFizNum.DataBindings.Add(new Binding("Text", this.mainDSBS.DataSource, "KF", true, DataSourceUpdateMode.OnPropertyChanged));

            // Поле ПСН введ
            Binding PSH_Binding = new Binding("Text", this.mainDSBS.DataSource, "PSH", true, DataSourceUpdateMode.OnPropertyChanged);
            // An empty editor is stored as DBNull in the row, and a DBNull column is shown as an
            // empty string, so clearing the text clears the column.
            PSH_Binding.DataSourceNullValue = DBNull.Value;
            PSH_Binding.NullValue = string.Empty;
            this.edPSH.DataBindings.Add(PSH_Binding);

            // ПСН розр
            Binding PS_Binding = new Binding("Text", this.mainDSBS.DataSource, "PS", true, DataSourceUpdateMode.OnPropertyChanged);
            PS_Binding.DataSourceNullValue = DBNull.Value;
            PS_Binding.NullValue = string.Empty;
            this.edPS.DataBindings.Add(PS_Binding);

            // Місяць (порядковий номер) кварталу
            Binding NMONTHKV_Binding = new Binding("Text", this.mainDSBS.DataSource, "NMONTHKV", true, DataSourceUpdateMode.OnPropertyChanged);
            NMONTHKV_Binding.DataSourceNullValue = DBNull.Value;
            NMONTHKV_Binding.NullValue = string.Empty;
            // Before the text is written back, the value 0 and empty text are both turned into
            // DBNull. For example, "0" parses to 0 and becomes DBNull, "" becomes DBNull, "2" is
            // left as "2", and "abc" fails to parse and is not empty, so it is passed on unchanged
            // for the binding's normal conversion.
            NMONTHKV_Binding.Parse += delegate (object s, ConvertEventArgs e)
            {
                // The initial value is only a placeholder, because TryParse always overwrites it
                // before the comparison with 0 is made.
                int ii = -1;
                if ((e.Value != DBNull.Value && int.TryParse(e.Value?.ToString(), out ii) && ii == 0) ||
                    string.IsNullOrEmpty(e.Value?.ToString())) e.Value = DBNull.Value;
            };
            this.edNMonthKv.DataBindings.Add(NMONTHKV_Binding);

            // Номер корегуючого документа
            Binding PNUM_Binding = new Binding("Text", this.mainDSBS.DataSource, "PNUM1", true, DataSourceUpdateMode.OnPropertyChanged);
            // The editor is bound to column PNUM1, while RefreshDocument fills a separate PNUM
            // column from the visual document.
            PNUM_Binding.DataSourceNullValue = DBNull.Value;
            PNUM_Binding.NullValue = string.Empty;
            this.edPNum.DataBindings.Add(PNUM_Binding);

            // The masked numeric editors bind their Value property rather than Text; the TA3 group
            // starts at suffix 3, while every later group runs from 1 to 8.
            this.umeTA3_3.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA3_3", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA3_4.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA3_4", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA3_5.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA3_5", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA3_6.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA3_6", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA3_7.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA3_7", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA3_8.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA3_8", true, DataSourceUpdateMode.OnPropertyChanged));

            this.umeTA31_1.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA31_1", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA31_2.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA31_2", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA31_3.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA31_3", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA31_4.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA31_4", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA31_5.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA31_5", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA31_6.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA31_6", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA31_7.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA31_7", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA31_8.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA31_8", true, DataSourceUpdateMode.OnPropertyChanged));

            this.umeTA4_1.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA4_1", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA4_2.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA4_2", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA4_3.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA4_3", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA4_4.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA4_4", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA4_5.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA4_5", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA4_6.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA4_6", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA4_7.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA4_7", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA4_8.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA4_8", true, DataSourceUpdateMode.OnPropertyChanged));

            this.umeTA41_1.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA41_1", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA41_2.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA41_2", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA41_3.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA41_3", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA41_4.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA41_4", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA41_5.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA41_5", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA41_6.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA41_6", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA41_7.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA41_7", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA41_8.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA41_8", true, DataSourceUpdateMode.OnPropertyChanged));

            this.umeTA5_1.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA5_1", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA5_2.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA5_2", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA5_3.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA5_3", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA5_4.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA5_4", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA5_5.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA5_5", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA5_6.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA5_6", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA5_7.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA5_7", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA5_8.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA5_8", true, DataSourceUpdateMode.OnPropertyChanged));

            this.umeTA51_1.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA51_1", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA51_2.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA51_2", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA51_3.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA51_3", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA51_4.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA51_4", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA51_5.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA51_5", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA51_6.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA51_6", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA51_7.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA51_7", true, DataSourceUpdateMode.OnPropertyChanged));
            this.umeTA51_8.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "TA51_8", true, DataSourceUpdateMode.OnPropertyChanged));

            #endregion
        }


        #endregion Привязка данных

        #region Шкала прогресса

        /// <summary>
        /// Пересчет порядковых номеров строк визуального документа
        /// </summary>
        private void RecalcDocRows()
        {
            // The current script flag is saved so that the finally block puts back whatever state
            // the caller had, rather than always switching scripts on.
            bool flag = visualDoc.Script.isScriptAllow;
            try
            {
                // Отключение пересчета
                visualDoc.Script.isScriptAllow = false;

                // Numbering starts at 1 and follows the physical row order of the document table.
                // For example, three rows get 1, 2, 3 even if the grid shows them in another
                // order.
                int recno = 1;
                // Пройти по визуальному документу
                var doc_table1 = visualDoc.GetTable("TAB1");
                // TAB1 is read without a null check here, while TAB2 below is allowed to be
                // absent.
                int doc_row_count1 = doc_table1.GetRowCount();
                for (int i = 0; i < doc_row_count1; i++)
                {
                    doc_table1.GetRow(i).SetValue("TAB1_A1", recno);
                    recno++;
                }

                recno = 1;
                var doc_table2 = visualDoc.GetTable("TAB2");
                // If the document has no TAB2, the count falls back to 0 and the loop does not
                // run.
                int doc_row_count2 = doc_table2?.GetRowCount() ?? 0;
                for (int i = 0; i < doc_row_count2; i++)
                {
                    doc_table2.GetRow(i).SetValue("TAB2_A1", recno);
                    recno++;
                }
            }
            finally
            {
                // Включение пересчета
                visualDoc.Script.isScriptAllow = flag;
            }
        }


        #endregion Шкала прогресса

        #region Расчет

        /// <summary>
        /// Пересчет порядковых номеров строк
        /// </summary>
        private void RecalcRows()
        {
            // By default the method works on TAB1 and its number column; the tab keyed "r3"
            // switches it to TAB2, and any other tab leaves TAB1.
            string tn = "TAB1";
            string rnn = "TAB1_A1";
            System.Data.DataTable td = TAB1;
            if (tcView.ActiveTab.Key == "r3")
            {
                tn = "TAB2";
                rnn = "TAB2_A1";
                td = TAB2;
            }

            // The document rows of both tables are renumbered first, whichever tab is active.
            RecalcDocRows();

            int recno = 1;
            string sort_statement = string.Empty;
            // The cast to the concrete table type is what gives access to HasSort, SortDirection
            // and SortProperty.
            var doc_table = (MELVILIA.Document.Data.DocumentTable)visualDoc.GetTable(tn);
            // With no user sort, rows are numbered in RECNO order. With a sort on, for example,
            // property "tab1_a5" descending, the statement built below becomes "TAB1_A5 DESC".
            if (!doc_table.HasSort)
                sort_statement = "RECNO ASC";
            else
            {
                System.ComponentModel.ListSortDirection sort_direction = doc_table.SortDirection;
                string sort_field = doc_table.SortProperty.Name;
                if (sort_direction == System.ComponentModel.ListSortDirection.Ascending)
                    sort_statement = " ASC";
                else
                    sort_statement = " DESC";
                sort_statement = sort_field.ToUpper() + sort_statement;
            }
            // Select with an empty filter returns the current rows only, so deleted rows get no
            // number. Assigning the number marks each returned row as modified, which later makes
            // it show up in GetChanges.
            foreach (var dr in td.Select(string.Empty, sort_statement))
            {
                dr[rnn] = recno;
                recno++;
            }
        }

        /// <summary>
        /// Получить Максимальную позицию на текущий момент.
        /// </summary>
        private int LastPosition
        {
            // Returns the highest TAB1_A1 value, or 0 for an empty table. For example, the values
            // 1, 4, 2 give 4. Because max starts at 0, negative values also give 0. Every row must
            // hold a value that converts to int, since Convert.ToInt32 throws on DBNull.
            get
            {
                if (this.TAB1.Rows.Count == 0)
                    return 0;
                int max = 0;
                foreach (System.Data.DataRow dr in TAB1.Rows)
                {
                    int val = Convert.ToInt32(dr["TAB1_A1"]);
                    if (val > max) max = val;
                }
                return max;
            }
        }

        /// <summary>
        /// Same scan as LastPosition, but over the RECNO keys of TAB1 instead of the displayed
        /// numbers.
        /// </summary>
        private int LastRecnoPosition
        {
            get
            {
                if (this.TAB1.Rows.Count == 0)
                    return 0;
                int max = 0;
                foreach (System.Data.DataRow dr in TAB1.Rows)
                {
                    int val = Convert.ToInt32(dr["RECNO"]);
                    if (val > max) max = val;
                }
                return max;
            }
        }

        /// <summary>
        /// Highest TAB2_A1 value in TAB2, or 0 when TAB2 has no rows; the same numeric-value rule
        /// applies.
        /// </summary>
        private int LastPosition2
        {
            get
            {
                if (this.TAB2.Rows.Count == 0)
                    return 0;
                int max = 0;
                foreach (System.Data.DataRow dr in TAB2.Rows)
                {
                    int val = Convert.ToInt32(dr["TAB2_A1"]);
                    if (val > max) max = val;
                }
                return max;
            }
        }

        /// <summary>
        /// Highest RECNO in TAB2, or 0 when it has no rows.
        /// </summary>
        private int LastRecnoPosition2
        {
            get
            {
                if (this.TAB2.Rows.Count == 0)
                    return 0;
                int max = 0;
                foreach (System.Data.DataRow dr in TAB2.Rows)
                {
                    int val = Convert.ToInt32(dr["RECNO"]);
                    if (val > max) max = val;
                }
                return max;
            }
        }


        #endregion Расчет

        #region Копирование отчета

        /// <summary>
        /// The getter returns only the stored field; the setter also pushes the mode into both
        /// grids, the header and footer panels and the grid helpers.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return this.readOnly;
            }
            set
            {
                readOnly = value;
                if (readOnly)
                {
                    // CellSelect lets a click select a cell without entering edit mode, so grid
                    // values cannot be typed over in read-only mode; Default restores normal
                    // editing.
                    uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.CellSelect;
                    uGridDocTable2.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.CellSelect;
                }
                else
                {
                    uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.Default;
                    uGridDocTable2.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.Default;
                }

                this.uPHeader.Enabled = !readOnly;
                this.uPFooter.Enabled = !readOnly;
                // The null-conditional calls skip a helper that has not been created.
                this._CtrlGrid?.SetReadOnly(readOnly);
                this._CtrlGrid2?.SetReadOnly(readOnly);
            }
        }

        /// <summary>
        /// This property maps straight to the document script flag. RecalcDocRows and
        /// PostDocumentData restore the value they saved, so a value set here survives those calls.
        /// </summary>
        public override bool AutoCalcDocument
        {
            get
            {
                return this.visualDoc.Script.isScriptAllow;
            }
            set
            {
                this.visualDoc.Script.isScriptAllow = value;
            }
        }

        /// <summary>
        /// The result is exactly what CheckNMonth returns; the month check is the only condition
        /// applied before loading here.
        /// </summary>
        public override bool BeforeLoad1C()
        {
            // Првоерка дат
            if (CheckNMonth())
                return true;
            return false;
        }

        /// <summary>
        /// Пересчитать документ после обновления системных реквизитов.
        /// </summary>
        public override void AfterRefreshSysFields()
        {
            // Пересчет
            if (!ReadOnly)
                visualDoc.Script.OpenDocument();
        }

        /// <summary>
        /// Обновить визуал.
        /// </summary>
        public override void RefreshDocument()
        {
            // Syncing is done only when the form is editable and TAB1 has rows; the repaint at the
            // end runs in every case.
            if (!ReadOnly && TAB1.Rows.Count != 0)
            {
                if (!ReadOnly && MAIN.Rows.Count > 0)
                {
                    // Eight header fields are copied from the visual document into MAIN row 0, and
                    // a missing value is stored as DBNull.
                    MAIN.Rows[0]["FIRM_NAME"] = visualDoc.GetValue("FIRM_NAME") ?? DBNull.Value;
                    MAIN.Rows[0]["PNUM"] = visualDoc.GetValue("PNUM") ?? DBNull.Value;
                    MAIN.Rows[0]["KATOTTG"] = visualDoc.GetValue("KATOTTG") ?? DBNull.Value;
                    MAIN.Rows[0]["REP_DATE"] = visualDoc.GetValue("REP_DATE") ?? DBNull.Value;
                    MAIN.Rows[0]["FIRM_RUKINN"] = visualDoc.GetValue("FIRM_RUKINN") ?? DBNull.Value;
                    MAIN.Rows[0]["FIRM_BUHINN"] = visualDoc.GetValue("FIRM_BUHINN") ?? DBNull.Value;
                    MAIN.Rows[0]["RUK"] = visualDoc.GetValue("RUK") ?? DBNull.Value;
                    MAIN.Rows[0]["BUH"] = visualDoc.GetValue("BUH") ?? DBNull.Value;
                }

                var doc_tbl = visualDoc.GetTable("TAB1");
                int doc_tbl_cnt = doc_tbl.GetRowCount();

                // На всякий случай
                object val;
                // A single row without TAB1_A1 is enough to trigger renumbering. RecalcRows
                // renumbers the table of the active tab, which is TAB1 unless tab "r3" is active.
                bool need_recalc = false;
                foreach (System.Data.DataRow dr in TAB1.Rows)
                {
                    if (dr["TAB1_A1"] == DBNull.Value)
                    {
                        need_recalc = true;
                        break;
                    }
                }

                if (need_recalc)
                    RecalcRows();

                // A row with no RECNO takes its displayed number as its key. For example, TAB1_A1
                // = 5 with RECNO DBNull gives RECNO 5.
                foreach (System.Data.DataRow dr in TAB1.Rows)
                {
                    val = dr["RECNO"];
                    if (val == null || val == DBNull.Value)
                        dr["RECNO"] = dr["TAB1_A1"];
                }

                // The same defaulting is applied to the visual document rows, so both sides carry
                // the RECNO keys that BeginPostData matches on.
                for (int i = 0; i < doc_tbl_cnt; i++)
                {
                    var dr = doc_tbl.GetRow(i);
                    val = dr.GetValue("RECNO");
                    if (val == null || val == DBNull.Value)
                        dr.SetValue("RECNO", dr.GetValue("TAB1_A1"));
                }

            }
            // Invalidate(false) marks only this control for repaint, not its children, and Update
            // paints it at once.
            this.Invalidate(false);
            this.Update();
        }

        #endregion Копирование отчета

        #region Отправка визуального отчета

        public override void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            // A delegate of any other type becomes null through "as", and adding null leaves the
            // handler unchanged.
            this.selectionChangedEventHandler += operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
        }

        public override void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            // Removal uses the same cast, so only a handler of the matching type can be removed.
            this.selectionChangedEventHandler -= operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
        }

        /// <summary>
        /// Отправка визуального отчета
        /// </summary>
        public override void PostDocumentData()
        {
            // The attribute is set on the visual document before any header or row data is written
            // to it.
            visualDoc.SetAttribute("doc_ban_creation_first_row", "1");
            // EndEdit pushes pending editor values into MAIN, and ExitEditMode commits the grid
            // cell being edited, so both reach the DataTables before GetChanges reads them.
            mainDSBS.EndEdit();
            this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            // GetChanges returns null when TAB1 has no added, modified or deleted rows; otherwise
            // it returns a copy that keeps each row's state.
            DataTable dt = TAB1.GetChanges();
            // измениться ли эта таблица
            if (dt != null) // пошла модификация даных
            {
                // StoreSumValues runs only when TAB1 has changes.
                StoreSumValues();
            }
            // MAIN is expected to have a row 0. Only a modified header is written, through the
            // converter for the whole "MAIN" table of docDS; AcceptChanges then clears the
            // Modified state, so the header is not written again until it is edited.
            if (MAIN.Rows[0].RowState == DataRowState.Modified)
            {
                new ZvitInterface.VisualDocDSConverter(this.visualDoc).SetDS("MAIN", this.docDS);
                MAIN.AcceptChanges();
            }
            if (dt != null)
            {
                // The script is turned off so that each SetValue does not start a recalculation;
                // the finally block restores the flag and recalculates once, even if posting
                // throws.
                bool flag = visualDoc.Script.isScriptAllow;
                visualDoc.Script.isScriptAllow = false;
                try
                {
                    var doctbl = visualDoc.GetTable("TAB1");
                    // doc_rc is the index where the next new document row is appended, and it
                    // grows with each insert.
                    int doc_rc = doctbl.GetRowCount();
                    bool posted = true;

                    // Both RECNO maps are rebuilt from the rows the document holds now.
                    BeginPostData();
                    int rno;
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        try
                        {
                            rno = Convert.ToInt32(row["RECNO"]);
                            MELVILIA.Document.Data.IDocumentRow dr;
                            // An unknown RECNO appends a document row and records it, so a later
                            // changed row with the same RECNO updates that row. For example, with
                            // RECNO 1 to 3 present, RECNO 7 is inserted at index 3 and mapped as
                            // 7.
                            if (!_TableMapDic.ContainsKey(rno))
                            {
                                doctbl.InsertRow(doc_rc);
                                doc_rc++;
                                dr = doctbl.GetRow(doc_rc - 1);
                                _TableMapDic[rno] = dr;
                            }
                            else
                                dr = _TableMapDic[rno];

                            // Every column whose name matches a document property is copied, RECNO
                            // included, so a new row gets its key; other columns are ignored.
                            foreach (System.Data.DataColumn col in dt.Columns)
                            {
                                MELVILIA.Document.MetaInfo.PropertyInfo pi = doctbl.GetPropertyByName(col.ColumnName);
                                if (pi != null)
                                    dr.SetValue(pi, row[col]);
                            }
                        }
                        catch { posted = false; }
                    }

                    // Changes are accepted only if every row was posted; otherwise they stay
                    // pending and all of them are sent again on the next post.
                    if (posted)
                        TAB1.AcceptChanges();
                }
                finally
                {
                    EndPostData();
                    visualDoc.Script.isScriptAllow = flag;
                    visualDoc.Script.CalculateDocument();
                }
            }

            this.uGridDocTable2.PerformAction(UltraGridAction.ExitEditMode);
            // A missing TAB2 gives null here, and the whole TAB2 block is skipped.
            dt = TAB2?.GetChanges();
            if (dt != null)
            {
                bool flag = visualDoc.Script.isScriptAllow;
                visualDoc.Script.isScriptAllow = false;
                try
                {
                    var doctbl = visualDoc.GetTable("TAB2");
                    int doc_rc = doctbl.GetRowCount();
                    bool posted = true;

                    BeginPostData();
                    int rno;
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        try
                        {
                            rno = Convert.ToInt32(row["RECNO"]);
                            MELVILIA.Document.Data.IDocumentRow dr;
                            // Same RECNO lookup as for TAB1, using the TAB2 map; unknown keys are
                            // appended after the last TAB2 row.
                            if (!_TableMapDic2.ContainsKey(rno))
                            {
                                doctbl.InsertRow(doc_rc);
                                doc_rc++;
                                dr = doctbl.GetRow(doc_rc - 1);
                                _TableMapDic2[rno] = dr;
                            }
                            else
                                dr = _TableMapDic2[rno];

                            foreach (System.Data.DataColumn col in dt.Columns)
                            {
                                MELVILIA.Document.MetaInfo.PropertyInfo pi = doctbl.GetPropertyByName(col.ColumnName);
                                if (pi != null)
                                    dr.SetValue(pi, row[col]);
                            }
                        }
                        catch { posted = false; }
                    }

                    // As for TAB1, one failed row leaves all TAB2 changes pending.
                    if (posted)
                        TAB2?.AcceptChanges();
                }
                finally
                {
                    EndPostData();
                    visualDoc.Script.isScriptAllow = flag;
                    visualDoc.Script.CalculateDocument();
                }
            }
        }

        /// <summary>
        /// Before rebuilding, the map is created on first use or else emptied, so keys from earlier
        /// documents do not carry over.
        /// </summary>
        private void BeginPostData()
        {
            // Таблица 1
            if (_TableMapDic == null)
            {
                _TableMapDic = new Dictionary<int, MELVILIA.Document.Data.IDocumentRow>();
            }
            else
                _TableMapDic.Clear();

            var doctbl = visualDoc.GetTable("TAB1");
            int doc_rc = doctbl.GetRowCount();
            MELVILIA.Document.MetaInfo.PropertyInfo recno_pi = doctbl.GetPropertyByName("RECNO");
            for (int i = 0; i < doc_rc; i++)
            {
                var dr = doctbl.GetRow(i);
                // A row whose RECNO is null or not an integer gets no map entry, so posting treats
                // its key as absent. With duplicate RECNO values, the last row wins. For example,
                // the value "12" maps key 12.
                var val = dr.GetValue(recno_pi);
                int rno;
                if (val != null)
                {
                    if (int.TryParse(val.ToString(), out rno))
                        _TableMapDic[rno] = dr;
                }
            }

            // Таблица 2
            if (_TableMapDic2 == null)
            {
                _TableMapDic2 = new Dictionary<int, MELVILIA.Document.Data.IDocumentRow>();
            }
            else
                _TableMapDic2.Clear();

            // If the document has no TAB2, the count is 0 and the TAB2 map stays empty, but it is
            // still created.
            var doctbl2 = visualDoc.GetTable("TAB2");
            int doc_rc2 = doctbl2?.GetRowCount() ?? 0;
            MELVILIA.Document.MetaInfo.PropertyInfo recno2_pi = doctbl2?.GetPropertyByName("RECNO");
            for (int i = 0; i < doc_rc2; i++)
            {
                var dr = doctbl2.GetRow(i);
                var val = dr.GetValue(recno2_pi);
                int rno;
                if (val != null)
                {
                    if (int.TryParse(val.ToString(), out rno))
                        _TableMapDic2[rno] = dr;
                }
            }
        }

        /// <summary>
        /// Both maps are set to null, so they exist only between BeginPostData and EndPostData.
        /// Each table block in PostDocumentData rebuilds both maps.
        /// </summary>
        private void EndPostData()
        {
            // Таблица 1
            if (_TableMapDic != null)
            {
                _TableMapDic.Clear();
            }
            _TableMapDic = null;

            // Таблица 2
            if (_TableMapDic2 != null)
            {
                _TableMapDic2.Clear();
            }
            _TableMapDic2 = null;
        }

        /// <summary>
        /// Получить строку документа по отображаемой позиции
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="doc_row_count"></param>
        /// <param name="doc_table"></param>
        /// <returns></returns>
        private MELVILIA.Document.Data.IDocumentRow GetDocumentRow(int pos, int doc_row_count, MELVILIA.Document.Data.IDocumentTable doc_table)
        {
            // Searches linearly for the first row whose RECNO equals pos and returns null when
            // there is no match. For example, pos 3 with RECNO values 1, 3, 3 returns the second
            // row. A RECNO value that does not convert to int throws.
            int rc;
            for (int i = 0; i < doc_row_count; i++)
            {
                var dr = doc_table.GetRow(i);
                var val = dr.GetValue("RECNO");
                if (val != null)
                {
                    rc = Convert.ToInt32(val);
                    if (rc == pos)
                        return dr;
                }
            }
            return null;
        }

        #endregion Отправка визуального отчета

        #region System fields

        /// <summary>
        /// Обновляет дополнительные поля
        /// </summary>
        /// <param name="ds"></param>
        public override void RefreshSysFields(DataSet ds)
        {
            // Only the first row of the first table in ds is used, and ds must contain it. MAIN
            // gets a new row if it is empty, and only columns that MAIN also has are copied.
            DataRow dr = ds.Tables[0].Rows[0];
            DataRow doc_dr;
            if (MAIN.Rows.Count < 1)
            {
                doc_dr = MAIN.NewRow();
                MAIN.Rows.Add(doc_dr);
            }
            else
                doc_dr = MAIN.Rows[0];

            foreach (DataColumn col in ds.Tables[0].Columns)
            {
                if (MAIN.Columns.Contains(col.ColumnName))
                    doc_dr[col.ColumnName] = dr[col.ColumnName];
            }

            // StoreFizData runs after the header values have been copied into MAIN.
            StoreFizData();

            // Ниже нужно перенумеровать строки, так чтобы раскладка строк визуального документа совпало с раскладкой док документа.
            // Реализовано для 4 дод, все табл док. документов (визуальных документов разные)
            if (CurDocFlags == ZvitInterface.DocFlags.None)
            {
                // Grid rows are renumbered 1, 2, 3... in the order the grid shows them, and each
                // old RECNO is mapped to its new number. For example, displayed RECNO values 4, 1,
                // 7 become 1, 2, 3 with the map {4:1, 1:2, 7:3}. A repeated old RECNO makes
                // Dictionary.Add throw.
                int cnt = 1;
                // Перенумеровать строки таблицы 1
                Dictionary<int, int> recnoMap = new Dictionary<int, int>();

                foreach (var row in this.uGridDocTable.Rows)
                {
                    int oldrecno = Convert.ToInt32(row.Cells["RECNO"].Value);
                    row.Cells["RECNO"].Value = cnt;
                    row.Cells["TAB1_A1"].Value = cnt;
                    recnoMap.Add(oldrecno, cnt);
                    cnt++;
                    // Update commits the changed cell values to the underlying data row.
                    row.Update();
                }

                // Обновить соответствующие значения врерменном документе
                MELVILIA.Document.Data.IDocumentTable doc_table = visualDoc.GetTable("TAB1");
                int doc_rc = doc_table.GetRowCount();
                // Document rows whose old RECNO is in the map get the same new RECNO and number;
                // rows with unmapped keys are left as they are.
                for (int i = 0; i < doc_rc; i++)
                {
                    MELVILIA.Document.Data.IDocumentRow doc_row = doc_table.GetRow(i);
                    int oldrecno = Convert.ToInt32(doc_row.GetValue("RECNO"));
                    if (recnoMap.ContainsKey(oldrecno))
                    {
                        doc_row.SetValue("RECNO", recnoMap[oldrecno]);
                        doc_row.SetValue("TAB1_A1", recnoMap[oldrecno]);
                    }
                }
                // На всякий случай накатываем сортировку
                doc_table.Sort("RECNO", MELVILIA.Report.Control.SortType.Desc);
                // After the two sorts, the document table is ordered by RECNO ascending, matching
                // the grid's new numbering.
                doc_table.Sort("RECNO", MELVILIA.Report.Control.SortType.Asc);
            }
        }

        #endregion System fields

        #region Операции со старым документом

        /// <summary>
        /// Корректировочные операции со старым документом. 
        /// Срабатывает, если проверка в операции "CopyReport" выявила, что необходима корректировка
        /// </summary>
        public override void OpenCellDictionary()
        {
            // Нет параметров корректирующих
        }

        #endregion Операции со старым документом
    }
}
