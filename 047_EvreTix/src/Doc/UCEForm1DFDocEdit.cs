/*
 * Builds and drives an editor for a document with a grid table TAB1 and a single-row header table
 * MAIN. CreateEForm is the only shown way to fill the control: it fixes up the document's TAB1
 * rows with scripts off, then binds the grid to TAB1 of the document's DataSet. It then sets up
 * the grid columns and four sum rows, binds the header and footer editors to MAIN, and sets the
 * status combo from the document flags. FDocData, visualDoc and docDS are set only there, and
 * TAB1, MAIN, BindMainTableData and RecalcRows all depend on them. If any row had no TAB1_A1
 * position, both tables are renumbered at the end.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;
namespace EvreTix.Doc
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public partial class UCEForm1DFDocEdit : System.Windows.Forms.UserControl, ZvitClientInterface.IDocEFormOperation
    {
        #region variables
        /// <summary>
        /// Created in the constructor around uGridDocTable, so it exists before CreateEForm binds
        /// any data.
        /// </summary>
        private ZvitClientInterface.GridController _CtrlGrid;
        private System.Data.DataTable pilgTable;
        private MELVILIA.Report.Control.ReportOperationEnabledEventHandler selectionChangedEventHandler;
        /// <summary>
        /// Backing field of ReadOnly.
        /// </summary>
        private bool readOnly;
        /// <summary>
        /// Set by CreateEForm; BindMainTableData reads the template CHARCODE from it to choose
        /// which editors are shown and bound.
        /// </summary>
        private ZvitInterface.ZDocumentImplData FDocData;
        /// <summary>
        /// Document instance whose TAB1 rows are edited directly with scripts suspended; its
        /// property lookups decide which optional MAIN columns get bound.
        /// </summary>
        private MELVILIA.Document.VisualDocument visualDoc;
        /// <summary>
        /// DataSet holding the "TAB1" and "MAIN" tables; while it is null, reading TAB1 or MAIN
        /// throws NullReferenceException.
        /// </summary>
        private System.Data.DataSet docDS;
        private Dictionary<int, MELVILIA.Document.Data.IDocumentRow> _TableMapDic;
        #endregion

        #region controls
        private System.ComponentModel.IContainer components;
        #endregion

        #region Construction
        /// <summary>
        /// Конструктор
        /// </summary>
        public UCEForm1DFDocEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Must follow InitializeComponent, because uGridDocTable is only created there.
            _CtrlGrid = new ZvitClientInterface.GridController(this.uGridDocTable);
        }
        #endregion

        /// <summary>
        /// DataTableCollection's name indexer returns null when the DataSet has no table with this
        /// name.
        /// </summary>
        public System.Data.DataTable TAB1
        {
            get
            {
                return this.docDS.Tables["TAB1"];
            }
        }

        /// <summary>
        /// Used as a one-row table: SetPageCount and every header binding work on its first row.
        /// </summary>
        public System.Data.DataTable MAIN
        {
            get
            {
                return this.docDS.Tables["MAIN"];
            }
        }

        /// <summary>
        /// Write-only: stores the value in KA of MAIN's first row and commits the pending edit on
        /// mainDSBS, so the bound page-number editor shows it; it throws if MAIN has no rows.
        /// </summary>
        public int SetPageCount {
            set {
                MAIN.Rows[0]["KA"] = value;
                mainDSBS.EndEdit();
            }
        }


        /// <summary>
        /// Factory that fills a new control from document data; the public constructor alone leaves
        /// docDS null, so TAB1 and MAIN would throw.
        /// </summary>
        public static UCEForm1DFDocEdit CreateEForm(ZvitInterface.ZDocumentImplData doc_data)
        {
            UCEForm1DFDocEdit res = new UCEForm1DFDocEdit();
            res.FDocData = doc_data;
            res.visualDoc = doc_data.GetDocumentInstance();
            MELVILIA.Document.Data.IDocumentTable documentTable = res.visualDoc.GetTable("TAB1");
            int rowCount = documentTable.GetRowCount();
            bool need_recalc = false;
            // The current script setting is saved so the finally block can restore it even if a
            // row access throws; with scripts off, SetValue below does not run document scripts.
            bool scriptAllow = res.visualDoc.Script.isScriptAllow;
            try
            {
                res.visualDoc.Script.isScriptAllow = false;
                for (int index = 0; index < rowCount; ++index)
                {
                    var row1 = documentTable.GetRow(index);
                    // An empty TAB1_A81 gets the placeholder "-".
                    if (string.IsNullOrEmpty(row1.GetStringValue("TAB1_A81")))
                        row1.SetValue("TAB1_A81", "-");
                    // The flag latches on the first row with an empty TAB1_A1 position, so the
                    // check stops after that; the renumbering itself runs after all binding is
                    // done.
                    if (!need_recalc && string.IsNullOrEmpty(row1.GetStringValue("TAB1_A1")))
                        need_recalc = true;
                }
            }
            finally
            {
                res.visualDoc.Script.isScriptAllow = scriptAllow;
            }
            // docDS must be assigned here, before res.TAB1 is read on the next line.
            res.docDS = doc_data.GetDocumentDS();
            res.uGridDocTable.DataSource = res.TAB1;
            res.uGridDocTable.DataBind();
            res.LoadDPACdValues();
            // For each column: three key columns are hidden, only TAB1_OZNAKA gets row summaries,
            // TAB1_A1 and TAB1_A21 become read-only, and every column shows the ink button.
            foreach (UltraGridColumn c in res.uGridDocTable.DisplayLayout.Bands[0].Columns)
            {
                if (c.Key == "CARDCODE" || c.Key == "RECNO" || c.Key == "CODE")
                {
                    c.Hidden = true;
                }

                if (c.Key == "TAB1_OZNAKA")
                {
                    c.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
                }

                if (c.Key == "TAB1_A1" || c.Key == "TAB1_A21")
                {
                    // TAB1_A1 holds the row position that RecalcRows writes, so users cannot type
                    // it.
                    c.CellActivation = Activation.NoEdit;
                }
                c.ShowInkButton = ShowInkButton.Always;
            }

            UltraGridBand band = res.uGridDocTable.DisplayLayout.Bands[0];
            // Clears any summaries already on the band, so only the four added below are shown.
            band.Summaries.Clear();

            // Each summary sums one column and is drawn under that same column with two decimals,
            // e.g. 100.5 and 20 display as 120.50.
            SummarySettings summarySettings = 
                    band.Summaries.Add("TAB1_A3SUM", SummaryType.Sum, null, band.Columns["TAB1_A3"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB1_A3"]);
            summarySettings.DisplayFormat = "{0:0.00}";
            summarySettings.ToolTipText = "Сумма виплаченого доходу";

            SummarySettings summarySettings31 =
                    band.Summaries.Add("TAB1_A31SUM", SummaryType.Sum, null, band.Columns["TAB1_A31"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB1_A31"]);
            summarySettings31.DisplayFormat = "{0:0.00}";
            summarySettings31.ToolTipText = "Сумма нарахованого доходу";

            SummarySettings summarySettings4 =
                    band.Summaries.Add("TAB1_A4SUM", SummaryType.Sum, null, band.Columns["TAB1_A4"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB1_A4"]);
            summarySettings4.DisplayFormat = "{0:0.00}";
            summarySettings4.ToolTipText = "Сумма утриманого перерахованого податку";

            SummarySettings summarySettings41 =
                    band.Summaries.Add("TAB1_A41SUM", SummaryType.Sum, null, band.Columns["TAB1_A41"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB1_A41"]);
            summarySettings41.DisplayFormat = "{0:0.00}";
            summarySettings41.ToolTipText = "Сумма утриманого нарахованого податку";

            res.StoreMainTableData();
            res.BindMainTableData();
            res.InitOznPilgTable();

            // The F0203 bit of the flags decides whether the oznaka field is enabled.
            var docFlags = res.CurDocFlags;
            res.EnableOznakaField((ZvitInterface.DocFlags.F0203 & docFlags) != 0);
            // The handler is detached while the combo is filled from the flags, so that
            // programmatic change does not run uComboEdStatus_ValueChanged; it is reattached right
            // after.
            res.uComboEdStatus.ValueChanged -= res.uComboEdStatus_ValueChanged;
            res.FlagsToStatusCombo(docFlags);
            res.uComboEdStatus.ValueChanged += res.uComboEdStatus_ValueChanged;
            res.StoreDocFlags(ref docFlags);
            // The status combo is shown only in the modern view.
            if (!ZvitClientInterface.Client.Globals.ModernView)
                res.uComboEdStatus.Visible = false;

            #region recalc after test versions
            // After renumbering, AcceptChanges marks the TAB1 rows Unchanged, so the new positions
            // are not left as pending edits.
            if (need_recalc)
            {
                res.RecalcRows();
                res.TAB1.AcceptChanges();
            }
            #endregion
            return res;
        }

        #region Support methods


        /// <summary>
        /// Binds header and footer editors to MAIN with OnPropertyChanged, so each edit is written
        /// to the row at once. Control.DataBindings.Add throws if the same property is bound twice,
        /// so this must run only once per control.
        /// </summary>
        private void BindMainTableData()
        {
            if (mainDSBS == null)
                mainDSBS = new BindingSource();
            mainDSBS.DataSource = MAIN;
            uTextEditorPageNum.DataBindings.Add(new Binding("Text", mainDSBS.DataSource, "KA" , true, DataSourceUpdateMode.OnPropertyChanged));
            uTextEditorRowCount.DataBindings.Add(new Binding("Text", mainDSBS.DataSource, "KK", true, DataSourceUpdateMode.OnPropertyChanged));
            uTextEditorFizNum.DataBindings.Add(new Binding("Text", mainDSBS.DataSource, "KF", true, DataSourceUpdateMode.OnPropertyChanged));
            uTextEditorRukINN.DataBindings.Add(new Binding("Text", mainDSBS.DataSource, "RUKINN", true, DataSourceUpdateMode.OnPropertyChanged));
            uTextEditorRukName.DataBindings.Add(new Binding("Text", mainDSBS.DataSource, "RUK", true, DataSourceUpdateMode.OnPropertyChanged));
            uTextEditorRukTel.DataBindings.Add(new Binding("Text", mainDSBS.DataSource, "RUKTELS", true, DataSourceUpdateMode.OnPropertyChanged));
            uTextEditorBuhInn.DataBindings.Add(new Binding("Text", mainDSBS.DataSource, "BUHINN", true, DataSourceUpdateMode.OnPropertyChanged));
            uTextEditorBuhName.DataBindings.Add(new Binding("Text", mainDSBS.DataSource, "BUH", true, DataSourceUpdateMode.OnPropertyChanged));
            uTextEditorBuhTel.DataBindings.Add(new Binding("Text", mainDSBS.DataSource, "BUHTELS", true, DataSourceUpdateMode.OnPropertyChanged));
            // Optional columns are bound only when the document defines the property, because
            // binding to a missing column would fail.
            if (visualDoc.GetPropertyInfoByName("FIZINN") != null)
            {
                uTextEditorFizInn.DataBindings.Add(new Binding("Text", mainDSBS.DataSource, "FIZINN", true, DataSourceUpdateMode.OnPropertyChanged));
            }

            if (visualDoc.GetPropertyInfoByName("N9") != null)
            {
                // N2 shows two decimals with group separators of the current culture, e.g. 1234.5
                // shows as 1,234.50 in an English culture.
                uTextEditorSum.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "N9", true, DataSourceUpdateMode.OnPropertyChanged) { FormattingEnabled = true, FormatString = "N2" });
            }

            if (visualDoc.GetPropertyInfoByName("FIZ_OS") != null)
            {
                uTextEditorFizName.DataBindings.Add(new Binding("Text", mainDSBS.DataSource, "FIZ_OS", true, DataSourceUpdateMode.OnPropertyChanged));
            }
            if (visualDoc.GetPropertyInfoByName("PHON") != null)
            {
                uTextEditorFizTel.DataBindings.Add(new Binding("Text", mainDSBS.DataSource, "PHON", true, DataSourceUpdateMode.OnPropertyChanged));
            }
            // For PSH, PS and PN, an empty editor writes DBNull back to the row, and a DBNull
            // value shows as empty text.
            Binding col1 = new Binding("Text", mainDSBS.DataSource, "PSH", true, DataSourceUpdateMode.OnPropertyChanged);
            col1.DataSourceNullValue = DBNull.Value;
            col1.NullValue = string.Empty;
            uTextEditorWorkStaff.DataBindings.Add(col1);
            Binding col2 = new Binding("Text", mainDSBS.DataSource, "PS", true, DataSourceUpdateMode.OnPropertyChanged);
            col2.DataSourceNullValue = DBNull.Value;
            col2.NullValue = string.Empty;
            uTextEditorCombiningJobs.DataBindings.Add(col2);
            Binding col3 = new Binding("Text", mainDSBS.DataSource, "PN", true, DataSourceUpdateMode.OnPropertyChanged);
            col3.DataSourceNullValue = DBNull.Value;
            col3.NullValue = string.Empty;
            uTextEditorPortion.DataBindings.Add(col3);
            Binding col5 = new Binding("Value", mainDSBS.DataSource, "REP_DATE", true, DataSourceUpdateMode.OnPropertyChanged);
            uDateTimeEditor.DataBindings.Add(col5);
            // Template J0500102 hides the individual's code and the sum field; every other
            // template renames ultraLabel2.
            if (FDocData.FTmpl.FTmplData.CHARCODE == "J0500102")
            {
                uTextEditorFizInn.Visible = false;

                uTextEditorSum.Visible = false;
                ultraLabel17.Visible = false;
            }
            else
            {
                ultraLabel2.Text = "Працювало за ЦПД";
            }
            // These four templates hide the sum field and its label.
            if (FDocData.FTmpl.FTmplData.CHARCODE == "J0500104" ||
                FDocData.FTmpl.FTmplData.CHARCODE == "F0500104" ||
                FDocData.FTmpl.FTmplData.CHARCODE == "J0500105" ||
                FDocData.FTmpl.FTmplData.CHARCODE == "F0500105")
            {
                uTextEditorSum.Visible = false;
                ultraLabel17.Visible = false;
            }

            // Only templates J0500105 and F0500105 show part II; the else branch hides it along
            // with the EDR field and ultraLabel29.
            if(FDocData.FTmpl.FTmplData.CHARCODE == "J0500105" ||
                FDocData.FTmpl.FTmplData.CHARCODE == "F0500105")
            {
                utxtDPAEDR.Visible = false;
                // TA3_1 and TA3_2 lose their mask and format so they can hold a fixed text filled
                // with "X". They are left disabled, read-only and unbound.
                umeTA3_1.EditAs = EditAsType.Text;
                umeTA3_1.FormatString = null;
                umeTA3_1.InputMask = null;
                umeTA3_1.Enabled = false;
                umeTA3_1.Text = "        X";
                umeTA3_1.ReadOnly = true;
                umeTA3_2.EditAs = EditAsType.Text;
                umeTA3_2.FormatString = null;
                umeTA3_2.InputMask = null;
                umeTA3_2.Enabled = false;
                umeTA3_2.Text = "        X";
                umeTA3_2.ReadOnly = true;
                // The remaining part II editors are bound by Value to the MAIN columns of the same
                // name.
                umeTA3_3.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA3_3", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA3_4.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA3_4", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA4_1.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA4_1", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA4_2.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA4_2", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA4_3.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA4_3", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA4_4.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA4_4", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA31_1.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA31_1", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA31_2.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA31_2", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA31_3.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA31_3", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA31_4.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA31_4", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA41_1.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA41_1", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA41_2.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA41_2", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA41_3.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA41_3", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA41_4.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA41_4", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA31_5.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA31_5", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA31_6.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA31_6", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA3_5.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA3_5", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA3_6.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA3_6", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA41_5.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA41_5", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA41_6.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA41_6", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA4_5.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA4_5", true, DataSourceUpdateMode.OnPropertyChanged));
                umeTA4_6.DataBindings.Add(new Binding("Value", mainDSBS.DataSource, "TA4_6", true, DataSourceUpdateMode.OnPropertyChanged));
                ultraLabel29.Visible = false;
                ultraLabel1.Text = "Працювало за труд. догов.";
                this.gbPartII.Text = "Розділ ІІ. Оподаткування процентів, виграшів (призів) у лотерею та військовий збір";
            }
            else
            {
                gbPartII.Visible = false;
                this.utxtDPAEDR.Visible = false;
                this.ultraLabel29.Visible = false;
            }
        }

        /// <summary>
        /// Writes positions 1..n into TAB1_A1 in document row-index order, with scripts suspended
        /// and restored as in CreateEForm; e.g. three rows get 1, 2 and 3.
        /// </summary>
        private void RecalcDocRows()
        {
            int newPos = 1;
            bool scriptFlag = visualDoc.Script.isScriptAllow;
            try
            {
                visualDoc.Script.isScriptAllow = false;
                MELVILIA.Document.Data.IDocumentTable viTable = visualDoc.GetTable("TAB1");
                int count = viTable.GetRowCount();
                for (int i = 0; i < count; i++)
                {
                    viTable.GetRow(i).SetValue("TAB1_A1", newPos);
                    newPos++;
                }
            }
            finally
            {
                visualDoc.Script.isScriptAllow = scriptFlag;
            }
        }

        /// <summary>
        /// First numbers the document table, then renumbers the DataTable TAB1 in its visible
        /// order. That order is the document table's sort if one is set, otherwise RECNO ascending.
        /// </summary>
        private void RecalcRows()
        {

            RecalcDocRows();

            int newPos = 1;
            string order = string.Empty;
            // The cast assumes GetTable returns a DocumentTable; any other IDocumentTable would
            // throw InvalidCastException.
            MELVILIA.Document.Data.DocumentTable dtable = (MELVILIA.Document.Data.DocumentTable)visualDoc.GetTable("TAB1");
            if (!dtable.HasSort)
            {
                order = "RECNO ASC";
            }
            else
            {
                ListSortDirection sortDir = dtable.SortDirection;
                string sortName = dtable.SortProperty.Name;
                if (sortDir == ListSortDirection.Ascending)
                {
                    order = " ASC";
                }
                else
                {
                    order = " DESC";
                }
                // The sort property name is upper-cased and joined with the direction, e.g. a
                // descending sort on tab1_a3 gives "TAB1_A3 DESC".
                order = sortName.ToUpper() + order;
            }
            // Select with an empty filter returns the current rows only, so deleted rows get no
            // position.
            var rows = TAB1.Select("", order);

            foreach (var row in rows)
            {
                row["TAB1_A1"] = newPos;
                newPos++;
            }
        }

        /// <summary>
        /// Highest TAB1_A1 among non-deleted rows; it is 0 for an empty table or one whose rows are
        /// all deleted. Example: positions 1, 3 and 2 with the row holding 3 deleted give 2.
        /// </summary>
        private int LastPosition
        {
            get
            {
                if (TAB1.Rows.Count == 0)
                {
                    return 0;
                }
                int maxPos = 0;
                foreach (DataRow row in TAB1.Rows)
                {
                    // Deleted rows are skipped because reading a field of a deleted DataRow throws
                    // DeletedRowInaccessibleException.
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    // Convert.ToInt32 expects each live row to hold a numeric TAB1_A1; DBNull here
                    // throws InvalidCastException.
                    int recPos = Convert.ToInt32(row["TAB1_A1"]);
                    if (recPos > maxPos)
                    {
                        maxPos = recPos;
                    }
                }
                return maxPos;
            }
        }

        /// <summary>
        /// Same scan as LastPosition, but over RECNO, giving the highest record number among live
        /// rows, or 0.
        /// </summary>
        private int LastRecnoPosition
        {
            get
            {
                if (TAB1.Rows.Count == 0)
                {
                    return 0;
                }
                int maxPos = 0;
                foreach (DataRow row in TAB1.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    int recPos = Convert.ToInt32(row["RECNO"]);
                    if (recPos > maxPos)
                    {
                        maxPos = recPos;
                    }
                }
                return maxPos;
            }
        }
        /// <summary>
        /// Форма только для чтения 
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            // Read-only mode makes a cell click select the whole row and disables the header and
            // footer panels; clearing it restores the default click action and enables both
            // panels.
            set
            {
                readOnly = value;
                if (readOnly)
                {
                    uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
                }
                else
                {
                    uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.Default;
                }

                uPHeader.Enabled = !readOnly;
                uPFooter.Enabled = !readOnly;
            }

        }
        #endregion

        /// <summary>
        /// Matches 5 to 10 digits, or two of the listed Cyrillic capitals followed by six digits,
        /// e.g. "12345" or "АБ123456"; the anchors reject any extra characters.
        /// </summary>
        private readonly string regexPatternINN = @"^([0-9]{5,10}|[АБВГДЕЄЖЗИІКЛМНОПРСТУФХЦЧШЩЮЯ]{2}[0-9]{6})$";
    }
}
