/*
 * A WinForms control that edits a document's "TAB1" rows in an Infragistics grid and keeps two
 * stores in step: the DataSet table bound to the grid, and the visual document's own "TAB1" table,
 * with rows matched through the RECNO column. CreateEForm builds the control, gives RECNO values
 * to rows that lack one, binds and configures the columns for the period and form code, and only
 * then subscribes TableNewRow and RowChanged, which copy each added or changed DataSet row into
 * the document. Grid events check edited values and fill rows from the physpersons and hbpfu04
 * pickers. A registered callback receives the active cell. SaveDoc sends pending changes through
 * IContribution and recomputes the checksum. ReleaseAllEvent detaches the handlers and drops the
 * document references, so it must be the last call. The shared field currentCollName, written
 * before each commit, limits which column the change mirror copies.
 */
using System;
using System.Collections.Generic;
using ZvitClientInterface;
using ZvitInterface;
using System.Windows.Forms;
using EvreTix.Properties;
using System.Data;
using MELVILIA.Document.MetaInfo;
using EvreTix.TELDANEX.MothlyPersonification;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using MELVILIA.Document.Data;
using MELVILIA.Document;
using ZvitClientInterface.Client;
using ZvitShared;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.TELDANEX.Contribution.UGrids
{
  /// <summary>
  /// The host drives the control through IDocEFormOperation. Some of those members do nothing or
  /// return a fixed value, and CreateEForm is the only place that fills the document fields, so any
  /// other route to an instance leaves TAB1, MAIN and visualDoc unusable.
  /// </summary>
  public class UCBSVGrid : UserControl, IDocEFormOperation
  {
    /// <summary>
    /// Key of the column being committed. When it is non-empty, TAB1_RowChanged copies only that
    /// column into the document row. When it is null or empty, it copies every column except ROWNUM
    /// and CARDCODE. Each code path that changes cells sets it before calling EndEdit, so a wrong
    /// value here silently skips columns in the document.
    /// </summary>
    private string currentCollName;
    /// <summary>
    /// Callback chain filled by SetCallBackChanged. AfterEnterEditMode invokes it directly, so at
    /// least one callback must be registered before any cell enters edit mode.
    /// </summary>
    private MELVILIA.Report.Control.ReportOperationEnabledEventHandler selectionChangedEventHandler;
    /// <summary>
    /// Backing flag for ReadOnly. Only the true case changes grid styles.
    /// </summary>
    private bool readOnly;
    /// <summary>
    /// Source of PERTYPE, PERDATE, FormCode and FCardCode. SaveDoc also writes the new checksum
    /// back into its FCtrlSum.
    /// </summary>
    private ZDocumentImplData FDocData;
    /// <summary>
    /// Document model whose "TAB1" table mirrors the DataSet table. It also supplies the script
    /// switch, the page row count and the error list.
    /// </summary>
    private MELVILIA.Document.VisualDocument visualDoc;
    /// <summary>
    /// DataSet from GetDocumentDS. The TAB1 and MAIN properties look up their tables in it by name.
    /// </summary>
    private DataSet docDS;
    /// <summary>
    /// Wraps the grid for filtering, search and saved column layout. It is created in the
    /// constructor because it needs the grid instance.
    /// </summary>
    private readonly GridController _CtrlGrid;
    /// <summary>
    /// Built from the card's period type and date. PerDate gives the month whose day count bounds
    /// the day columns, and the same object supplies FormatINN, AskForDelete and
    /// EndGreatedThanStart.
    /// </summary>
    private MonthPersMain mnthPersMain;
    /// <summary>
    /// Cache filled on first use by the iContribution property.
    /// </summary>
    private IContribution contrib;
    private IReps reps;
    /// <summary>
    /// Together with curSortIndicator, remembers the last sort state so that AfterSortChange can
    /// detect a third click on the same header.
    /// </summary>
    private UltraGridColumn curSortedColumn;
    private SortIndicator curSortIndicator;
    private System.ComponentModel.IContainer components;
    private ZvitClientInterface.InputGrid uGridDocTable;
    private UltraDataSource udsSeason;
    private UltraDropDown ultraDropDown1;
    /// <summary>
    /// Text of the cell's value when it was activated. BeforeCellDeactivate compares against it to
    /// skip validation when nothing changed. DBNull is stored as an empty string.
    /// </summary>
    string strCellVal = string.Empty;

    /// <summary>
    /// InitializeComponent must run first because it creates uGridDocTable, which the
    /// GridController wraps.
    /// </summary>
    public UCBSVGrid()
    {
      this.InitializeComponent();
      _CtrlGrid = new GridController(uGridDocTable);
      Client.Globals.MainWindow.ApplySubSysSubColor(ZvitInterface.SubSystems.Reports, this);
    }

    /// <summary>
    /// Ignores the supplied action. The control's layout comes only from InitializeComponent.
    /// </summary>
    public void SetControls(Action<Control.ControlCollection> setControls)
    {
    }

    /// <summary>
    /// Looked up by name on every access. It throws NullReferenceException while docDS is null,
    /// which is before CreateEForm assigns it and after ReleaseAllEvent clears it.
    /// </summary>
    public System.Data.DataTable TAB1
    {
      get { return docDS.Tables["TAB1"]; }
    }

    public System.Data.DataTable MAIN
    {
      get { return docDS.Tables["MAIN"]; }
    }

    /// <summary>
    /// Factory that sets up the control. It marks the document as CreateRO, numbers the document
    /// rows, gets the DataSet, binds the grid, configures the columns, and attaches the DataTable
    /// handlers last. That order keeps the setup writes out of the document mirror.
    /// </summary>
    public static UCBSVGrid CreateEForm(ZDocumentImplData doc_data)
    {
      UCBSVGrid frm = new UCBSVGrid();
      doc_data.EnableOp = ZvitInterface.EnableOperations.CreateRO;
      frm.FDocData = doc_data;
      frm.visualDoc = doc_data.GetDocumentInstance();
      MELVILIA.Document.Data.IDocumentTable iDoctable = frm.visualDoc.GetTable("TAB1");
      // Number of days in the period month. It becomes the upper bound of START_DT and STOP_DT.
      int count;

      {
        // First pass: nextRecNo ends one above the highest RECNO present, or 0 when none is set.
        // For example, rows with RECNO 0, 3 and null give nextRecNo 4, and the null row then gets
        // 4.
        int iRowCount = iDoctable.GetRowCount();
        int nextRecNo = 0;

        for (int i = 0; i < iRowCount; i++)
        {
          object recNo = iDoctable.GetRow(i).GetValue("RECNO");
          if (recNo != null && Convert.ToInt32(recNo) >= nextRecNo)
            nextRecNo = Convert.ToInt32(recNo) + 1;
        }

        for (int i = 0; i < iRowCount; i++)
        {
          MELVILIA.Document.Data.IDocumentRow row = iDoctable.GetRow(i);

          // Document rows without RECNO get the next unused number so the RECNO lookup in
          // GetDocumentRow can find each of them. DataSet rows still without RECNO get 0 below.
          if (row.GetValue("RECNO") == null)
            row.SetValue("RECNO", nextRecNo++);
        }
      }

      // Taken after the document rows are numbered. The grid binds to this DataSet, not to the
      // document table.
      frm.docDS = doc_data.GetDocumentDS();
      
      // TAB1_RowChanged, GetDocumentRow lookups and LastPosition convert RECNO with
      // Convert.ToInt32, which fails on DBNull. Filling every row here keeps those conversions
      // working.
      foreach(DataRow row in frm.TAB1.Rows) 
			{
        if (row["RECNO"] == DBNull.Value)
          row["RECNO"] = 0;
			}
      
      // Binding has to come before the column setup, because the grid columns exist only once the
      // bound table supplies them.
      frm.uGridDocTable.DataSource = frm.TAB1;
      frm.uGridDocTable.DataBind();
      // The period type and date come from the card data. PerDate then drives every day-of-month
      // bound below and in the row-filling code.
      frm.mnthPersMain = new MonthPersMain((ZvitInterface.EPeriodType)frm.FDocData.FCardData.PERTYPE, frm.FDocData.FCardData.PERDATE);
      count = DateTime.DaysInMonth(frm.mnthPersMain.PerDate.Year, frm.mnthPersMain.PerDate.Month);
      // Suspends grid painting while the columns are configured. The matching EndUpdate follows
      // the summaries.
      frm.uGridDocTable.BeginUpdate();
      // CODE, CARDCODE, RECNO and ROWNUM are bookkeeping columns. RECNO links grid rows to
      // document rows, and ROWNUM is filled by ReCalcTable.
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"].Hidden = true;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ROWNUM"].Hidden = true;
      // UKR_GROMAD is shown as a check box in the first visible position.
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.Caption = "Громадянин України";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Style = ColumnStyle.CheckBox;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.VisiblePosition = 0;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = "ІПН";
      // NUMIDENT, LN, NM and FTN use edit buttons with ActivateOnly, so the user cannot type into
      // them. Their values come from the physpersons picker in uGridDocTable_ClickCellButton,
      // opened by the button or by F3.
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = ColumnStyle.EditButton;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellButtonAppearance.ImageBackground = Resources.Dots;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].MaxLength = 10;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = 1;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellActivation = Activation.ActivateOnly;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = "Прізвище";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = ColumnStyle.EditButton;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellButtonAppearance.ImageBackground = Resources.Dots;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = 2;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellActivation = Activation.ActivateOnly;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = "Ім'я";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = ColumnStyle.EditButton;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellButtonAppearance.ImageBackground = Resources.Dots;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = 3;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellActivation = Activation.ActivateOnly;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = "По батькові";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = ColumnStyle.EditButton;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellButtonAppearance.ImageBackground = Resources.Dots;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = 4;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellActivation = Activation.ActivateOnly;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Width = 150;
      // C_PID has an edit button but no ActivateOnly, so it can be typed (up to 8 characters) or
      // picked from hbpfu04.
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].Header.Caption = "Спецстаж";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].Style = ColumnStyle.EditButton;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].CellButtonAppearance.ImageBackground = Resources.Dots;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].MaxLength = 8;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].Header.VisiblePosition = 5;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].Width = 130;
      // START_DT and STOP_DT take two digits in the range 1..count. In a 30-day month, for
      // example, 31 is rejected through CellDataError.
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.Caption = "Початок";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaskInput = "99";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].PromptChar = ' ';
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MinValue = 1;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaxValue = count;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.VisiblePosition = 6;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Width = 100;

      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Header.Caption = "Кінець";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MaskInput = "99";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].PromptChar = ' ';
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MinValue = 1;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MaxValue = count;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Header.VisiblePosition = 7;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Width = 90;
      // DAYS accepts 0..99 here. BeforeCellDeactivate then also limits it to the inclusive
      // start–stop span.
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["DAYS"].Header.Caption = "Кількість днів";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["DAYS"].MaskInput = "99";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["DAYS"].PromptChar = ' ';
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["DAYS"].MinValue = 0;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["DAYS"].MaxValue = 99;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["DAYS"].Header.VisiblePosition = 8;
      // HH is capped at 248 and MM at 60. CellDataError uses the same bounds in its messages.
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["HH"].Header.Caption = "Кількість годин";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["HH"].MaskInput = "999";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["HH"].PromptChar = ' ';
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["HH"].MaxValue = 248; 
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["HH"].MinValue = 0;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["HH"].Header.VisiblePosition = 9;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["MM"].Header.Caption = "Кількість хвилин";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["MM"].MaskInput = "99";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["MM"].PromptChar = ' ';
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["MM"].MaxValue = 60;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["MM"].MinValue = 0;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["MM"].Header.VisiblePosition = 10;

      // NORMZ is hidden when the period date is on or after DTContributionFrom09_11 or the form
      // code is 11767. Otherwise it is edited as 0..999. Its position is set in both cases.
      if (frm.FDocData.FCardData.PERDATE >= ZvitInterface.ContibutionFunc.DTContributionFrom09_11 || frm.FDocData.FormCode == 11767)
      {
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMZ"].Hidden = true;
      }
      else
      {
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMZ"].Header.Caption = "Кількість нормо-змін";
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMZ"].MaskInput = "999";
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMZ"].PromptChar = ' ';
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMZ"].MaxValue = 999;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMZ"].MinValue = 0;
      }
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMZ"].Header.VisiblePosition = 11;

      // For the listed form codes, the norm is split into three numeric columns (days, hours,
      // minutes) and the single NORMA column is hidden. All other form codes keep the free-text
      // NORMA column and hide the three parts.
      if (frm.FDocData.FormCode == 13129 || frm.FDocData.FormCode == 13153 || frm.FDocData.FormCode == 13430 || frm.FDocData.FormCode == 13438 || frm.FDocData.FormCode == 16159 || frm.FDocData.FormCode == 16199 || frm.FDocData.FormCode == 19772 || frm.FDocData.FormCode == 19781)
      {
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA"].Hidden = true;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].Header.Caption = "Норма днів";
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].MaskInput = "99";
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].PromptChar = ' ';
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].MinValue = 0;
        // The day-norm upper bound equals count, the number of days in the period month.
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].MaxValue = DateTime.DaysInMonth(frm.mnthPersMain.PerDate.Year, frm.mnthPersMain.PerDate.Month);
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].Width = 70;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].Header.VisiblePosition = 12;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].Header.Caption = "Норма годин";
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].MaskInput = "999";
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].PromptChar = ' ';
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].MaxValue = 248;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].MinValue = 0;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].Width = 70;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].Header.VisiblePosition = 13;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].Header.Caption = "Норма хвилин";
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].MaskInput = "99";
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].PromptChar = ' ';
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].MaxValue = 60;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].MinValue = 0;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].Width = 70;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].Header.VisiblePosition = 14;
      }
      else
      {
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].Hidden = true;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].Hidden = true;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].Hidden = true;
        // NORMA is free text of up to 6 characters. BeforeCellDeactivate turns it into a number.
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA"].Header.Caption = "Норма";
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA"].MaxLength = 6;
        frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA"].Header.VisiblePosition = 12;
      }
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUM_NAK"].Header.Caption = "№ наказу про атестацію";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUM_NAK"].MaxLength = 8;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUM_NAK"].Header.VisiblePosition = 15;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["DT_NAK"].Header.Caption = "Дата наказу про атестацію";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["DT_NAK"].Style = ColumnStyle.Date;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["DT_NAK"].Format = "dd.MM.yyyy";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["DT_NAK"].Header.VisiblePosition = 16;
      // SEAZON is chosen from ultraDropDown1, whose data source udsSeason lists the codes 1 to 3.
      // The string bounds "1".."3" match those codes, so a typed value outside them raises
      // CellDataError.
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].Header.Caption = "Ознака сезону";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].Style = ColumnStyle.DropDownList;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].ValueList = frm.ultraDropDown1;
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].MaskInput = "a";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].MinValue = "1";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].MaxValue = "3";
      frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].Header.VisiblePosition = 17;

      // Form codes below 16159 drop the numbered header groups defined in InitializeComponent, so
      // the grid shows only the column captions.
      if (frm.FDocData.FormCode < 16159)
      {
        frm.uGridDocTable.DisplayLayout.Bands[0].Groups.Clear();
      }

      // The first summary has an empty key and no calculation. It only shows the period name as
      // fixed text next to NUMIDENT. The second counts rows in LN.
      frm.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(string.Empty, SummaryPosition.Right, frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"]).DisplayFormat = ZvitInterface.PeriodInfo.GetPeriodAnsiName(frm.FDocData.FCardData.PERDATE, (ZvitInterface.EPeriodType)frm.FDocData.FCardData.PERTYPE, true);
      frm.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count, frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"], SummaryPosition.Right).DisplayFormat = "Рядків: {0}";
      frm.uGridDocTable.EndUpdate();
      // Subscribed only after binding and the RECNO fix-up, so those setup writes are not copied
      // into the document.
      frm.TAB1.TableNewRow += new DataTableNewRowEventHandler(frm.TAB1_TableNewRow);
     
      frm.TAB1.RowChanged += new DataRowChangeEventHandler(frm.TAB1_RowChanged);
     

      return frm;
    }

    /// <summary>
    /// Mirrors DataSet edits into the document table. On Add, it appends a document row, sets
    /// RECNO, and copies every non-null column except CARDCODE, ROWNUM included. On Change, it
    /// finds the document row by RECNO, appending one if none matches, and copies values including
    /// DBNull, which clears document fields. ROWNUM and CARDCODE are not copied, and the copy is
    /// limited to currentCollName when that is set. Delete actions are ignored, so deletions must
    /// remove the document row themselves, as DeleteTableRow does.
    /// </summary>
    private void TAB1_RowChanged(object sender, DataRowChangeEventArgs e)
    {
      if (e.Action == DataRowAction.Add)
      {
        // RECNO is non-null here because TAB1_TableNewRow fills it for rows made with NewRow, and
        // CreateEForm fills it for loaded rows.
        int recno = Convert.ToInt32(e.Row["RECNO"]);
        MELVILIA.Document.Data.IDocumentTable iDoctable = this.visualDoc.GetTable("TAB1");
        // Inserting at the current row count appends. The returned position is used to fetch the
        // new row.
        int pos = iDoctable.InsertRow(iDoctable.GetRowCount());
        MELVILIA.Document.Data.IDocumentRow docrow = iDoctable.GetRow(pos);
        docrow.SetValue("RECNO", recno);

        foreach (DataColumn dc in TAB1.Columns)
        {
          if (dc.ColumnName == "CARDCODE")
            continue;

          if (e.Row[dc] != System.DBNull.Value)
            docrow.SetValue(dc.ColumnName, e.Row[dc]);
        }
      }
      else if (e.Action == DataRowAction.Change)
      {
        MELVILIA.Document.Data.IDocumentTable iDoctable = this.visualDoc.GetTable("TAB1");
        int count = iDoctable.GetRowCount();

        int recno = Convert.ToInt32(e.Row["RECNO"]);
        MELVILIA.Document.Data.IDocumentRow docrow = GetDocumentRow(recno, count, iDoctable);
        // A changed DataSet row with no document counterpart gets one appended, so later edits
        // still reach the document.
        if (docrow == null)
        {
          iDoctable.InsertRow(count);
          count++;
          docrow = iDoctable.GetRow(count - 1);
          docrow.SetValue("RECNO", recno);
        }

        foreach (DataColumn dc in TAB1.Columns)
        {
          // With a committed column recorded, every other column is skipped. Null or empty
          // currentCollName means a full-row copy.
          if (dc.ColumnName != this.currentCollName && !string.IsNullOrEmpty(this.currentCollName))
            continue;
          if (dc.ColumnName == "ROWNUM")
            continue;

          if (dc.ColumnName == "CARDCODE")
            continue;

          docrow.SetValue(dc.ColumnName, e.Row[dc]);
        }
      }
    }

    /// <summary>
    /// Runs on every TAB1.NewRow, including rows that are never added. It numbers the row one above
    /// the highest live RECNO and stamps the card code. For example, live RECNOs 0, 2 and 5 give 6.
    /// An empty table gives -1 + 1 = 0.
    /// </summary>
    private void TAB1_TableNewRow(object sender, DataTableNewRowEventArgs e)
    {
      if (e.Row["RECNO"] == DBNull.Value)
      {
        int v = this.LastPosition + 1;
        e.Row["RECNO"] = v;
        e.Row["CARDCODE"] = this.FDocData.FCardCode;
      }
    }

    /// <summary>
    /// Returns -1 only when the Rows collection is empty. Otherwise it returns the highest RECNO
    /// among non-deleted rows, never below 0 because v1 starts at 0. So a table holding only
    /// deleted rows yields 0, and the next row gets RECNO 1.
    /// </summary>
    private int LastPosition
    {
      get 
      {
        if (this.TAB1.Rows.Count == 0) return -1;

        int v1 = 0;
        foreach (DataRow row1 in this.TAB1.Rows)
        {
          if (row1.RowState != DataRowState.Deleted)
          {
            int v2 = Convert.ToInt32(row1["RECNO"]);
            if (v2 > v1)
              v1 = v2;
          }
        }
        return v1; 
      }
    }
    
    /// <summary>
    /// Setting true turns clicks into row selection, removes the picker buttons and the date and
    /// drop-down editors. Setting false only stores the flag and leaves the styles as they were.
    /// </summary>
    public bool ReadOnly
    {
      get
      {
        return this.readOnly;
      }
      set
      {
        this.readOnly = value;
        if (this.readOnly)
        {
          this.uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
          this.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = ColumnStyle.Default;
          this.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = ColumnStyle.Default;
          this.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = ColumnStyle.Default;
          this.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = ColumnStyle.Default;
          this.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].Style = ColumnStyle.Default;
          this.uGridDocTable.DisplayLayout.Bands[0].Columns["DT_NAK"].Style = ColumnStyle.Edit;
          this.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].Style = ColumnStyle.Edit;
        }
      }
    }

    /// <summary>
    /// Reads and writes the document script switch directly. ReCalcTable and RefreshReportView save
    /// and restore this same flag around their own writes.
    /// </summary>
    public bool AutoCalcDocument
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
    /// Invalidate(false) marks only this control for repaint, and Update paints it at once.
    /// </summary>
    public void RefreshDocument()
    {
      this.Invalidate(false);
      this.Update();
    }

    /// <summary>
    /// The "as" cast turns a delegate of another type into null. Adding null leaves the chain as it
    /// was, so such callbacks are never called.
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
    /// Tells the host which cell is being edited. showCue is true for the picker columns NUMIDENT,
    /// C_PID, LN, NM and FTN. Find-next is enabled when TAB1 has any rows, deleted ones included.
    /// The line number is the grid row index, not the DataTable index.
    /// </summary>
    private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
    {
      UltraGridColumn activeColumn = this.uGridDocTable.ActiveCell.Column;
      bool showCue = activeColumn.Key.Equals("NUMIDENT") || activeColumn.Key.Equals("C_PID") || activeColumn.Key.Equals("LN") || activeColumn.Key.Equals("NM") || activeColumn.Key.Equals("FTN");
      bool enableFindNext = (this.TAB1.Rows.Count > 0);
      MELVILIA.Report.Control.DocOperationEnabledEventArgs eventargs = new MELVILIA.Report.Control.DocOperationEnabledEventArgs(showCue, true, enableFindNext);
      MELVILIA.Report.Control.CellInfo cellInfo = new MELVILIA.Report.Control.CellInfo();
      cellInfo.FieldName = activeColumn.Key;
      cellInfo.TableName = this.uGridDocTable.ActiveCell.Band.Key;
      cellInfo.Line = this.uGridDocTable.ActiveCell.Row.Index;
      this.selectionChangedEventHandler(cellInfo, eventargs);
    }

    /// <summary>
    /// MAIN is pushed into the document whole, through the converter, only when its first row is
    /// Modified. MAIN must therefore hold at least one row. Exiting edit mode and committing the
    /// row then flush any open grid edit into TAB1, which fires RowChanged.
    /// </summary>
    public void PostDocumentData()
    {
      if (this.MAIN.Rows[0].RowState == System.Data.DataRowState.Modified)
      {
        var converter = new VisualDocDSConverter(this.visualDoc);
        converter.SetDS("MAIN", docDS);
      }
      this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
      this.uGridDocTable.PerformAction(UltraGridAction.CommitRow);
    }

    /// <summary>
    /// Despite its name, pos is a RECNO value, not an index. The scan is linear over the first
    /// doc_row_count rows, returns the first row with that RECNO, skips rows whose RECNO reads as
    /// null, and returns null when nothing matches.
    /// </summary>
    private MELVILIA.Document.Data.IDocumentRow GetDocumentRow(int pos, int doc_row_count, MELVILIA.Document.Data.IDocumentTable doc_table)
    {
      for (int i = 0; i < doc_row_count; i++)
      {
        MELVILIA.Document.Data.IDocumentRow row = doc_table.GetRow(i);
        object ResExVal2 = row.GetLongValue("RECNO");
        if (ResExVal2 != null && Convert.ToInt32(ResExVal2) == pos)
          return row;
      }
      return null;
    }

    /// <summary>
    /// Copies the first row of ds's first table into MAIN's first row, creating that row when MAIN
    /// is empty. Columns that MAIN lacks are skipped. ds must contain at least one row.
    /// </summary>
    public void RefreshSysFields(System.Data.DataSet ds)
    {
      DataRow dr = ds.Tables[0].Rows[0];
      DataRow row;

      if (this.MAIN.Rows.Count < 1)
      {
        row = this.MAIN.NewRow();
        this.MAIN.Rows.Add(row);
      }
      else
        row = this.MAIN.Rows[0];

      foreach (DataColumn dc in ds.Tables[0].Columns)
      {
        if (this.MAIN.Columns.Contains(dc.ColumnName))
          row[dc.ColumnName] = dr[dc.ColumnName];
      }

    }

    public void OpenCellDictionary()
    {
    }

    /// <summary>
    /// Opens the physpersons picker and, for each chosen person, adds one TAB1 row per experience
    /// record that overlaps the period. The do-while always runs once, so a person without lstExp
    /// gets exactly one row covering the whole month. If the grid holds a single empty row, the
    /// first person's values fill that row instead of adding a new one.
    /// </summary>
    public void AddTableRow()
    {
      TAB1.GetChanges();
      // Index of the last grid row before adding. Focus later moves to the row just after it,
      // which is the first new row. It is decremented when the empty single row is reused, so
      // focus lands on that row.
      int activeRowBeforeAdd = this.uGridDocTable.Rows.Count - 1;
      List<Dictionary<string, object>> physpersons = FormZvitSpr.GetRecords("physpersons", new List<string>());
      if (physpersons.Count > 0)
      {
        foreach (Dictionary<string, object> physperson in physpersons)
        {
          int expCount = 0;
          bool added = false;
          List<Dictionary<string, object>> expList = physperson["lstExp"] as List<Dictionary<string, object>>;
          do
          {
            DataRow row = TAB1.NewRow();
            row["START_DT"] = 1;
            int end;
            // endDatePeriod is the last day of the period month, and end, its day number, is the
            // default STOP_DT.
            DateTime endDatePeriod = new DateTime(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month, (end = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month)));
            row["STOP_DT"] = end;

            if (expList != null && expList.Count > 0)
            {
              DateTime DATEADD;
              // A failed or missing parse leaves DateTime.MinValue. Its year never matches the
              // period, so the clamps below leave the whole-month defaults in place.
              DateTime.TryParse(physperson["DATEADD"].ToString(), out DATEADD);
              DateTime DATEEND;
              DateTime.TryParse(physperson["DATEEND"].ToString(), out DATEEND);

              DateTime DATEBEG;
              DateTime.TryParse(expList[expCount]["DATEBEG"].ToString(), out DATEBEG);
              DateTime DATEEND2;
              DateTime.TryParse(expList[expCount]["DATEEND"].ToString(), out DATEEND2);
              // START_DT moves to the person's DATEADD day when that falls in the period month,
              // and to the record's DATEBEG day when that is in the month and later. For example,
              // with DATEADD on the 10th and DATEBEG on the 15th of the month, START_DT becomes
              // 15.
              if (DATEADD.Year == mnthPersMain.PerDate.Year && DATEADD.Month == mnthPersMain.PerDate.Month)
                row["START_DT"] = DATEADD.Day;
              if (DATEBEG.Year == mnthPersMain.PerDate.Year && DATEBEG.Month == mnthPersMain.PerDate.Month && DATEADD < DATEBEG)
                  row["START_DT"] = DATEBEG.Day;
              // STOP_DT takes the person's DATEEND day when it is in the month. The record's
              // DATEEND2 overrides it when it is in the month and earlier, or when the person has
              // no end. For example, with no DATEEND and DATEEND2 on the 20th, STOP_DT becomes 20.
              if (DATEEND.Year == mnthPersMain.PerDate.Year && DATEEND.Month == mnthPersMain.PerDate.Month)
                row["STOP_DT"] = DATEEND.Day;
              if (DATEEND2.Year == mnthPersMain.PerDate.Year && DATEEND2.Month == mnthPersMain.PerDate.Month && (DATEEND > DATEEND2 || DATEEND == DateTime.MinValue))
                row["STOP_DT"] = DATEEND2.Day;

              // A record counts when it starts by the month's last day and either has no end or
              // ends no earlier than PerDate. Only then are C_PID, DT_NAK and NUM_NAK copied from
              // it.
              if (DATEBEG <= endDatePeriod && (DATEEND2 == DateTime.MinValue || DATEEND2 >= mnthPersMain.PerDate))
              {
                row["C_PID"] = expList[expCount]["PFUNUM"];
                
                if (expList[expCount]["DT_NAK"] != null && expList[expCount]["DT_NAK"] != DBNull.Value)
                {
                  DateTime DT_NAK = Convert.ToDateTime(expList[expCount]["DT_NAK"]);
                  row["DT_NAK"] = DT_NAK;
                }
                row["NUM_NAK"] = expList[expCount]["NUM_NAK"];
              }
              else
              {
                row["C_PID"] = DBNull.Value;
                row["NUM_NAK"] = DBNull.Value;
                row["DT_NAK"] = DBNull.Value;
                if (added || expList.Count != expCount + 1)
                {
                  expCount++;
                  continue;
                }
              }
            }

            // Values are upper-cased and DBNull names become empty strings. The same shaping is
            // used by uGridDocTable_ClickCellButton, so CheckDuplicate and NUMIDENT comparisons
            // see matching text.
            row["NUMIDENT"] = mnthPersMain.FormatINN(physperson["NUM"].ToString(), true).ToUpper();
            row["LN"] = (physperson["LASTNAME"] == DBNull.Value ? string.Empty : physperson["LASTNAME"].ToString().ToUpper());
            row["NM"] = (physperson["FIRSTNAME"] == DBNull.Value ? string.Empty : physperson["FIRSTNAME"].ToString().ToUpper());
            row["FTN"] = (physperson["MIDDLENAME"] == DBNull.Value ? string.Empty : physperson["MIDDLENAME"].ToString().ToUpper());
            row["UKR_GROMAD"] = physperson["UKR_GROMAD"];

            // With one grid row, the code checks whether that row holds any value outside RECNO,
            // CODE, CARDCODE and ROWNUM. allNulls becomes true as soon as such a value is found,
            // so !allNulls means the row is empty.
            if (this.uGridDocTable.Rows.Count == 1)
            {
              bool allNulls = false;
              foreach (DataRow tabRow in this.TAB1.Rows)
              {
                if (tabRow.RowState != DataRowState.Deleted)
                {
                  foreach (DataColumn dc in this.TAB1.Columns)
                  {
                    if (dc.ColumnName == "RECNO")
                      continue;

                    if (dc.ColumnName == "CODE")
                      continue;

                    if (dc.ColumnName == "CARDCODE")
                      continue;

                    if (dc.ColumnName == "ROWNUM")
                      continue;
                    if (tabRow[dc] != DBNull.Value)
                    {
                      allNulls = true;
                      break;
                    }

                  }
                }
                
                
              }

              // The empty row is reused. Each column is assigned with currentCollName set to it,
              // so each resulting Change event writes just that column into the document row with
              // the same RECNO.
              if (!allNulls)
              {
                foreach (DataRow tabRow in this.TAB1.Rows)
                {
                  if (tabRow.RowState != DataRowState.Deleted)
                  {
                    foreach (DataColumn dc in this.TAB1.Columns)
                    {
                      if (dc.ColumnName == "RECNO")
                        continue;

                      if (dc.ColumnName == "CODE")
                        continue;

                      if (dc.ColumnName == "CARDCODE")
                        continue;

                      if (dc.ColumnName == "ROWNUM")
                        continue;

                      this.currentCollName = dc.ColumnName;
                      tabRow[dc] = row[dc.ColumnName];
                    }
                  }
                }
                activeRowBeforeAdd--;
                expCount++;
                added = true;
                continue;
              }

            }
            // Adding fires RowChanged with Add, which appends the document row. RECNO and CARDCODE
            // were already set when NewRow ran.
            this.TAB1.Rows.Add(row);
            expCount++;
            added = true;
          }
          while (expList != null && expCount < expList.Count);
        }
        // Renumbers ROWNUM in the document before focus moves to NUMIDENT of the first new or
        // reused row.
        this.ReCalcTable();
        this.uGridDocTable.ActiveCell = this.uGridDocTable.Rows[activeRowBeforeAdd + 1].Cells["NUMIDENT"];
      }
    }

    public void EditTableRow()
    {

    }

    /// <summary>
    /// Deletes the given rows from both stores. If the grid shows one row, that row's columns are
    /// cleared instead (except RECNO, CARDCODE and CODE; ROWNUM is cleared too) and the method
    /// returns at once, ignoring the rest of the list. Otherwise, each row whose RECNO matches a
    /// document row loses that document row first, because RowChanged ignores deletions. Rows
    /// without a match stay in place.
    /// </summary>
    public void DeleteTableRow(List<DataRow> row_coll_to_del)
    {
      bool needRecalcTable = false;

      MELVILIA.Document.Data.IDocumentTable iDoctable = this.visualDoc.GetTable("TAB1");

      if (row_coll_to_del.Count > 0)
      {
        foreach (DataRow row in row_coll_to_del)
        {
          if (row.RowState != DataRowState.Deleted)
          {
            if (this.uGridDocTable.Rows.Count == 1)
            {
              foreach (DataColumn dc in this.TAB1.Columns)
              {
                if (dc.ColumnName == "RECNO")
                  continue;
                if (dc.ColumnName == "CARDCODE")
                  continue;
                if (dc.ColumnName == "CODE")
                  continue;
                // Setting the column before each assignment makes every Change event write DBNull
                // for just that column into the document.
                this.currentCollName = dc.ColumnName;
                row[dc] = DBNull.Value;
              }
              this.ReCalcTable();
              return;
            }
            int recno = Convert.ToInt32(row["RECNO"]);
            int count = iDoctable.GetRowCount();
            MELVILIA.Document.Data.IDocumentRow docrow = GetDocumentRow(recno, count, iDoctable);
            if (docrow != null)
            {
              // The document row is removed by its current index, so it must be looked up again
              // for each row in the list, as the loop does.
              iDoctable.RemoveRow(docrow.RowIndex);
              row.Delete();
              needRecalcTable = true;
              
            }
          }
        }
        if (needRecalcTable)
          this.ReCalcTable();
        
        this.uGridDocTable.Selected.Rows.Clear();
        this.uGridDocTable.Refresh();

      }
    }

    /// <summary>
    /// Collects the active row, the rows of selected cells and the selected rows, without
    /// duplicates. After confirmation it deletes them, then reselects the row at the old index,
    /// clamped to the remaining rows. For example, deleting the last of 5 rows (index 4) leaves 4
    /// rows, so index 3 is selected. When the active row is not a data row, nothing happens.
    /// </summary>
    public void DeleteTableRow()
    {
      this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
      int activeRowIndexBeforeDelete = 0;
      List<DataRow> row_coll_to_del = new List<DataRow>();

      SelectedCellsCollection selectedCells = this.uGridDocTable.Selected.Cells;
      SelectedRowsCollection selectedRows = this.uGridDocTable.Selected.Rows;
      if (this.uGridDocTable.ActiveRow != null)
      {
        if (!this.uGridDocTable.ActiveRow.IsDataRow) return;
        row_coll_to_del.Add(((DataRowView)this.uGridDocTable.ActiveRow.ListObject).Row);
        activeRowIndexBeforeDelete = this.uGridDocTable.ActiveRow.Index;
      }

      foreach (UltraGridCell cell in selectedCells)
      {
        DataRow row = ((DataRowView)cell.Row.ListObject).Row;

        if (!row_coll_to_del.Contains(row))
          row_coll_to_del.Add(row);
      }

      foreach (UltraGridRow row in selectedRows)
      {
        DataRow dr = ((DataRowView)row.ListObject).Row;

        if (!row_coll_to_del.Contains(dr))
          row_coll_to_del.Add(dr);
      }

      if ((row_coll_to_del.Count > 0) && mnthPersMain.AskForDelete())
        this.DeleteTableRow(row_coll_to_del);

      if (activeRowIndexBeforeDelete > this.uGridDocTable.Rows.Count - 1)
        activeRowIndexBeforeDelete = this.uGridDocTable.Rows.Count - 1;
      if (activeRowIndexBeforeDelete < 0)
        activeRowIndexBeforeDelete = 0;

      // Assumes the grid still has at least one row. The list overload keeps the last row, and it
      // is cleared rather than deleted.
      this.uGridDocTable.Selected.Rows.Add(this.uGridDocTable.Rows[activeRowIndexBeforeDelete]);
      this.uGridDocTable.ActiveRow = this.uGridDocTable.Selected.Rows[0];
      this.uGridDocTable.ActiveRowScrollRegion.ScrollRowIntoView(this.uGridDocTable.ActiveRow);
    }

    /// <summary>
    /// Rewrites ROWNUM in the document table with change tracing and scripts paused. Numbers run
    /// from 1 to PageRowsCount and then restart. For example, 7 rows with 3 per page get
    /// 1,2,3,1,2,3,1. When PageRowsCount is 1 or less, numbering simply continues 1..n. If the
    /// table has no ROWNUM property, the flags are restored and nothing is written.
    /// </summary>
    private void ReCalcTable()
    {
      this.visualDoc.StopTraceChanges();
      bool scriptAllow = this.visualDoc.Script.isScriptAllow;
      if (scriptAllow)
        this.visualDoc.Script.isScriptAllow = false;

      MELVILIA.Document.Data.IDocumentTable iDoctable = this.visualDoc.GetTable("TAB1");
      int pageLines = this.visualDoc.Report.PageRowsCount;
      PropertyInfo prop = iDoctable.GetPropertyByName("ROWNUM");
      if (prop == null)
      {
        this.visualDoc.Script.isScriptAllow = scriptAllow;
        this.visualDoc.StartTraceChanges();
        return;
      }
      int v1 = 1;
      int rowCount = iDoctable.GetRowCount();

      for (int i = 0; i < rowCount; i++)
      {
        iDoctable.GetRow(i).SetValue(prop, v1);
        if (v1 == pageLines && pageLines > 1)
          v1 = 1;
        else
          v1 ++;
      }
      this.visualDoc.Script.isScriptAllow = scriptAllow;
      this.visualDoc.StartTraceChanges();
    }

    public void CalcDocument()
    {
    }

    public void SetFocus()
    {
      this.uGridDocTable.Focus();
    }

    /// <summary>
    /// Scans TAB1 from last to first and inserts each name error at index 0. The final list is
    /// therefore ordered by row, with each row's entries in FTN, NM, LN order. The line number is
    /// the 1-based DataTable index, which counts deleted rows and matches what
    /// ErrorListSelectedIndexChanged expects.
    /// </summary>
    public void CheckDocument()
    {
      for (int i = TAB1.Rows.Count - 1; i >= 0; i--)
      {
        if (TAB1.Rows[i].RowState != DataRowState.Deleted)
        {
          if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["LN"].ToString())))
          {
            this.visualDoc.ErrorInfoList.Insert(0, new MELVILIA.Report.Document.ErorrInfo("LN", string.Format(MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(), TAB1.Rows[i]["LN"].ToString(), this.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption), i + 1));
          }
          if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["NM"].ToString())))
          {
            this.visualDoc.ErrorInfoList.Insert(0, new MELVILIA.Report.Document.ErorrInfo("NM", string.Format(MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(), TAB1.Rows[i]["LN"].ToString(), this.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption), i + 1));
          }
          if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["FTN"].ToString())))
          {
            this.visualDoc.ErrorInfoList.Insert(0, new MELVILIA.Report.Document.ErorrInfo("FTN", string.Format(MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(), TAB1.Rows[i]["LN"].ToString(), this.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption), i + 1));
          }
        }
      }
    }

    /// <summary>
    /// Maps a 1-based DataTable line to its RECNO, then finds the grid row with that RECNO. Grid
    /// order can differ from table order after sorting. It then activates the cell for field_name.
    /// A null line, a line beyond the row count, or a deleted row is ignored.
    /// </summary>
    public void ErrorListSelectedIndexChanged(string field_name, int? line)
    {
      if (line.HasValue && TAB1.Rows.Count >= line.Value && TAB1.Rows[line.Value - 1].RowState != System.Data.DataRowState.Deleted)
      {
        long RECNO = Convert.ToInt64(this.TAB1.Rows[line.Value - 1]["RECNO"]);
        bool found = false;
        foreach (UltraGridRow row in uGridDocTable.Rows)
        {
          if (Convert.ToInt64(row.Cells["RECNO"].Value) == RECNO)
          {
            foreach (UltraGridCell cell in row.Cells)
            {
              if (cell.Column.Key.Equals(field_name))
              {
                this.uGridDocTable.ActiveCell = cell;
                found = true;
                break;
              }
            }
            if (found)
              break;
          }
        }
      }
    }

    /// <summary>
    /// Replaces the grid's message for data errors. Other error types keep their text.
    /// </summary>
    private void uGridDocTable_Error(object sender, ErrorEventArgs e)
    {
      if (e.ErrorType == ErrorType.Data)
      {
        e.ErrorText = "Неправильний формат даних";
      }
    }

    /// <summary>
    /// Showing the control shows and enables the find menu items, and hiding it hides them.
    /// </summary>
    public bool FormVisible
    {
      get { return this.Visible; }

      set
      {
        this.Visible = value;
        if (this.Visible)
          this.ActivateEFormMenu();
        else
          this.DeactivateEFormMenu();
      }
    }

    /// <summary>
    /// Throws whenever called. Row order is persisted through SaveSortTable instead.
    /// </summary>
    public void SortTableRows()
    {
      throw new NotSupportedException();
    }


    /// <summary>
    /// Sends TAB1 changes through UpdateTable and merges the returned table back using RECNO as a
    /// temporary primary key, so that returned values land on the matching rows. The original key
    /// is restored afterwards. needSaveCtrlSum starts true and is never set false, so every
    /// completed call recomputes the checksum and returns true.
    /// </summary>
    public bool SaveDoc()
    {
      bool needSaveCtrlSum = true;

      DataTable dtTab1Changes = this.TAB1.GetChanges();
      if (dtTab1Changes != null)
      {
        dtTab1Changes = iContribution.UpdateTable(FDocData.FCardCode, dtTab1Changes, "FE0407C01_TAB1", true);
        DataColumn[] dcs = TAB1.PrimaryKey;
        this.TAB1.PrimaryKey = new DataColumn[] { this.TAB1.Columns["RECNO"] };
        dtTab1Changes.PrimaryKey = new DataColumn[] { dtTab1Changes.Columns["RECNO"] };
        // Accepting first turns added and modified rows into unchanged ones, so the merge updates
        // them in place. The second AcceptChanges clears whatever the merge marked, leaving no
        // pending TAB1 changes.
        this.TAB1.AcceptChanges();
        this.TAB1.Merge(dtTab1Changes);
        this.TAB1.PrimaryKey = dcs;
        this.TAB1.AcceptChanges();
        needSaveCtrlSum = true;
        dtTab1Changes.Dispose();
        dtTab1Changes = null;
      }

      DataTable dtMainChanges = this.MAIN.GetChanges();
      if (dtMainChanges != null)
      {
        // MAIN changes are sent without merging a result back, then accepted.
        iContribution.UpdateTable(FDocData.FCardCode, dtMainChanges, "FE0407C01_MAIN", true);
        MAIN.AcceptChanges();
        needSaveCtrlSum = true;
        dtMainChanges.Dispose();
        dtMainChanges = null;
      }

      if (needSaveCtrlSum)
        this.FDocData.FCtrlSum = ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(this.visualDoc);
      return needSaveCtrlSum;
    }

    /// <summary>
    /// Resolved from the environment on first use and cached in contrib. Reps does the same with
    /// reps.
    /// </summary>
    private IContribution iContribution
    {
      get
      {
        if (contrib == null)
        {
          contrib = MELVILIA.Config.MELVILIAEnvironment.GetObject<IContribution>();
        }

        return contrib;
      }
    }

    private IReps Reps
    {
      get
      {
        if (reps == null)
        {
          reps = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
        }

        return reps;
      }
    }

    /// <summary>
    /// Sets the main window's shared menu for this form. Document-level commands such as add, del,
    /// copy, export and recalculation are disabled, add_rec, find and find_next are enabled, the
    /// text clipboard items are hidden, and check_doc is shown. Menu items the window does not have
    /// are skipped.
    /// </summary>
    public void UpdateMenu()
    {
      Infragistics.Win.UltraWinToolbars.ToolBase menu_button;
      menu_button = Client.Globals.MainWindow.GetMenuItemByName("add");
      if (menu_button != null)
        menu_button.SharedProps.Enabled = false;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("del");
      if (menu_button != null)
        menu_button.SharedProps.Enabled = false;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("copy");
      if (menu_button != null)
        menu_button.SharedProps.Enabled = false;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("export");
      if (menu_button != null)
        menu_button.SharedProps.Enabled = false;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
      if (menu_button != null)
        menu_button.SharedProps.Enabled = false;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
      if (menu_button != null)
        menu_button.SharedProps.Enabled = true;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
      if (menu_button != null)
        menu_button.SharedProps.Visible = false;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
      if (menu_button != null)
        menu_button.SharedProps.Visible = false;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
      if (menu_button != null)
        menu_button.SharedProps.Visible = false;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
      if (menu_button != null)
        menu_button.SharedProps.Visible = false;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("find");
      if (menu_button != null)
        menu_button.SharedProps.Enabled = true;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("find_next");
      if (menu_button != null)
        menu_button.SharedProps.Enabled = true;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
      if (menu_button != null)
        menu_button.SharedProps.Enabled = false;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
      if (menu_button != null)
        menu_button.SharedProps.Enabled = false;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
      if (menu_button != null)
        menu_button.SharedProps.Enabled = false;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
      if (menu_button != null)
        menu_button.SharedProps.Visible = true;

      // Brings the filter menu state in line with the grid after the menu has been reset.
      this._CtrlGrid.ActualizeFilterState();
    }

    public void FilterOn()
    {
      this._CtrlGrid.FilterOn();
    }

    public void FilterOff()
    {
      this._CtrlGrid.FilterOff();
    }

    public void Find()
    {
      this._CtrlGrid.Search();
    }

    public void Find_Next()
    {
      this._CtrlGrid.SearchNext();
    }

    /// <summary>
    /// Handles the picker buttons. For NUMIDENT, LN, NM and FTN, the physpersons picker opens with
    /// the row's current INN. A returned dictionary with more than one entry counts as a choice.
    /// The active row is refilled, other rows carrying the previous INN are deleted, and the chosen
    /// person's experience records are applied. For C_PID, the hbpfu04 picker writes the selected
    /// NUM.
    /// </summary>
    private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e)
    {
      if (this.uGridDocTable.ActiveCell == null) return;
      UltraGridCell ActiveCell = this.uGridDocTable.ActiveCell;

      if (ActiveCell.Column.Key == "NUMIDENT" || ActiveCell.Column.Key == "LN" || ActiveCell.Column.Key == "NM" || ActiveCell.Column.Key == "FTN")
      {
        string oldinn = string.Empty;

        if (e.Cell.Row.Cells["NUMIDENT"].Value != System.DBNull.Value)
          oldinn = e.Cell.Row.Cells["NUMIDENT"].Value.ToString();
        Dictionary<string, object> record = FormZvitSpr.GetRecord("physpersons", oldinn);
        if (record.Count > 1)
        {
          int j;
          List<DataRow> rows2Del;
          List<Dictionary<string, object>> exps;
          // Captured before the row is overwritten. It identifies the previous person's other rows
          // for deletion. If the row had no INN, this is an empty string, so other rows with an
          // empty NUMIDENT also match.
          string activeRowINN = ActiveCell.Row.Cells["NUMIDENT"].Value.ToString().Trim();
          ActiveCell.Row.Cells["NUMIDENT"].Value = mnthPersMain.FormatINN(record["NUM"].ToString(), true).ToUpper();
          ActiveCell.Row.Cells["LN"].Value = (record["LASTNAME"] == DBNull.Value ? string.Empty : record["LASTNAME"].ToString().ToUpper());
          ActiveCell.Row.Cells["NM"].Value = (record["FIRSTNAME"] == DBNull.Value ? string.Empty : record["FIRSTNAME"].ToString().ToUpper());
          ActiveCell.Row.Cells["FTN"].Value = (record["MIDDLENAME"] == DBNull.Value ? string.Empty : record["MIDDLENAME"].ToString().ToUpper());
          ActiveCell.Row.Cells["UKR_GROMAD"].Value = record["UKR_GROMAD"];
          // The dates reset to the whole month before the experience loop narrows them.
          ActiveCell.Row.Cells["START_DT"].Value = 1;
          ActiveCell.Row.Cells["STOP_DT"].Value = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);
          // A null column name makes the EndEdit commit copy the whole row into the document.
          currentCollName = null;
          ((DataRowView)e.Cell.Row.ListObject).EndEdit();

          rows2Del = new List<DataRow>();
          foreach (DataRow row in this.TAB1.Rows)
          {
            if (row.RowState == DataRowState.Deleted)
              continue;

            if (row["NUMIDENT"].ToString().Equals(activeRowINN) && row != ((DataRowView)e.Cell.Row.ListObject).Row)
              rows2Del.Add(row);

          }

          if (rows2Del.Count > 0)
            this.DeleteTableRow(rows2Del);

          exps = record["lstExp"] as List<Dictionary<string, object>>;
          j = 0;
          bool added = false;
          // The first branch keeps refilling the active row from successive records until one
          // overlaps the period. After that, each later overlapping record becomes its own new
          // row. A person without lstExp leaves the active row with whole-month dates and no
          // special fields.
          while (exps != null && j < exps.Count)
          {
            int maxDay = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);
            DateTime endDatePeriod = new DateTime(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month, maxDay);
            if (!added)
            {
              
              DateTime DATEADD;
              DateTime.TryParse(record["DATEADD"].ToString(), out DATEADD);
              DateTime DATEEND;
              DateTime.TryParse(record["DATEEND"].ToString(), out DATEEND);


              DateTime DATEBEG;
              DateTime.TryParse(exps[j]["DATEBEG"].ToString(), out DATEBEG);
              DateTime DATEEND2;
              DateTime.TryParse(exps[j]["DATEEND"].ToString(), out DATEEND2);

              if (DATEADD.Year == mnthPersMain.PerDate.Year && DATEADD.Month == mnthPersMain.PerDate.Month)
              {
                ActiveCell.Row.Cells["START_DT"].Value = DATEADD.Day;
              }

              if (DATEBEG.Year == mnthPersMain.PerDate.Year && DATEBEG.Month == mnthPersMain.PerDate.Month && DATEADD < DATEBEG)
              {
                ActiveCell.Row.Cells["START_DT"].Value = DATEBEG.Day;
              }

              if (DATEEND.Year == mnthPersMain.PerDate.Year && DATEEND.Month == mnthPersMain.PerDate.Month)
              {
                ActiveCell.Row.Cells["STOP_DT"].Value = DATEEND.Day;
              }

              if (DATEEND2.Year == mnthPersMain.PerDate.Year && DATEEND2.Month == mnthPersMain.PerDate.Month && (DATEEND > DATEEND2 || DATEEND == DateTime.MinValue))
              {
                ActiveCell.Row.Cells["STOP_DT"].Value = DATEEND2.Day;
              }


              if (DATEBEG <= endDatePeriod && (DATEEND2 == DateTime.MinValue || DATEEND2 >= mnthPersMain.PerDate))
              {
                ActiveCell.Row.Cells["C_PID"].Value = exps[j]["PFUNUM"];

                if (exps[j]["DT_NAK"] != null && exps[j]["DT_NAK"] != System.DBNull.Value)
                {
                  DateTime DT_NAK = Convert.ToDateTime(exps[j]["DT_NAK"]);
                  ActiveCell.Row.Cells["DT_NAK"].Value = DT_NAK;
                }
                ActiveCell.Row.Cells["NUM_NAK"].Value = exps[j]["NUM_NAK"];
                added = true;
              }
              else
              {
                ActiveCell.Row.Cells["C_PID"].Value = System.DBNull.Value;
                ActiveCell.Row.Cells["DT_NAK"].Value = System.DBNull.Value;
                ActiveCell.Row.Cells["NUM_NAK"].Value = System.DBNull.Value;
                // On the last record with nothing matched, the row is committed without special
                // fields. The incremented index then ends the loop.
                if (!added && exps.Count == j + 1)
                {
                  currentCollName = null;
                  ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                  j++;
                  continue;
                }
              }

              currentCollName = null;
              ((DataRowView)e.Cell.Row.ListObject).EndEdit();
              j++;
            }
            else
            {
              // NewRow already assigned RECNO through TAB1_TableNewRow. The row reaches TAB1 only
              // when the record overlaps the period, otherwise it is dropped without being added.
              DataRow row = this.TAB1.NewRow();
              row["START_DT"] = 1;
              row["STOP_DT"] = maxDay;

              DateTime DATEADD;
              DateTime.TryParse(record["DATEADD"].ToString(), out DATEADD);
              DateTime DATEEND;
              DateTime.TryParse(record["DATEEND"].ToString(), out DATEEND);


              DateTime DATEBEG;
              DateTime.TryParse(exps[j]["DATEBEG"].ToString(), out DATEBEG);
              DateTime DATEEND2;
              DateTime.TryParse(exps[j]["DATEEND"].ToString(), out DATEEND2);

              if (DATEADD.Year == mnthPersMain.PerDate.Year && DATEADD.Month == mnthPersMain.PerDate.Month)
              {
                row["START_DT"] = DATEADD.Day;
              }

              if (DATEBEG.Year == mnthPersMain.PerDate.Year && DATEBEG.Month == mnthPersMain.PerDate.Month && DATEADD < DATEBEG)
              {
                row["START_DT"] = DATEBEG.Day;
              }

              if (DATEEND.Year == mnthPersMain.PerDate.Year && DATEEND.Month == mnthPersMain.PerDate.Month)
              {
                row["STOP_DT"] = DATEEND.Day;
              }

              if (DATEEND2.Year == mnthPersMain.PerDate.Year && DATEEND2.Month == mnthPersMain.PerDate.Month && (DATEEND > DATEEND2 || DATEEND == DateTime.MinValue))
              {
                row["STOP_DT"] = DATEEND2.Day;
              }

              row["NUMIDENT"] = mnthPersMain.FormatINN(record["NUM"].ToString(), true).ToUpper();
              row["LN"] = (record["LASTNAME"] == DBNull.Value ? string.Empty : record["LASTNAME"].ToString().ToUpper());
              row["NM"] = (record["FIRSTNAME"] == DBNull.Value ? string.Empty : record["FIRSTNAME"].ToString().ToUpper());
              row["FTN"] = (record["MIDDLENAME"] == DBNull.Value ? string.Empty : record["MIDDLENAME"].ToString().ToUpper());
              row["UKR_GROMAD"] = record["UKR_GROMAD"];

              if (DATEBEG <= endDatePeriod && (DATEEND2 == DateTime.MinValue || DATEEND2 >= mnthPersMain.PerDate))
              {
                row["C_PID"] = exps[j]["PFUNUM"];
                if (exps[j]["DT_NAK"] != null && exps[j]["DT_NAK"] != DBNull.Value)
                {
                  DateTime DT_NAK = Convert.ToDateTime(exps[j]["DT_NAK"]);
                  row["DT_NAK"] = DT_NAK;
                }
                row["NUM_NAK"] = exps[j]["NUM_NAK"];
                this.TAB1.Rows.Add(row);
              }
              else
              {
                row["C_PID"] = DBNull.Value;
                row["DT_NAK"] = DBNull.Value;
                row["NUM_NAK"] = DBNull.Value;
              }
              
              j++;
            }
          }
        }
        
      }
      else if (ActiveCell.Column.Key == "C_PID")
      {
        // A returned dictionary with more than one entry counts as a choice. Only C_PID is
        // committed to the document.
        string oldSpecExp = string.Empty;
        if (e.Cell.Value != System.DBNull.Value)
          oldSpecExp = e.Cell.Value.ToString();
        Dictionary<string, object> dict = FormZvitSpr.GetRecord("hbpfu04", oldSpecExp);
        if (dict.Count > 1)
        {
          e.Cell.Value = dict["NUM"].ToString();
          currentCollName = "C_PID";
          ((System.Data.DataRowView)e.Cell.Row.ListObject).EndEdit();
        }
      }
    }

    /// <summary>
    /// Restores the saved grid layout when the control loads.
    /// </summary>
    private void UCBsvGrid_Load(object sender, EventArgs e)
    {
      _CtrlGrid.LoadView(true, false);
      _CtrlGrid.ActualizeFilterState();
    }
    private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e)
    {
      strCellVal = e.Cell.Value.ToString();
    }
 
    /// <summary>
    /// Validates the cell being left, skipping non-data rows and unchanged text. An empty required
    /// field only shows a message and returns: the value stays and leaving is not cancelled. When a
    /// value is rejected, the cell is cleared and committed with currentCollName set, so the DBNull
    /// also reaches the document.
    /// </summary>
    private void uGridDocTable_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (!this.uGridDocTable.ActiveCell.Row.IsDataRow)
        return;

      if (strCellVal.Equals(this.uGridDocTable.ActiveCell.Value.ToString()))
        return;

      
      if (this.uGridDocTable.ActiveCell.Column.Key.Equals("NUMIDENT") || this.uGridDocTable.ActiveCell.Column.Key.Equals("LN") || this.uGridDocTable.ActiveCell.Column.Key.Equals("NM") || this.uGridDocTable.ActiveCell.Column.Key.Equals("C_PID") || this.uGridDocTable.ActiveCell.Column.Key.Equals("START_DT") || this.uGridDocTable.ActiveCell.Column.Key.Equals("STOP_DT"))
      {
        if (string.IsNullOrEmpty(this.uGridDocTable.ActiveCell.Text.Trim()))
        {
          MsgBox.Show(string.Format(MonthPers.RequiredField, this.uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Stop);
          return;
        }
      }

      string message;
      switch (this.uGridDocTable.ActiveCell.Column.Key)
      {
        case "NUMIDENT":
          // Any message from CheckIPN is shown. The entered value stays in place either way.
          bool valid = ZMonthPersValidate.CheckIPN(this.uGridDocTable.ActiveCell.Value.ToString(), out message);
          if (!string.IsNullOrEmpty(message))
          {
            MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;
        case "LN":
        case "NM":
        case "FTN":
          message = ZMonthPersValidate.CheckFIO(this.uGridDocTable.ActiveCell.Value.ToString());
          if (!string.IsNullOrEmpty(message))
          {
            MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
          }
          break;
        // START_DT is compared using the cell's edited text, against STOP_DT's stored value. The
        // check runs only when STOP_DT parses to a positive day. STOP_DT below mirrors this the
        // other way round.
        case "START_DT":
          if (this.uGridDocTable.ActiveRow != null && this.uGridDocTable.ActiveRow.Cells["STOP_DT"].Value != DBNull.Value)
          {
            int endDay = 0;
            int.TryParse(this.uGridDocTable.ActiveRow.Cells["STOP_DT"].Value.ToString(), out endDay);
            if (endDay > 0)
            {
              int startday = 0;
              int.TryParse(this.uGridDocTable.ActiveRow.Cells["START_DT"].Text, out startday);
              if (mnthPersMain.EndGreatedThanStart(startday, endDay))
              {
                MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
                currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
              }
            }
          }
          break;
        case "STOP_DT":
          if (this.uGridDocTable.ActiveRow != null && this.uGridDocTable.ActiveRow.Cells["START_DT"].Value != DBNull.Value)
          {
            int startday = 0;
            int.TryParse(this.uGridDocTable.ActiveRow.Cells["START_DT"].Value.ToString(), out startday);
            if (startday > 0)
            {
              int endDay = 0;
              int.TryParse(this.uGridDocTable.ActiveRow.Cells["STOP_DT"].Text, out endDay);
              if (mnthPersMain.EndGreatedThanStart(startday, endDay))
              {
                MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
                currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
              }
            }
          }
          break;
        case "HH":
        case "MM":
        case "DAYS":
        case "NORMZ":
          message = string.Empty;

          // The four amount columns are checked together against the whole row. A failure clears
          // only the cell being left.
          if (!ZMonthPersValidate.CheckPeriod_08SC(this.uGridDocTable.ActiveCell.Row.ListObject as DataRowView, ref message))
          {
            MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
          }
          break;
        case "NORMA":
          if (this.uGridDocTable.ActiveCell != null)
          {
            string value = this.uGridDocTable.ActiveCell.Text;
            if (!string.IsNullOrEmpty(value))
            {
              // Dots become commas before parsing with the current culture, so "7.5" is parsed as
              // "7,5". A successful parse stores the number back into the cell.
              value = value.Replace('.', ',');
              double norma;
              if (!double.TryParse(value, out norma))
              {
                ZvitClientInterface.MsgBox.Show("Введіть число");
                this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
                currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
              }
              else
              {
                this.uGridDocTable.ActiveCell.Value = norma;
              }
            }
          }
          break;
        default:
          break;

      }
      // Runs after the switch, which already checked DAYS with CheckPeriod_08SC. DAYS may not
      // exceed the inclusive span: with START_DT 5 and STOP_DT 14 the span is 10, so 11 is
      // cleared. A zero or unparsable part skips the check.
      if (this.uGridDocTable.ActiveCell.Column.Key.Equals("DAYS"))
      {
        int startday = 0;
        int endDay = 0;
        int daysCount = 0;
        int.TryParse(this.uGridDocTable.ActiveCell.Row.Cells["START_DT"].Value.ToString(), out startday);
        int.TryParse(this.uGridDocTable.ActiveCell.Row.Cells["STOP_DT"].Value.ToString(), out endDay);
        int.TryParse(this.uGridDocTable.ActiveCell.Value.ToString(), out daysCount);
        if (startday > 0 && endDay > 0 && daysCount > 0 && daysCount > (endDay - startday + 1))
        {
          ZvitClientInterface.MsgBox.Show(MonthPers.WrongTAB1_DAYSVal, MessageBoxButtons.OK, MessageBoxIcon.Stop);
          this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
          currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
          ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
        }
      }
    }

    /// <summary>
    /// Only warns about duplicates. e.Cancel is never set, so the row can still be left.
    /// </summary>
    private void uGridDocTable_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
    {
      CheckDuplicate();
    }

    /// <summary>
    /// Reports whether another non-deleted row has the same NUMIDENT and C_PID text as the active
    /// row. DBNull compares as an empty string. The first match shows a warning and returns true.
    /// </summary>
    private bool CheckDuplicate()
    {
      UltraGridRow active_row = null;
      if (this.uGridDocTable.ActiveCell != null)
      {
        active_row = this.uGridDocTable.ActiveCell.Row;
      }
      if (active_row == null && this.uGridDocTable.ActiveRow != null)
      {
        active_row = this.uGridDocTable.ActiveRow;
      }

      if (active_row == null) return false;

      DataRowView dr = active_row.ListObject as DataRowView;
      if (dr != null)
      {
        DataTable dt = dr.DataView.Table;

        int rows_cnt = dt.Rows.Count;
        for (int i = 0; i < rows_cnt; i++)
        {
          DataRow row = dt.Rows[i];
          if (row.RowState != DataRowState.Deleted &&
             dr["NUMIDENT"].ToString().Equals(row["NUMIDENT"].ToString()) &&
             dr["C_PID"].ToString().Equals(row["C_PID"].ToString()) &&
             row != dr.Row)
          {
            MsgBox.Show(MonthPers.RowExists, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
          }
        }
      }

      return false;

    }

    /// <summary>
    /// Handles values the grid cannot convert or that break a column's bounds. Unless the exit is
    /// forced, the grid's own error event is suppressed and a per-column range message is shown.
    /// The day limits use the period month's day count. The cell is cleared and committed so the
    /// document also gets DBNull. A forced exit only suppresses the error event.
    /// </summary>
    private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e)
    {
      if (!e.ForceExit)
      {
        e.StayInEditMode = true;
        e.RaiseErrorEvent = false;

        int daysinmonth = DateTime.DaysInMonth(this.mnthPersMain.PerDate.Year, this.mnthPersMain.PerDate.Month);

        switch (this.uGridDocTable.ActiveCell.Column.Key)
        {
          case "START_DT":
            MsgBox.Show("Значення поля \"Початок дії пільги\" повинно бути цілим числом від 1 до " + daysinmonth.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            break;
          case "STOP_DT":
            MsgBox.Show("Значення поля \"Кінець дії пільги\" повинно бути цілим числом від 1 до " + daysinmonth.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            break;
          case "DAYS":
            MsgBox.Show("Значення поля \"Кількість днів\" повинно бути цілим числом від 0 до 99", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            break;
          case "NORMZ":
            MsgBox.Show("Значення поля \"Кількість нормо-змін\" повинно бути цілим числом від 0 до 999", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            break;
          case "HH":
            MsgBox.Show("Значення поля \"Кількість годин\" повинно бути цілим числом від 0 до 248", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            break;
          case "MM":
            MsgBox.Show("Значення поля \"Кількість хвилин\" повинно бути цілим числом від 0 до 60", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            break;
          case "NORMA_1":
            MsgBox.Show("Значення поля \"Норма днів\" повинно бути цілим числом від 0 до " + daysinmonth.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            break;
          case "NORMA_2":
            MsgBox.Show("Значення поля \"Норма годин\" повинно бути цілим числом від 0 до 248", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            break;
          case "NORMA_3":
            MsgBox.Show("Значення поля \"Норма хвилин\" повинно бути цілим числом від 0 до 60", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            break;
          case "SEAZON":
            MsgBox.Show("Значення поля \"Ознака сезону\" повинно бути від 1 до 3", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            this.uGridDocTable.ActiveCell.Value = System.DBNull.Value;
            currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
            ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
            break;
          default:
            break;

        }
      }
      else
        e.RaiseErrorEvent = false;
    }

    /// <summary>
    /// Implements a third-click reset. When the first sorted column is the same as before and flips
    /// from descending back to ascending, sorting falls back to CODE ascending. For example: the
    /// first click sorts ascending, the second descending, the third restores the CODE order. Only
    /// the first sorted column is tracked.
    /// </summary>
    private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e)
    {
      if (e.Band.SortedColumns.Count == 0)
        return;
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

    /// <summary>
    /// Accepts a value and discards it.
    /// </summary>
    public int SetPageCount
    {
      set { }
    }

    /// <summary>
    /// Records the committed column so the following Change mirror copies only this column.
    /// UpdateMode OnCellChange commits each cell as it changes.
    /// </summary>
    private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
    {
      this.currentCollName = e.Cell.Column.Key;
    }

    /// <summary>
    /// Teardown. If the grid shows a single row with no data (ifNeedDel stays false only for an
    /// empty row) and MAIN has a card code, the stored TAB1 and MAIN records for that card are
    /// deleted. The form code passed to both deletes is chosen by comparing the period date with
    /// the thresholds in the order written. Then the callbacks and DataTable handlers are detached
    /// and the document references cleared, so any later member that uses TAB1, MAIN or visualDoc
    /// fails.
    /// </summary>
    public void ReleaseAllEvent()
    {
      if (this.uGridDocTable.Rows.Count == 1)
      {
        bool ifNeedDel = false;
        foreach (DataRow row in this.TAB1.Rows)
        {
          if (row.RowState != DataRowState.Deleted)
          {
            foreach (DataColumn dc in this.TAB1.Columns)
            {

              if (dc.ColumnName == "RECNO")
                continue;

              if (dc.ColumnName == "CARDCODE")
                continue;

              if (dc.ColumnName == "ROWNUM")
                continue;

              if (dc.ColumnName == "CODE")
                continue;
              if (row[dc] != DBNull.Value)
              {
                ifNeedDel = true;
                break;
              }
            }
          }
        }

        if (!ifNeedDel && this.MAIN.Rows[0]["CARDCODE"] != System.DBNull.Value)
        {
          long CARDCOD = Convert.ToInt64(this.MAIN.Rows[0]["CARDCODE"]);
          if (this.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date09_2013)
          {
            iContribution.DeleteTab1ByCardCode(CARDCOD, 9884);
            iContribution.DeleteMAINByCardCode(CARDCOD, 9884);
          }
          else if (this.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date07_2013)
          {
            iContribution.DeleteTab1ByCardCode(CARDCOD, 9720);
            iContribution.DeleteMAINByCardCode(CARDCOD, 9720);
          }
          else if (this.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013)
          {
            iContribution.DeleteTab1ByCardCode(CARDCOD, 8947);
            iContribution.DeleteMAINByCardCode(CARDCOD, 8947);
          }
          else if (this.FDocData.FCardData.PERDATE >= ZvitInterface.ContibutionFunc.DTContributionFrom09_11)
          {
            iContribution.DeleteTab1ByCardCode(CARDCOD, 7341);
            iContribution.DeleteMAINByCardCode(CARDCOD, 7341);
          }
          else
          {
            iContribution.DeleteTab1ByCardCode(CARDCOD, 6552);
            iContribution.DeleteMAINByCardCode(CARDCOD, 6552);
          }
        }
      }
      
      Delegate.RemoveAll(this.selectionChangedEventHandler, this.selectionChangedEventHandler);
      this.selectionChangedEventHandler = null;
      // Unsubscribing with a new delegate instance works because delegates compare equal by target
      // and method.
      TAB1.TableNewRow -= new DataTableNewRowEventHandler(TAB1_TableNewRow);
      this.TAB1.RowChanged -= new DataRowChangeEventHandler(TAB1_RowChanged);
      this.docDS = null;
      this.visualDoc = null;
      this.FDocData = null;
      _CtrlGrid.SaveView();
    }

    /// <summary>
    /// Empties both stores and leaves one blank row. The document table must actually be a
    /// List&lt;IDocumentRow&gt;, or the cast throws. The loop advances the index only for rows that
    /// stay in Rows as Deleted. For example, with [Unchanged, Added, Unchanged], the Added row
    /// vanishes on Delete, so the third row moves into its index and is handled next.
    /// </summary>
    public void ClearDocument()
    {
      ((List<MELVILIA.Document.Data.IDocumentRow>)visualDoc.GetTable("TAB1")).Clear();
      int i = 0;

      while (i < TAB1.Rows.Count)
      {
        bool isAdded = false;
        if (TAB1.Rows[i].RowState == DataRowState.Added)
          isAdded = true;

        TAB1.Rows[i].Delete();

        if (!isAdded)
          i++;
      }
      // The blank row goes through TableNewRow and RowChanged Add, so the document gets a matching
      // row again.
      DataRow row = TAB1.NewRow();
      row["ROWNUM"] = 1;
      TAB1.Rows.Add(row);
      if (this.MAIN.Rows.Count > 0)
      {
        foreach (DataColumn dc in this.MAIN.Columns)
        {
          // Key and system columns of MAIN keep their values; every other MAIN column is cleared.
          if ((dc.ColumnName == "RECNO") || (dc.ColumnName == "CARDCODE") || (dc.ColumnName == "CODE")
             || (dc.ColumnName == "FORM_TYPE") || (dc.ColumnName == "PK") || (dc.ColumnName == "SK") || (dc.ColumnName == "ID_OUT") || (dc.ColumnName == "PAGE_NUM"))
            continue;

          this.MAIN.Rows[0][dc] = System.DBNull.Value;
        }
      }
    }

    /// <summary>
    /// Returns true only for the find and find_next tools, which it handles itself. The host
    /// handles all other tools.
    /// </summary>
    public bool DefaultMenuProc(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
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
    /// Hides the find items when the control is hidden. ActivateEFormMenu shows and enables them
    /// again.
    /// </summary>
    public void DeactivateEFormMenu()
    {
      Infragistics.Win.UltraWinToolbars.ToolBase menu_button;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("find");
      if (menu_button != null)
      {
        menu_button.SharedProps.Visible = false;
      }

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("find_next");
      if (menu_button != null)
      {
        menu_button.SharedProps.Visible = false;
      }
    }

    public void ActivateEFormMenu()
    {
      Infragistics.Win.UltraWinToolbars.ToolBase menu_button;

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("find");
      if (menu_button != null)
      {
        menu_button.SharedProps.Visible = true;
        menu_button.SharedProps.Enabled = true;
      }

      menu_button = Client.Globals.MainWindow.GetMenuItemByName("find_next");
      if (menu_button != null)
      {
        menu_button.SharedProps.Visible = true;
        menu_button.SharedProps.Enabled = true;
      }
    }

    /// <summary>
    /// Keeps recalculation, data loading, autocalc and registry signing disabled whenever the host
    /// refreshes the menu.
    /// </summary>
    public void RefreshEFormMenu()
    {
      Infragistics.Win.UltraWinToolbars.ToolBase menu_button_recalc = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
      if (menu_button_recalc != null)
        menu_button_recalc.SharedProps.Enabled = false;

      Infragistics.Win.UltraWinToolbars.ToolBase menu_button_ufs = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
      if (menu_button_ufs != null)
        menu_button_ufs.SharedProps.Enabled = false;

      Infragistics.Win.UltraWinToolbars.ToolBase menu_button_auto = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
      if (menu_button_auto != null)
        menu_button_auto.SharedProps.Enabled = false;
      Infragistics.Win.UltraWinToolbars.ToolBase menu_button = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
      if (menu_button != null)
        menu_button.SharedProps.Enabled = false;

      this._CtrlGrid.ActualizeFilterState();
    }

    /// <summary>
    /// F3 opens the same picker as the cell button, with the active cell as both the clicked cell
    /// and the active one.
    /// </summary>
    private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
    {
      if ((e.KeyCode == Keys.F3) && (this.uGridDocTable.ActiveCell != null))
      {
        uGridDocTable_ClickCellButton(this.uGridDocTable, new CellEventArgs(this.uGridDocTable.ActiveCell));
      }
    }

    #region IDocEFormOperation Members


    /// <summary>
    /// Fixed results: flags are never reported as changed, closing is never blocked, and export is
    /// reported as not done.
    /// </summary>
    public bool DocFlagsChanged(ref ZvitInterface.DocFlags docFlags)
    {
      return false;
    }

    public DialogResult? CloseQuery()
    {
      return null;
    }

    public bool CanEditTableRow()
    {
      // Tied to the ReadOnly flag, not to the grid styles.
      return !ReadOnly;
    }

    public bool ExportDocument()
    {
      return false;
    }
    #endregion

    private void uGridDocTable_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
    {
    }

    #region IDocEFormOperation Members


    public void CopyTableRows()
    {
      
    }

    #endregion

    #region IDocEFormOperation Members


    public void ChangeDataDoc()
    {
      
    }

    #endregion

    #region IDocEFormOperation Members


    public UserControl GetUserControl()
    {
      return this;
    }
    #endregion

    #region IDocEFormOperation Members

    /// <summary>
    /// Rebuilds TAB1 so its physical row order follows the grid's current display order. Visible
    /// rows are imported in grid order, then deleted rows so that pending deletions survive the
    /// Clear and Merge. RowChanged is detached during the rebuild so rows are not mirrored one by
    /// one. RECNO is then renumbered and the whole table is pushed into the document.
    /// </summary>
    public void SaveSortTable()
    {
      this.TAB1.RowChanged -= new DataRowChangeEventHandler(TAB1_RowChanged);
      try
      {
        DataTable dtTab1 = this.TAB1.Clone();

        foreach (UltraGridRow row in this.uGridDocTable.Rows)
        {
          dtTab1.ImportRow(((DataRowView)row.ListObject).Row);
        }

        foreach (DataRow delRow in this.TAB1.Rows)
        {
          if (delRow.RowState == DataRowState.Deleted)
            dtTab1.ImportRow(delRow);
        }

        this.TAB1.Clear();
        this.TAB1.Merge(dtTab1);
      }
      finally
      {
        // Rebinding in finally keeps the grid attached to TAB1 even when the rebuild throws.
        this.uGridDocTable.DataBind();
      }
      this.TAB1.RowChanged += new DataRowChangeEventHandler(TAB1_RowChanged);
      ReCalcTAB1_RECNO();
      RefreshReportView();
    }

    /// <summary>
    /// Numbers RECNO 0, 1, 2, … in table order over non-deleted rows, with mirroring off. For
    /// example, RECNOs 4, 1, 7 become 0, 1, 2. The document table is replaced afterwards by
    /// RefreshReportView, which keeps the RECNO links between the two stores consistent.
    /// </summary>
    private void ReCalcTAB1_RECNO()
    {
      this.TAB1.RowChanged -= new DataRowChangeEventHandler(TAB1_RowChanged);
      try
      {
        _CtrlGrid.SaveView(false, false, true);
        int ind = 0;
        int colInd = this.TAB1.Columns.IndexOf("RECNO");
        foreach (DataRow row in this.TAB1.Rows)
        {
          if (row.RowState != DataRowState.Deleted)
          {
            row[colInd] = ind;
            ind++;
          }
        }
      }
      finally
      {
        this.uGridDocTable.DataBind();
      }
      this.TAB1.RowChanged += new DataRowChangeEventHandler(TAB1_RowChanged);
    }

    /// <summary>
    /// Copies the DataSet's TAB1 into the document through the converter, with scripts and autocalc
    /// off during the copy. Both flags are restored in finally even if the copy throws.
    /// </summary>
    private void RefreshReportView()
    {
      bool scriptsAllow = this.visualDoc.Script.isScriptAllow;
      bool autoCalc = this.visualDoc.AutoCalcEnabled;
      this.visualDoc.Script.isScriptAllow = false;
      this.visualDoc.AutoCalcEnabled = false;
      try
      {
        var converter = new VisualDocDSConverter(this.visualDoc);
        converter.SetDS("TAB1", docDS);
      }
      finally
      {
        this.visualDoc.AutoCalcEnabled = autoCalc;
        this.visualDoc.Script.isScriptAllow = scriptsAllow;
      }
    }
    #endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container owns udsSeason. The grid and drop-down are child controls
			// and are disposed by the base Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UKR_GROMAD");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUMIDENT");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("C_PID");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LN");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NM");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FTN");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("START_DT");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STOP_DT");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DAYS");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HH");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MM");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NORMA_1");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NORMA_2");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NORMA_3");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM_NAK");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DT_NAK");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SEAZON");
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup0", 535837766);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup1", 535881719);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup2", 535914563);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup3", 535964376);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup4", 535987626);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup5", 536024891);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup7 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup6", 536071485);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup8 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup7", 536112735);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup9 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup8", 536143282);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup10 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup9", 536179329);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup11 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup10", 536267501);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup12 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup11", 536334938);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup13 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup12", 536375594);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup14 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup13", 536411032);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup15 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup14", 536451407);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup16 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup15", 536485922);
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup17 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup16", 536519719);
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
      Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CODE");
      Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NAME");
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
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
      this.uGridDocTable = new ZvitClientInterface.InputGrid();
      this.udsSeason = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
      this.ultraDropDown1 = new Infragistics.Win.UltraWinGrid.UltraDropDown();
      ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.udsSeason)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).BeginInit();
      this.SuspendLayout();
      // 
      // uGridDocTable
      // 
      this.uGridDocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
      appearance1.BackColor = System.Drawing.SystemColors.Window;
      appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.uGridDocTable.DisplayLayout.Appearance = appearance1;
      this.uGridDocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      ultraGridColumn1.Header.VisiblePosition = 0;
      ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
      ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn1.Width = 51;
      ultraGridColumn2.Header.VisiblePosition = 1;
      ultraGridColumn2.RowLayoutColumnInfo.OriginX = 2;
      ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn2.Width = 37;
      ultraGridColumn3.Header.VisiblePosition = 2;
      ultraGridColumn3.RowLayoutColumnInfo.OriginX = 4;
      ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn3.Width = 48;
      ultraGridColumn4.Header.VisiblePosition = 3;
      ultraGridColumn4.RowLayoutColumnInfo.OriginX = 6;
      ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn4.Width = 48;
      ultraGridColumn5.Header.VisiblePosition = 4;
      ultraGridColumn5.RowLayoutColumnInfo.OriginX = 8;
      ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn5.Width = 48;
      ultraGridColumn6.Header.VisiblePosition = 5;
      ultraGridColumn6.RowLayoutColumnInfo.OriginX = 10;
      ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn6.Width = 48;
      ultraGridColumn7.Header.VisiblePosition = 6;
      ultraGridColumn7.RowLayoutColumnInfo.OriginX = 12;
      ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn7.Width = 40;
      ultraGridColumn8.Header.VisiblePosition = 7;
      ultraGridColumn8.RowLayoutColumnInfo.OriginX = 14;
      ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn8.Width = 37;
      ultraGridColumn9.Header.VisiblePosition = 8;
      ultraGridColumn9.RowLayoutColumnInfo.OriginX = 16;
      ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn9.Width = 28;
      ultraGridColumn10.Header.VisiblePosition = 9;
      ultraGridColumn10.RowLayoutColumnInfo.OriginX = 18;
      ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn10.Width = 28;
      ultraGridColumn11.Header.VisiblePosition = 10;
      ultraGridColumn11.RowLayoutColumnInfo.OriginX = 20;
      ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn11.Width = 28;
      ultraGridColumn12.Header.VisiblePosition = 11;
      ultraGridColumn12.RowLayoutColumnInfo.OriginX = 22;
      ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn12.Width = 38;
      ultraGridColumn13.Header.VisiblePosition = 12;
      ultraGridColumn13.RowLayoutColumnInfo.OriginX = 24;
      ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn13.Width = 38;
      ultraGridColumn14.Header.VisiblePosition = 13;
      ultraGridColumn14.RowLayoutColumnInfo.OriginX = 26;
      ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn14.Width = 38;
      ultraGridColumn15.Header.VisiblePosition = 14;
      ultraGridColumn15.RowLayoutColumnInfo.OriginX = 28;
      ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn15.Width = 48;
      ultraGridColumn16.Header.VisiblePosition = 15;
      ultraGridColumn16.RowLayoutColumnInfo.OriginX = 30;
      ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn16.Width = 43;
      ultraGridColumn17.Header.VisiblePosition = 16;
      ultraGridColumn17.RowLayoutColumnInfo.OriginX = 32;
      ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
      ultraGridColumn17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
      ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
      ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
      ultraGridColumn17.Width = 34;
      ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17});
      ultraGridGroup1.Header.Caption = "6";
      ultraGridGroup1.Key = "NewGroup0";
      ultraGridGroup1.RowLayoutGroupInfo.OriginX = 0;
      ultraGridGroup1.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup1.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup1.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup2.Header.Caption = "7";
      ultraGridGroup2.Key = "NewGroup1";
      ultraGridGroup2.RowLayoutGroupInfo.OriginX = 2;
      ultraGridGroup2.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup2.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup2.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup3.Header.Caption = "8";
      ultraGridGroup3.Key = "NewGroup2";
      ultraGridGroup3.RowLayoutGroupInfo.OriginX = 4;
      ultraGridGroup3.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup3.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup3.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup4.Header.Caption = "9";
      ultraGridGroup4.Key = "NewGroup3";
      ultraGridGroup4.RowLayoutGroupInfo.OriginX = 6;
      ultraGridGroup4.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup4.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup4.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup5.Header.Caption = "9";
      ultraGridGroup5.Key = "NewGroup4";
      ultraGridGroup5.RowLayoutGroupInfo.OriginX = 8;
      ultraGridGroup5.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup5.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup5.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup6.Header.Caption = "9";
      ultraGridGroup6.Key = "NewGroup5";
      ultraGridGroup6.RowLayoutGroupInfo.OriginX = 10;
      ultraGridGroup6.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup6.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup6.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup7.Header.Caption = "10";
      ultraGridGroup7.Key = "NewGroup6";
      ultraGridGroup7.RowLayoutGroupInfo.OriginX = 12;
      ultraGridGroup7.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup7.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup7.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup8.Header.Caption = "11";
      ultraGridGroup8.Key = "NewGroup7";
      ultraGridGroup8.RowLayoutGroupInfo.OriginX = 14;
      ultraGridGroup8.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup8.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup8.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup9.Header.Caption = "12";
      ultraGridGroup9.Key = "NewGroup8";
      ultraGridGroup9.RowLayoutGroupInfo.OriginX = 16;
      ultraGridGroup9.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup9.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup9.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup10.Header.Caption = "13";
      ultraGridGroup10.Key = "NewGroup9";
      ultraGridGroup10.RowLayoutGroupInfo.OriginX = 18;
      ultraGridGroup10.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup10.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup10.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup11.Header.Caption = "13";
      ultraGridGroup11.Key = "NewGroup10";
      ultraGridGroup11.RowLayoutGroupInfo.OriginX = 20;
      ultraGridGroup11.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup11.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup11.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup12.Header.Caption = "14";
      ultraGridGroup12.Key = "NewGroup11";
      ultraGridGroup12.RowLayoutGroupInfo.OriginX = 22;
      ultraGridGroup12.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup12.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup12.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup13.Header.Caption = "14";
      ultraGridGroup13.Key = "NewGroup12";
      ultraGridGroup13.RowLayoutGroupInfo.OriginX = 24;
      ultraGridGroup13.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup13.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup13.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup14.Header.Caption = "14";
      ultraGridGroup14.Key = "NewGroup13";
      ultraGridGroup14.RowLayoutGroupInfo.OriginX = 26;
      ultraGridGroup14.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup14.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup14.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup15.Header.Caption = "15";
      ultraGridGroup15.Key = "NewGroup14";
      ultraGridGroup15.RowLayoutGroupInfo.OriginX = 28;
      ultraGridGroup15.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup15.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup15.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup16.Header.Caption = "16";
      ultraGridGroup16.Key = "NewGroup15";
      ultraGridGroup16.RowLayoutGroupInfo.OriginX = 30;
      ultraGridGroup16.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup16.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup16.RowLayoutGroupInfo.SpanY = 2;
      ultraGridGroup17.Header.Caption = "17";
      ultraGridGroup17.Key = "NewGroup16";
      ultraGridGroup17.RowLayoutGroupInfo.OriginX = 32;
      ultraGridGroup17.RowLayoutGroupInfo.OriginY = 2;
      ultraGridGroup17.RowLayoutGroupInfo.SpanX = 2;
      ultraGridGroup17.RowLayoutGroupInfo.SpanY = 2;
      ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2,
            ultraGridGroup3,
            ultraGridGroup4,
            ultraGridGroup5,
            ultraGridGroup6,
            ultraGridGroup7,
            ultraGridGroup8,
            ultraGridGroup9,
            ultraGridGroup10,
            ultraGridGroup11,
            ultraGridGroup12,
            ultraGridGroup13,
            ultraGridGroup14,
            ultraGridGroup15,
            ultraGridGroup16,
            ultraGridGroup17});
      ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
      this.uGridDocTable.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this.uGridDocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.uGridDocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      this.uGridDocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
      appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance2.BorderColor = System.Drawing.SystemColors.Window;
      this.uGridDocTable.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
      this.uGridDocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this.uGridDocTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.uGridDocTable.DisplayLayout.GroupByBox.Hidden = true;
      this.uGridDocTable.DisplayLayout.GroupByBox.Prompt = " ";
      appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.uGridDocTable.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      this.uGridDocTable.DisplayLayout.MaxColScrollRegions = 1;
      this.uGridDocTable.DisplayLayout.MaxRowScrollRegions = 1;
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.uGridDocTable.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = System.Drawing.SystemColors.Highlight;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.uGridDocTable.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this.uGridDocTable.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
      this.uGridDocTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
      this.uGridDocTable.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.uGridDocTable.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
      this.uGridDocTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.uGridDocTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance7.BackColor = System.Drawing.SystemColors.Window;
      this.uGridDocTable.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8.BorderColor = System.Drawing.Color.Silver;
      appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.uGridDocTable.DisplayLayout.Override.CellAppearance = appearance8;
      this.uGridDocTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.uGridDocTable.DisplayLayout.Override.CellPadding = 0;
      this.uGridDocTable.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
      appearance9.BackColor = System.Drawing.SystemColors.Control;
      appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance9.BorderColor = System.Drawing.SystemColors.Window;
      this.uGridDocTable.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      this.uGridDocTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.uGridDocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
      this.uGridDocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance10.BackColor = System.Drawing.SystemColors.Window;
      appearance10.BorderColor = System.Drawing.Color.Silver;
      this.uGridDocTable.DisplayLayout.Override.RowAppearance = appearance10;
      this.uGridDocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      this.uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
      appearance11.BackColor = System.Drawing.Color.PaleGoldenrod;
      appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.uGridDocTable.DisplayLayout.Override.SummaryFooterAppearance = appearance11;
      this.uGridDocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance12.BackColor = System.Drawing.Color.PaleGoldenrod;
      appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      appearance12.FontData.BoldAsString = "True";
      appearance12.TextHAlignAsString = "Right";
      this.uGridDocTable.DisplayLayout.Override.SummaryValueAppearance = appearance12;
      appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
      this.uGridDocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
      this.uGridDocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
      this.uGridDocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.uGridDocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.uGridDocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
      this.uGridDocTable.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uGridDocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.uGridDocTable.Location = new System.Drawing.Point(0, 0);
      this.uGridDocTable.Name = "uGridDocTable";
      this.uGridDocTable.Size = new System.Drawing.Size(701, 397);
      this.uGridDocTable.TabIndex = 7;
      this.uGridDocTable.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
      this.uGridDocTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_AfterCellUpdate);
      this.uGridDocTable.AfterEnterEditMode += new System.EventHandler(this.uGridDocTable_AfterEnterEditMode);
      this.uGridDocTable.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_ClickCellButton);
      this.uGridDocTable.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGridDocTable_BeforeCellActivate);
      this.uGridDocTable.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeCellDeactivate);
      this.uGridDocTable.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.uGridDocTable_BeforeExitEditMode);
      this.uGridDocTable.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeRowDeactivate);
      this.uGridDocTable.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uGridDocTable_CellDataError);
      this.uGridDocTable.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.uGridDocTable_AfterSortChange);
      this.uGridDocTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGridDocTable_KeyDown);
      // 
      // udsSeason
      // 
      this.udsSeason.AllowAdd = false;
      this.udsSeason.AllowDelete = false;
      ultraDataColumn1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
      this.udsSeason.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
      this.udsSeason.ReadOnly = true;
      this.udsSeason.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "NAME",
                        " "}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "1",
                        "NAME",
                        "Повністю в межах місяця"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "2",
                        "NAME",
                        "Незавершення в межах місяця"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        "3",
                        "NAME",
                        "Завершення в межах місяця"})});
      // 
      // ultraDropDown1
      // 
      this.ultraDropDown1.DataSource = this.udsSeason;
      appearance14.BackColor = System.Drawing.SystemColors.Window;
      appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.ultraDropDown1.DisplayLayout.Appearance = appearance14;
      this.ultraDropDown1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      ultraGridBand2.ColHeadersVisible = false;
      ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
      ultraGridColumn18.Header.VisiblePosition = 0;
      ultraGridColumn18.Hidden = true;
      ultraGridColumn18.Width = 569;
      ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
      ultraGridColumn19.Header.VisiblePosition = 1;
      ultraGridColumn19.Width = 182;
      ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn18,
            ultraGridColumn19});
      ultraGridBand2.GroupHeadersVisible = false;
      this.ultraDropDown1.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
      this.ultraDropDown1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.ultraDropDown1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance15.BorderColor = System.Drawing.SystemColors.Window;
      this.ultraDropDown1.DisplayLayout.GroupByBox.Appearance = appearance15;
      appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
      this.ultraDropDown1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
      this.ultraDropDown1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance17.BackColor2 = System.Drawing.SystemColors.Control;
      appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
      this.ultraDropDown1.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
      this.ultraDropDown1.DisplayLayout.MaxColScrollRegions = 1;
      this.ultraDropDown1.DisplayLayout.MaxRowScrollRegions = 1;
      this.ultraDropDown1.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.OnInitializeLayout;
      appearance18.BackColor = System.Drawing.SystemColors.Window;
      appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ultraDropDown1.DisplayLayout.Override.ActiveCellAppearance = appearance18;
      appearance19.BackColor = System.Drawing.SystemColors.Highlight;
      appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.ultraDropDown1.DisplayLayout.Override.ActiveRowAppearance = appearance19;
      this.ultraDropDown1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.ultraDropDown1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance20.BackColor = System.Drawing.SystemColors.Window;
      this.ultraDropDown1.DisplayLayout.Override.CardAreaAppearance = appearance20;
      appearance21.BorderColor = System.Drawing.Color.Silver;
      appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.ultraDropDown1.DisplayLayout.Override.CellAppearance = appearance21;
      this.ultraDropDown1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.ultraDropDown1.DisplayLayout.Override.CellPadding = 0;
      appearance22.BackColor = System.Drawing.SystemColors.Control;
      appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance22.BorderColor = System.Drawing.SystemColors.Window;
      this.ultraDropDown1.DisplayLayout.Override.GroupByRowAppearance = appearance22;
      appearance23.TextHAlignAsString = "Left";
      this.ultraDropDown1.DisplayLayout.Override.HeaderAppearance = appearance23;
      this.ultraDropDown1.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.OncePerGroupedRowIsland;
      this.ultraDropDown1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance24.BackColor = System.Drawing.SystemColors.Window;
      appearance24.BorderColor = System.Drawing.Color.Silver;
      this.ultraDropDown1.DisplayLayout.Override.RowAppearance = appearance24;
      this.ultraDropDown1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
      this.ultraDropDown1.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
      this.ultraDropDown1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.ultraDropDown1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.ultraDropDown1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.ultraDropDown1.DisplayMember = "CODE";
      this.ultraDropDown1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ultraDropDown1.Location = new System.Drawing.Point(258, 158);
      this.ultraDropDown1.Name = "ultraDropDown1";
      this.ultraDropDown1.Size = new System.Drawing.Size(184, 80);
      this.ultraDropDown1.TabIndex = 8;
      this.ultraDropDown1.Text = "ultraDropDown1";
      this.ultraDropDown1.ValueMember = "CODE";
      this.ultraDropDown1.Visible = false;
      // 
      // UCBSVGrid
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.uGridDocTable);
      this.Controls.Add(this.ultraDropDown1);
      this.Name = "UCBSVGrid";
      this.Size = new System.Drawing.Size(701, 397);
      this.Load += new System.EventHandler(this.UCBsvGrid_Load);
      ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.udsSeason)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
