/*
 * Lists the current firm's reports for a one-month window in a grid and turns grid rows into
 * SelectedReport objects for the host. The window lives in _DateBeg and _DateEnd, which the
 * constructor sets, the previous and next toolbar buttons shift, and FormPeriodLabel and
 * UpdateGrid read. UpdateGrid runs from the Load event and after each shift. GetSelected, the
 * double-click handler and the toolbar commands all read reports through GetSelectedReportByRow.
 * The context menu's dropdown handler first makes the row under the mouse active, so menu commands
 * act on that row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitData;
using MELVILIA.Config;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Properties;

namespace EvreTix.Blnk
{
  /// <summary>
  /// Control for selecting Reports from calendar
  /// </summary>
  public partial class UCSelectReportCal : UserControl, ISelectRepControl
  {
    private DateTime _DateBeg;
    private DateTime _DateEnd;

    /// <summary>
    /// Only these band 0 columns stay visible after each reload; SENDSTT and any other column are
    /// hidden. FORM, PERTYPE, PERDATE and IDCLASSIF stay hidden but are still read from rows.
    /// </summary>
    private string[] VISI_COLS = new string[]{"CHARCODE", "NAME", "PARTNAME",
      "GROUPNAME", "SDATE", "DATEBEG", "DATEEND", "EMAILABLE"};

    public UCSelectReportCal()
    {
      DateTime _Today = DateTime.Now.Date;
      this.InitializeComponent();
      // After the 15th the window starts on the first of the current month, otherwise on the first
      // of the previous month. For example, on the 10th of March it runs from the 1st of February
      // to the 1st of March; on the 20th, from the 1st of March to the 1st of April.
      if (_Today.Day > 15)
        _DateBeg = _Today.AddDays(1-_Today.Day);
      else
        _DateBeg = _Today.AddDays(1-_Today.Day).AddMonths(-1);

      _DateEnd = _DateBeg.AddMonths(1);
      this.FormPeriodLabel();
      // _customRes is static, so it is filled before this constructor uses it.
      MenuUtils.ChangeImagesForToolBar(this.tbManager, _customRes, false);
    }

    public event ReportDblClickHandler OnReportDblClick;

    public SelectedReports GetSelected()
    {
      // Cell selection is turned into row selection: every selected cell adds its row to the
      // selected rows before the rows are read.
      int SelCellsCount = ugCalendar.Selected.Cells.Count;
      UltraGridCell[] SelectedCells = new UltraGridCell[SelCellsCount];
      SelectedReports Selected = new SelectedReports();

      for (int i=0; i<SelCellsCount; i++)
        SelectedCells[i] = (UltraGridCell)ugCalendar.Selected.Cells.GetItem(i);

      for (int i=0; i<SelCellsCount; i++)
        ugCalendar.Selected.Rows.Add(SelectedCells[i].Row);

      // With no cell or row selected, the active data row alone is returned; with no active data
      // row either (a group-by row is not a report), the result is empty.
      if ((ugCalendar.Selected.Rows.Count == 0) && (ugCalendar.ActiveRow != null) && (!ugCalendar.ActiveRow.IsGroupByRow))
        ugCalendar.Selected.Rows.Add(ugCalendar.ActiveRow);

      // Each selected row yields one SelectedReport.
      foreach (UltraGridRow Row in ugCalendar.Selected.Rows)
        Selected.Add(this.GetSelectedReportByRow(Row));

      return Selected;
    }

    /// <summary>
    /// Control loaded
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UCSelectReportCal_Load(object sender, EventArgs e)
    {
      this.UpdateGrid();
    }

    /// <summary>
    /// Update Grid Data and Grop grid
    /// </summary>
    private void UpdateGrid()
    {
      IReps Server = MELVILIAEnvironment.GetObject<IReps>();

      RepDS.REPRST2DataTable Data;
      RepListForSignRstParams Params = new RepListForSignRstParams();
      // Asks for the current firm's reports in every part (PartCode -1) and of every period type
      // within the window.
      Params.IDOrg = Globals.CurrentFirm;
      Params.PartCode = -1;
      Params.PartSubSystem = 0;
      Params.PerDateBeg = _DateBeg;
      Params.PerDateEnd = _DateEnd;
      Params.PerType = ZvitInterface.EPeriodType.All;
      Data = Server.GetRepRst(Params, ZvitInterface.RepListCalCard.All, true, Globals.UserID, Globals.EditForm);
      ugCalendar.DataSource = Data;
      // Column visibility is set again because a new DataSource replaces the bound columns.
      foreach (UltraGridColumn Column in ugCalendar.DisplayLayout.Bands[0].Columns)
        Column.Hidden = ( Array.IndexOf(VISI_COLS, Column.Key) < 0 );

      // The first group-by row found is expanded fully, and its first child becomes the selected,
      // active row. If that group has no rows, the loop stops with nothing selected. With no
      // grouping, nothing is selected.
      foreach (UltraGridRow Row in ugCalendar.Rows)
      {
        if (Row.IsGroupByRow)
        {
          UltraGridGroupByRow GroupByRow = Row as UltraGridGroupByRow;
          if (GroupByRow != null)
          {
            GroupByRow.ExpandAll();
            if (GroupByRow.Rows.Count <= 0)
              break;
            ugCalendar.Selected.Rows.Clear();
            ugCalendar.Selected.Rows.Add(GroupByRow.Rows[0]);
            ugCalendar.ActiveRow = GroupByRow.Rows[0];
            return;
          }
        }
      }
    }

    private void ugCalendar_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
    {
      // Group-by rows have no report cells, so they never raise the event.
      if ((OnReportDblClick != null) && (!e.Cell.Row.IsGroupByRow))
      {
        SelectedReport Report = this.GetSelectedReportByRow(e.Cell.Row);
        OnReportDblClick.Invoke(Report);
      }
    }

    private void tbManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      switch (e.Tool.Key)
      {
        case "prevper":
          // The old start becomes the new end: a February window becomes a January window. nextper
          // does the reverse.
          _DateEnd = _DateBeg;
          _DateBeg = _DateEnd.AddMonths(-1);
          this.FormPeriodLabel();
          this.UpdateGrid();
          break;
        case "nextper":
          _DateBeg = _DateEnd;
          _DateEnd = _DateBeg.AddMonths(1);
          this.FormPeriodLabel();
          this.UpdateGrid();
          break;
        case "tsbtnProperty":
          // A row without a FORM value opens nothing. Edit takes the code as Int64, while
          // ShowBlank takes it as Int32.
          if ((ugCalendar.ActiveRow != null) && (!ugCalendar.ActiveRow.IsGroupByRow) && (ugCalendar.ActiveRow.Cells["FORM"].Value != DBNull.Value))
          {
            FormBlankProperty.Edit(Convert.ToInt64(ugCalendar.ActiveRow.Cells["FORM"].Value));
          }
          break;
        case "BtShowBlank":
          if ((ugCalendar.ActiveRow != null) && (!ugCalendar.ActiveRow.IsGroupByRow) && (ugCalendar.ActiveRow.Cells["FORM"].Value != DBNull.Value))
          {
            FormBlankView.ShowBlank(Convert.ToInt32(ugCalendar.ActiveRow.Cells["FORM"].Value));
          }
          break;
      }
    }

    private void FormPeriodLabel()
    {
      LabelTool LabTool = tbManager.Tools["perlabel"] as LabelTool;
      // Within one year the first name is built with the flag false. A window that crosses a year
      // boundary, such as December to January, uses true for both names.
      if (_DateBeg.Year == _DateEnd.Year)
      {
        LabTool.SharedProps.Caption = PeriodInfo.GetPeriodAnsiName(_DateBeg, ZvitInterface.EPeriodType.Year, false) +
          " - " + PeriodInfo.GetPeriodAnsiName(_DateEnd, ZvitInterface.EPeriodType.Year, true);
      }
      else
        LabTool.SharedProps.Caption = PeriodInfo.GetPeriodAnsiName(_DateBeg, ZvitInterface.EPeriodType.Year, true) +
          " - " + PeriodInfo.GetPeriodAnsiName(_DateEnd, ZvitInterface.EPeriodType.Year, true);
    }

    #region help routines

    private SelectedReport GetSelectedReportByRow(UltraGridRow row)
    {
      SelectedReport Report = new SelectedReport();

      // FORM, PERTYPE and PERDATE are converted without a null check, so every row must have them.
      // PERTYPE is parsed from its text into EPeriodType.
      Report.FormCode = Convert.ToInt32(row.Cells["FORM"].Value);
      Report.PerType = (EPeriodType)Enum.Parse(typeof(EPeriodType), row.Cells["PERTYPE"].Value.ToString());
      Report.PerDate = Convert.ToDateTime(row.Cells["PERDATE"].Value);
      Report.CanDuplicate = true;

      // A missing classifier becomes -1, and a missing code or name becomes an empty string.
      if (row.Cells["IDCLASSIF"].Value == DBNull.Value)
        Report.IdClassif = -1;
      else
        Report.IdClassif = Convert.ToInt32(row.Cells["IDCLASSIF"].Value);

      Report.Charcode = row.Cells["CHARCODE"].Value == DBNull.Value ? String.Empty : row.Cells["CHARCODE"].Value.ToString();
      Report.DocName = row.Cells["NAME"].Value == DBNull.Value ? String.Empty : row.Cells["NAME"].Value.ToString();

      return Report;
    }

    #endregion

    private void tbManager_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
    {
      UltraGrid SourceGrid = e.SourceControl as UltraGrid;
      if ( SourceGrid == null )
        return;

      Point point = Control.MousePosition;
      point = SourceGrid.PointToClient(point);
      // Finds the row under the mouse. If the click is not on a row, the current active row is
      // kept.
      UIElement element = SourceGrid.DisplayLayout.UIElement.ElementFromPoint(point);
      if (element != null)
      {
        // Select grid row when call popp-up menu
        UIElement element2 = element.GetAncestor(typeof(Infragistics.Win.UltraWinGrid.RowUIElement));
        UltraGridRow row = null;
        if (element2 != null)
        {
          row = element2.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)) as UltraGridRow;
        }
        if ((row != null) && (row != SourceGrid.ActiveRow))
        {
          row.Activate();
        }

        if (SourceGrid.ActiveRow == null)
          return;

        // If the active row is already part of the selection, a multi-row selection survives the
        // right-click. Otherwise the selection is replaced by the active row alone.
        if (!SourceGrid.ActiveRow.Selected)
        {
          SourceGrid.Selected.Rows.Clear();
          SourceGrid.ActiveRow.Selected = true;
        }
      }
      e.Cancel = false;
    }

    /// <summary>
    /// Maps a tool key to the image resource name that MenuUtils.ChangeImagesForToolBar applies.
    /// </summary>
    private static Dictionary<string, string> _customRes = new Dictionary<string, string>
    {
      { "BtShowBlank",  "document_view" }
    };

  }
}
