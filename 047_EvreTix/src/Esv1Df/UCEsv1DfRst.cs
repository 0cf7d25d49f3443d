/*
 * Implements a Windows Forms user control that lists combined reports in an Infragistics grid for
 * a chosen month or quarter and runs the toolbar actions on them: add, edit, delete, status
 * change, signing, sending, export, import, copying and printing. The constructor reads the export
 * and edit rights, builds the grid controller, loads settings and fills the period and year
 * combos, then attaches a properties panel when the modern view is on. Most toolbar handlers check
 * subsystem rights first, then find the selected report through FindCurrentYr, FindCurrentLev1 or
 * FindCurrentRep before acting. Delete and send walk the selected cells one row at a time,
 * activating each cell so the single-row helpers see it as current, and refresh the view once at
 * the end.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvreTix.Esv1Df
{
  /// <summary>
  /// Форма "звіти обєднаної звітності ПДФО та ЄСВ" (довідник)
  /// </summary>
  public partial class UCEsv1DfRst : System.Windows.Forms.UserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl, Doc.DocProps.ITabPropsDocEditAdapter
  {
    private const string SETK_PERDATE = "PERDATE";
    private const string SETK_PERTYPE = "PERTYPE";
    private const string SET_AUTOCAL1 = "SET_AUTOCAL1";
    private const string SET_AUTOCAL2 = "SET_AUTOCAL2";
    /// <summary>
    /// Every rights check in this file goes through this subsystem; signing, sending and printing
    /// pass other subsystem values to the license, signer and document manager calls.
    /// </summary>
    private const ZvitInterface.SubSystems _SubSystem = ZvitInterface.SubSystems.ZDFO;
    private ZvitClientInterface.GridController _GridController;
    private System.DateTime _PrevPerDate;
    private ZvitInterface.EPeriodType _PrevPerType = ZvitInterface.EPeriodType.Month;
    private PerComboInfragistics _PerCombos = new PerComboInfragistics();
    private ZvitInterface.GalsaRixNavParams _NAV_PARAMS = new ZvitInterface.GalsaRixNavParams();
    private Doc.DocProps.IPropsTabViewer _PropsTabViewer;
    /// <summary>
    /// Raised before the constructor's setup and lowered in its finally block, so it returns to its
    /// previous value even when setup throws.
    /// </summary>
    private int _LockRefresh = 0;

    private bool isReadonly = false;
    private bool currFormReadonly = false;
    public bool CurrFormReadonly
    {
      get
      {
        return currFormReadonly;
      }
      set
      {
        currFormReadonly = value;
      }
    }
    /// <summary>
    /// Reads true only when the stored right is true and isReadonly is false. The setter writes
    /// only the stored right, so a value read back can differ from the one set: with
    /// accEditDocument true and isReadonly true the getter gives false.
    /// </summary>
    private bool AccEditDocument { get { return accEditDocument && !isReadonly; } set { accEditDocument = value; } }


    private bool accEditDocument = true;
    private bool AccExport { get { return accExport && !isReadonly; } set { accExport = value; } }

    private string SET_EXPORTPATH = "exportPath";
    private string exportPath;
    private bool accExport = true;
    /// <summary>
    /// Filled by send() with the card code of each selected report and its child codes.
    /// send_Execute clears it at the start and passes the whole list to a single SendDocumentList
    /// call.
    /// </summary>
    System.Collections.Generic.List<long> SendList = new System.Collections.Generic.List<long>();

    System.Collections.Generic.Dictionary<System.DateTime, System.Collections.Generic.List<ZvitInterface.Esv1DfRstReport>> persel = new System.Collections.Generic.Dictionary<DateTime, System.Collections.Generic.List<ZvitInterface.Esv1DfRstReport>>();

    private System.DateTime _PerDate;
    private System.ComponentModel.IContainer components;
    private Infragistics.Win.UltraWinGrid.UltraGrid ugRst;
    private System.Windows.Forms.Panel panelOper;
    private System.Windows.Forms.Splitter propsSplitter;
    private System.Windows.Forms.BindingSource bsRst;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor ucComboYear;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor ucComboPeriod;
    private System.Windows.Forms.TableLayoutPanel pnlTool;
    private Infragistics.Win.UltraWinEditors.UltraOptionSet opsFilter;

    /// <summary>
    /// Automatic calculating dod1 documents
    /// </summary>
    private bool AutoCalcEsv1DfDod1
    {
      get
      {
        // Follows the toolbar button's checked state; when no tool of that name is found, the null
        // result falls back to true, so auto-calculation counts as on.
        return ZvitClientInterface.Client.Globals.MainWindow.GetStateButtonToolByName("autoCalcEsv1DfDod1")?.Checked ?? true;
      }
    }

    /// <summary>
    /// Automatic calculating of documents dod 2
    /// </summary>
    private bool AutoCalcEsv1DfDod2
    {
      get
      {
        return ZvitClientInterface.Client.Globals.MainWindow.GetStateButtonToolByName("autoCalcEsv1DfDod2")?.Checked ?? true;
      }

    }

    /// <summary>
    /// Returns true only when the subsystem grants the right and isFormReadonly is false. When the
    /// right is granted but the form is read-only, the user sees a message and the result is false;
    /// when the right is denied, the result is false with no message from this method.
    /// </summary>
    private bool isActionAccess(ZvitInterface.Adm.SettingsType st, bool isFormReadonly)
    {
      if (ZvitClientInterface.SubSystemAccess.IsAccess(_SubSystem, st, true))
      {
        if (isFormReadonly)
        {
          ZvitClientInterface.MsgBox.Show("У вас відсутні права для здійснення поточної операції.\r\n Будь ласка, зверніться до адміністратора.", System.Windows.Forms.MessageBoxButtons.OK);
          return false;
        }
        return true;
      }
      return false;
    }

    #region Recycle - Не видалені документи
    /// <summary>
    /// True only when the option set's value is the integer 2; a null value compares as not equal
    /// and gives false.
    /// </summary>
    private bool Recycle { get { return (int?)opsFilter.Value == 2; } }
    #endregion Recycle - Не видалені документи

    /// <summary>
    /// Init control
    /// </summary>
    public UCEsv1DfRst()
    {
      // Must run first, because opsFilter, ugRst, the combos and the panels used below are created
      // here.
      this.InitializeComponent();
      opsFilter.CreationFilter = new MyUltraOptionSetCreationFilter();
      AccExport = ZvitClientInterface.SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.ADM_ACTION_EXPORT, false);
      AccEditDocument = ZvitClientInterface.SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.ADM_ACTION_EDIT, false);
      ++_LockRefresh;
      try
      {
        _GridController = new ZvitClientInterface.GridController(ugRst);
        LoadConfig();
        // The combos offer only month and quarter, and start from _PrevPerDate and _PrevPerType as
        // they stand after LoadConfig.
        _PerCombos.InitCombos(_PrevPerDate, _PrevPerType, ucComboPeriod, ucComboYear, new System.Collections.Generic.List<ZvitInterface.EPeriodType> { ZvitInterface.EPeriodType.Month, ZvitInterface.EPeriodType.Quarter });

        // The properties tab gets this control as its adapter and is docked to fill panelOper; its
        // appendix tab is then switched off.
        _PropsTabViewer = new Doc.DocProps.UCPropsTab(null, propsSplitter, this);
        ((Control)_PropsTabViewer).Dock = DockStyle.Fill;
        ((Control)_PropsTabViewer).Parent = panelOper;

        ((_PropsTabViewer as Doc.DocProps.UCPropsTab)).EnableAppendixTab = false;

        // In the modern view the tab and the tool panel take the subsystem colour and the
        // next-action tab is filled; otherwise the operations panel and its splitter are hidden.
        if (ZvitClientInterface.Client.Globals.ModernView)
        {
          System.Drawing.Color clr = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysColor(_SubSystem);
          FillNextActionTab();
          _PropsTabViewer.Action += new System.EventHandler<Doc.DocProps.DocPropsActionEventArgs>(OnDocPropsAction);
          _PropsTabViewer.SubSystemColor = clr;
          pnlTool.BackColor = clr;
        }
        else
        {
          panelOper.Visible = false;
          propsSplitter.Visible = false;
        }

        _NAV_PARAMS.Rebuild(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.IsCurrFirmJur, ZvitInterface.ZFormPartSubSys.None);
      }
      finally
      {
        --_LockRefresh;
      }
    }

    #region Обробники подій для кнопок на формі
    /// <summary>
    /// Add new doc
    /// </summary>
    private void add_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      // Read-only state is taken here from the form-level flag for the current user and firm, not
      // from CurrFormReadonly as in the other handlers.
      if (!isActionAccess(ZvitInterface.Adm.SettingsType.ADM_ACTION_EDIT,
              ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirm, 20110)))
      {
        return;
      }
      AddDoc();
    }

    /// <summary>
    /// Edit document
    /// </summary>
    private void edit_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      // Only the subsystem right is checked here, so editing is not blocked by a read-only form.
      if (!ZvitClientInterface.SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.ADM_ACTION_EDIT, true))
      {
        return;
      }
      OpenCreateDoc();
    }

    /// <summary>
    /// Del doc
    /// </summary>
    private void del_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      if (!isActionAccess(ZvitInterface.Adm.SettingsType.ADM_ACTION_DELETE, CurrFormReadonly))
      {
        return;
      }

      // The cells are gathered, one per row, before the selection is cleared. Each is then
      // activated so DelDoc works on that row, and the view is refreshed once after all deletions.
      System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.UltraGridCell> cellList = GetSelctedCell();
      ugRst.Selected.Cells.Clear();
      foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in cellList)
      {
        cell.Activate();
        DelDoc();
      }
      RefreshView();//update after deleting
    }

    /// <summary>
    /// Change document status
    /// </summary>
    private void change_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {

      if (!isActionAccess(ZvitInterface.Adm.SettingsType.ADM_ACTION_EDIT, CurrFormReadonly))
      {
        return;
      }
      ChangeDoc();
    }

    /// <summary>
    /// Put document into sign reestr
    /// </summary>
    private void sign_reestr_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      // Guards run in order: actual form, export right, a year report with a card code, a level-1
      // entry, no blocking, and a document that opens. Any failure ends the handler without
      // changes.
      if (!CheckActualForm(0))
      {
        return;
      }

      if (!isActionAccess(ZvitInterface.Adm.SettingsType.ADM_ACTION_EXPORT, CurrFormReadonly))
      {
        return;
      }

      ZvitInterface.Esv1DfRstReport rep = FindCurrentYr();
      if (rep == null || !rep.CardCode.HasValue)
      {
        return;
      }

      ZvitInterface.Esv1DfRstReportLevel1 lev1rep = FindCurrentLev1();
      if (lev1rep == null)
      {
        return;
      }

      if (CheckBlocking(lev1rep, true))
      {
        return;
      }

      ZvitInterface.ZDocumentImplData doc = ZvitInterface.ObjHelper.GetReps.OpenDocumentForProp(rep.CardCode.Value, true);
      if (doc == null)
      {
        return;
      }

      // When every signature is already present there is nothing left to sign.
      if (EvreTix.Doc.DocSigner.IsAllSignMake(doc.FDocSignData, doc.SubSystemType, ZvitInterface.SubSystems.ZESV))
      {
        return;
      }

      // A report with Status 3 whose document is in the tnfMake4Acc state asks for confirmation,
      // because the report contains errors; only Yes lets signing go on.
      if (rep.Status == 3 && doc.FDocSendStt == ZvitInterface.DocSendStt.tnfMake4Acc && ZvitClientInterface.MsgBox.Show( "Звіт \"Об'єднана звітність ПДФО та ЄСВ\" містить помилки. Помістити в реєстр на підпис?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
      {
        return;
      }

      // палучаєм масіў Id ГНП по Id форми
      object ws = null;
      try
      {
        try
        {
          ws = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(Properties.MonthPers.Waiting);
          ((System.Windows.Forms.UserControl)ws).Refresh();
          Cursor = System.Windows.Forms.Cursors.WaitCursor;

          // The list starts with the parent card code, then adds child codes. Null, DBNull and
          // values of zero or less are skipped: parent 100 with rows 101, DBNull and 0 gives [100,
          // 101].
          System.Collections.Generic.List<long> q = new System.Collections.Generic.List<long>();
          q.Add(rep.CardCode.Value);

          using (System.Data.DataTable t = ZvitInterface.ObjHelper.GetReps.GetCardCodesByIdParent(rep.CardCode.Value))
          {
            foreach (System.Data.DataRow r in t.Rows)
            {
              if (r["CODE"] != null && r["CODE"] != DBNull.Value)
              {
                long Id = Convert.ToInt64(r["CODE"]);
                if (Id > 0)
                {
                  q.Add(Id);
                }
              }
            }
          }

          // The license check runs only for documents in the tnfMake4Acc state. A result of 0
          // means allowed; in interop mode the module must also be runnable, otherwise the result
          // is set to LicenseOffline.
          if (doc.FDocSendStt == ZvitInterface.DocSendStt.tnfMake4Acc)
          {
            int chk = 0;
            ZvitInterface.ExeCryptor.IProtect protect = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
            chk = (int)protect.CanProcessDocDate(
              ZvitClientInterface.Client.Globals.CurrentFirm,
              doc.FTmpl.FTmplData.CHARCODE,
              doc.FCardData.PERDATE,
              doc.FCardData.PERTYPE,
              ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization,
              ZvitInterface.SubSystems.ZESV,
              (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Interop));

            if ((chk == 0) && (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Interop))
            {
              if (!protect.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.SubSystems.ZDFOX))
              {
                chk = unchecked((int)ZvitInterface.ExeCryptor.KeyChkResult.LicenseOffline);
              }
            }

            if (chk != 0)
            {
              // CmpInvalid gets its own message and other codes get the general license warning.
              // The return still runs the outer finally, so the document is closed.
              ZvitClientInterface.MsgBox.Show((chk == unchecked((int)ZvitInterface.ExeCryptor.KeyChkResult.CmpInvalid)) ? Properties.Resources.CmplInvalid : ZvitClientInterface.LicenseMessage.GetWarnMessage(),
                 System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
              return;
            }
          }

          // When signing data was not loaded with the document it is fetched here, and signing
          // stops if all signatures turn out to be present.
          if (doc.FDocSignData == null)
          {
            ZvitData.RepDS.DOCSIGNDataTable dt = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData(doc.FCardCode, null);
            if ((dt != null) && (dt.Rows.Count > 0))
            {
              doc.FDocSignData = dt[0];
              if (EvreTix.Doc.DocSigner.IsAllSignMake(doc.FDocSignData, doc.SubSystemType, ZvitInterface.SubSystems.ZMonthPers))
              {
                return;
              }
            }
          }

          try
          {
            // Begin and end of the crypto transaction are paired through finally, so the
            // transaction closes even when signing the list throws.
            EvreTix.Doc.DocSigner.BeginCryptoTrans(false);

            EvreTix.Doc.DocManager.SignDocumentList(q, false, ZvitInterface.SubSystems.ZMonthPers);
          }
          finally
          {
            EvreTix.Doc.DocSigner.EndCryptoTrans();
          }

          ZvitData.RepDS.DOCSIGNDataTable tab;

          // Signing data is read again so the open document holds the state after signing.
          tab = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData(doc.FCardCode, null);
          if ((tab != null) && (tab.Rows.Count > 0))
          {
            doc.FDocSignData = tab[0];
          }

        }
        catch (Exception e)
        {
          // Unwraps exactly two levels of InnerException; when the second level is missing, the
          // original exception is rethrown. An export exception wrapped twice therefore reaches
          // the catch below.
          throw e.InnerException?.InnerException ?? e;
        }
      }
      catch (ZvitInterface.ExportZDocXMlException e)
      {
        // The EXPORTMOREPROC export error propagates to the caller, while other export errors are
        // shown to the user. Exceptions of other types pass through after the finally block.
        if (e.ExportErrorCode == (int)ZvitInterface.DocExportXMLErrorCode.EXPORTMOREPROC)
        {
          throw;
        }
        else
        {
          ZvitClientInterface.MsgBox.Show(e.Message, ZvitClientInterface.Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
      }
      finally
      {
        // Runs on every path once the document is open: closes it, hides the wait screen,
        // refreshes the next-action tab in the modern view and marks the document active.
        ZvitInterface.ObjHelper.GetReps.CloseDocument(doc.FCardCode);

        if (ws != null)
        {
          ZvitClientInterface.Client.Globals.MainWindow.HideWait(ws);
          Cursor = System.Windows.Forms.Cursors.Default;
        }
        if (ZvitClientInterface.Client.Globals.ModernView)
        {
          FillNextActionTab();
        }

        TELDANEX.TELDANEXFunc.SetChangeDocActive(doc.FCardCode);
      }

      // Reached only after normal completion or a shown export error, not after a rethrow.
      RefreshView();
    }

    /// <summary>
    /// Send document to SG
    /// </summary>
    private void send_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      // For each row the selection is reduced to that one cell, which is then activated so send()
      // treats it as the current report. After the loop every collected code goes out in one call,
      // even when the list is empty.
      System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.UltraGridCell> cellList = GetSelctedCell();
      SendList.Clear();
      foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in cellList)
      {
        ugRst.Selected.Cells.Clear();
        ugRst.Selected.Cells.Add(cell);

        cell.Activate();
        send(tool);
      }

      //відправка по файлу
      EvreTix.Doc.DocManager.SendDocumentList(SendList, ZvitInterface.SubSystems.ZDFO);

      RefreshView();
    }

    /// <summary>
    /// Отримання списку вибраних клітинок
    /// </summary>
    /// <returns></returns>
    System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.UltraGridCell> GetSelctedCell()
    {
      System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.UltraGridCell> cellList = new System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.UltraGridCell>();
      try
      {
        // When the grid, selection or cell collection is missing, the chain yields null and the
        // loop below throws; the empty catch then returns whatever was collected.
        System.Collections.Generic.List<object> selectCellList = ugRst?.Selected?.Cells?.All?.ToList();

        // With nothing selected, the active row's first cell is used; with no active row, a null
        // is added and then skipped by the type check.
        if (selectCellList?.Count == 0)
        {
          selectCellList.Add(ugRst.ActiveRow?.Cells[0]);
        }

        // Keeps one cell per row: cells in row 2 at columns 0 and 3 plus a cell in row 5 give two
        // cells, the first one from row 2 and the one from row 5.
        System.Collections.Generic.List<int> usedIndexRow = new System.Collections.Generic.List<int>();
        foreach (object obj in selectCellList)
        {
          Infragistics.Win.UltraWinGrid.UltraGridCell cell = obj as Infragistics.Win.UltraWinGrid.UltraGridCell;
          if (cell != null && !usedIndexRow.Contains(cell.Row.Index))
          {
            usedIndexRow.Add(cell.Row.Index);
            cellList.Add(cell);
          }
        }
      }
      catch
      {
      }
      return cellList;
    }

    /// <summary>
    /// Send document to SG
    /// </summary>
    private void send(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      // Quarterly packages cannot be sent; the user is told to copy the appendices into a month.
      if (_PerCombos.PerType == ZvitInterface.EPeriodType.Quarter)
      {
        ZvitClientInterface.MsgBox.Show("Заборонена відправка пакету квартальних форм\r\n (з 01.01.2025 подається щомісячна звітність). \r\nСкопіюйте необхідні додатки у потрібний місяць", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        return;
      }

      if (!CheckActualForm(0))
      {
        return;
      }

      if (!isActionAccess(ZvitInterface.Adm.SettingsType.ADM_ACTION_EXPORT, CurrFormReadonly))
      {
        return;
      }

      ZvitInterface.Esv1DfRstReport rep = FindCurrentYr();
      if (rep == null || !rep.CardCode.HasValue)
      {
        return;
      }

      ZvitInterface.Esv1DfRstReportLevel1 lev1rep = FindCurrentLev1();
      if (lev1rep == null)
      {
        return;
      }

      if (CheckBlocking(lev1rep, true))
      {
        return;
      }

      if (CheckBlocking(lev1rep, true))
      {
        return;
      }

      ZvitInterface.ZDocumentImplData doc = ZvitInterface.ObjHelper.GetReps.OpenDocumentForProp(rep.CardCode.Value, true);
      if (doc == null)
      {
        return;
      }
      object ws = null;

      try
      {
        // run modul ecript
        int chk = 0;
        ZvitInterface.ExeCryptor.IProtect protect = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
        // A result of 0 means the document date may be processed; in interop mode the module must
        // also be runnable, otherwise the result becomes LicenseOffline.
        chk = (int)protect.CanProcessDocDate(
          ZvitClientInterface.Client.Globals.CurrentFirm,
          doc.FTmpl.FTmplData.CHARCODE,
          doc.FCardData.PERDATE,
          doc.FCardData.PERTYPE,
          ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization,
          ZvitInterface.SubSystems.ZESV,
          (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Interop));
        if ((chk == 0) && (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Interop))
        {
          if (!protect.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.SubSystems.ZDFOX))
          {
            chk = unchecked((int)ZvitInterface.ExeCryptor.KeyChkResult.LicenseOffline);
          }
        }

        if (chk != 0)
        {
          // FirmInvalid gets its own message and other codes get the general license warning; the
          // return still closes the document in finally.
          ZvitClientInterface.MsgBox.Show(
            (chk == unchecked((int)ZvitInterface.ExeCryptor.KeyChkResult.FirmInvalid)) ? Properties.Resources.CmplInvalid : ZvitClientInterface.LicenseMessage.GetWarnMessage(),
            System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Error);
          return;
        }
        // Якщо включений режим LOCKSENDTOGOVBUDG,
        // то не дозволяємо відправляти документ у режимі контролеру Бюджетування
        // помилка у STAND-130
        if (protect.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.SubSystems.KEYLOCKSENDTOGOVBUDG))
        {
          ZvitClientInterface.MsgBox.Show(Properties.Resources.LockSendToGov);
          return;
        }

        // The parent card code goes in first, then child codes from the same lookup as signing,
        // skipping null, DBNull and non-positive values.
        SendList.Add(rep.CardCode.Value);

        using (System.Data.DataTable t = ZvitInterface.ObjHelper.GetReps.GetCardCodesByIdParent(doc.FCardCode))
        {
          foreach (System.Data.DataRow r in t.Rows)
          {
            if (r["CODE"] != null && r["CODE"] != DBNull.Value)
            {
              long Id = Convert.ToInt64(r["CODE"]);
              if (Id > 0)
              {
                SendList.Add(Id);
              }
            }
          }
        }
      }
      finally
      {
        // The document is always closed, whether the codes were collected or a check returned
        // early.
        ZvitInterface.ObjHelper.GetReps.CloseDocument(doc.FCardCode);
        if (ws != null)
        {
          ZvitClientInterface.Client.Globals.MainWindow.HideWait(ws);
          Cursor = System.Windows.Forms.Cursors.Default;
          if (ZvitClientInterface.Client.Globals.ModernView)
          {
            FillNextActionTab();
          }
        }
      }
    }

    /// <summary>
    /// Export document to XML
    /// </summary>
    private void export_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      if (!isActionAccess(ZvitInterface.Adm.SettingsType.ADM_ACTION_EXPORT, CurrFormReadonly))
      {
        return;
      }
      Export();
    }


    /// <summary>
    /// Імпорт документу по XML
    /// </summary>
    public void importXMLPCKZVBZDI_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      // Importing checks only the subsystem edit right, not the read-only form.
      if (!ZvitClientInterface.SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.ADM_ACTION_EDIT, true))
      {
        return;
      }

      Import();
    }

    /// <summary>
    /// Copy звіт
    /// </summary>
    private void copy_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      if (!isActionAccess(ZvitInterface.Adm.SettingsType.ADM_ACTION_EDIT, CurrFormReadonly))
      {
        return;
      }
      Copy();
    }

    /// <summary>
    /// Копіювання документу по допоможній кнопці Д1,Д2,Д3,Д4
    /// </summary>
    private void copy_rec_dod_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      if (!isActionAccess(ZvitInterface.Adm.SettingsType.ADM_ACTION_EDIT, CurrFormReadonly))
      {
        return;
      }
      CopyDod();
    }

    /// <summary>
    /// Enable or disable automatic calculating dod1
    /// </summary>
    private void autoCalcEsv1DfDod1_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
    }

    /// <summary>
    /// Enable or disable automatic calculating dod2
    /// </summary>
    private void autoCalcEsv1DfDod2_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
    }

    /// <summary>
    /// Выполняет подпись документа
    /// </summary>
    public void save_crypt_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      SaveCryptDoc();
    }


    /// <summary>
    /// Імпорт даних по Esv1Df.dbf
    /// </summary>
    private void importMonthPersDBF_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      if (!ZvitClientInterface.SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.ADM_ACTION_EDIT, true))
      {
        return;
      }
      // Parameters start from the selected period and the two auto-calculation buttons, which fall
      // back to true like the properties above.
      ImportEsv1DfDbfParams param = new ImportEsv1DfDbfParams(_PerCombos.PerDate, ZvitClientInterface.Client.Globals.MainWindow.GetStateButtonToolByName("autoCalcEsv1DfDod1")?.Checked ?? true, ZvitClientInterface.Client.Globals.MainWindow.GetStateButtonToolByName("autoCalcEsv1DfDod2")?.Checked ?? true);
      if (!FormImportEsv1DfDbf.CallFormImportContribution(param)) return;
      {
        object ws = null;

        // The dialog chooses the target: a new report, whose flags and number come from the second
        // dialog, or an existing one, whose card code is used. Its period then replaces the one
        // chosen at the start.
        using (Migration.FormCopyOldTeldanex frm = new Migration.FormCopyOldTeldanex(_PerCombos.PerDate))
        {
          frm.Text = "Імпорт звітів";
          frm.AllowSelectSvd = true;
          if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
          {
            return;
          }
          if (frm.NewYr)
          {
            using (FormEsv1DfAddNewRep frmNew = new FormEsv1DfAddNewRep())
            {
              frmNew.PerType = frm._PerCombos.PerType;
              if (frmNew.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
              {
                return;
              }

              param.NewFlags = frmNew.Flags;
              param.PNum = frmNew.Num;
            }
          }
          else
          {
            param.ExistingYrCode = (frm.Rep as ZvitInterface.Esv1DfRstReport).CardCode;
          }
          param.PerDate = frm._PerCombos.PerDate;
          param.PerType = frm._PerCombos.PerType;
        }
        try
        {
          ws = ZvitClientInterface.Client.Globals.MainWindow.ShowProgress(EvreTix.Properties.MonthPers.WaitingImportDBF, param.ProgressMax);
          Cursor = System.Windows.Forms.Cursors.WaitCursor;

          ZvitInterface.IProgressParam progress = ((MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IProgress)) as ZvitInterface.IProgress)).GetProgressParam();
          param.ProgressParamId = progress.Id;//Id для отображения шкалы

          // The import runs on a worker thread with the application culture. The UI thread waits
          // in 100 ms Join steps, updates the progress bar from the shared progress object and
          // pumps messages so the window stays responsive.
          System.Threading.Thread thread = new System.Threading.Thread(ImportDBF);
          thread.CurrentCulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
          thread.CurrentUICulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
          thread.Start(param);

          while (!thread.Join(100))
          {
            // While progress is non-zero the text gets the waiting prefix; at zero only the
            // worker's own text is shown.
            if (0 != progress.ProgressCur)
            {
              ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(ws, progress.ProgressMax, progress.ProgressCur, EvreTix.Properties.MonthPers.WaitingImportDBF + progress.TextCur);
            }
            else
            {
              ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(ws, progress.ProgressMax, progress.ProgressCur, progress.TextCur);
            }
            System.Windows.Forms.Application.DoEvents();
          }

          // A skipped appendix 5 adds a note to the protocol. Concatenating with a null ErrMsg
          // still gives a string, so the protocol form then opens even when there was no other
          // error.
          if (param.dod5ImportError)
          {
            param.ErrMsg = param.ErrMsg + "\r\n\r\nДокумент \"Додаток 5 (Д5) Відомості про трудові відносини осіб та період проходження військової служби\" не було імпортовано: документ вже присутній в пачці";
          }

          if (param.ErrMsg != null)
          {
            ZvitClientInterface.FormTextPrm.CallFormTextPrm(DateTime.Now.Year, param.ErrMsg, "Протокол імпорту даних");
          }
        }
        finally
        {
          // Cursor and progress window are restored even when the import throws.
          Cursor = System.Windows.Forms.Cursors.Default;
          ZvitClientInterface.Client.Globals.MainWindow.HideWait(ws);
        }

        RefreshView();
      }
    }


    /// <summary>
    /// Друкування документа
    /// </summary>
    public void print_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      if (!ZvitClientInterface.SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.ADM_ACTION_PRINT, true))
      {
        return;
      }

      ZvitInterface.Esv1DfRstReport rep = FindCurrentYr();
      if (rep == null || !rep.CardCode.HasValue)
      {
        return;
      }

      ZvitInterface.Esv1DfRstReport cRep = FindCurrentRep();

      // Document printing is offered only for a current report that is real and has a card code.
      // Receipts are offered only when the year report's send state is one of the listed sent,
      // delivered or imported states.
      bool AllowExport = cRep != null && !cRep.IsVirtual && cRep.CardCode.HasValue;
      bool AllowKvt = (rep.SendStt.HasValue) && (rep.SendStt == ZvitInterface.DocSendStt.sttSendSucc || rep.SendStt == ZvitInterface.DocSendStt.sttImportSucc || (rep.SendStt == ZvitInterface.DocSendStt.sttSendNotice) || (rep.SendStt == ZvitInterface.DocSendStt.sttSendDelivered) || (rep.SendStt == ZvitInterface.DocSendStt.sttSendEPack) || (rep.SendStt == ZvitInterface.DocSendStt.sttImportEPack));

      bool prnDoc;
      bool prnAll;
      bool prnKvt;
      using (FormEsv1DfPrintRst frmEsv = new FormEsv1DfPrintRst(AllowExport, AllowKvt))
      {
        object ws = null;
        try
        {
          System.Windows.Forms.Application.DoEvents();
          // The wait screen stays up while the print dialog is open and is hidden once it closes.
          ws = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitScreen();
          if (frmEsv.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
          {
            return;
          }
        }
        finally
        {
          if (ws != null)
          {
            ZvitClientInterface.Client.Globals.MainWindow.HideWait(ws);
          }
        }

        prnDoc = frmEsv.PrintDoc;
        // prnAll holds the negation of the dialog's All flag: when All is off, only the current
        // report is printed, and otherwise every report under the current level-1 entry.
        prnAll = !frmEsv.All;
        prnKvt = frmEsv.Kvt;
      }
      // Nothing is printed when neither document nor receipt is chosen.
      if (!prnDoc && !prnKvt)
      {
        return;
      }

      System.Collections.Generic.List<ZvitInterface.Esv1DfRstReport> rList = new System.Collections.Generic.List<ZvitInterface.Esv1DfRstReport>();
      if (prnAll)
      {
        // cRep may be null or virtual here, so it is added only when it is a concrete report,
        // because every entry is dereferenced through CardCode.Value below.
        if (AllowExport)
        {
          rList.Add(cRep);
        }
      }
      else
      {
        ZvitInterface.Esv1DfRstReportLevel1 lev1rep = FindCurrentLev1();
        if (lev1rep != null)
        {
          System.Collections.Generic.List<ZvitInterface.Esv1DfRstReport> actions = GetAllReports(lev1rep);
          if (actions != null && actions.Any())
          {
            rList.AddRange(actions);
          }
        }
      }

      if (!rList.Any())
        return;

      System.Collections.Generic.List<long> dList = new System.Collections.Generic.List<long>();
      ZvitShared.Helpers.PrintDocAddInfo addInfo = ZvitShared.Helpers.PrintDocAddInfo.none;
      // Flags are combined, so choosing both prints with addDos and oneAddToIP together.
      dList.AddRange(rList.Select(r => r.CardCode.Value));
      if (dList.Count > 0)
      {
        if (prnDoc)
        {
          addInfo |= ZvitShared.Helpers.PrintDocAddInfo.addDos;
        }

        if (prnKvt)
        {
          addInfo |= ZvitShared.Helpers.PrintDocAddInfo.oneAddToIP;
        }

        EvreTix.Doc.DocManager.PrintDocumentList(dList, addInfo, ZvitInterface.SubSystems.ZDFO);
      }
    }
    #endregion Обробники подій для кнопок на формі
  }
}
