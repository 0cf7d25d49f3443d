/*
 * A WinForms control that shows the document's TAB1 table in an editable grid and writes the
 * grid's column totals into the first MAIN row. CreateEForm builds it from document data: it
 * numbers rows that lack RECNO, binds the grid to the document DataSet, creates the monthly period
 * helper from the card's period type and date, refreshes the layout, and only then attaches the
 * table and summary handlers. Firm values such as the professional risk rate, organisation type
 * and payer category are fetched lazily from the IOrg service for the current firm. They are
 * cached in fields where -1 means not yet loaded.
 */
#region Using Directives

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report.Control;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using EvreTix.TELDANEX.MothlyPersonification;

#endregion


namespace EvreTix.TELDANEX.Contribution.UGrids
{
  public partial class UCIndaniGrid : UserControl, IDocEFormOperation
  {
    private string currentCollName;
    private ReportOperationEnabledEventHandler selectionChangedEventHandler;
    private bool readOnly;

    private ZDocumentImplData FDocData;
    private MELVILIA.Document.VisualDocument visualDoc;

    private DataSet docDS;

    /// <summary>
    /// Cached rate as a fraction, not a percent; -1 means not yet loaded.
    /// </summary>
    private decimal _prof_risk_idx = -1;
    private decimal Prof_Risk_Idx
    {
      get
      {
        if (_prof_risk_idx < 0)
        {
          // Reads row 0 without a count check, so the lookup must return at least one row for the
          // current firm.
          OrgDS.ORGDataTable dd = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetOrgInfo(Client.Globals.CurrentFirm, string.Empty);
          if (dd[0].IsPROF_RISK_PCTNull())
          {
            // When the firm stores no percent, a fixed default fraction is cached instead.
            _prof_risk_idx = 0.3676m;
          }
          else
          {
            // The percent becomes a fraction rounded to four places, midpoints away from zero: a
            // stored 36.765 gives 0.36765, which rounds to 0.3677.
            _prof_risk_idx = Convert.ToDecimal(dd[0]["PROF_RISK_PCT"]) / 100;
            _prof_risk_idx = Math.Round(_prof_risk_idx, 4, MidpointRounding.AwayFromZero);
          }
        }

        return _prof_risk_idx;
      }
    }

    private EvreTix.TELDANEX.MothlyPersonification.MonthPersMain mnthPersMain;
    private ZvitInterface.IContribution contrib;
    private ZvitInterface.IReps reps;
    private System.Windows.Forms.Timer _DelayTimer;

    #region  VARIABLES TELDANEX ORG_TYPE_TELDANEX & CATPLATNUM

    private int _ORG_TYPE_TELDANEX = -1;
    private int ORG_TYPE_TELDANEX
    {
      get
      {
        // -1 marks not loaded. A firm with a null ORG_TYPE_TELDANEX keeps -1, so the lookup runs again
        // on every read.
        if (_ORG_TYPE_TELDANEX < 0)
        {
          var ds = MELVILIAEnvironment.GetObject<IOrg>().GetOrgByCode(Client.Globals.CurrentFirm);

          if (ds != null && ds.ORG.Count > 0)
          {
            if (!ds.ORG[0].IsORG_TYPE_TELDANEXNull())
              _ORG_TYPE_TELDANEX = ds.ORG[0].ORG_TYPE_TELDANEX;

            // The DataSet is disposed only when a row was found.
            ds.Dispose();
          }
          else
            _ORG_TYPE_TELDANEX = 0;
        }

        return _ORG_TYPE_TELDANEX;
      }
    }

    private int _CATPLATNUM = -1;
    /// <summary>
    /// Same caching as ORG_TYPE_TELDANEX: a firm not found gives 0, a null or unparsable category stays
    /// -1 and is fetched again on each read.
    /// </summary>
    private int CATPLATNUM
    {
      get
      {
        if (_CATPLATNUM < 0)
        {
          var ds = MELVILIAEnvironment.GetObject<IOrg>().GetOrgByCode(Client.Globals.CurrentFirm);

          if (ds != null && ds.ORG.Count > 0)
          {
            if (!ds.ORG[0].IsCATPLATNUMNull())
              int.TryParse(ds.ORG[0].CATPLATNUM.ToString(), out _CATPLATNUM);

            ds.Dispose();
          }
          else
            _CATPLATNUM = 0;
        }

        return _CATPLATNUM;
      }
    }

    #endregion

    /// <summary>
    /// Cached from the first MAIN row. A null DECRCOEF caches 1. A stored negative value stays
    /// below zero and is read again each time.
    /// </summary>
    private decimal _DecrCoef = -1;
    private decimal DecrCoef
    {
      get
      {
        if (_DecrCoef < 0)
        {
          if (MAIN.Rows[0]["DECRCOEF"] != DBNull.Value)
          {
            _DecrCoef = Convert.ToDecimal(MAIN.Rows[0]["DECRCOEF"]);
          }
          else
          {
            _DecrCoef = 1;
          }
        }

        return _DecrCoef;
      }
    }

    /// <summary>
    /// Valid only after CreateEForm has set docDS. Tables returns null when the DataSet has no
    /// table of that name.
    /// </summary>
    public DataTable TAB1
    {
      get
      {
        return docDS.Tables["TAB1"];
      }
    }

    public DataTable MAIN
    {
      get
      {
        return docDS.Tables["MAIN"];
      }
    }

    private System.ComponentModel.IContainer components;
    private InputGrid uGridDocTable;
    private Infragistics.Win.UltraWinDataSource.UltraDataSource udsSex;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorProfType;

    private GridController _CtrlGrid;
    /// <summary>
    /// The grid controller saves only column widths for this grid, not the full layout.
    /// </summary>
    public UCIndaniGrid()
    {
      InitializeComponent();

      _CtrlGrid = new GridController(this.uGridDocTable);
      _CtrlGrid.StoreColWidthOnly = true;

      Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.IndaniGrid, this);
    }

    public void SetControls(Action<Control.ControlCollection> setControls)
    {
    }

    /// <summary>
    /// The steps run in order: blank RECNO values get the next unused number before the DataSet is bound, and the
    /// event handlers are attached only after the grid is bound and laid out.
    /// </summary>
    public static UCIndaniGrid CreateEForm(ZDocumentImplData doc_data)
    {
      UCIndaniGrid form = new UCIndaniGrid();

      // The profession combo lists NAME values from band "Band 0" of udsSex and stores the
      // matching CODE.
      form.ultraComboEditorProfType.DataMember  = "Band 0";
      form.ultraComboEditorProfType.DisplayMember = "NAME";
      form.ultraComboEditorProfType.ValueMember = "CODE";
      form.ultraComboEditorProfType.DataSource = form.udsSex;

      // Editing is enabled even for read-only documents. The read-only flag is checked later, only
      // when attaching the summary handler.
      doc_data.EnableOp = EnableOperations.Edit;

      form.FDocData = doc_data;
      form.visualDoc = doc_data.GetDocumentInstance();

      var SGTable = form.visualDoc.GetTable("TAB1");

      var cnt = SGTable.GetRowCount();
      // First pass finds one above the highest RECNO. With RECNO values 3, 7 and null, nextRecNo
      // ends at 8 and the null row gets 8; with no rows it stays 0.
      int nextRecNo = 0;

      for (int i = 0; i < cnt; i++)
      {
        object recNo = SGTable.GetRow(i).GetValue("RECNO");
        if (recNo != null && Convert.ToInt32(recNo) >= nextRecNo)
          nextRecNo = Convert.ToInt32(recNo) + 1;
      }

      for (int i = 0; i < cnt; i++)
      {
        var row = SGTable.GetRow(i);

        // Rows without a row number get the next unused one so every row in TAB1 has its own
        // RECNO before it is shown.
        if (row.GetValue("RECNO") == null)
          row.SetValue("RECNO", nextRecNo++);
      }
  
      // The DataSet is taken after numbering, so the bound TAB1 already carries the assigned RECNO
      // values.
      form.docDS = doc_data.GetDocumentDS();
  
      form.uGridDocTable.DataSource = form.TAB1;
      form.uGridDocTable.DataBind();
  
      // PERTYPE is cast straight to EPeriodType, so its stored number must match a member of that
      // enum.
      form.mnthPersMain = new EvreTix.TELDANEX.MothlyPersonification.MonthPersMain((EPeriodType)form.FDocData.FCardData.PERTYPE, form.FDocData.FCardData.PERDATE);
  
      form.RefreshGridLayout(form);
  
      // Handlers are attached after binding and layout, so the initial bind does not raise them.
      form.TAB1.TableNewRow += new DataTableNewRowEventHandler(form.TAB1_TableNewRow);
      form.TAB1.RowChanged += new DataRowChangeEventHandler(form.TAB1_RowChanged);

      // Without this handler, read-only documents never have their PAGE_SUM_* totals in MAIN
      // rewritten.
      if (!form.FDocData.ReadOnly)
        form.uGridDocTable.SummaryValueChanged += new SummaryValueChangedEventHandler(form.uGridDocTable_SummaryValueChanged);

      return form;
    }

    private string strCellVal = string.Empty;

    private Infragistics.Win.UltraWinGrid.UltraGridColumn curSortedColumn;
    private Infragistics.Win.UltraWinGrid.SortIndicator curSortIndicator;

    private void uGridDocTable_SummaryValueChanged(object sender, Infragistics.Win.UltraWinGrid.SummaryValueChangedEventArgs e)
    {
      // Summaries that have no source column are ignored.
      if (e.SummaryValue.SummarySettings.SourceColumn == null)
        return;

      if (MAIN == null || MAIN.Rows.Count == 0)
        return;

      // The total is rounded to two places, midpoints away from zero, so 12.3456 is written as
      // 12.35.
      double sum = Math.Round(Convert.ToDouble(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);

      // Each grid summary key SUM_X maps to the MAIN column PAGE_SUM_X. A key with no match is
      // ignored.
      switch (e.SummaryValue.SummarySettings.SourceColumn.Key)
      {
        case "SUM_MAX":
          {
            // The write is skipped when MAIN has no such column.
            if (!MAIN.Columns.Contains("PAGE_SUM_MAX"))
              return;

            // A stored value equal to the rounded total is left as it is, so an unchanged total
            // does not touch the MAIN row.
            if (MAIN.Rows[0]["PAGE_SUM_MAX"] != DBNull.Value && Convert.ToDouble(MAIN.Rows[0]["PAGE_SUM_MAX"]) == sum)
              return;

            MAIN.Rows[0]["PAGE_SUM_MAX"] = sum;

            break;
          }

        case "SUM_TOTAL":
          {
            if (!MAIN.Columns.Contains("PAGE_SUM_TOTAL"))
              return;

            if (MAIN.Rows[0]["PAGE_SUM_TOTAL"] != DBNull.Value && Convert.ToDouble(MAIN.Rows[0]["PAGE_SUM_TOTAL"]) == sum)
              return;

            MAIN.Rows[0]["PAGE_SUM_TOTAL"] = sum;

            break;
          }

        case "SUM_INS":
          {
            if (!MAIN.Columns.Contains("PAGE_SUM_INS"))
              return;

            if (MAIN.Rows[0]["PAGE_SUM_INS"] != DBNull.Value && Convert.ToDouble(MAIN.Rows[0]["PAGE_SUM_INS"]) == sum)
              return;

            MAIN.Rows[0]["PAGE_SUM_INS"] = sum;

            break;
          }

        case "SUM_DIFF":
          {
            if (!MAIN.Columns.Contains("PAGE_SUM_DIFF"))
              return;

            if (MAIN.Rows[0]["PAGE_SUM_DIFF"] != DBNull.Value && Convert.ToDouble(MAIN.Rows[0]["PAGE_SUM_DIFF"]) == sum)
              return;

            MAIN.Rows[0]["PAGE_SUM_DIFF"] = sum;

            break;
          }

        // Same rule as the other keys, written as a single condition: write only when the column
        // exists and the stored value is null or different.
        case "SUM_NARAH":
          {
            if (MAIN.Columns.Contains("PAGE_SUM_NARAH"))
            {
              if (MAIN.Rows[0]["PAGE_SUM_NARAH"] == DBNull.Value || Convert.ToDouble(MAIN.Rows[0]["PAGE_SUM_NARAH"]) != sum)
                MAIN.Rows[0]["PAGE_SUM_NARAH"] = sum;
            }

            break;
          }
      }
    }
  }
}
