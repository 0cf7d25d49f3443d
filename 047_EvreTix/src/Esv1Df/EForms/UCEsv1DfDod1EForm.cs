/*
 * Builds an editor for a document made of a header row (MAIN), bound to masked edits and check
 * boxes, and a table (TAB1), shown in an input grid. CreateEForm is the only path that sets up a
 * usable instance: it configures the combo, wraps the document, binds the controls, lays out the
 * grid and then syncs the totals. The summary values of five grid columns are copied into the
 * matching PAGE_SUM fields of MAIN, once on opening by AutoSaveIfTotals, which saves if any
 * differ, and afterwards on every summary change. Organisation values are fetched lazily and
 * cached in fields that use a negative value to mean "not loaded yet".
 */
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using EvreTix.TELDANEX.MothlyPersonification;
using ZvitInterface;
using MELVILIA.Config;

namespace EvreTix.Esv1Df.EForms
{
  public partial class UCEsv1DfDod1EForm : DocEFormOperationEx
  {
    /// <summary>
    /// A negative value marks the index as not yet read; once set it stays cached for the life of
    /// the form.
    /// </summary>
    decimal _prof_risk_idx = -1;
    private decimal Prof_Risk_Idx
    {
      get
      {
        if (_prof_risk_idx < 0)
        {
          var org_info = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetOrgInfo(Client.Globals.CurrentFirm, string.Empty);
          // With no stored percentage the default 0.3676 is used; otherwise the percentage becomes
          // a fraction rounded to four places, e.g. 36.755 gives 0.36755 and then 0.3676.
          if (org_info[0].IsPROF_RISK_PCTNull())
            _prof_risk_idx = 0.3676M;
          else
            _prof_risk_idx = Math.Round(Convert.ToDecimal(org_info[0]["PROF_RISK_PCT"]) / 100M, 4, MidpointRounding.AwayFromZero);
        }
        return _prof_risk_idx;
      }
    }

    private bool readOnly;

    int _ORG_TYPE_TELDANEX = -1;

    private string currentCollName;
    private MELVILIA.Report.Control.ReportOperationEnabledEventHandler selectionChangedEventHandler;
    private int ORG_TYPE_TELDANEX
    {
      get
      {
        if (_ORG_TYPE_TELDANEX < 0)
        {
          var org_info = MELVILIA.Config.MELVILIAEnvironment.GetObject<IOrg>().GetOrgByCode(Client.Globals.CurrentFirm);
          // A missing result or one with no ORG rows caches 0, so the lookup is not repeated.
          if (org_info is ZvitData.OrgDS && org_info.ORG.Count > 0)
          {
            if (!org_info.ORG[0].IsORG_TYPE_TELDANEXNull())
              _ORG_TYPE_TELDANEX = org_info.ORG[0].ORG_TYPE_TELDANEX;
            org_info.Dispose();
          }
          else
            _ORG_TYPE_TELDANEX = 0;
        }
        return _ORG_TYPE_TELDANEX;
      }
    }

    int _CATPLATNUM = -1;
    private int CATPLATNUM
    {
      get
      {
        if (_CATPLATNUM < 0)
        {
          var org_info = MELVILIA.Config.MELVILIAEnvironment.GetObject<IOrg>().GetOrgByCode(Client.Globals.CurrentFirm);
          if (org_info is ZvitData.OrgDS && org_info.ORG.Count > 0)
          {
            if (!org_info.ORG[0].IsCATPLATNUMNull())
              int.TryParse(org_info.ORG[0].CATPLATNUM.ToString(), out _CATPLATNUM);
            org_info.Dispose();
          }
          else
            _CATPLATNUM = 0;
        }
        return _CATPLATNUM;
      }
    }

    decimal _DecrCoef = -1;
    private decimal DecrCoef
    {
      get
      {
        // Read from MAIN on first access only; a null DECRCOEF gives 1, and later changes to
        // MAIN.DECRCOEF are not picked up.
        if (_DecrCoef < 0)
        {
          if(MAIN.DECRCOEF != null) _DecrCoef = MAIN.DECRCOEF.Value;
          else _DecrCoef = 1;
        }
        return _DecrCoef;
      }
    }

    private string strCellVal = string.Empty;

    ZDocumentImplData FDocData;

    private MELVILIA.Document.VisualDocument _visualDoc;
    private MELVILIA.Document.VisualDocument visualDoc
    {
      get { return _visualDoc; }
      // Setting the document rebuilds both wrappers, so MAIN and TAB1 always belong to the current
      // document, and both become null when it is cleared.
      set
      {
        _visualDoc = value;
        if (_visualDoc != null)
        {
          MAIN = new MainRow(_visualDoc);
          TAB1 = new Tab1Table(_visualDoc.GetTable("TAB1"));
        }
        else
        {
          MAIN = null;
          TAB1 = null;
        }
      }
    }

    private Tab1Table TAB1;
    private MainRow MAIN;

    private ZvitClientInterface.GridController _CtrlGrid;

    private MonthPersMain mnthPersMain;
    IContribution contrib;
    IReps reps;
    System.Windows.Forms.Timer _DelayTimer = null;
    private UltraGridColumn curSortedColumn;
    private SortIndicator curSortIndicator;

    private System.ComponentModel.IContainer components;
    private ZvitClientInterface.InputGrid uGridDocTable;
    private Infragistics.Win.UltraWinDataSource.UltraDataSource udsSex;
    private UltraComboEditor ultraComboEditorProfType;
    private System.Windows.Forms.Panel panel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private UltraCheckEditor cbH02;
    private UltraCheckEditor cbH01;
    private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit edNMonthKv;
    private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit edPNum;


    public UCEsv1DfDod1EForm()
    {
      InitializeComponent();
      // The controller wraps the designer-created grid, so it must come after InitializeComponent.
      _CtrlGrid = new ZvitClientInterface.GridController(uGridDocTable);

      _CtrlGrid.StoreColWidthOnly = true;
      Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.DocflowfrmMainDoc, this);
    }
    /// <summary>
    /// The steps run in order: visualDoc must be set before the bindings and the grid use MAIN and
    /// TAB1, and mnthPersMain must exist before RefreshGridLayout.
    /// </summary>
    public static UCEsv1DfDod1EForm CreateEForm(ZDocumentImplData doc_data)
    {
      UCEsv1DfDod1EForm editor = new UCEsv1DfDod1EForm();

      editor.ultraComboEditorProfType.DataMember = "Band 0";
      editor.ultraComboEditorProfType.DisplayMember = "NAME";
      editor.ultraComboEditorProfType.ValueMember = "CODE";
      editor.ultraComboEditorProfType.DataSource = editor.udsSex;

      doc_data.EnableOp = EnableOperations.Delete;

      editor.FDocData = doc_data;
      editor.visualDoc = doc_data.GetDocumentInstance();

      Binding b;

      b = new Binding("Text", editor.MAIN, "NMONTHKV", true, DataSourceUpdateMode.OnValidation);
      // Empty text or DBNull is turned into null, so clearing the field stores no value instead of
      // failing the conversion.
      b.Parse += delegate (object s, ConvertEventArgs e)
      {
        if (e.Value == DBNull.Value || string.IsNullOrEmpty(e.Value?.ToString()))
          e.Value = null;
      };
      editor.edNMonthKv.DataBindings.Add(b);
      b = new Binding("Text", editor.MAIN, "PNUM1", true, DataSourceUpdateMode.OnValidation);
      b.Parse += delegate (object s, ConvertEventArgs e)
      {
        if (e.Value == DBNull.Value || string.IsNullOrEmpty(e.Value?.ToString()))
          e.Value = null;
      };
      editor.edPNum.DataBindings.Add(b);
      // The check boxes write to MAIN as soon as they change, while the masked edits write only on
      // validation.
      editor.cbH01.DataBindings.Add(new Binding("Checked", editor.MAIN, "H01", true, DataSourceUpdateMode.OnPropertyChanged));
      editor.cbH02.DataBindings.Add(new Binding("Checked", editor.MAIN, "H02", true, DataSourceUpdateMode.OnPropertyChanged));

      bool recordAdded = false;
      // A placeholder row is present while the grid binds to an empty table and is removed
      // straight afterwards, so the table is still empty once the form opens.
      if (editor.TAB1.Count == 0)
      {
        editor.TAB1.AddNew();
        recordAdded = true;
      }

      editor.uGridDocTable.DataSource = editor.TAB1;
      editor.uGridDocTable.DataBind();

      if (recordAdded)
        editor.TAB1.Clear();

      editor.mnthPersMain = new MonthPersMain((EPeriodType)editor.FDocData.FCardData.PERTYPE, editor.FDocData.FCardData.PERDATE);
      editor.RefreshGridLayout(editor);

      // The totals are synced before the change handler is attached, so this first pass is not
      // also handled by uGridDocTable_SummaryValueChanged; read-only documents never get the
      // handler.
      editor.AutoSaveIfTotals();
      if (!editor.FDocData.ReadOnly)
        editor.uGridDocTable.SummaryValueChanged += new Infragistics.Win.UltraWinGrid.SummaryValueChangedEventHandler(editor.uGridDocTable_SummaryValueChanged);

      // For a yearly period the panel is hidden and NMONTHKV is fixed to 3 in code instead of
      // being entered.
      if (editor.FDocData.FCardData != null && editor.FDocData.FCardData.PERTYPE == (int)EPeriodType.Year)
      {
        editor.Controls.Find("panel1", true).FirstOrDefault().Visible = false;
        editor.MAIN.NMONTHKV = 3;
      }

      return editor;
    }

    /// <summary>
    /// Only summaries tied to a source column are handled, and keys other than the five listed are
    /// ignored.
    /// </summary>
    private void uGridDocTable_SummaryValueChanged(object sender, SummaryValueChangedEventArgs e)
    {
      if (e.SummaryValue.SummarySettings.SourceColumn == null)
        return;

      if (MAIN == null)
        return;

      // The value is rounded to two places with halves away from zero, e.g. 10.005 becomes 10.01
      // and -10.005 becomes -10.01.
      decimal cVal = Math.Round(Convert.ToDecimal(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
      switch (e.SummaryValue.SummarySettings.SourceColumn.Key)
      {
        case "SUM_MAX":
          // MAIN is written only when the rounded value differs from the stored one, so an
          // unchanged summary leaves the row untouched.
          if (MAIN.PAGE_SUM_MAX.HasValue && MAIN.PAGE_SUM_MAX == cVal)
            break;
          MAIN.PAGE_SUM_MAX = cVal;
          break;
        case "SUM_TOTAL":
          if (MAIN.PAGE_SUM_TOTAL.HasValue && MAIN.PAGE_SUM_TOTAL == cVal)
            break;
          MAIN.PAGE_SUM_TOTAL = cVal;
          break;
        case "SUM_INS":
          if (MAIN.PAGE_SUM_INS.HasValue && MAIN.PAGE_SUM_INS == cVal)
            break;
          MAIN.PAGE_SUM_INS = cVal;
          break;
        case "SUM_DIFF":
          if (MAIN.PAGE_SUM_DIFF.HasValue && MAIN.PAGE_SUM_DIFF == cVal)
            break;
          MAIN.PAGE_SUM_DIFF = cVal;
          break;
        case "SUM_NARAH":
          if (MAIN.PAGE_SUM_NARAH.HasValue && MAIN.PAGE_SUM_NARAH == cVal)
            break;
          MAIN.PAGE_SUM_NARAH = cVal;
          break;
      }
    }

    /// <summary>
    /// Compares each grid summary with the stored page sum and saves the document once at the end
    /// if any of the five had to be updated.
    /// </summary>
    private void AutoSaveIfTotals()
    {
      bool hasChanges = false;
      if (ReadOnly || FDocData.ReadOnly)
        return;

      // A null summary counts as 0. Unlike the change handler, the value is not rounded.
      decimal sumVal = Convert.ToDecimal(this.uGridDocTable.Rows.SummaryValues["SUM_MAX"].Value ?? 0M);
      // GetValueOrDefault makes a null stored sum equal to a zero summary, so that case neither
      // writes nor saves.
      if (MAIN.PAGE_SUM_MAX.GetValueOrDefault() != sumVal)
      {
        MAIN.PAGE_SUM_MAX = sumVal;
        hasChanges = true;
      }
      sumVal = Convert.ToDecimal(this.uGridDocTable.Rows.SummaryValues["SUM_TOTAL"].Value ?? 0M);
      if (MAIN.PAGE_SUM_TOTAL.GetValueOrDefault() != sumVal)
      {
        MAIN.PAGE_SUM_TOTAL = sumVal;
        hasChanges = true;
      }
      sumVal = Convert.ToDecimal(this.uGridDocTable.Rows.SummaryValues["SUM_INS"].Value ?? 0M);
      if (MAIN.PAGE_SUM_INS.GetValueOrDefault() != sumVal)
      {
        MAIN.PAGE_SUM_INS = sumVal;
        hasChanges = true;
      }
      sumVal = Convert.ToDecimal(this.uGridDocTable.Rows.SummaryValues["SUM_DIFF"].Value ?? 0M);
      if (MAIN.PAGE_SUM_DIFF.GetValueOrDefault() != sumVal)
      {
        MAIN.PAGE_SUM_DIFF = sumVal;
        hasChanges = true;
      }
      sumVal = Convert.ToDecimal(this.uGridDocTable.Rows.SummaryValues["SUM_NARAH"].Value ?? 0M);
      if (MAIN.PAGE_SUM_NARAH.GetValueOrDefault() != sumVal)
      {
        MAIN.PAGE_SUM_NARAH = sumVal;
        hasChanges = true;
      }
      if (hasChanges)
        SaveDoc();
    }
  }
}
