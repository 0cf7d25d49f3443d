/*
 * Shows personnel account rows (LICSCHETRow) in a grid bound to the shared BindSrcLS binding
 * source of the Env singleton, with a period combo on the control's own toolbar that chooses which
 * period's rows are loaded. Run keeps one instance per main window, and the constructor and Load
 * wire the grid, toolbar and hints. Add, edit, copy and delete requests come from the host
 * window's toolbar, the context menu or a row double-click, and all go through Execute. Execute
 * gathers the rows it works on into a temporary LICSCHETDataTable. SetMainMenuBtn and UpdateMenu
 * turn the row count and period status into the isVsTool* flags, then copy those flags onto the
 * host's buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvreTix;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using static PayData.LicSchet;
using Infragistics.Win.UltraWinEditors;
using PayGUI.PayEnv;
using PayInterface.Envr;
using PayInterface;
using ZvitInterface;
using MELVILIA.Config;
using PayGUI.PayTools.Finder;
using PayGUI.PayReestr;
using PayGUI.PayTools.Filter;
using PayInterface.Units;
using PayGUI.PayTools.Params;
using PayGUI.PayDoc;
using PayGUI.PayTools;
using PayGUI.PayTools.HandBook;
using Common.UI;

namespace PayGUI.PayLicSchet
{
  /// <summary>
  /// Tab page hosted by the main window; the ITabUserControl members let the host ask whether it
  /// may close, read its caption and have it re-enable its buttons.
  /// </summary>
  public class PayLicSchets : UserControl, ITabUserControl2, ITabUserControl
  {
    /// <summary>
    /// Operations handed to Execute, whose switch has branches for ADD, COPY, DEL, EDIT and SAVE.
    /// </summary>
    enum MODIF { ADD, EDIT, DEL, COPY, SAVE, EXPORT };
    ZvitClientInterface.IMainWindow _MainWindow;
    /// <summary>
    /// Enabled state for the host's add, save, edit, delete and copy buttons, recomputed by
    /// SetMainMenuBtn and UpdateMenu and copied onto the buttons at the end of UpdateMenu.
    /// </summary>
    bool isVsToolAdd = true, isVsTool = false, isVsToolEdit = false, isVsToolDel = false, isVsToolCopy = false;
    /// <summary>
    /// Shared Env singleton; its Unit owns BindSrcLS and the ZrpLicSchet table that every grid
    /// operation here reads and changes.
    /// </summary>
    Env _ReestrEnv;
    LicSchetEdit LSEdit;
    /// <summary>
    /// VoList of the current firm, passed to InitHint when the mouse enters a grid cell.
    /// </summary>
    VoList _Vo;


    /// <summary>
    /// Run calls this only after EnvIni.Init succeeds, because the body reads Env.Instance() and
    /// its Unit data.
    /// </summary>
    public PayLicSchets(ZvitClientInterface.IMainWindow w)
    {
      _MainWindow = w;
      // InitializeComponent must come first, since it creates ugMain and utbmLSMain, which the
      // lines below subscribe to.
      InitializeComponent();
      LSEdit = new LicSchetEdit();
      _ReestrEnv = Env.Instance();
      // Assumes the environment provider can supply an IPayEnvr; the as-cast result is
      // dereferenced at once.
      var host = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
      _Vo = host.GetEnvr(Globals.CurrentFirm)._Vo;

      // The menu's items depend on whether BindSrcLS has a current row at this moment; UpdateMenu
      // builds it again later.
      ugMain.ContextMenuStrip = GetContextMenu();
      ugMain.MouseEnterElement += new UIElementEventHandler(grid_MouseEnterElement);
      ugMain.MouseLeaveElement += new UIElementEventHandler(grid_MouseLeaveElement);
      utbmLSMain.ToolClick += new ToolClickEventHandler(utbmLSMain_ToolClick);

      pBackGround.Padding = new Padding(0, 0, 0, 0);
      // Replaces the designer's AppWorkspace background with the payroll subsystem colour from the
      // main window.
      pBackGround.BackColor = Globals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.PayReestr);
      pPaper.Padding = new Padding(0, 5, 0, 0);


    }



    /// <summary>
    /// Looks for an existing PayLicSchets among the window's tabs, so each window gets at most one.
    /// Only when none is found does it initialise the environment, create the control and link it.
    /// The tab is then activated in either case.
    /// </summary>
    public static void Run(IMainWindow w)
    {
      UserControl tabUserControl = null;
      foreach (UserControl t in w.TabUserControls)
      {
        if (t is PayLicSchets)
        {
          tabUserControl = t;
          break;
        }
      }
      if (tabUserControl == null)
      {
        // A failed Init leaves the tab uncreated and returns without activating anything.
        if (!EnvIni.Init(w, true)) { return; }
        tabUserControl = new PayLicSchets(w);
        w.LinkControl(tabUserControl);
      }
      w.ActivateControl(tabUserControl);
    }



    #region ITabUserControl Members

    /// <summary>
    /// Saves the active person's position before the environment is released, then returns true, so
    /// the host can always close this tab.
    /// </summary>
    public bool CloseQuery()
    {
      LS_CloseQuery();
      Env.Instance().EnvIni.DeInit(_MainWindow, this);
      return true;
    }

    /// <summary>
    /// The caption is a constant, and the setter ignores any value it is given.
    /// </summary>
    public string Caption
    {
      get
      {
        return "Кадрові дані";
      }
      set
      {
      }
    }

    /// <summary>
    /// Does nothing; data is refreshed through RefreshLS and RefreshReestr.
    /// </summary>
    public void RefreshView()
    { 
    }

    /// <summary>
    /// Edit, delete and copy depend only on whether BindSrcLS has rows, and a VIEW-status period
    /// also turns off delete and copy. For example, a non-empty list in a VIEW period leaves edit
    /// enabled but delete and copy disabled. The add flag is not recomputed here; it keeps the
    /// value SetMainMenuBtn last gave it.
    /// </summary>
    public void UpdateMenu()
    {
      if ( _ReestrEnv.Unit.BindSrcLS.Count == 0)
      {
        isVsToolEdit = isVsToolDel = isVsToolCopy = false;
      }
      else
      {
        isVsToolEdit = isVsToolDel = isVsToolCopy = true;
      }
      if (_ReestrEnv.Unit.GetTypePeriod(utbmLSMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool) == DOC_STATUS.VIEW)
        isVsToolDel = isVsToolCopy = false;
      // Each host button is looked up by key and skipped when the host has no button with that
      // key.
      ButtonTool btn_add = Globals.MainWindow.GetButtonToolByName("add_rec");
      if (btn_add != null)
      {
        btn_add.SharedProps.Enabled = isVsToolAdd;
      }
      ButtonTool btn_edit = Globals.MainWindow.GetButtonToolByName("edit_rec");
      if (btn_edit != null)
      {
        btn_edit.SharedProps.Enabled = isVsToolEdit;
      }
      ButtonTool btn_del = Globals.MainWindow.GetButtonToolByName("del_rec");
      if (btn_del != null)
      {
        btn_del.SharedProps.Enabled = isVsToolDel;
      }
      ButtonTool btn_copy = Globals.MainWindow.GetButtonToolByName("copy");
      if (btn_copy != null)
      {
        btn_copy.SharedProps.Enabled = isVsToolCopy;
      }
      ButtonTool btn_save = Globals.MainWindow.GetButtonToolByName("save");
      if (btn_save != null)
      {
        // The save button follows isVsTool.
        btn_save.SharedProps.Enabled = isVsTool;
      }
      ButtonTool btn_select = Globals.MainWindow.GetButtonToolByName("select");
      if (btn_select != null)
      {
        btn_select.SharedProps.Enabled = true;
      }
      ButtonTool btn_select_all = Globals.MainWindow.GetButtonToolByName("select_all");
      if (btn_select_all != null)
      {
        btn_select_all.SharedProps.Enabled = true;
      }
      ButtonTool btn_deselect = Globals.MainWindow.GetButtonToolByName("deselect");
      if (btn_deselect != null)
      {
        btn_deselect.SharedProps.Enabled = true;
      }
      ButtonTool btn_find = Globals.MainWindow.GetButtonToolByName("find");
      if (btn_find != null)
      {
        btn_find.SharedProps.Enabled = true;
      }

      // Exactly one of filter_on and filter_off is enabled and visible at a time, chosen by
      // whether a PAYREESTR filter is active.
      bool isFilter = Env.Instance().EnvIni.IsActiveFilter(PayInterface.Envr.SchemeGroups.PAYREESTR);
      ButtonTool btn_filter_on = Globals.MainWindow.GetButtonToolByName("filter_on");
      if (btn_filter_on != null)
      {
        btn_filter_on.SharedProps.Enabled = isFilter;
        btn_filter_on.SharedProps.Visible = isFilter;
      }
      ButtonTool btn_filter_off = Globals.MainWindow.GetButtonToolByName("filter_off");
      if (btn_filter_off != null)
      {
        btn_filter_off.SharedProps.Enabled = !isFilter;
        btn_filter_off.SharedProps.Visible = !isFilter;
      }
      ButtonTool btn_export = Globals.MainWindow.GetButtonToolByName("export");
      if (btn_export != null)
      {
        btn_export.SharedProps.Enabled = true;
      }

      // Rebuilt so that the context menu's item set matches whether a current row now exists.
      ugMain.ContextMenuStrip = GetContextMenu();
    }


    #endregion

    void Translate()
    {
    }

    /// <summary>
    /// Runs behind a wait indicator; the finally block hides it even when loading throws.
    /// </summary>
    private void PayLicSchets_Load(object sender, EventArgs e)
    {
      object ow = Globals.MainWindow.ShowWait("Зачекайте...");
      try
      {
        // The grid is bound to BindSrcLS before filtering and grid layout, so that SetPropGrid and
        // SetViewGrid work on columns that already exist.
        ugMain.DataSource = _ReestrEnv.Unit.BindSrcLS;
        _ReestrEnv.Unit.FilterLS();
        _ReestrEnv.EnvView.SetPropGrid(ugMain, true, 0);
        _ReestrEnv.Unit.ToolLSView(_ReestrEnv.Unit.ZrpLicSchet);
        _ReestrEnv.EnvView.SetViewGrid(ugMain, _ReestrEnv.Unit.ZrpLicSchet, 0, 3);
        ((utbmLSMain.Tools["cbPeriod"] as ComboBoxTool)).SelectedIndex = _ReestrEnv.Unit.FillListPeriod((utbmLSMain.Tools["cbPeriod"] as ComboBoxTool).ValueList);
        // ToolValueChanged is subscribed only after the initial SelectedIndex is set, so filling
        // the combo here does not trigger SetPeriod's reload.
        utbmLSMain.ToolValueChanged += new ToolEventHandler(utbmMain_ToolValueChanged);
        utbmLSMain.BeforeToolbarListDropdown += new BeforeToolbarListDropdownEventHandler(ultraToolbarsManager1_BeforeToolbarListDropdown);


        //Reports
        (utbmLSMain.Tools["btReports"] as ButtonTool).SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_reports", 36);
        // The normal icon is always assigned; the hover and pressed icons are set only when the
        // filled icon was found.
        Image image = ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_reports_Fill", 36);
        if (image != null)
        {
          (utbmLSMain.Tools["btReports"] as ButtonTool).SharedProps.AppearancesSmall.HotTrackAppearance.Image = image;
          (utbmLSMain.Tools["btReports"] as ButtonTool).SharedProps.AppearancesSmall.PressedAppearance.Image = image;
        }


        SetMainMenuBtn();
        // Restores the row remembered by CODE; LS_CloseQuery saves it again when the tab closes.
        _ReestrEnv.Unit.LoadActivePerson(PayInterface.Envr.SchemeGroups.PAYREESTR, _ReestrEnv.Unit.BindSrcLS, "CODE");
      }
      finally
      {
        if (ow != null)
          Globals.MainWindow.HideWait(ow);
      }
    }

    /// <summary>
    /// Moves BindSrcLS to the double-clicked row's CODE, so that EDIT falls back to that row when
    /// no row is checked. Any parse or lookup error is swallowed, and EDIT then runs on whatever
    /// row was already current.
    /// </summary>
    private void ugMain_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
    {
      if (e.Row.IsEmptyRow) return;
      try
      {
        int idcode = (e.Row.Cells["CODE"] == null ? 0 : System.Convert.ToInt32((e.Row.Cells["CODE"].Value).ToString()));
        int pos = _ReestrEnv.Unit.BindSrcLS.Find("CODE", idcode);
        if (pos != -1)
          _ReestrEnv.Unit.BindSrcLS.Position = pos;
      }
      catch { }
      Execute(MODIF.EDIT);
    }

    /// <summary>
    /// Only changes to the period combo matter; SetPeriod(true) reloads even when the current
    /// calculation period is chosen.
    /// </summary>
    private void utbmMain_ToolValueChanged(object sender, ToolEventArgs e)
    {
      if (e.Tool.Key == "cbPeriod")
      {
        SetPeriod(true);
        SetMainMenuBtn();
      }
    }

    /// <summary>
    /// Cancels every toolbar list dropdown, so the user cannot open that list on this toolbar.
    /// </summary>
    private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
    {
      e.Cancel = true;
    }

    /// <summary>
    /// The hint gets the period selected in the combo, not the calculation period.
    /// </summary>
    private void grid_MouseEnterElement(object sender, UIElementEventArgs e)
    {
      UltraGridCell cell = e.Element.GetContext(typeof(UltraGridCell), true) as UltraGridCell;
      if (cell != null)
        Env.Instance().EnvView.InitHint(cell, _Vo, getPeriod());
    }

    private void grid_MouseLeaveElement(object sender, UIElementEventArgs e)
    {
      UltraGridCell cell = e.Element.GetContext(typeof(UltraGridCell), true) as UltraGridCell;
      if (cell != null)
        Env.Instance().EnvView.DestroyHint(cell);
    }

    /// <summary>
    /// Saves the current position by CODE, to be read back by LoadActivePerson on the next Load.
    /// </summary>
    private void LS_CloseQuery()
    {
      _ReestrEnv.Unit.SaveActivePerson(PayInterface.Envr.SchemeGroups.PAYREESTR, _ReestrEnv.Unit.BindSrcLS, "CODE");
    }
    /// <summary>
    /// Collects the rows to work on into the local table dt. The period is read from the combo once
    /// at the start, and the binding position is saved so that EDIT can put it back.
    /// </summary>
    private void Execute(MODIF modf)
    {
      int cdvo;
      long codeOld = 0;
      long codenew;
      DateTime actual = getPeriod();
      LICSCHETRow current_person = null;
      LICSCHETDataTable dt = new LICSCHETDataTable();
      int current_position = _ReestrEnv.Unit.BindSrcLS.Position;
      switch (modf)
      {
        case MODIF.ADD:
          // For a new record, CODE and TN come from GetMaxValue over ZrpLicSchet. The one row in
          // dt is then opened with LicSchet.Run for the selected period.
          codeOld = LicSchetEdit.GetMaxValue(_ReestrEnv.Unit.ZrpLicSchet, _ReestrEnv.Unit.ZrpLicSchet.CODEColumn.ColumnName, 1);
          _ReestrEnv.Unit.AddLicShet(dt, codeOld, 1, LicSchetEdit.GetMaxValue(_ReestrEnv.Unit.ZrpLicSchet, _ReestrEnv.Unit.ZrpLicSchet.TNColumn.ColumnName, 1), actual);
          LicSchet.Run(_MainWindow, dt, actual, 0);
          SetMainMenuBtn();
          break;
        // The current row is copied first even when it is unchecked, then every checked row with a
        // different CODE. Only the current row's TN comes from ZrpLicSchet; the TN of each later
        // copy comes from dt, which already holds the earlier copies.
        case MODIF.COPY:
          current_person = ((DataRowView)_ReestrEnv.Unit.BindSrcLS.Current).Row as LICSCHETRow;
          if (current_person != null)
          {
            codeOld = current_person.CODE;
            _ReestrEnv.Unit.AddLicShet(dt, current_person, current_person.CODE, 1, LicSchetEdit.GetMaxValue(_ReestrEnv.Unit.ZrpLicSchet, _ReestrEnv.Unit.ZrpLicSchet.TNColumn.ColumnName, 1));
          }
          foreach (LICSCHETRow r in _ReestrEnv.Unit.ZrpLicSchet.Rows)
          {
            if (r.CHECK && r.CODE != codeOld)
              _ReestrEnv.Unit.AddLicShet(dt, r, r.CODE, 1, LicSchetEdit.GetMaxValue(dt, _ReestrEnv.Unit.ZrpLicSchet.TNColumn.ColumnName, 1));
          }
          ugMain.BeginUpdate();
          foreach (LICSCHETRow licschetRow in dt.Rows)
          {
            // codenew is read before SaveLicShet and licschetRow.CODE after it, so
            // ClonePersonUnits receives the row's code from before and after the save.
            codenew = licschetRow.CODE;

            _ReestrEnv.Unit.SaveLicShet(licschetRow);
            // A null CDVO is passed to ClonePersonUnits as 0.
            cdvo = (licschetRow[dt.CDVOColumn.ColumnName] == System.DBNull.Value ? 0 : licschetRow.CDVO);
            LSEdit.ClonePersonUnits(codenew, licschetRow.CODE, cdvo);
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr).GetPersonBoards(new LicSchetItem(licschetRow), actual, RB_TYPE.PAYDOC);
            // Copies are calculated for Params.Param.CalcPeriod, not for the period chosen in the
            // combo.
            Env.Instance().EnvCalc.CalculateUnit(licschetRow, Params.Param.CalcPeriod);
          }
          ugMain.EndUpdate();
          SetMainMenuBtn();
          Env.Instance().Unit.RefreshReestr(_MainWindow, Params.Param.CalcPeriod);
          Env.Instance().Unit.RefreshBoard(_MainWindow, Params.Param.CalcPeriod);
          break;
        case MODIF.DEL:
          // Checked rows are collected first; the current row is used only when no row is checked.
          current_person = ((DataRowView)_ReestrEnv.Unit.BindSrcLS.Current).Row as LICSCHETRow;
          foreach (LICSCHETRow r in _ReestrEnv.Unit.ZrpLicSchet.Rows)
          {
            if (r.CHECK)
              _ReestrEnv.Unit.CopyLicShet(dt, r, 3);
          }
          if (current_person != null && dt.Rows.Count == 0)
          {
            codeOld = current_person.CODE;
            _ReestrEnv.Unit.CopyLicShet(dt, current_person, 3);
          }
          if (dt.Rows.Count != 0)
          {
            // The confirmation dialog lists dt with its CHECK, TN and NAME columns, and nothing is
            // deleted unless it returns OK.
            MsgBoxList form = new MsgBoxList("Видалення працівників", "Відмічені співробітники будуть видалені. Продовжити?", "Видалити", true, Color.Red, 9f);
            List<string> lstCols = new List<string>();
            lstCols.Add("CHECK");
            lstCols.Add("TN");
            lstCols.Add("NAME");
            form.LoadForm(dt, lstCols);
            form.ShowDialog();
            bool confirmed = form.DialogResult == DialogResult.OK;
            form.Dispose();
            if (confirmed)
            {
              List<long> listErrorCode = new List<long>();
              IPayLicSchets prov = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;

              LICSCHETDataTable lst_hist = new LICSCHETDataTable();
              foreach (LICSCHETRow licschetRow in dt.Rows)
              {
                // Only rows whose CHECK is set are considered; any row GetLicHistory returns for a
                // CODE puts that row on the history list, and it is kept out of the deletion.
                if (!licschetRow.CHECK) continue;
                if (prov.GetLicHistory(Globals.CurrentFirm,DateTime.MinValue,0,licschetRow.CODE).Rows.Count>0)
                {
                  _ReestrEnv.Unit.CopyLicShet(lst_hist, licschetRow, 3);
                  listErrorCode.Add(licschetRow.CODE);
                }
              }

              ugMain.BeginUpdate();
              foreach (LICSCHETRow licschetRow in dt.Rows)
              {
                if (licschetRow.CHECK && !listErrorCode.Contains(licschetRow.CODE))
                {
                  // Each remaining checked row is saved, then CloseLisSchet is called with its
                  // CODE.
                  _ReestrEnv.Unit.SaveLicShet(licschetRow);
                  Env.Instance().Unit.CloseLisSchet(_MainWindow, licschetRow.CODE);
                }
              }
              ugMain.EndUpdate();

              // Rows left out because they have history are shown in a second, information-only
              // dialog.
              if (listErrorCode.Count != 0)
              {
                MsgBoxList form_hist = new MsgBoxList("Видалення працівників", "Відмічені співробітники мають історію!", "ОК", true, Color.Red, 10f);
                List<string> lstCols_hist = new List<string>();
                lstCols_hist.Add("CHECK");
                lstCols_hist.Add("TN");
                lstCols_hist.Add("NAME");
                form_hist.LoadForm(lst_hist, lstCols_hist);
                form_hist.ShowDialog();
                form_hist.Dispose();
              }
              
              // Brings this tab back to the front after the dialogs and close calls, before the
              // buttons and the other views are refreshed.
              _MainWindow.ActivateControl(this);
              SetMainMenuBtn();
              Env.Instance().Unit.RefreshReestr(_MainWindow, Params.Param.CalcPeriod);
              Env.Instance().Unit.RefreshBoard(_MainWindow, Params.Param.CalcPeriod);
            }
          }
          break;

        case MODIF.EDIT:
          // Pending changes in ZrpLicSchet are accepted before the CHECK = 'True' select, so the
          // rows the select returns are Unchanged.
          _ReestrEnv.Unit.ZrpLicSchet.AcceptChanges();
          foreach (DataRow r in _ReestrEnv.Unit.ZrpLicSchet.Select("CHECK = 'True'"))
          {
            long code = r["CODE"] == System.DBNull.Value ? 0 : long.Parse(r["CODE"].ToString());
            // Looks each code up with FindByCODE after narrowing it to int; a null CODE becomes 0.
            _ReestrEnv.Unit.CopyLicShet(dt, _ReestrEnv.Unit.ZrpLicSchet.FindByCODE((int)code));
          }
          if (dt.Rows.Count == 0)
          {
            current_person = ((DataRowView)_ReestrEnv.Unit.BindSrcLS.Current).Row as LICSCHETRow;
            if (current_person != null)
              _ReestrEnv.Unit.CopyLicShet(dt, current_person);
          }
          // The saved position is restored before the form opens; when no row was found, the
          // method returns without opening the form.
          _ReestrEnv.Unit.BindSrcLS.Position = current_position;
          if (dt.Rows.Count == 0) return;
          LicSchet.Run(_MainWindow, dt, actual, 0);
          break;
        case MODIF.SAVE:
          break;


       }
      dt = null;
    }

    /// <summary>
    /// Add stays enabled except in a VIEW-status period, where add, delete and copy are turned off.
    /// UpdateMenu then recomputes edit, delete and copy itself and pushes all the flags to the
    /// host.
    /// </summary>
    private void SetMainMenuBtn()
    {
      if (_ReestrEnv.Unit.BindSrcLS.Count == 0)
        isVsToolEdit = isVsToolDel = isVsToolCopy = false;
      else
        isVsToolEdit = isVsToolDel = isVsToolCopy = true;
      isVsToolAdd = true;
      if (_ReestrEnv.Unit.GetTypePeriod(utbmLSMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool) == DOC_STATUS.VIEW)
        isVsToolAdd = isVsToolDel = isVsToolCopy = false;

      // The reports button is only ever disabled here, when the PayReports module may not run;
      // nothing in this method enables it again.
      if (!Env.Instance().EnvIni.CanRunModule(SubSystems.PayReports)) (utbmLSMain.Tools["btReports"] as ButtonTool).SharedProps.Enabled = false;
      UpdateMenu(); 
    }

    private void utbmLSMain_ToolClick(object sender, ToolClickEventArgs e)
    {
      if (e.Tool.Key == "btReports")
      {
        RunReports();
      }
    }


    /// <summary>
    /// Opens the reports for the LIC report set.
    /// </summary>
    private void RunReports()
    {
      PayDocRep.Run(PayTools.ReportSet.RepSubSystem.LIC);
    }


    private void AddToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Execute(MODIF.ADD);
    }

    private void tsbAdd_Click(object sender, EventArgs e)
    {
      Execute(MODIF.ADD);
    }

    private void UpdateToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      Execute(MODIF.EDIT);
    }

    private void tsbUpdate_Click(object sender, EventArgs e)
    {
      Execute(MODIF.EDIT);
    }

    private void tsbDelete_Click(object sender, EventArgs e)
    {
      Execute(MODIF.DEL);
    }

    private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Execute(MODIF.DEL);
    }

    private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Execute(MODIF.COPY);
    }

    private void tsbCopy_Click(object sender, EventArgs e)
    {
      Execute(MODIF.COPY);
    }

    private void tsbSave_Click(object sender, EventArgs e)
    {
    }

    private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Exits the whole application, not just this tab.
      Application.Exit();
    }

    private void dlmailToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    #region ТУЛБАР И ИНТЕРФЕЙС MAIN
    //=========================================================================
    // Методы для toolstrip администратора:
    public void add_rec_Execute(ToolBase tool)
    {
      // These public methods take the host's button keys (add_rec, edit_rec, del_rec, copy, save)
      // as their names and forward to the same handlers the context menu uses.
      tsbAdd_Click(null, null);
    }

    public void edit_rec_Execute(ToolBase tool)
    {
      tsbUpdate_Click(null, null);
    }

    public void del_rec_Execute(ToolBase tool)
    {
      tsbDelete_Click(null,null);
    }

    public void copy_Execute(ToolBase tool)
    {
      tsbCopy_Click(null, null);
    }

    public void save_Execute(ToolBase tool)
    {
      tsbSave_Click(null, null);
    }

    public void find_Execute(ToolBase tool)
    {
      // Searches BindSrcLS by its CODE column.
      Find.FindPerson(_ReestrEnv.Unit.BindSrcLS, "CODE");
    }

    public void select_Execute(ToolBase tool)
    { 
      // Painting is suspended while SelectAll changes the rows, and the finally block always
      // resumes it. select, select_all and deselect pass (true,false), (false,true) and
      // (false,false) respectively.
      ugMain.BeginUpdate();
      try
      {
        _ReestrEnv.Unit.SelectAll(_ReestrEnv.Unit.BindSrcLS, true, false);
      }
      finally
      {
        ugMain.EndUpdate();
      }
    }

    public void select_all_Execute(ToolBase tool)
    {
      ugMain.BeginUpdate();
      try
      {
        _ReestrEnv.Unit.SelectAll(_ReestrEnv.Unit.BindSrcLS, false, true);
      }
      finally
      {
        ugMain.EndUpdate();
      }
    }

    private void tsbSelectAll_Click(object sender, EventArgs e)
    {
      ugMain.BeginUpdate();
      try
      {
        _ReestrEnv.Unit.SelectAll(_ReestrEnv.Unit.BindSrcLS, false, true);
      }
      finally
      {
        ugMain.EndUpdate();
      }
    }

    public void deselect_Execute(ToolBase tool)
    {
      ugMain.BeginUpdate();
      try
      {
        _ReestrEnv.Unit.SelectAll(_ReestrEnv.Unit.BindSrcLS, false, false);
      }
      finally
      {
        ugMain.EndUpdate();
      }
    }

    private void tsbDeSelectAll_Click(object sender, EventArgs e)
    {
      ugMain.BeginUpdate();
      try
      {
        _ReestrEnv.Unit.SelectAll(_ReestrEnv.Unit.BindSrcLS, false, false);
      }
      finally
      {
        ugMain.EndUpdate();
      }
    }

    public void filter_on_Execute(ToolBase tool)
    {
      // After the filter is turned on or off, UpdateMenu swaps which filter button is shown.
      Filter.FilterOn(_MainWindow, getPeriod(), SchemeGroups.PAYREESTR);
      UpdateMenu();
    }

    public void filter_off_Execute(ToolBase tool)
    {
      Filter.FilterOff(_MainWindow, getPeriod(), SchemeGroups.PAYREESTR);
      UpdateMenu();
    }

    public void export_Execute(ToolBase tool)
    {
      // Export to Excel goes ahead only when the user has read access to the PayLicSchets
      // subsystem.
      if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.PayLicSchets, ZvitInterface.Adm.SettingsType.IsReadAble, true))
        return;
      new ZvitClientInterface.ExportUltraGridToExcel(ugMain).Export();
    }

    private void cmExportExcel_Click(object sender, EventArgs e)
    {
      export_Execute(null);

    }

    private System.Windows.Forms.ContextMenuStrip GetContextMenu()
    {
      // With no current row the menu offers only "create"; otherwise it also offers copy, edit,
      // delete, export and the two check-all actions.
      ContextMenuStrip res = Env.Instance().EnvView.CreateContextMenu();
      if (this._ReestrEnv.Unit.BindSrcLS.Current == null)
      {
        res.Items.Add(Env.Instance().EnvView.InitContextMenuItem("Створити запис", ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36), tsbAdd_Click, Keys.I | Keys.Alt));
      }
      else
      {
        res.Items.AddRange(new ToolStripItem[] {
      Env.Instance().EnvView.InitContextMenuItem("Копіювати", ImageHelper.GetBitmapFromSvg("ToolBar", "copy", 36), tsbCopy_Click),
          Env.Instance().EnvView.InitContextMenuItem("Створити запис", ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36), tsbAdd_Click, Keys.I | Keys.Alt),
          Env.Instance().EnvView.InitContextMenuItem("Редагувати запис", ImageHelper.GetBitmapFromSvg("ToolBar", "edit_item", 36), tsbUpdate_Click, Keys.F2),
          Env.Instance().EnvView.InitContextMenuItem("Видалити запис", ImageHelper.GetBitmapFromSvg("ToolBar", "delete_item", 36), tsbDelete_Click, Keys.Y | Keys.Alt),
         Env.Instance().EnvView.InitContextMenuItem("Експорт в Excel", null, cmExportExcel_Click, Keys.E | Keys.Alt), 
		 Env.Instance().EnvView.InitContextMenuItem("Відмітит все", null, tsbSelectAll_Click),
          Env.Instance().EnvView.InitContextMenuItem("Зняти відмітки", null, tsbDeSelectAll_Click)});
      }
      return res;
    }

    /// <summary>
    /// Определяет выбранный период
    /// </summary>
    /// <returns></returns>
    private DateTime getPeriod()
    {
      // The period is always read from the combo on the first toolbar, so every caller sees the
      // user's current choice.
      return _ReestrEnv.Unit.GetPeriod(utbmLSMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool);
    }
    /// <summary>
    /// Заполнение основного меню при первом входе
    /// </summary>
    public void FillPeriodCombo()
    {
      // After the list is refilled, the old index is kept when it is lower than the new default.
      // For example, an old index of 2 with a new default of 5 stays at 2, while an old index of 7
      // becomes 5.
      int oldIndex = (utbmLSMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex;
      (utbmLSMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex =
        _ReestrEnv.Unit.FillListPeriod((utbmLSMain.Tools["cbPeriod"] as ComboBoxTool).ValueList);
      if (oldIndex < (utbmLSMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex)
        (utbmLSMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex = oldIndex;
      SetPeriod(false);
    }
    /// <summary>
    /// Определяет была ли смена периода
    /// </summary>
    /// <param name="load"></param>
    private void SetPeriod(bool load)
    {
      // The period label is updated first. With load false and the calculation period chosen, the
      // data is not reloaded. For any other period, ToolLSView is applied to the newly loaded
      // table.
      DateTime period = getPeriod();
      SetPeriodType(period);
      if (period == Params.Param.CalcPeriod && !load) return;
      _ReestrEnv.Unit.LoadLicSchetOnPeriod(period);
      if (period != Params.Param.CalcPeriod)
        _ReestrEnv.Unit.ToolLSView(_ReestrEnv.Unit.BindSrcLS.DataSource as LICSCHETDataTable);

    }

    /// <summary>
    /// Устанавливает и выводит на экран информацию о периоде
    /// </summary>
    /// <param name="period"></param>
    private void SetPeriodType(DateTime period)
    {
      // Shows the "calculation period" caption when the chosen date equals CalcPeriod, and the
      // archive caption otherwise.
      if (period == Params.Param.CalcPeriod)
      {
        (utbmLSMain.Tools["lbPeriodType"] as LabelTool).SharedProps.Caption = global::PayGUI.PayReestr.ResourceReestr.PeriodCalc;
        return;
      }
      (utbmLSMain.Tools["lbPeriodType"] as LabelTool).SharedProps.Caption = ResourceReestr.PeriodArh;
    }
    public void RefreshLS(int iddep, LICSCHETRow person, DateTime dt_rp)
    {
      // dt_rp equal to MinValue means "use the combo's period". When that period differs from
      // dt_rp, the data is reloaded only if the combo's period lies after CalcPeriod or before
      // StartExp; otherwise the combo is refilled around getPeriod(). When the periods match, a
      // call with no department and no person reloads everything, while a call naming a person
      // updates only that row. FilterLS runs in every case.
      bool refreshDataSource = false;
      DateTime period;
      DateTime actualPeriod = getPeriod();
      if (dt_rp == DateTime.MinValue)
        period = actualPeriod;
      else
        period = dt_rp;
      if (actualPeriod != period)
      {
        if (actualPeriod > Params.Param.CalcPeriod || actualPeriod < Params.Param.StartExp)
          refreshDataSource = true;
        else
          (utbmLSMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex = _ReestrEnv.Unit.FillListPeriod((utbmLSMain.Tools["cbPeriod"] as ComboBoxTool).ValueList, getPeriod());
      }
      else if (iddep == 0 && person == null)
      {
        refreshDataSource = true;
      }
      if (refreshDataSource) SetPeriod(true);
      else
      {
        if (person != null)
          _ReestrEnv.Unit.SetLicShet(_ReestrEnv.Unit.ZrpLicSchet, person);
      }
      _ReestrEnv.Unit.FilterLS();
    }
    public void RefreshReestr()
    {
      // Asks for a full reload of the selected period, since no department, person or date is
      // given.
      RefreshLS(0, null, DateTime.MinValue);
    }

    private void ugMain_CellChange(object sender, CellEventArgs e)
    {
      if (e.Cell == null) return;
      try
      {
        // Inverts the CHECK value when its cell is edited; if the value is not a bool, the cast
        // fails and the error is swallowed.
        if (e.Cell.Column.Key == "CHECK") e.Cell.Value = !(bool)e.Cell.Value;
      }
      catch { }
    }
    #endregion

    /// <summary>
    /// Очищает используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      // Designer components are disposed only on an explicit Dispose, not when called from a
      // finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором компонентов

    /// <summary>
    /// Обязательный метод для поддержки конструктора - не изменяйте
    /// содержимое данного метода при помощи редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
      Infragistics.Win.UltraWinToolbars.UltraToolbar utbMain = new Infragistics.Win.UltraWinToolbars.UltraToolbar("utbMain");
      Infragistics.Win.UltraWinToolbars.LabelTool lbPeriod = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriod");
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ComboBoxTool cbPeriod = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbPeriod");
      Infragistics.Win.UltraWinToolbars.LabelTool lbPeriodType = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriodType");
      Infragistics.Win.UltraWinToolbars.ButtonTool btReports = new Infragistics.Win.UltraWinToolbars.ButtonTool("btReports");
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriod");
      Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbPeriod");
      Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriodType");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btReports");
      this.upMessage = new Infragistics.Win.Misc.UltraPanel();
      this.splitter2 = new System.Windows.Forms.Splitter();
      this.upMain = new Infragistics.Win.Misc.UltraPanel();
      this.pBackGround = new System.Windows.Forms.Panel();
      this.pPaper = new System.Windows.Forms.Panel();
      this.ugMain = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this._PayLicSchets_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.utbmLSMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._PayLicSchets_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._PayLicSchets_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._PayLicSchets_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.upMessage.SuspendLayout();
      this.upMain.ClientArea.SuspendLayout();
      this.upMain.SuspendLayout();
      this.pBackGround.SuspendLayout();
      this.pPaper.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ugMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.utbmLSMain)).BeginInit();
      this.SuspendLayout();
      // 
      // upMessage
      // 
      this.upMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.upMessage.Location = new System.Drawing.Point(0, 301);
      this.upMessage.Name = "upMessage";
      this.upMessage.Size = new System.Drawing.Size(811, 43);
      this.upMessage.TabIndex = 3;
      this.upMessage.Visible = false;
      // 
      // splitter2
      // 
      this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splitter2.Location = new System.Drawing.Point(0, 298);
      this.splitter2.Name = "splitter2";
      this.splitter2.Size = new System.Drawing.Size(811, 3);
      this.splitter2.TabIndex = 4;
      this.splitter2.TabStop = false;
      this.splitter2.Visible = false;
      // 
      // upMain
      // 
      // 
      // upMain.ClientArea
      // 
      this.upMain.ClientArea.Controls.Add(this.pBackGround);
      this.upMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.upMain.Location = new System.Drawing.Point(0, 35);
      this.upMain.Name = "upMain";
      this.upMain.Size = new System.Drawing.Size(811, 263);
      this.upMain.TabIndex = 5;
      // 
      // pBackGround
      // 
      this.pBackGround.BackColor = System.Drawing.SystemColors.AppWorkspace;
      this.pBackGround.Controls.Add(this.pPaper);
      this.pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pBackGround.Location = new System.Drawing.Point(0, 0);
      this.pBackGround.Name = "pBackGround";
      this.pBackGround.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
      this.pBackGround.Size = new System.Drawing.Size(811, 263);
      this.pBackGround.TabIndex = 0;
      // 
      // pPaper
      // 
      this.pPaper.BackColor = System.Drawing.Color.White;
      this.pPaper.Controls.Add(this.ugMain);
      this.pPaper.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pPaper.Location = new System.Drawing.Point(10, 10);
      this.pPaper.Name = "pPaper";
      this.pPaper.Padding = new System.Windows.Forms.Padding(10);
      this.pPaper.Size = new System.Drawing.Size(791, 248);
      this.pPaper.TabIndex = 3;
      // 
      // ugMain
      // 
      appearance1.BackColor = System.Drawing.SystemColors.Window;
      appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.ugMain.DisplayLayout.Appearance = appearance1;
      this.ugMain.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
      this.ugMain.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance2.BorderColor = System.Drawing.SystemColors.Window;
      this.ugMain.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
      this.ugMain.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this.ugMain.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.ugMain.DisplayLayout.GroupByBox.Hidden = true;
      appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.ugMain.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      this.ugMain.DisplayLayout.MaxColScrollRegions = 1;
      this.ugMain.DisplayLayout.MaxRowScrollRegions = 1;
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ugMain.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = System.Drawing.SystemColors.Highlight;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.ugMain.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this.ugMain.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.ugMain.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance7.BackColor = System.Drawing.SystemColors.Window;
      this.ugMain.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8.BorderColor = System.Drawing.Color.Silver;
      appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.ugMain.DisplayLayout.Override.CellAppearance = appearance8;
      this.ugMain.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.ugMain.DisplayLayout.Override.CellPadding = 0;
      appearance9.BackColor = System.Drawing.SystemColors.Control;
      appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance9.BorderColor = System.Drawing.SystemColors.Window;
      this.ugMain.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      appearance10.TextHAlignAsString = "Left";
      this.ugMain.DisplayLayout.Override.HeaderAppearance = appearance10;
      this.ugMain.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.ugMain.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
      appearance11.BackColor = System.Drawing.SystemColors.Window;
      appearance11.BorderColor = System.Drawing.Color.Silver;
      this.ugMain.DisplayLayout.Override.RowAppearance = appearance11;
      this.ugMain.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
      this.ugMain.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
      this.ugMain.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.ugMain.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.ugMain.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.ugMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ugMain.Location = new System.Drawing.Point(10, 10);
      this.ugMain.Name = "ugMain";
      this.ugMain.Size = new System.Drawing.Size(771, 228);
      this.ugMain.TabIndex = 46;
      this.ugMain.Text = "ultraGrid1";
      this.ugMain.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugMain_CellChange);
      this.ugMain.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugMain_DoubleClickRow);
      // 
      // _PayLicSchets_Toolbars_Dock_Area_Left
      // 
      this._PayLicSchets_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._PayLicSchets_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.ButtonFace;
      this._PayLicSchets_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._PayLicSchets_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._PayLicSchets_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
      this._PayLicSchets_Toolbars_Dock_Area_Left.Name = "_PayLicSchets_Toolbars_Dock_Area_Left";
      this._PayLicSchets_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 309);
      this._PayLicSchets_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmLSMain;
      // 
      // utbmLSMain
      // 
      appearance13.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.utbmLSMain.Appearance = appearance13;
      this.utbmLSMain.DesignerFlags = 1;
      this.utbmLSMain.DockWithinContainer = this;
      this.utbmLSMain.ImageSizeSmall = new System.Drawing.Size(24, 24);
      this.utbmLSMain.LockToolbars = true;
      this.utbmLSMain.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
      this.utbmLSMain.ShowFullMenusDelay = 500;
      this.utbmLSMain.ShowQuickCustomizeButton = false;
      this.utbmLSMain.UseAppStyling = false;
      this.utbmLSMain.Appearance.BackColor = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.PayReestr);
      utbMain.DockedColumn = 0;
      utbMain.DockedRow = 0;
      appearance14.TextHAlignAsString = "Center";
      lbPeriod.InstanceProps.AppearancesSmall.Appearance = appearance14;
      utbMain.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            lbPeriod,
            cbPeriod,
            lbPeriodType,
            btReports});
      utbMain.Text = "utbMain";
      this.utbmLSMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            utbMain});

      labelTool1.SharedPropsInternal.Caption = "Період";

      comboBoxTool1.SharedPropsInternal.Caption = "ComboBoxTool1";
      comboBoxTool1.ValueList = valueList1;
      comboBoxTool1.SharedPropsInternal.Width = 150;

      labelTool2.SharedPropsInternal.Caption = "Поточний (розрахунковий)";

      buttonTool1.SharedPropsInternal.Caption = "Звіти";
      buttonTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
      buttonTool1.SharedPropsInternal.ToolTipText = "Звіти (Alt + Z)";
      this.utbmLSMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            comboBoxTool1,
            labelTool2,
            buttonTool1});
      // 
      // _PayLicSchets_Toolbars_Dock_Area_Right
      // 
      this._PayLicSchets_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._PayLicSchets_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.ButtonFace;
      this._PayLicSchets_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._PayLicSchets_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._PayLicSchets_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(811, 35);
      this._PayLicSchets_Toolbars_Dock_Area_Right.Name = "_PayLicSchets_Toolbars_Dock_Area_Right";
      this._PayLicSchets_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 309);
      this._PayLicSchets_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmLSMain;
      // 
      // _PayLicSchets_Toolbars_Dock_Area_Top
      // 
      this._PayLicSchets_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._PayLicSchets_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.ButtonFace;
      this._PayLicSchets_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._PayLicSchets_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._PayLicSchets_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._PayLicSchets_Toolbars_Dock_Area_Top.Name = "_PayLicSchets_Toolbars_Dock_Area_Top";
      this._PayLicSchets_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(811, 35);
      this._PayLicSchets_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmLSMain;
      // 
      // _PayLicSchets_Toolbars_Dock_Area_Bottom
      // 
      this._PayLicSchets_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._PayLicSchets_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.ButtonFace;
      this._PayLicSchets_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._PayLicSchets_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._PayLicSchets_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 344);
      this._PayLicSchets_Toolbars_Dock_Area_Bottom.Name = "_PayLicSchets_Toolbars_Dock_Area_Bottom";
      this._PayLicSchets_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(811, 0);
      this._PayLicSchets_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmLSMain;
      // 
      // PayLicSchets
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.upMain);
      this.Controls.Add(this.splitter2);
      this.Controls.Add(this.upMessage);
      this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Bottom);
      this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Top);
      this.Name = "PayLicSchets";
      this.Size = new System.Drawing.Size(811, 344);
      this.Load += new System.EventHandler(this.PayLicSchets_Load);
      this.upMessage.ResumeLayout(false);
      this.upMain.ClientArea.ResumeLayout(false);
      this.upMain.ResumeLayout(false);
      this.pBackGround.ResumeLayout(false);
      this.pPaper.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ugMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.utbmLSMain)).EndInit();
      this.ResumeLayout(false);

    }




    #endregion

    private System.ComponentModel.IContainer components;
     private Infragistics.Win.Misc.UltraPanel upMessage;
    private Infragistics.Win.Misc.UltraPanel upMain;
    /// <summary>
    /// Holds the toolbar with the lbPeriod, cbPeriod, lbPeriodType and btReports tools, which the
    /// code looks up by these string keys.
    /// </summary>
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utbmLSMain;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Top;
    /// <summary>
    /// Bound to BindSrcLS in Load; its CellChange and DoubleClickRow events drive check toggling
    /// and editing.
    /// </summary>
    private Infragistics.Win.UltraWinGrid.UltraGrid ugMain;
    private System.Windows.Forms.Splitter splitter2;
    private System.Windows.Forms.Panel pBackGround;
    private System.Windows.Forms.Panel pPaper;
  }
}
