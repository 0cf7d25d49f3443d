/*
 * Hosts two child reference views in panel1, one for level-gauge readings and one for flow-meter
 * readings, and switches between them from the left list, whose item keys "0" and "1" select the
 * tank and pump views. Most interface members and toolbar handlers forward to whichever child the
 * active key picks, while the IZvitSprWindow members forward through UC. Data loading goes through
 * _RefreshData, which checks the module licence before loading on a helper and refreshing both
 * grids. Excel export gathers visible column headers and sort orders from both grids, builds the
 * file on a worker thread while the UI keeps pumping messages, then writes the returned temporary
 * file to disk.
 */
using System;
using System.IO;
using System.Threading;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared;
using ZvitShared.Client;
using ZvitShared.Helpers;

namespace EvreTix.Spr.HBSIURSpr
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCSIURSpr : UserControl, IZvitSprWindow, ITabUserControl2, ITabUserControl, ICustomToolCaption, IConditionalFullyUpdatingTab
    {
        /// <summary>
        /// Child that the IZvitSprWindow members forward to; it is assigned only in
        /// ulvGrp_ItemActivated, so those members depend on that handler having run.
        /// </summary>
        IZvitSprWindow UC;
        UCSIURSprTank _TankSpr;
        UCSIURPump _PumpSpr;
        /// <summary>
        /// Stays null when the parameterless constructor is used; ulvGrp_ItemActivated checks for
        /// that before touching the toolbar.
        /// </summary>
        IMainWindow _MainWindow;

        /// <summary>
        /// Builds the control without a main window, colouring the header, left panel and caption
        /// with the base colour instead of the subsystem colour.
        /// </summary>
        public UCSIURSpr()
        {
            InitializeComponent();
            // Both children are parented to panel1 and docked to fill it, so they overlap and only
            // the one left visible is seen.
            _TankSpr = new UCSIURSprTank();
            _TankSpr.Parent = panel1;
            _TankSpr.Show();
            _TankSpr.BringToFront();
            _TankSpr.Dock = System.Windows.Forms.DockStyle.Fill;
            _PumpSpr = new UCSIURPump();
            _PumpSpr.Parent = panel1;
            _PumpSpr.BringToFront();
            _PumpSpr.Dock = System.Windows.Forms.DockStyle.Fill;
            // Makes item "0" the active item, which every key-based dispatcher below reads to
            // choose the tank view.
            ulvGrp.Items[0].Activate();
            zvitColorLabel1.Appearance.BackColor = ZvitClientInterface.ZvitColors.BaseColor;
            pnlLeft.BackColor = ZvitClientInterface.ZvitColors.BaseColor;
            ulGroups.Appearance.BackColor = ZvitClientInterface.ZvitColors.BaseColor;
            // Passing true loads the data silently: no licence or error message boxes, and no grid
            // or menu refresh afterwards.
            _RefreshData(true);
        }

        /// <summary>
        /// Main-window variant: children get the window as well, the splitter is hidden and the
        /// left panel takes the width and subsystem colour the window supplies.
        /// </summary>
        public UCSIURSpr(IMainWindow w)
        {
            _MainWindow = w;
            InitializeComponent();
            _TankSpr = new UCSIURSprTank(w);
            _TankSpr.Parent = panel1;
            _TankSpr.Show();
            _TankSpr.BringToFront();
            _TankSpr.Dock = System.Windows.Forms.DockStyle.Fill;
            _PumpSpr = new UCSIURPump(w);
            _PumpSpr.Parent = panel1;
            _PumpSpr.BringToFront();
            _PumpSpr.Dock = System.Windows.Forms.DockStyle.Fill;
            ulvGrp.Items[0].Activate();
            zvitColorLabel1.Appearance.BackColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.SIURSpr);
            splitter1.Visible = false;
            pnlLeft.Width = _MainWindow.GetLeftPartWidth();
            pnlLeft.BackColor = _MainWindow.GetSubSysColor(SubSystems.SIURSpr);
            ulGroups.Appearance.BackColor = _MainWindow.GetSubSysColor(SubSystems.SIURSpr);
            _RefreshData(true);
        }

        #region IZvitSprWindow Members

        /// <summary>
        /// Forwards to UC, the child last chosen in the group list.
        /// </summary>
        public void InitSpr(Dictionary<string, object> dictParam)
        {
            UC.InitSpr(dictParam); 
        }

        public Dictionary<string, object> GetSprRecord()
        {
            return UC.GetSprRecord();
        }

        public List<Dictionary<string, object>> GetSprRecords()
        {
            return UC.GetSprRecords();
        }

        /// <summary>
        /// Write-only; the handler is given to both children so it is already in place whichever
        /// view becomes active.
        /// </summary>
        public EventHandler SelectEvent
        {
            set 
            { 
                _TankSpr.SelectEvent = value;
                _PumpSpr.SelectEvent = value;
            }
        }

        /// <summary>
        /// Like SelectEvent, set on both children so switching views keeps the same handler.
        /// </summary>
        public HideSelectBtnHandler HideSelectEvent
        {
            set 
            {
                _TankSpr.HideSelectEvent = value;
                _PumpSpr.HideSelectEvent = value;
            }
        }

        public string lblDictName
        {
            get { return "Показники рівнемірів/витратомірів"; }
        }

        /// <summary>
        /// Reports the emptiness of the active child's dictionary, not of both.
        /// </summary>
        public bool isEmptyDict
        {
            get { return UC.isEmptyDict; }
        }

        public System.Data.DataRow GetCurrentRow()
        {
            return UC.GetCurrentRow();
        }

        /// <summary>
        /// Always false for this container, whichever child is active.
        /// </summary>
        public bool IsFind()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Key "0" shows the tank view, makes it UC and enables the print button; key "1" does the
        /// same for the pump view but disables print, matching print_Execute, which only forwards
        /// for the tank view. Each branch then refreshes the newly shown child.
        /// </summary>
        private void ulvGrp_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (e.Item.Key == "0")
            {
                _TankSpr.Show();
                UC = _TankSpr;
                _PumpSpr.Hide(); 
                if (_MainWindow != null)
                {
                    ToolBase tool = _MainWindow.GetButtonToolByName("print");
                    if (tool != null)
                        tool.SharedProps.Enabled = true;
                }
                _TankSpr.RefreshView();
            }
            else if (e.Item.Key == "1")
            {
                _PumpSpr.Show();
                UC = _PumpSpr;
                _TankSpr.Hide();
                if (_MainWindow != null)
                {
                    ToolBase tool = _MainWindow.GetButtonToolByName("print");
                    if (tool != null)
                        tool.SharedProps.Enabled = false;
                }
                _PumpSpr.RefreshView();
            }
        }

        /// <summary>
        /// Stops early when IProtect.CanRunModule refuses the current firm for this subsystem or
        /// the client is in demo mode; the licence warning appears only when isNoGUI is false.
        /// </summary>
        private void _RefreshData(bool isNoGUI = false)
        {
            if (!MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.SIURSpr) || Client.Globals.DemoMode)
            {
                if (!isNoGUI)
                    MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            var result = false;
            var apiErrors = new APIErrorInfo(ErrorRequestType.Host); 
            // The lambda writes result and fills apiErrors, and both are read on the next lines to
            // decide between the error message and the refresh.
            Utils.RunInThread(() => result = ObjHelper.GetWebSupport.LoadSIURData(Client.Globals.CurrentFirm, Client.Globals.UserID, false, apiErrors));
            if (!result)
            {
                if (!isNoGUI)
                    MsgBox.Show(apiErrors.ErrorText, MessageBoxIcon.Stop);
            }
            else if (!isNoGUI)
            {
                // Both grids are reloaded even though only one is visible, so switching views
                // later shows fresh data.
                _TankSpr.RefreshGrid();
                _PumpSpr.RefreshGrid();

                // Only the visible child rebuilds the toolbar state.
                if (ulvGrp.ActiveItem.Key == "0")
                {
                    _TankSpr.UpdateMenu();
                }
                else if (ulvGrp.ActiveItem.Key == "1")
                {
                    _PumpSpr.UpdateMenu();
                }
            }
        }

        /// <summary>
        /// Toolbar refresh handler; unlike the constructors it runs _RefreshData with messages and
        /// grid refresh enabled.
        /// </summary>
        public void refresh_Execute(ToolBase tool)
        {
            _RefreshData();
        }

        #region ICustomToolCaption Members

        public void ChangeToolsCaption()
        {
        }

        #endregion

        /// <summary>
        /// Always shows the refresh button, lets the active child set its own tools, then, when the
        /// btnMaintBase access check passes, hides exportAll and shows and enables exportExcel and
        /// exportRst.
        /// </summary>
        public void UpdateMenu()
        {
            var refreshTool = _MainWindow.GetButtonToolByName("refresh");
            if (refreshTool != null)
                refreshTool.SharedProps.Visible = true;

            if (ulvGrp.ActiveItem.Key == "0")
            {
                _TankSpr.UpdateMenu();
            }
            else if(ulvGrp.ActiveItem.Key == "1")
            {
                _PumpSpr.UpdateMenu();
            }

            if (SubSystemAccess.IsAccess(SubSystems.SIURSpr,
               SettingsType.btnMaintBase, false))
            {
                ToolBase tool;
                tool = Client.Globals.MainWindow.GetMenuItemByName("exportAll");
                if (tool != null)
                    tool.SharedProps.Enabled = tool.SharedProps.Visible = false;

                tool = Client.Globals.MainWindow.GetMenuItemByName("exportExcel");
                if (tool != null)
                    tool.SharedProps.Enabled = tool.SharedProps.Visible = true;

                tool = Client.Globals.MainWindow.GetMenuItemByName("exportRst");
                if (tool != null)
                    tool.SharedProps.Enabled = tool.SharedProps.Visible = true;
            }
        }

        /// <summary>
        /// The active child decides whether the tab may close; with no recognised active key,
        /// closing is allowed.
        /// </summary>
        public bool CloseQuery()
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                return _TankSpr.CloseQuery();
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                return _PumpSpr.CloseQuery();
            }
            return true;

        }

        /// <summary>
        /// Fixed caption; assignments are ignored.
        /// </summary>
        public string Caption
        {
            get
            {
                return "Показники рівнемірів/витратомірів";
            }
            set
            {
            }
        }

        public void RefreshView()
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _TankSpr.RefreshView();
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _PumpSpr.RefreshView();
            }
        }

        /// <summary>
        /// Reuses an existing UCSIURSpr among the window's tabs so only one is linked, creating and
        /// linking a new one only when none is found, then activates it in either case.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UserControl ctrl = null;
            foreach (UserControl ctrls in w.TabUserControls)
                if (ctrls is UCSIURSpr)
                {
                    ctrl = ctrls;
                    break;
                }

            if (ctrl == null)
            {
                ctrl = new UCSIURSpr(w);
                w.LinkControl(ctrl);
            }

            w.ActivateControl(ctrl);
        }

        #region Methods
        /// <summary>
        /// Only the tank view has this command; with the pump view active nothing happens.
        /// </summary>
        private void change_grpDataDoc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _TankSpr.change_grpDataDoc_Execute(tool);
            }
        }

        /// <summary>
        /// Like the handlers that follow, forwards the toolbar command to the child selected by the
        /// active key and does nothing for any other key.
        /// </summary>
        private void add_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _TankSpr.add_rec_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _PumpSpr.add_rec_Execute(tool);
            }
        }

        private void export_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _TankSpr.export_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _PumpSpr.export_Execute(tool);
            }
        }

        private void edit_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _TankSpr.edit_rec_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _PumpSpr.edit_rec_Execute(tool);
            }
        }

        private void del_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _TankSpr.del_rec_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _PumpSpr.del_rec_Execute(tool);
            }
        }

        private void filter_on_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _TankSpr.filter_on_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _PumpSpr.filter_on_Execute(tool);
            }
        }

        private void filter_off_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _TankSpr.filter_off_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _PumpSpr.filter_off_Execute(tool);
            }
        }

        private void find_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _TankSpr.find_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _PumpSpr.find_Execute(tool);
            }
        }

        private void find_next_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _TankSpr.find_next_Execute(tool);
            }
            else if(ulvGrp.ActiveItem.Key == "1")
            {
                _PumpSpr.find_next_Execute(tool);
            }
        }

        /// <summary>
        /// Printing is forwarded only for the tank view; ulvGrp_ItemActivated disables the print
        /// button while the pump view is shown.
        /// </summary>
        private void print_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _TankSpr.print_Execute(tool);
            }
        }

        #endregion

        /// <summary>
        /// Asks for a full update only when the firm changes.
        /// </summary>
        public bool NeedUpdate(RefreshEventKind eventKind)
        {
            return eventKind == RefreshEventKind.ByFirmChange;
        }

        /// <summary>
        /// With onlyLoadData true only the tank grid is reloaded; with false nothing happens.
        /// </summary>
        public void RefreshRst(bool onlyLoadData)
        {
            if (onlyLoadData)
            { 
                _TankSpr.RefreshGrid();
            }
        }

        private void UCSIURSpr_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills headers with the visible columns of band 0 and records the band's sort columns in
        /// sp. The same sp is passed for both grids, so a second call with sorted columns replaces
        /// the first call's sort dictionary, while a call with none leaves it as it was.
        /// </summary>
        private void AddSIURTableHeadersLst(Infragistics.Win.UltraWinGrid.UltraGrid curGrid, ref List<SIURColumnHeader> headers, ref SIURSeekParams sp)
        {
            var headerSort = new Dictionary<string, SrvSortOrder>();
            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn key in curGrid.DisplayLayout.Bands[0].SortedColumns)
            {
                SrvSortOrder order;
                var nameField = key.Key;
                // Columns whose indicator is neither ascending nor descending are skipped and do
                // not enter the sort map.
                if (key.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending)
                    order = SrvSortOrder.ascending;
                else if (key.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
                    order = SrvSortOrder.desending;
                else
                    continue;
                headerSort.Add(nameField, order);
            }
            if (headerSort.Count > 0)
                sp.ColumnsSorting = headerSort;

            for (int i = 0; i < curGrid.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                Infragistics.Win.UltraWinGrid.UltraGridColumn column = curGrid.DisplayLayout.Bands[0].Columns[i];
                // Hidden columns are left out, so the export mirrors what the user sees.
                if (!column.IsVisibleInLayout)
                    continue;
                var headerPrm = new SIURColumnHeader();
                headerPrm.Caption = column.Header.Caption;
                headerPrm.FieldName = column.Key;
                headerPrm.ValueType = column.DataType;
                headerPrm.Pos = column.Header.VisiblePosition;
                headerPrm.With = column.Header.SizeResolved.Width;
                headers.Add(headerPrm);
            }
            if (headers.Count == 0)
                return;
            // Sorted with the list's default comparer as defined by SIURColumnHeader.
            headers.Sort();
        }

        /// <summary>
        /// Exports both grids' DataTables into one Excel file chosen by the user; nothing runs if
        /// both grids are empty or the dialog is cancelled.
        /// </summary>
        private void ExportExcelAllSpr()
        {
            // The rows are summed, so export proceeds as long as either grid has data, e.g. 0 pump
            // rows and 5 tank rows.
            if (_PumpSpr._GridCtrl.Grid.Rows.Count + _TankSpr._GridCtrl.Grid.Rows.Count == 0)
            {
                MsgBox.Show("Відсутні дані для експорту!");
                return;
            }
            string fileName;
            var SIURIface = MELVILIAEnvironment.GetObject<ISIURSpr>();
            var sp = new SIURSeekParams();
            sp.tablePump = _PumpSpr._GridCtrl.Grid.DataSource as DataTable;
            sp.tableTank = _TankSpr._GridCtrl.Grid.DataSource as DataTable;
            sp.IdFirm = Client.Globals.CurrentFirm;
            // The .xls format caps a sheet at 65,536 rows, so .xls is offered only when both grids
            // are below 65530 rows; e.g. 70000 pump rows and 10 tank rows switch the dialog to
            // .xlsx.
            bool isMaxRowLessXLS = _PumpSpr._GridCtrl.Grid.Rows.Count < 65530 &&
                                   _TankSpr._GridCtrl.Grid.Rows.Count < 65530;
            using (var fileDialog = new SaveFileDialog())
            {
                if (isMaxRowLessXLS)
                    fileDialog.Filter = "Microsoft Excel format 97-2003 (*.xls)|*.xls";
                else
                    fileDialog.Filter = "Microsoft Excel format (*.xlsx)|*.xlsx";
                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return;
                fileName = fileDialog.FileName;
            }
            var colHeadersPump = new List<SIURColumnHeader>();
            var colHeadersTank = new List<SIURColumnHeader>();
            // Pump headers are collected first, then tank headers, and this order decides which
            // grid's sort survives in sp.
            AddSIURTableHeadersLst(_PumpSpr._GridCtrl.Grid, ref colHeadersPump, ref sp);
            AddSIURTableHeadersLst(_TankSpr._GridCtrl.Grid, ref colHeadersTank, ref sp);
            // The returned token is needed to hide the wait indicator in the finally block.
            object cursor = Client.Globals.MainWindow.ShowWait(Properties.Resources.WaitExport);
            try
            {
                // The export runs on a separate thread because it can take long; the loop joins in
                // 300 ms steps and calls Application.DoEvents so the window keeps repainting and
                // responding.
                var thread = new Thread(new ParameterizedThreadStart(ExportExcelTh));
                var seekPrm = new SIURExportExcelPrms { SIURIface = SIURIface, SeekParams = sp, ColHeadersPump = colHeadersPump, ColHeadersTank = colHeadersTank, FileName = fileName };
                thread.Start(seekPrm);
                while (!thread.Join(300))
                    Application.DoEvents();
                // є помилка в потоці
                if (seekPrm.Ex != null)
                {
                    // Errors from the worker come back through seekPrm.Ex, since an exception on
                    // that thread would not reach this method.
                    if (seekPrm.Ex is System.IO.IOException)
                        MsgBox.Show("Файл заблоковано іншим процесом.",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);
                    else if (seekPrm.Ex is System.InvalidOperationException && seekPrm.Ex.Message == "Excel.Application")
                    {
                        // The Excel-missing message differs only by whether
                        // ResourceLifeTimeManager reports the .NET realisation.
                        if (ResourceLifeTimeManager.IsNetRealization)
                            MsgBox.Show("Не встановлено Microsoft Excel на сервері Miveno.",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                        else
                            MsgBox.Show("Не встановлено Microsoft Excel.",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                    }
                    else
                        MsgBox.Show("Виникла помилка" + Environment.NewLine + seekPrm.Ex.ToString(),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);
                    // Returning inside try still runs the finally block that hides the wait
                    // indicator, but skips the success message.
                    return;
                }
            }
            finally
            {
                if (cursor != null)
                    Client.Globals.MainWindow.HideWait(cursor);
            }
            MsgBox.Show("Експорт в Excel завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Worker body: the server builds the workbook and returns a GUID naming a temporary file,
        /// whose bytes are read through IProgress and written over any existing file at FileName.
        /// </summary>
        private void ExportExcelTh(object param)
        {
            var sp = param as SIURExportExcelPrms;
            try
            {
                Guid guid = sp.SIURIface.GetSIURExportedXLS(sp.SeekParams, sp.ColHeadersPump, sp.ColHeadersTank);
                var iProgress = MELVILIAEnvironment.GetObject<IProgress>();
                try
                {
                    using (var fs = new FileStream(sp.FileName, FileMode.Create, FileAccess.Write))
                    {
                        var buffer = iProgress.ReadTempFileStream(guid);
                        fs.Write(buffer, 0, buffer.Length);
                    }
                }
                finally
                {
                    // The temporary file is deleted even when creating or writing the local file
                    // fails.
                    iProgress.DeleteTempFile(guid);
                }
            }
            catch (Exception ex)
            {
                // Every failure is stored for the UI thread, which inspects it after the join loop
                // ends.
                sp.Ex = ex;
            }
        }


        /// <summary>
        /// Checks the btnMaintBase access for this subsystem before exporting and does nothing when
        /// it fails.
        /// </summary>
        public void exportExcel_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.SIURSpr,
                SettingsType.btnMaintBase, true))
                return;

            ExportExcelAllSpr();
        }
    }

    /// <summary>
    /// Carries inputs to ExportExcelTh and brings its exception back; the UI thread reads Ex only
    /// after the worker thread has finished.
    /// </summary>
    class SIURExportExcelPrms
    {
        public SIURSeekParams SeekParams;
        public ISIURSpr SIURIface;
        public List<SIURColumnHeader> ColHeadersPump;
        public List<SIURColumnHeader> ColHeadersTank;
        public string FileName;
        public Exception Ex;
    }} 
