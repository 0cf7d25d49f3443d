/*
 * A Windows Forms control that edits one document: a MAIN table whose first row is bound to text
 * and date editors, and a TAB1 table shown through two grids bound to the same table, each hiding
 * a different set of columns. CreateEForm builds a working instance by attaching the document
 * data, binding both grids, filling the lookup combos from reference book tables, and binding the
 * header row. Edits stay in the DataSet until PostDocumentData copies MAIN and the changed TAB1
 * rows into the visual document. AddTableRow and DeleteTableRow change the DataSet and the visual
 * document together, and rows in the two are matched by their TAB1_AA number, not by position.
 * Pressing F3 or an editor button opens a reference book picker, which writes the chosen code and
 * name into the active grid row.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Doc;

public partial class UCEFormDCZDocEdit : UserControl, IDocEFormOperation, IDisposable
{
    /// <summary>
    /// Callback list supplied by the host through SetCallBackChanged; both AfterEnterEditMode
    /// handlers invoke it to report which commands apply to the cell being edited.
    /// </summary>
    private MELVILIA.Report.Control.ReportOperationEnabledEventHandler selectionChangedEventHandler;

    /// <summary>
    /// Backs ReadOnly; the setter also enables or disables the whole control.
    /// </summary>
    private bool readOnly;

    /// <summary>
    /// Source handed to CreateEForm; its card data gives the period date that picks the citizen
    /// category list and the creation date copied into MAIN.
    /// </summary>
    private ZDocumentImplData FDocData;

    /// <summary>
    /// Visual document model kept in step with TAB1 by PostDocumentData, AddTableRow and
    /// DeleteTableRow; its rows are found by their TAB1_AA value through GetDocumentRow.
    /// </summary>
    private VisualDocument visualDoc;

    /// <summary>
    /// DataSet holding the MAIN and TAB1 tables that the grids and editors are bound to.
    /// </summary>
    private DataSet docDS;

    /// <summary>
    /// Set by the grids' Enter handlers; ShowProfSpr reads it to choose which grid, which column
    /// pair and which reference book to use.
    /// </summary>
    private bool isFirstGridFocused;

    private IContainer components;

    private Infragistics.Win.Misc.UltraPanel uPHeader;

    private Infragistics.Win.Misc.UltraPanel uPBody;

    private UltraTextEditor uTextEditorCombiningJobs;

    private Infragistics.Win.Misc.UltraLabel ultraLabel2;

    private InputGrid uGrid2DocTable;

    private UltraTextEditor uTextEditorProf;

    private UltraTextEditor uTextEditorKOATU;

    /// <summary>
    /// BindingSource over MAIN; PostDocumentData calls EndEdit on it before reading the state of
    /// MAIN's first row.
    /// </summary>
    private BindingSource mainDSBS;

    private UltraDateTimeEditor uDateTimeEditor;

    private Infragistics.Win.Misc.UltraLabel ultraLabel3;

    private Splitter GridSplitter;

    private InputGrid uGrid1DocTable;

    private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDSProfType;

    private UltraCombo ultraComboCitizenCategory;

    private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDSCitizenCategory;

    private UltraCombo ultraComboCondSocialService;

    private UltraCombo ultraComboDopPersonCharacter;

    private UltraCombo ultraComboWorkingConditions;

    private UltraCombo ultraComboOperatingConditions;

    private UltraCombo ultraComboWorkCharacters;

    private UltraCombo ultraComboProfType;

    private UltraCombo ultraComboEducationalLevel;

    private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDSEducationalLevel;

    private UltraComboEditor ultraComboEditorEducationalLevel;

    private UltraComboEditor ultraComboEditorProfType;

    private UltraComboEditor ultraComboEditorWorkingConditions;

    private UltraComboEditor ultraComboEditorWorkCharacters;

    private UltraComboEditor ultraComboEditorOperatingConditions;

    /// <summary>
    /// Citizen category source used instead of ultraDSCitizenCategory when the card's period date
    /// is on or after the cutoff checked in CreateEForm.
    /// </summary>
    private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDSCitizenCategory_1011;

    private Infragistics.Win.Misc.UltraLabel ultraLabel4;

    private Infragistics.Win.Misc.UltraLabel ultraLabel1;

    private UltraTextEditor utxtTel;

    private UltraTextEditor utxtPIB;

    public UCEFormDCZDocEdit()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Looked up by name on each access, so it reflects whatever table docDS holds at that moment.
    /// </summary>
    public DataTable TAB1
    {
        get
        {
            return this.docDS.Tables["TAB1"];
        }
    }

    /// <summary>
    /// Header table; this control reads and writes only its first row.
    /// </summary>
    public DataTable MAIN
    {
        get
        {
            return this.docDS.Tables["MAIN"];
        }
    }

    /// <summary>
    /// Accepted and ignored; this form has no pages.
    /// </summary>
    public int SetPageCount
    {
        set
        {
        }
    }

    public void SetControls(Action<Control.ControlCollection> setControls)
    {
    }

    /// <summary>
    /// Factory that must be used instead of the bare constructor, because only this path sets
    /// FDocData, visualDoc and docDS, which almost every other member uses.
    /// </summary>
    public static UCEFormDCZDocEdit CreateEForm(ZDocumentImplData doc_data)
    {
        UCEFormDCZDocEdit uCEFormDCZDocEdit = new UCEFormDCZDocEdit();
        uCEFormDCZDocEdit.FDocData = doc_data;
        uCEFormDCZDocEdit.visualDoc = doc_data.GetDocumentInstance();
        uCEFormDCZDocEdit.docDS = doc_data.GetDocumentDS();
        uCEFormDCZDocEdit.uGrid2DocTable.DataSource = uCEFormDCZDocEdit.TAB1;
        uCEFormDCZDocEdit.uGrid2DocTable.DataBind();
        uCEFormDCZDocEdit.uGrid1DocTable.DataSource = uCEFormDCZDocEdit.TAB1;
        uCEFormDCZDocEdit.uGrid1DocTable.DataBind();
        // Columns are enumerated after DataBind so the band holds TAB1's columns. The first grid
        // hides the keys listed below. TAB1_AA stays visible but disabled in both grids, because
        // it is the number that PostDocumentData and DeleteTableRow use to find the matching
        // visual document row.
        ColumnEnumerator enumerator = uCEFormDCZDocEdit.uGrid1DocTable.DisplayLayout.Bands[0].Columns.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                UltraGridColumn current = enumerator.Current;
                if (current.Key == "TAB1_A9" || current.Key == "TAB1_A10" || current.Key == "TAB1_A11" || current.Key == "TAB1_A17" || current.Key == "TAB1_A12" || current.Key == "TAB1_A18" || current.Key == "TAB1_A19" || current.Key == "TAB1_A13" || current.Key == "TAB1_A14" || current.Key == "TAB1_A15" || current.Key == "TAB1_A16" || current.Key == "TAB1_A20" || current.Key == "TAB1_MROB" || current.Key == "TAB1_SPECPROF" || current.Key == "TAB1_VACCNF")
                {
                    current.Hidden = true;
                }
                else
                {
                    if (current.Key == "TAB1_AA")
                    {
                        current.CellActivation = Activation.Disabled;
                    }
                    current.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
                }
            }
        }
        finally
        {
            // Disposes the enumerator if it supports IDisposable, which is what a foreach loop
            // would also do.
            IDisposable disposable = enumerator as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        // The second grid hides a different list of columns. TAB1_A16 and TAB1_A18 to TAB1_A20 are
        // hidden in both grids.
        enumerator = uCEFormDCZDocEdit.uGrid2DocTable.DisplayLayout.Bands[0].Columns.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                UltraGridColumn current2 = enumerator.Current;
                if (current2.Key == "TAB1_A1" || current2.Key == "TAB1_A2" || current2.Key == "TAB1_A16" || current2.Key == "TAB1_A18" || current2.Key == "TAB1_A19" || current2.Key == "TAB1_A20" || current2.Key == "TAB1_A3" || current2.Key == "TAB1_A4" || current2.Key == "TAB1_A5" || current2.Key == "TAB1_A6" || current2.Key == "TAB1_A7" || current2.Key == "TAB1_A8" || current2.Key == "TAB1_NUMVAC" || current2.Key == "TAB1_EURO2012")
                {
                    current2.Hidden = true;
                }
                else
                {
                    if (current2.Key == "TAB1_AA")
                    {
                        current2.CellActivation = Activation.Disabled;
                    }
                    current2.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
                }
            }
        }
        finally
        {
            IDisposable disposable2 = enumerator as IDisposable;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
        }
        // Runs before HideGridEditorCollumns so the two combos already have data sources with
        // CHECK, NAME and NUM columns.
        uCEFormDCZDocEdit.InitAndBindAllRefBook();
        // Cards whose period date is on or after the cutoff get the alternative category list;
        // earlier cards get the original one.
        if (uCEFormDCZDocEdit.FDocData.FCardData.PERDATE >= new DateTime(2011, 10, 1))
        {
            uCEFormDCZDocEdit.ultraComboCitizenCategory.DataSource = uCEFormDCZDocEdit.ultraDSCitizenCategory_1011;
        }
        else
        {
            uCEFormDCZDocEdit.ultraComboCitizenCategory.DataSource = uCEFormDCZDocEdit.ultraDSCitizenCategory;
        }
        uCEFormDCZDocEdit.ultraComboCitizenCategory.DisplayLayout.Bands[0].Override.AllowColSizing = AllowColSizing.Free;
        // Free sizing followed by auto-resize to the visible rows lets the drop-down columns fit
        // their content.
        uCEFormDCZDocEdit.ultraComboCitizenCategory.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows);
        uCEFormDCZDocEdit.HideGridEditorCollumns(uCEFormDCZDocEdit.ultraComboDopPersonCharacter);
        uCEFormDCZDocEdit.ultraComboDopPersonCharacter.DisplayLayout.Bands[0].Override.AllowColSizing = AllowColSizing.Free;
        uCEFormDCZDocEdit.ultraComboDopPersonCharacter.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows);
        uCEFormDCZDocEdit.HideGridEditorCollumns(uCEFormDCZDocEdit.ultraComboCondSocialService);
        uCEFormDCZDocEdit.ultraComboCondSocialService.DisplayLayout.Bands[0].Override.AllowColSizing = AllowColSizing.Free;
        uCEFormDCZDocEdit.ultraComboCondSocialService.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows);
        // MAIN must already hold a row here, because Rows[0] throws when the table is empty. The
        // date is set before BindMainTableData so the date editor shows it from the start.
        uCEFormDCZDocEdit.MAIN.Rows[0]["MY_DATE"] = doc_data.FCardData.CRTDATE;
        uCEFormDCZDocEdit.BindMainTableData();
        return uCEFormDCZDocEdit;
    }

    /// <summary>
    /// Leaves only CHECK, NAME and NUM visible in a combo's drop-down and hides every other column
    /// of the bound reference table. The combo needs a data source first, or Bands[0] has no
    /// columns to hide.
    /// </summary>
    private void HideGridEditorCollumns(UltraCombo comboEditor)
    {
        ColumnEnumerator enumerator = comboEditor.DisplayLayout.Bands[0].Columns.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                UltraGridColumn current = enumerator.Current;
                if (current.Key == "CHECK" || current.Key == "NAME" || current.Key == "NUM")
                {
                    current.Hidden = false;
                }
                else
                {
                    current.Hidden = true;
                }
            }
        }
        finally
        {
            IDisposable disposable = enumerator as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }

    /// <summary>
    /// Loads reference tables from the IRefBook service. The first two tables get a boolean CHECK
    /// column that defaults to false and is moved to ordinal 0 so it shows first. The next three
    /// start from an empty schema, receive a FULLNAME expression column, and only then take in the
    /// data through Merge, so every merged row gets a computed label. For example, NUM "12" and
    /// NAME "Clerk" give "12 Clerk".
    /// </summary>
    private void InitAndBindAllRefBook()
    {
        IRefBook refBook = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
        DataTable sprTable = refBook.GetSprTable("HBNAVUKU");
        DataColumn column = new DataColumn("CHECK", typeof(bool));
        column.DefaultValue = false;
        sprTable.Columns.Add(column);
        sprTable.Columns["CHECK"].SetOrdinal(0);
        this.ultraComboDopPersonCharacter.DataSource = sprTable;
        DataTable sprTable2 = refBook.GetSprTable("HBDCZ2");
        DataColumn column2 = new DataColumn("CHECK", typeof(bool));
        column2.DefaultValue = false;
        sprTable2.Columns.Add(column2);
        sprTable2.Columns["CHECK"].SetOrdinal(0);
        this.ultraComboCondSocialService.DataSource = sprTable2;
        DataTable sprTableSchema = refBook.GetSprTableSchema("HBROBTYPE");
        // The column is added only when the schema lacks it, but the expression is set either way,
        // so an existing FULLNAME also becomes computed.
        if (!sprTableSchema.Columns.Contains("FULLNAME"))
        {
            DataColumn column3 = new DataColumn("FULLNAME", typeof(string));
            sprTableSchema.Columns.Add(column3);
        }
        sprTableSchema.Columns["FULLNAME"].Expression = "NUM + ' ' + NAME";
        sprTableSchema.Merge(refBook.GetSprTable("HBROBTYPE"));
        this.ultraComboEditorOperatingConditions.DataSource = sprTableSchema;
        DataTable sprTableSchema2 = refBook.GetSprTableSchema("HBDCZ1");
        if (!sprTableSchema2.Columns.Contains("FULLNAME"))
        {
            DataColumn column4 = new DataColumn("FULLNAME", typeof(string));
            sprTableSchema2.Columns.Add(column4);
        }
        sprTableSchema2.Columns["FULLNAME"].Expression = "NUM + ' ' + NAME";
        sprTableSchema2.Merge(refBook.GetSprTable("HBDCZ1"));
        this.ultraComboEditorWorkCharacters.DataSource = sprTableSchema2;
        DataTable sprTableSchema3 = refBook.GetSprTableSchema("HBPRACYA");
        if (!sprTableSchema3.Columns.Contains("FULLNAME"))
        {
            DataColumn column5 = new DataColumn("FULLNAME", typeof(string));
            sprTableSchema3.Columns.Add(column5);
        }
        sprTableSchema3.Columns["FULLNAME"].Expression = "NUM + ' ' + NAME";
        sprTableSchema3.Merge(refBook.GetSprTable("HBPRACYA"));
        this.ultraComboEditorWorkingConditions.DataSource = sprTableSchema3;
    }

    /// <summary>
    /// Creates the BindingSource if none exists, then binds four editors to MAIN columns with
    /// formatting enabled so values convert to and from the editors' types. Bindings are added
    /// rather than replaced, and WinForms allows only one binding per property, so this must run
    /// once per control.
    /// </summary>
    private void BindMainTableData()
    {
        if (this.mainDSBS == null)
        {
            this.mainDSBS = new BindingSource();
        }
        this.mainDSBS.DataSource = this.MAIN;
        this.uTextEditorCombiningJobs.DataBindings.Add(new Binding("Text", this.mainDSBS.DataSource, "N1", true));
        this.utxtPIB.DataBindings.Add(new Binding("Text", this.mainDSBS.DataSource, "VIK", true));
        this.utxtTel.DataBindings.Add(new Binding("Text", this.mainDSBS.DataSource, "TEL_V", true));
        this.uDateTimeEditor.DataBindings.Add(new Binding("Value", this.mainDSBS.DataSource, "MY_DATE", true));
    }

    /// <summary>
    /// Writes 1..n into TAB1_AA of the visual document rows in index order; three rows get 1, 2 and
    /// 3.
    /// </summary>
    private void RecalcDocRows()
    {
        int num = 1;
        IDocumentTable table = this.visualDoc.GetTable("TAB1");
        int rowCount = table.GetRowCount();
        for (int i = 0; i <= rowCount - 1; i++)
        {
            table.GetRow(i).SetValue("TAB1_AA", num);
            num++;
        }
    }

    /// <summary>
    /// Renumbers the visual document and TAB1 each in its own row order. They stay matched because
    /// DeleteTableRow removes the same rows from both before calling this.
    /// </summary>
    private void RecalcRows()
    {
        this.RecalcDocRows();
        int num = 1;
        foreach (object obj in this.TAB1.Rows)
        {
            ((DataRow)obj)["TAB1_AA"] = num;
            num++;
        }
    }

    /// <summary>
    /// Largest TAB1_AA in TAB1, or 0 when the table is empty or no row matches. For example, rows
    /// numbered 1, 2 and 5 give 5, and AddTableRow then uses 6.
    /// </summary>
    private int LastPosition
    {
        get
        {
            int result;
            if (this.TAB1.Rows.Count == 0)
            {
                result = 0;
            }
            else
            {
                // The MAX aggregate can match several rows that share the highest number; the last
                // match is taken.
                DataRow[] array = this.TAB1.Select("TAB1_AA=MAX(TAB1_AA)");
                if (array.Length > 0)
                {
                    result = Convert.ToInt32(array[array.Length - 1]["TAB1_AA"]);
                }
                else
                {
                    result = 0;
                }
            }
            return result;
        }
    }

    public bool ReadOnly
    {
        get
        {
            return this.readOnly;
        }
        set
        {
            this.readOnly = value;
            // The whole control, grids included, is disabled while ReadOnly is true.
            base.Enabled = (!this.readOnly);
        }
    }

    public bool AutoCalcDocument
    {
        get
        {
            return this.visualDoc.Script.isScriptAllow;
        }
        set
        {
            // Only false is forwarded to the script; setting true leaves the script flag
            // unchanged.
            if (!value)
            {
                this.visualDoc.Script.isScriptAllow = value;
            }
        }
    }

    public void RefreshDocument()
    {
        // Invalidates this control without its children and then paints it at once, instead of
        // waiting for the message loop.
        base.Invalidate(false);
        base.Update();
    }

    public void SetCallBackChanged(Delegate operation_enabled_delegate)
    {
        // A delegate of another type becomes null through the as cast, and combining with null
        // leaves the list unchanged.
        this.selectionChangedEventHandler += operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
    }

    public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
    {
        this.selectionChangedEventHandler -= operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
    }

    /// <summary>
    /// Moves pending edits into the visual document. MAIN is copied as a whole, and each changed
    /// TAB1 row is copied column by column into the visual row with the same TAB1_AA number.
    /// </summary>
    public void PostDocumentData()
    {
        this.mainDSBS.EndEdit();
        // Rows taken out with Rows.Remove are detached, not marked Deleted, so they do not appear
        // in this change set.
        DataTable changes = this.TAB1.GetChanges();
        // MAIN is copied only when its first row is Modified.
        if (this.MAIN.Rows[0].RowState == DataRowState.Modified)
        {
            VisualDocDSConverter visualDocDSConverter = new VisualDocDSConverter(this.visualDoc);
            visualDocDSConverter.SetDS("MAIN", this.docDS);
        }
        if (changes != null)
        {
            IDocumentTable table = this.visualDoc.GetTable("TAB1");
            int rowCount = table.GetRowCount();
            foreach (DataRow dataRow in changes.Rows)
            {
                // A changed row with no matching number is appended at the end. For example, with
                // 3 visual rows and TAB1_AA 4, InsertRow(3) runs, rowCount becomes 4, and row
                // index 3 is filled.
                int pos = Convert.ToInt32(dataRow["TAB1_AA"]);
                IDocumentRow documentRow = this.GetDocumentRow(pos, rowCount, table);
                if (documentRow == null)
                {
                    table.InsertRow(rowCount);
                    rowCount++;
                    documentRow = table.GetRow(rowCount - 1);
                }
                // Every column of the change set is copied, not only the edited ones.
                foreach (DataColumn dataColumn in changes.Columns)
                {
                    documentRow.SetValue(dataColumn.ColumnName, dataRow[dataColumn]);
                }
            }
            // Accepting here means the next post carries only later edits.
            this.TAB1.AcceptChanges();
        }
    }

    /// <summary>
    /// Linear scan that returns the first visual row whose TAB1_AA equals pos, skipping null
    /// values; it returns null when none matches. With duplicate numbers the lowest index wins.
    /// </summary>
    private IDocumentRow GetDocumentRow(int pos, int doc_row_count, IDocumentTable doc_table)
    {
        int i = 0;
        while (i < doc_row_count)
        {
            IDocumentRow row = doc_table.GetRow(i);
            object value = row.GetValue("TAB1_AA");
            IDocumentRow result;
            if (value != null && Convert.ToInt32(value) == pos)
            {
                result = row;
            }
            else
            {
                i++;
                continue;
            }
            return result;
        }
        return null;
    }

    /// <summary>
    /// Copies the first row of ds's first table into MAIN's first row, one column at a time for
    /// columns both tables share; extra columns on either side are ignored. It creates MAIN's row
    /// when the table is empty, as it is after ClearDocument. ds.Tables[0] must contain a row.
    /// </summary>
    public void RefreshSysFields(DataSet ds)
    {
        DataRow dataRow = ds.Tables[0].Rows[0];
        DataRow dataRow2;
        if (this.MAIN.Rows.Count < 1)
        {
            dataRow2 = this.MAIN.NewRow();
            this.MAIN.Rows.Add(dataRow2);
        }
        else
        {
            dataRow2 = this.MAIN.Rows[0];
        }
        foreach (DataColumn dataColumn in ds.Tables[0].Columns)
        {
            if (this.MAIN.Columns.Contains(dataColumn.ColumnName))
            {
                dataRow2[dataColumn.ColumnName] = dataRow[dataColumn.ColumnName];
            }
        }
    }

    public void OpenCellDictionary()
    {
    }

    /// <summary>
    /// Appends a row to TAB1 and to the visual document, both numbered LastPosition + 1. The change
    /// snapshot is taken first: if nothing was pending, the new row is accepted at once, since the
    /// visual document already has it. Otherwise the new row stays Added and PostDocumentData later
    /// finds it by its number.
    /// </summary>
    public void AddTableRow()
    {
        DataTable changes = this.TAB1.GetChanges();
        DataRow dataRow = this.TAB1.NewRow();
        int num = this.LastPosition + 1;
        dataRow["TAB1_AA"] = num;
        this.TAB1.Rows.Add(dataRow);
        IDocumentTable table = this.visualDoc.GetTable("TAB1");
        // Inserting at the current count appends; the returned index addresses the new row.
        int rowIndex = table.InsertRow(table.GetRowCount());
        table.GetRow(rowIndex).SetValue("TAB1_AA", num);
        if (changes == null)
        {
            this.TAB1.AcceptChanges();
        }
    }

    public void EditTableRow()
    {
    }

    /// <summary>
    /// Deletes from the focused grid, or from the first grid when the second one is not focused.
    /// The targets are the active row plus the rows of selected cells and selected rows, each
    /// counted once.
    /// </summary>
    public void DeleteTableRow()
    {
        bool flag = false;
        UltraGrid activeGrid = this.uGrid1DocTable;
        if (this.uGrid2DocTable.Focused)
        {
            activeGrid = this.uGrid2DocTable;
        }
        List<DataRow> rows = new List<DataRow>();
        SelectedCellsCollection selectedCells = activeGrid.Selected.Cells;
        SelectedRowsCollection selectedRows = activeGrid.Selected.Rows;
        if (activeGrid.ActiveRow != null)
        {
            rows.Add(((DataRowView)activeGrid.ActiveRow.ListObject).Row);
        }
        foreach (UltraGridCell cell in selectedCells)
        {
            DataRow dataRow = ((DataRowView)cell.Row.ListObject).Row;
            if (!rows.Contains(dataRow))
            {
                rows.Add(dataRow);
            }
        }
        foreach (UltraGridRow ultraGridRow in selectedRows)
        {
            DataRow dataRow2 = ((DataRowView)ultraGridRow.ListObject).Row;
            if (!rows.Contains(dataRow2))
            {
                rows.Add(dataRow2);
            }
        }
        List<DataRow> list = new List<DataRow>();
        DataTable changes = null;
        if (rows.Count > 0)
        {
            // Rows that had unsaved edits are recorded before deletion so those rows keep their
            // changed state after renumbering below.
            changes = this.TAB1.GetChanges();
            if (changes != null)
            {
                foreach (DataRow dataRow3 in this.TAB1.Rows)
                {
                    if (dataRow3.RowState != DataRowState.Unchanged)
                    {
                        list.Add(dataRow3);
                    }
                }
            }
        }
        // The visual row count is read again for each row because every removal shrinks it. A TAB1
        // row is removed only when its visual row was found, so a row without a counterpart stays
        // in the grid.
        IDocumentTable table = this.visualDoc.GetTable("TAB1");
        foreach (DataRow dataRow4 in rows)
        {
            int pos = Convert.ToInt32(dataRow4["TAB1_AA"]);
            int rowCount = table.GetRowCount();
            IDocumentRow documentRow = this.GetDocumentRow(pos, rowCount, table);
            if (documentRow != null)
            {
                table.RemoveRow(documentRow.RowIndex);
                this.TAB1.Rows.Remove(dataRow4);
                flag = true;
            }
        }
        // After a removal both tables are renumbered; rows 1, 2 and 3 with row 2 deleted become 1
        // and 2.
        if (flag)
        {
            this.RecalcRows();
            foreach (DataRow dataRow5 in this.TAB1.Rows)
            {
                // The row itself is matched, so the row that was edited stays dirty after a shift.
                if (!list.Contains(dataRow5))
                {
                    dataRow5.AcceptChanges();
                }
            }
        }
    }

    public void CalcDocument()
    {
    }

    public void SetFocus()
    {
        // Focus goes to the second grid, which also sets isFirstGridFocused to false through its
        // Enter handler.
        this.uGrid2DocTable.Focus();
    }

    public void CheckDocument()
    {
    }

    public void ErrorListSelectedIndexChanged(string field_name, int? line)
    {
    }

    /// <summary>
    /// Any data-type error in either grid is shown with one fixed message; other error types keep
    /// their default text.
    /// </summary>
    private void uGridDocTable_Error(object sender, ErrorEventArgs e)
    {
        if (e.ErrorType == ErrorType.Data)
        {
            e.ErrorText = "Неправильний формат даних";
        }
    }

    private void uGrid1DocTable_AfterEnterEditMode(object sender, EventArgs e)
    {
        UltraGridColumn column = this.uGrid1DocTable.ActiveCell.Column;
        // The name and code columns enable the lookup command in the first grid.
        bool lookupColumn = column.Key == "TAB1_A1" || column.Key == "TAB1_A2";
        bool hasRows = this.TAB1.Rows.Count > 0;
        // The flags are passed in this order: lookup column, a constant true, and whether TAB1 has
        // rows.
        this.selectionChangedEventHandler.Invoke(null, new MELVILIA.Report.Control.DocOperationEnabledEventArgs(lookupColumn, true, hasRows));
    }

    private void uGrid2DocTable_AfterEnterEditMode(object sender, EventArgs e)
    {
        UltraGridColumn column = this.uGrid2DocTable.ActiveCell.Column;
        // These are the same columns on which uGrid2DocTable_KeyDown opens a picker with F3.
        bool lookupColumn = column.Key == "TAB1_MROB" || column.Key == "TAB1_A11" || column.Key == "TAB1_A17" || column.Key == "TAB1_A13";
        bool hasRows = this.TAB1.Rows.Count > 0;
        this.selectionChangedEventHandler.Invoke(null, new MELVILIA.Report.Control.DocOperationEnabledEventArgs(lookupColumn, true, hasRows));
    }

    private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
    {
        string key = e.Cell.Column.Key;
        DataRow row = ((DataRowView)this.uGrid2DocTable.ActiveRow.ListObject).Row;
    }

    private void uTextEditorKOATU_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
        this.ShowKoatuSpr();
    }

    /// <summary>
    /// Looks up a KOATU2001 record using the second grid's active cell value as the search text.
    /// Only a result with more than one field is applied, and then its NUM replaces the cell value.
    /// </summary>
    private void ShowKoatuSpr()
    {
        UltraGridCell activeCell = this.uGrid2DocTable.ActiveCell;
        string text = activeCell.Value.ToString();
        Dictionary<string, object> record = FormZvitSpr.GetRecord(RefBookType.KOATU2001, text);
        if (record.Count > 1)
        {
            activeCell.Value = record["NUM"];
        }
    }

    private void uTextEditorProf_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
        this.ShowProfSpr();
    }

    /// <summary>
    /// The first grid fills code TAB1_A2 and name TAB1_A1 from KLPROF. The second grid fills code
    /// TAB1_A11 and name TAB1_A17, taking the book from TAB1_SPECPROF: 1 selects KLSSKR, any other
    /// number selects KLPROF, and an empty value selects KLSSKR.
    /// </summary>
    private void ShowProfSpr()
    {
        string text = string.Empty;
        UltraGridCell activeGridCell;
        string target;
        string colname;
        RefBookType id;
        if (this.isFirstGridFocused)
        {
            activeGridCell = this.uGrid1DocTable.ActiveCell;
            target = "TAB1_A2";
            colname = "TAB1_A1";
            id = RefBookType.KLPROF;
        }
        else
        {
            activeGridCell = this.uGrid2DocTable.ActiveCell;
            target = "TAB1_A11";
            colname = "TAB1_A17";
            if (!string.IsNullOrEmpty(activeGridCell.Row.Cells["TAB1_SPECPROF"].Value.ToString()))
            {
                id = ((Convert.ToInt32(activeGridCell.Row.Cells["TAB1_SPECPROF"].Value) == 1) ? RefBookType.KLSSKR : RefBookType.KLPROF);
            }
            else
            {
                id = RefBookType.KLSSKR;
            }
        }
        // On the code column the cell's current value is the search text; on any other column the
        // row's code cell is used. For example, F3 on TAB1_A17 searches by TAB1_A11.
        if (activeGridCell.Column.Key == target)
        {
            text = activeGridCell.Value.ToString();
        }
        else
        {
            text = activeGridCell.Row.Cells[target].Value.ToString();
        }
        Dictionary<string, object> record = FormZvitSpr.GetRecord(id, text);
        // A result with at most one field is treated as no choice and changes nothing.
        if (record.Count > 1)
        {
            if (id == RefBookType.KLSSKR)
            {
                activeGridCell.Row.Cells[target].Value = record["NUM"];
            }
            else
            {
                activeGridCell.Row.Cells[target].Value = record["NUM"];
            }
            activeGridCell.Row.Cells[colname].Value = record["NAME"];
        }
    }

    public bool FormVisible
    {
        get
        {
            return base.Visible;
        }
        set
        {
            base.Visible = value;
        }
    }

    private void uGrid2DocTable_Enter(object sender, EventArgs e)
    {
        this.isFirstGridFocused = false;
    }

    private void uGrid1DocTable_Enter(object sender, EventArgs e)
    {
        this.isFirstGridFocused = true;
    }

    private void uGrid1DocTable_KeyDown(object sender, KeyEventArgs e)
    {
        Keys keyData = e.KeyData;
        Keys keys = Keys.F3;
        // F3 opens the profession picker only on the first grid's code or name column.
        if (keyData == keys && this.uGrid1DocTable.ActiveCell != null && (this.uGrid1DocTable.ActiveCell.Column.Key == "TAB1_A2" || this.uGrid1DocTable.ActiveCell.Column.Key == "TAB1_A1"))
        {
            this.ShowProfSpr();
        }
    }

    private void uGrid2DocTable_KeyDown(object sender, KeyEventArgs e)
    {
        Keys keyData = e.KeyData;
        Keys keys = Keys.F3;
        if (keyData == keys && this.uGrid2DocTable.ActiveCell != null)
        {
            // F3 on the code or name column opens the profession picker; F3 on TAB1_MROB or
            // TAB1_A13 opens the KOATU picker.
            if (this.uGrid2DocTable.ActiveCell.Column.Key == "TAB1_A11" || this.uGrid2DocTable.ActiveCell.Column.Key == "TAB1_A17")
            {
                this.ShowProfSpr();
                return;
            }
            if (this.uGrid2DocTable.ActiveCell.Column.Key == "TAB1_MROB" || this.uGrid2DocTable.ActiveCell.Column.Key == "TAB1_A13")
            {
                this.ShowKoatuSpr();
            }
        }
    }

    public void SortTableRows()
    {
    }

    public void SaveSortTable()
    {
    }

    public bool SaveDoc()
    {
        // Always returns false; saving is not done by this control.
        return false;
    }

    /// <summary>
    /// Drops the callback list and the document references. After this, the members that use docDS
    /// or visualDoc throw until a new instance is built with CreateEForm.
    /// </summary>
    public void ReleaseAllEvent()
    {
        Delegate.RemoveAll(this.selectionChangedEventHandler, this.selectionChangedEventHandler);
        this.selectionChangedEventHandler = null;
        this.docDS = null;
        this.visualDoc = null;
        this.FDocData = null;
    }

    public void UpdateMenu()
    {
    }

    public void FilterOn()
    {
    }

    public void FilterOff()
    {
    }

    public void Find()
    {
    }

    /// <summary>
    /// Empties the visual document and every DataSet table, MAIN included, so MAIN has no row until
    /// RefreshSysFields adds one.
    /// </summary>
    public void ClearDocument()
    {
        this.visualDoc.Clear();
        foreach (object obj in this.docDS.Tables)
        {
            ((DataTable)obj).Clear();
        }
    }

    public bool DefaultMenuProc(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
        return false;
    }

    public void DeactivateEFormMenu()
    {
    }

    public void ActivateEFormMenu()
    {
    }

    public void RefreshEFormMenu()
    {
    }

    public bool DocFlagsChanged(ref DocFlags docFlags)
    {
        // Always returns false and leaves docFlags unchanged.
        return false;
    }
}
