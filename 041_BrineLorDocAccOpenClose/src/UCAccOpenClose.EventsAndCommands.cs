/*
 * Event handlers and toolbar commands for a user control that switches between a Year view (a
 * month-by-day grid, ugYear) and a Rst view whose list work is handed to _GalsaRix. Tab changes
 * call SwitchToYear or SwitchToRst, which move the toolbar, resize the totals tabs and carry the
 * period between CurYearYear/CurYearMon and _GalsaRix.PerDate before calling RefreshView. Most
 * toolbar commands do nothing outside the Rst view, and several first pass a SubSystemAccess
 * check. The counters _LockRefresh, _LockRefreshLvNav and _LockRefreshLvDT are raised and restored
 * in pairs around refreshes so nested handlers can detect re-entry. The props panel (tcProps) is
 * shown or hidden from clicks on the tcRstProps tab strip.
 */
using Common.UI.Ultra;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;
using EvreTix.Doc;
using EvreTix.galsarix;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared;
using ZvitShared.AutomaticProcessing.Settings;

namespace BrineLorDoc.AccOpenClose
{
  public partial class UCAccOpenClose : UserControl, ITabUserControl2, INavParamsProp, IUCGalsaRixMain5
  {
    /// <summary>
    /// Rebuilds the document-type list and reselects the item whose key equals
    /// _GalsaRix.SelectedDocType; if no key matches, nothing is selected.
    /// </summary>
    private void LoadDocTypes()
    {
      // Returns at once while another caller holds _LockRefreshLvDT, for example
      // lvDocType_ItemActivated, whose RefreshView may lead back here through
      // GalsaRix_OnAfterRefresh.
      if (this._LockRefreshLvDT != 0)
        return;
      // Each item below is added when its flag is clear or when all three flags are set; with all
      // three clear as set here, all three items are added.
      bool[] flagArray = new bool[3]{ false, false, false };
      // All three counters are raised together and lowered in the finally block, so they are
      // restored even on the early return or an exception.
      ++this._LockRefresh;
      ++this._LockRefreshLvNav;
      ++this._LockRefreshLvDT;
      try
      {
        this.lvDocType.BeginUpdate();
        this.lvDocType.Items.Clear();
        if (!flagArray[0] || flagArray[0] && flagArray[1] && flagArray[2])
          this.lvDocType.Items.Add("DPI20101", (object) "Рахунки у валютах");
        if (!flagArray[1] || flagArray[0] && flagArray[1] && flagArray[2])
          this.lvDocType.Items.Add("DPI20201", (object) "Рахунки у цінних паперах");
        if (!flagArray[2] || flagArray[0] && flagArray[1] && flagArray[2])
          this.lvDocType.Items.Add("DPI20301", (object) "Кореспондентські рахунки");
        foreach (UltraListViewItem ultraListViewItem in (IEnumerable) this.lvDocType.Items)
        {
          if (ultraListViewItem.Key == this._GalsaRix.SelectedDocType)
          {
            this.lvDocType.SelectedItems.Clear();
            this.lvDocType.SelectedItems.Add(ultraListViewItem);
            ultraListViewItem.Activate();
            break;
          }
        }
        // With exactly one document type there is nothing to choose, so the label and the list are
        // both hidden; with zero or several items they stay visible.
        this.lblDocType.Visible = this.lvDocType.Items.Count != 1;
        if (this.lblDocType.Visible)
          this.lblDocType.BringToFront();
        this.lvDocType.Visible = this.lvDocType.Items.Count != 1;
        if (!this.lvDocType.Visible)
          return;
        this.lvDocType.BringToFront();
      }
      finally
      {
        this.lvDocType.EndUpdate();
        --this._LockRefresh;
        --this._LockRefreshLvNav;
        --this._LockRefreshLvDT;
      }
    }

    /// <summary>
    /// Greys out the day columns that fall past the last day of the row's month, using CurYearYear
    /// for the year.
    /// </summary>
    private void InitYearsRow(UltraGridRow row)
    {
      DateTime dateTime;
      // A negative MONTH marks a year-end row: it is measured against 31 December and its month
      // name is bold.
      if (Convert.ToInt32(row.Cells["MONTH"].Value) < 0)
      {
        dateTime = new DateTime(this.CurYearYear, 12, 31);
        row.Cells["MONNAME"].Appearance.FontData.Bold = DefaultableBoolean.True;
      }
      else
        dateTime = new DateTime(this.CurYearYear, Convert.ToInt32(row.Cells["MONTH"].Value), 1).AddMonths(1).AddDays(-1.0);
      foreach (UltraGridCell cell in (IEnumerable) row.Cells)
      {
        string key = cell.Column.Key;
        // Every column whose key starts with 'D' must have only digits after it, or int.Parse
        // throws; other columns are left alone.
        if (key[0] == 'D' && int.Parse(key.Substring(1, key.Length - 1)) > dateTime.Day)
          cell.Appearance.BackColor = SystemColors.ButtonFace;
      }
    }

    /// <summary>
    /// Shows the Year tab, moves the toolbar into its page, hides the props tabs and takes the year
    /// from _GalsaRix.PerDate.
    /// </summary>
    private void SwitchToYear()
    {
      UltraTab tab = this.tcContent.Tabs[UCAccOpenClose.View.Year.ToString()];
      tab.Selected = true;
      tab.Active = true;
      this.toolStrip1.Parent = (Control) this.ultraTabPageControl1;
      Globals.MainWindow.MergeToolbar((UserControl) this);
      this.tcRstProps.Visible = false;
      this.tcTotals.Width = this.pnlTotals.ClientSize.Width;
      // CurYearYear is set before RefreshView, while CurYearMon is set only after the refresh has
      // run.
      this.CurYearYear = this._GalsaRix.PerDate.Year;
      this.RefreshView();
      this.CurYearMon = this._GalsaRix.PerDate.Month;
    }

    /// <summary>
    /// Shows the Rst tab and rebuilds _GalsaRix.PerDate as the first day of CurYearYear/CurYearMon,
    /// so moving from Year to Rst keeps the chosen month.
    /// </summary>
    private void SwitchToRst()
    {
      UltraTab tab = this.tcContent.Tabs[UCAccOpenClose.View.Rst.ToString()];
      tab.Selected = true;
      tab.Active = true;
      this.toolStrip1.Parent = (Control) this.pnlRst;
      Globals.MainWindow.MergeToolbar((UserControl) this);
      this.tcTotals.Width = this.pnlNav.Width + this.splNav.Width;
      this.tcRstProps.Visible = true;
      this._GalsaRix.PerDate = new DateTime(this.CurYearYear, this.CurYearMon, 1);
      // _LockRefresh stays raised while the period and year combos are reset, and RefreshView is
      // called only after the finally block restores it.
      ++this._LockRefresh;
      try
      {
        this._RstPerCombo.InitMonYearCombos(this._GalsaRix.PerDate, EPeriodType.Month, this.tsComboPeriod, this.tsComboYear, false);
        // The combos merged into the main window's toolbar are looked up by name and given the
        // same index as the local combos; any that are not found are skipped.
        ComboBoxTool comboBoxToolByName1 = Globals.MainWindow.GetComboBoxToolByName(this.tsComboPeriod.Name);
        if (comboBoxToolByName1 != null)
          comboBoxToolByName1.SelectedIndex = this.tsComboPeriod.SelectedIndex;
        ComboBoxTool comboBoxToolByName2 = Globals.MainWindow.GetComboBoxToolByName(this.tsComboYear.Name);
        if (comboBoxToolByName2 != null)
          comboBoxToolByName2.SelectedIndex = this.tsComboYear.SelectedIndex;
      }
      finally
      {
        --this._LockRefresh;
      }
      this.RefreshView();
    }

    /// <summary>
    /// Enables or disables a fixed set of main-menu items by view: all are disabled in Year, all
    /// are enabled in Rst and then _GalsaRix.UpdateMenu adjusts them; any other view leaves them as
    /// they are.
    /// </summary>
    private void UpdateMenuYear()
    {
      ToolBase[] toolBaseArray = new ToolBase[13]
      {
        Globals.MainWindow.GetMenuItemByName("print"),
        Globals.MainWindow.GetMenuItemByName("send_reestr"),
        Globals.MainWindow.GetMenuItemByName("add"),
        Globals.MainWindow.GetMenuItemByName("del"),
        Globals.MainWindow.GetMenuItemByName("restore_from_trash"),
        Globals.MainWindow.GetMenuItemByName("copy"),
        Globals.MainWindow.GetMenuItemByName("filter_on"),
        Globals.MainWindow.GetMenuItemByName("filter_off"),
        Globals.MainWindow.GetMenuItemByName("export"),
        Globals.MainWindow.GetMenuItemByName("save_crypt_doc"),
        Globals.MainWindow.GetMenuItemByName("find"),
        Globals.MainWindow.GetMenuItemByName("find_next"),
        Globals.MainWindow.GetMenuItemByName("save_crypt_doc")
      };
      UCAccOpenClose.View curView = this.CurView;
      if (curView == UCAccOpenClose.View.Year)
      {
        foreach (ToolBase toolBase in toolBaseArray)
        {
          // GetMenuItemByName can yield null for a menu item the main window lacks, so null
          // entries are skipped.
          if (toolBase != null)
            toolBase.SharedProps.Enabled = false;
        }
      }
      else
      {
        if (curView != UCAccOpenClose.View.Rst)
          return;
        foreach (ToolBase toolBase in toolBaseArray)
        {
          if (toolBase != null)
            toolBase.SharedProps.Enabled = true;
        }
        this._GalsaRix.UpdateMenu();
      }
    }

    /// <summary>
    /// Runs for each successfully imported file and, when SaveImportedDocs is on, moves the file
    /// into ImportedDocsDirName under its own file name.
    /// </summary>
    private void OnImportFileSuccess(string fileName)
    {
      AutoImportFromDiskSettMT automaticSettings = new AutoImportFromDiskSettMT(Globals.Ctx);
      automaticSettings.LoadSettings(new Color?(), (Image) null, "EvreTix.CorrespondenceJournal.Settings.UCAutoImpFromDiskSett, EvreTix");
      if (!automaticSettings.SaveImportedDocs)
        return;
      try
      {
        // The target directory is created on demand; File.Move throws if a file with that name
        // already exists there, and any such failure only shows a message and leaves the file
        // where it was.
        if (!Directory.Exists(automaticSettings.ImportedDocsDirName))
          Directory.CreateDirectory(automaticSettings.ImportedDocsDirName);
        string destFileName = Path.Combine(automaticSettings.ImportedDocsDirName, Path.GetFileName(fileName));
        File.Move(fileName, destFileName);
      }
      catch (Exception ex)
      {
        MsgBox.Show("Помилка переміщення файлу:\r\n" + fileName + "\r\nдо каталогу:\r\n" + automaticSettings.ImportedDocsDirName + "\r\n\r\n" + ex.Message);
      }
    }

    private void ugYear_InitializeRow(object sender, InitializeRowEventArgs e)
    {
      this.InitYearsRow(e.Row);
    }

    /// <summary>
    /// Any change to the year text reloads the current view.
    /// </summary>
    private void tsYearYear_TextChanged(object sender, EventArgs e) => this.RefreshView();

    private void tsComboPeriod_TextChanged(object sender, EventArgs e)
    {
      // Ignored until _GalsaRix exists, because the new period is written into it.
      if (this._GalsaRix == null)
        return;
      this._GalsaRix.PerDate = this._RstPerCombo.PerDate;
      this.RefreshView();
    }

    private void ugYear_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      // Merging is off for every column except MONNAME, whose merging is decided by its own
      // evaluator and which is centred vertically.
      e.Layout.Override.MergedCellStyle = MergedCellStyle.Never;
      e.Layout.Bands[0].Columns["MONNAME"].MergedCellStyle = MergedCellStyle.Always;
      e.Layout.Bands[0].Columns["MONNAME"].MergedCellAppearance.TextVAlign = VAlign.Middle;
      e.Layout.Bands[0].Columns["MONNAME"].MergedCellEvaluator = (IMergedCellEvaluator) new YearGridMergeCalc();
    }

    /// <summary>
    /// Selecting a totals tab switches the whole control: the Year key goes to SwitchToYear and
    /// every other key to SwitchToRst.
    /// </summary>
    private void tcTotals_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
    {
      if (e.Tab.Key == UCAccOpenClose.View.Year.ToString())
        this.SwitchToYear();
      else
        this.SwitchToRst();
    }

    /// <summary>
    /// Raises the nav and document-type locks for the refresh so LoadDocTypes, if reached during
    /// it, returns without rebuilding the list.
    /// </summary>
    private void lvNav_ItemActivated(object sender, ItemActivatedEventArgs e)
    {
      ++this._LockRefreshLvNav;
      ++this._LockRefreshLvDT;
      try
      {
        this.RefreshView();
      }
      finally
      {
        --this._LockRefreshLvNav;
        --this._LockRefreshLvDT;
      }
    }

    /// <summary>
    /// Handles the props toolbar: close hides the panel, and export or print act on the active
    /// tcRstProps tab.
    /// </summary>
    private void tbMgrProps_ToolClick(object sender, ToolClickEventArgs e)
    {
      if (e.Tool.Key == "close")
      {
        this.HideProps();
      }
      else
      {
        if (e.Tool.Key == "export")
        {
          // A tab tagged with RstPropsData is exported through _GalsaRix as a one-element list
          // holding its CardCode; other tabs use this control's own ExportProps or PrintProps.
          if (this.tcRstProps.ActiveTab.Tag is UCAccOpenClose.RstPropsData)
          {
            UCAccOpenClose.RstPropsData activeTag = this.tcRstProps.ActiveTab.Tag as UCAccOpenClose.RstPropsData;
            List<long> numList = new List<long>()
            {
              activeTag.CardCode
            };
            this._GalsaRix.DoExport(numList);
          }
          else
            this.ExportProps();
        }
        else
        {
          if (e.Tool.Key != "print")
            return;
          if (this.tcRstProps.ActiveTab.Tag is UCAccOpenClose.RstPropsData)
            this._GalsaRix.print_Execute(e.Tool);
          else
            this.PrintProps();
        }
      }
    }

    /// <summary>
    /// Walks up from the element under the cursor to the first enabled tab or tab button, then
    /// toggles the props panel for that tab.
    /// </summary>
    private void tcRstProps_MouseClick(object sender, MouseEventArgs e)
    {
      if (!this.tcProps.Enabled)
        return;
      for (UIElement element = this.tcRstProps.UIElement.ElementFromPoint(e.Location); element != null; element = element.Parent)
      {
        Infragistics.Win.UltraWinTabs.TabItemButtonUIElement buttonUiElement = element as Infragistics.Win.UltraWinTabs.TabItemButtonUIElement;
        Infragistics.Win.UltraWinTabs.TabItemUIElement tabItemUiElement = element as Infragistics.Win.UltraWinTabs.TabItemUIElement;
        Infragistics.Win.UltraWinTabs.ITabItem iTabItem = null;
        if (buttonUiElement != null)
          iTabItem = buttonUiElement.TabItem;
        else if (tabItemUiElement != null)
          iTabItem = tabItemUiElement.TabItem;
        if (iTabItem != null && element.Enabled)
        {
          // Clicking the tab that is already open while the panel is visible collapses it and
          // resets _CurrActiveTab to -1; any other tab opens the panel and reloads its content.
          if (this._CurrActiveTab == iTabItem.Index && this._PropsTabParams.PropsVisible)
          {
            this.HideProps();
            this._CurrActiveTab = -1;
            break;
          }
          this.ShowProps();
          this._CurrActiveTab = iTabItem.Index;
          this.ReloadCurPropsTab();
          break;
        }
      }
    }

    private void tcProps_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
    {
      // Whether to do a full refresh is decided before the tab reloads: only when no refresh lock
      // is held and IsCurPropUReadOp is true; otherwise only the menu is updated.
      bool flag = this._LockRefresh == 0 && this.IsCurPropUReadOp();
      this.ReloadCurPropsTab();
      if (flag)
        this.RefreshView();
      else
        this.UpdateMenu();
    }

    /// <summary>
    /// Mirrors the tcRstProps selection into tcProps by tab index; a null tab clears both the
    /// selected and the active tab of tcProps.
    /// </summary>
    private void tcRstProps_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
    {
      if (this._LockReloadPropsTab)
        return;
      if (e.Tab == null)
      {
        this.tcProps.SelectedTab = (UltraTab) null;
        this.tcProps.ActiveTab = (UltraTab) null;
      }
      else
      {
        // If tcProps has no tab at that index, the exception is written to the console and tcProps
        // keeps its current tab.
        try
        {
          this.tcProps.SelectedTab = this.tcProps.Tabs[e.Tab.Index];
          this.tcProps.ActiveTab = this.tcProps.Tabs[e.Tab.Index];
        }
        catch (Exception ex)
        {
          Console.WriteLine((object) ex);
        }
      }
    }

    /// <summary>
    /// Link references are parsed as DocActions names; a reference that does not parse is ignored.
    /// </summary>
    private void ucPropsActions_LinkClicked(
      object sender,
      Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
    {
      DocActions actions;
      try
      {
        actions = (DocActions) Enum.Parse(typeof (DocActions), e.LinkRef);
      }
      catch
      {
        return;
      }
      switch (actions)
      {
        // Restore, delete, send and sign need BANK_DOCUMENTS access first; every other action goes
        // straight to ProcessAction.
        case DocActions.doc_restore:
        case DocActions.doc_del:
        case DocActions.doc_send:
        case DocActions.doc_sign:
          if (!SubSystemAccess.IsAccess(SubSystems.ACCEPT_24, SettingsType.BANK_DOCUMENTS, true))
            return;
          break;
      }
      this.ProcessAction(actions);
    }

    /// <summary>
    /// Keeps the totals tabs as wide as the nav panel plus its splitter, the same width SwitchToRst
    /// sets.
    /// </summary>
    private void lvNav_Resize(object sender, EventArgs e)
    {
      this.tcTotals.Width = this.pnlNav.Width + this.splNav.Width;
    }

    /// <summary>
    /// Double-clicking a Year cell switches to Rst and selects the nav item whose key equals the
    /// active row's stt value.
    /// </summary>
    private void ugYear_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
    {
      this.tcTotals.ActiveTab = this.tcTotals.Tabs[UCAccOpenClose.View.Rst.ToString()];
      this.tcTotals.SelectedTab = this.tcTotals.Tabs[UCAccOpenClose.View.Rst.ToString()];
      this.SelectedLvNav(Convert.ToInt32(this.ugYear.ActiveRow.Cells["stt"].Value));
    }

    /// <summary>
    /// Selects the nav item whose key equals stt, falling back to the first item when none matches;
    /// with an empty list nothing is selected.
    /// </summary>
    private void SelectedLvNav(int stt)
    {
      UltraListViewItem ultraListViewItem1 = null;
      foreach (UltraListViewItem ultraListViewItem2 in (IEnumerable) this.lvNav.Items)
      {
        if (ultraListViewItem1 == null)
          ultraListViewItem1 = ultraListViewItem2;
        // Every key checked by Convert.ToUInt32 must be an unsigned integer string, or this
        // throws.
        if ((long) Convert.ToUInt32(ultraListViewItem2.Key) == (long) stt)
        {
          ultraListViewItem1 = ultraListViewItem2;
          break;
        }
      }
      if (ultraListViewItem1 == null || !this.lvNav.Items.Contains((IKeyedSubObject) ultraListViewItem1))
        return;
      this.lvNav.SelectedItems.Add(ultraListViewItem1);
      ultraListViewItem1.Activate();
    }

    private void GalsaRix_OnAfterRefresh() => this.LoadDocTypes();

    /// <summary>
    /// A card change reloads the props tabs and then updates the menu.
    /// </summary>
    private void GalsaRix_OnAfterCardChanged(long cardCode)
    {
      this.LoadPropsTabs();
      this.UpdateMenu();
    }

    private void GalsaRix_OnChildReqResreshView() => this.RefreshView();

    /// <summary>
    /// Stores the chosen type in _GalsaRix, then refreshes the year data, the flag items for that
    /// index and the view while the LvDT lock keeps LoadDocTypes from rebuilding the list.
    /// </summary>
    private void lvDocType_ItemActivated(object sender, ItemActivatedEventArgs e)
    {
      if (e.Item == null)
        return;
      ++this._LockRefreshLvDT;
      try
      {
        this._GalsaRix.SelectedDocType = e.Item.Key;
        this.RefreshYearRst();
        this.FlagItems = this._GalsaRix.GetlvDoctypeItem(e.Item.Index);
        this.RefreshView();
      }
      finally
      {
        --this._LockRefreshLvDT;
      }
    }

    private void ugRespData_VisibleChanged(object sender, EventArgs e)
    {
      // Saves the response grid's view only when it becomes hidden while it is docked to fill.
      if (this.ugResponseData.Visible || this.ugResponseData.Dock != DockStyle.Fill)
        return;
      this._RespController.SaveView();
    }

    /// <summary>
    /// Printing first needs BANK_DOCUMENTS_EXPORT access and then the Rst view.
    /// </summary>
    public void print_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.ACCEPT_24, SettingsType.BANK_DOCUMENTS_EXPORT, true))
        return;
      if (this.CurView != UCAccOpenClose.View.Rst)
        return;
      this._GalsaRix.print_Execute(tool);
    }

    public void send_reestr_Execute(ToolBase tool)
    {
      // In this and the similar commands below, the access check runs before the view check, so
      // its result is evaluated even in the Year view.
      if (!SubSystemAccess.IsAccess(SubSystems.ACCEPT_24, SettingsType.BANK_DOCUMENTS, true) || this.CurView != UCAccOpenClose.View.Rst)
        return;
      this._GalsaRix.send_reestr_Execute(tool);
    }

    internal void sendNBU2GNAURespKvt_Execute(ToolBase tool)
    {
      if (this.CurView != UCAccOpenClose.View.Rst)
        return;
      this._GalsaRix.sendNBU2GNAURespKvt_Execute(tool);
    }

    internal void sendNBU2GNAUKvtU_Execute(ToolBase tool)
    {
      if (this.CurView != UCAccOpenClose.View.Rst)
        return;
      this._GalsaRix.sendNBU2GNAUKvtU_Execute(tool);
    }

    public void add_Execute(ToolBase tool)
    {
      if (this.CurView != UCAccOpenClose.View.Rst)
        return;
      this._GalsaRix.add_Execute(tool);
    }

    public void edit_Execute(ToolBase tool)
    {
      if (this.CurView != UCAccOpenClose.View.Rst)
        return;
      this._GalsaRix.edit_Execute(tool);
    }

    public void del_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.ACCEPT_24, SettingsType.DOC_SETTINGS, true) || this.CurView != UCAccOpenClose.View.Rst)
        return;
      this._GalsaRix.del_Execute(tool);
    }

    public void copy_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.ACCEPT_24, SettingsType.BANK_DOC_DUPLICATION, true) || this.CurView != UCAccOpenClose.View.Rst)
        return;
      this._GalsaRix.copy_Execute(tool);
    }

    /// <summary>
    /// Refresh works in both views: Year reloads its totals locally, Rst goes through _GalsaRix.
    /// </summary>
    public void refresh_Execute(ToolBase tool)
    {
      switch (this.CurView)
      {
        case UCAccOpenClose.View.Year:
          this.RefreshYearTotals();
          break;
        case UCAccOpenClose.View.Rst:
          this._GalsaRix.refresh_Execute(tool);
          break;
      }
    }

    public void filter_on_Execute(ToolBase tool)
    {
      if (this.CurView != UCAccOpenClose.View.Rst)
        return;
      this._GalsaRix.filter_on_Execute(tool);
    }

    public void filter_off_Execute(ToolBase tool)
    {
      if (this.CurView != UCAccOpenClose.View.Rst)
        return;
      this._GalsaRix.filter_off_Execute(tool);
    }

    private void export_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.ACCEPT_24, SettingsType.BANK_DOCUMENTS, true) || this.CurView != UCAccOpenClose.View.Rst)
        return;
      this._GalsaRix.export_Execute(tool);
    }

    /// <summary>
    /// Excel export works in both views: in Year it exports the ugYear grid directly.
    /// </summary>
    private void exportExcel_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.ACCEPT_24, SettingsType.BANK_DOCUMENTS, true))
        return;
      switch (this.CurView)
      {
        case UCAccOpenClose.View.Year:
          new ZvitClientInterface.ExportUltraGridToExcel(this.ugYear).Export();
          break;
        case UCAccOpenClose.View.Rst:
          this._GalsaRix.exportExcel_Execute(tool);
          break;
      }
    }

    /// <summary>
    /// Imports NBU2GNAU files with OnImportFileSuccess as the per-file callback, refreshes
    /// whichever view is current, then selects the nav item for RECEIVED_THROUGH_WEB_CLIENT, or the
    /// first item if that status has none.
    /// </summary>
    public void importNBU2GNAU_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.ACCEPT_24, SettingsType.BANK_DOCUMENTS_IMPORT, true))
        return;
      DocManager.ImportDocumentList(ImportKind.FileNBU2GNAU, new DocManager.OnImportSuccessCallback(this.OnImportFileSuccess));
      switch (this.CurView)
      {
        case UCAccOpenClose.View.Year:
          this.RefreshYearTotals();
          break;
        case UCAccOpenClose.View.Rst:
          this._GalsaRix.refresh_Execute((ToolBase) null);
          break;
      }
      this.SelectedLvNav(Convert.ToInt32((object) DocSendStt.RECEIVED_THROUGH_WEB_CLIENT));
    }

    /// <summary>
    /// Same import, refresh and select sequence as importNBU2GNAU_Execute, but with no per-file
    /// callback, so imported files are not moved.
    /// </summary>
    public void importXMLPCKZVBZDI_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.ACCEPT_24, SettingsType.BANK_DOCUMENTS_IMPORT, true))
        return;
      DocManager.ImportDocumentList(ImportKind.XMLPCKZVBZDI);
      switch (this.CurView)
      {
        case UCAccOpenClose.View.Year:
          this.RefreshYearTotals();
          break;
        case UCAccOpenClose.View.Rst:
          this._GalsaRix.refresh_Execute((ToolBase) null);
          break;
      }
      this.SelectedLvNav(Convert.ToInt32((object) DocSendStt.RECEIVED_THROUGH_WEB_CLIENT));
    }

    internal void find_Execute(ToolBase tool)
    {
      switch (this.CurView)
      {
        case UCAccOpenClose.View.Rst:
          this._GalsaRix.find_Execute(tool);
          break;
      }
    }

    internal void find_next_Execute(ToolBase tool)
    {
      switch (this.CurView)
      {
        case UCAccOpenClose.View.Rst:
          this._GalsaRix.find_next_Execute(tool);
          break;
      }
    }

    public void save_crypt_doc_Execute(ToolBase tool)
    {
      if (!SubSystemAccess.IsAccess(SubSystems.ACCEPT_24, SettingsType.BANK_DOCUMENTS, true) || this.CurView != UCAccOpenClose.View.Rst)
        return;
      this._GalsaRix.save_crypt_doc_Execute(tool);
    }

    internal void sign_reestr_Execute(ToolBase tool)
    {
      switch (this.CurView)
      {
        case UCAccOpenClose.View.Rst:
          this._GalsaRix.sign_reestr_Execute(tool);
          break;
      }
    }

    public void parse_NBU2GNAU_filename_Execute(ToolBase tool)
    {
      switch (this.CurView)
      {
        case UCAccOpenClose.View.Rst:
          this._GalsaRix.parse_NBU2GNAU_filename_Execute(tool);
          break;
      }
    }

    /// <summary>
    /// Hides the props panel and clears the tcRstProps selection; it does nothing when the panel is
    /// already hidden, so repeated calls are harmless.
    /// </summary>
    private void HideProps()
    {
      if (!this._PropsTabParams.PropsVisible)
        return;
      this.tcProps.Visible = false;
      this.splitter3.Visible = false;
      this._PropsTabParams.PropsVisible = false;
      this.tcRstProps.SelectedTab = (UltraTab) null;
      this.tcRstProps.ActiveTab = (UltraTab) null;
      // Scrolls once now and again through BeginInvoke after the resize has been processed; the
      // two-element array passes null as sender and event args.
      if (this._GalsaRix != null)
        this._GalsaRix.ScrollIntoView();
      this.BeginInvoke((Delegate) new EventHandler(this.ScrollGridIntoView), new object[2]);
    }

    /// <summary>
    /// Shows the panel and its splitter only when hidden, then defers a scroll through BeginInvoke
    /// until after the new layout has been processed.
    /// </summary>
    private void ShowProps()
    {
      if (this._PropsTabParams.PropsVisible)
        return;
      this.tcProps.Visible = true;
      this.splitter3.Visible = true;
      this.splitter3.BringToFront();
      this._PropsTabParams.PropsVisible = true;
      this.BeginInvoke((Delegate) new EventHandler(this.ScrollGridIntoView), new object[2]);
    }

    /// <summary>
    /// BeginInvoke callback; it does nothing if _GalsaRix is null by the time it runs.
    /// </summary>
    private void ScrollGridIntoView(object s, EventArgs e)
    {
      if (this._GalsaRix == null)
        return;
      this._GalsaRix.ScrollIntoView();
    }
  }
}
