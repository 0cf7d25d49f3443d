/*
 * Shows an annual personification tab as a user control with several grids. Each grid is bound
 * through its own binding source to data from a lazily resolved service, queried for the current
 * firm and the year chosen in a combo box. Each grid is wrapped in a GridController, which loads
 * its saved view when the control loads and saves it in CloseQuery. Toolbar filter and search
 * handlers send the call to the controller of the selected tab by its index. The static Run reuses
 * an instance already among the main window's tabs, or creates and links one, and then activates
 * it.
 */
namespace EvreTix.TELDANEX.Personification
{
    using MELVILIA.Config;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinTabControl;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using ZvitClientInterface;
    using ZvitData;
    using EvreTix.Doc;
    using ZvitInterface;
    using ZvitShared;

    [ToolboxItem(false), DesignTimeVisible(false)]
    public partial class UCPersonification : UserControl, ITabUserControl2, ITabUserControl
    {
        /// <summary>
        /// One controller per grid. The filter, search and refresh switches reach the first four by
        /// tab index 0 to 3, while the pack and result controllers are reached only through load,
        /// save and UpdatePack.
        /// </summary>
        private GridController _GridIndani;
        private GridController _GridSp;
        private GridController _GridSpp;
        private GridController _GridBsv;
        private GridController _GridPack;
        private GridController _GridResult;

        private string exportPath;
        /// <summary>
        /// Created once in the constructor and reused by every UpdatePack call as the source of the
        /// pack grid's data.
        /// </summary>
        private EvreTix.TELDANEX.Package.Package packForm;
        /// <summary>
        /// Passed as the type argument to the FINDANI, BSV and SP queries; the constructor sets it
        /// to 30 and nothing shown changes it.
        /// </summary>
        private int currentPerType;
        /// <summary>
        /// Holds the year combo's selected index as it stood at the end of loading.
        /// </summary>
        private int prevSelItemIdx;
        private IMainWindow _MainWindow;
        private IPFU teldanex;
        private IReps reps;

        /// <summary>
        /// Gives the selected year, or the fallback 0x76b when nothing is selected or the "all"
        /// entry is chosen, so every query always gets a number.
        /// </summary>
        private int CurrentYear
        {
            get
            {
                if (this.tscbYear.SelectedItem != null && (this.tscbYear.SelectedItem.ToString() != this.strAll))
                {
                    // The cast holds because every item except strAll is added as a boxed int, by
                    // FillComboYear or by the load handler.
                    return (int)this.tscbYear.SelectedItem;
                }
                return 0x76b;
            }
        }

        /// <summary>
        /// Resolves the service once and caches it. If the provider returns something that is not
        /// an IPFU, "as" yields null and the lookup is repeated on the next access.
        /// </summary>
        private IPFU TELDANEX
        {
            get
            {
                if (this.teldanex == null)
                {
                    this.teldanex = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPFU)) as IPFU;
                }
                return this.teldanex;
            }
        }

        /// <summary>
        /// Same lazy lookup and caching as TELDANEX, for the report service.
        /// </summary>
        private IReps Reps
        {
            get
            {
                 if (this.reps == null)
                {
                    this.reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                }
                return this.reps;
            }
        }

        /// <summary>
        /// Upper bound of the year list and the default year when the current year is past it;
        /// 0x7d9 is 2009.
        /// </summary>
        public readonly int endYear = 0x7d9;
        private readonly string tempDir = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"zvit9\tmp");
        private readonly string strAll = "Всі";
        private readonly string errPN = "Запис сформовано в пачку, його неможливо видалити";
        private readonly string removePN = "Операція завершена вдало.";

        /// <summary>
        /// InitializeComponent must run first, because every following line reaches controls it
        /// creates, such as the grids wrapped by the controllers.
        /// </summary>
        public UCPersonification(IMainWindow w)
        {
            this.InitializeComponent();
            this.ugIndani.DrawFilter = new IndaniDrawFilter();
            this._MainWindow = w;
            // The colour panel takes the main window's left part width and subsystem colour so
            // that it lines up with the shell.
            this.zvitColorPanel1.Width = this._MainWindow.GetLeftPartWidth();
            this.zvitColorPanel1.BackColor = this._MainWindow.GetSubSysColor(SubSystems.TELDANEX);
            this.ultraLabel55.Appearance.BackColor = this._MainWindow.GetSubSysColor(SubSystems.TELDANEX);
            this.currentPerType = 30;
            this.packForm = new EvreTix.TELDANEX.Package.Package();
            this.exportPath = string.Empty;
            this._GridIndani = new GridController(this.ugIndani);
            this._GridSp = new GridController(this.ugSP);
            this._GridSpp = new GridController(this.ugSPP);
            this._GridBsv = new GridController(this.ugBSV);
            this._GridPack = new GridController(this.ugPACK);
            this._GridResult = new GridController(this.ugResultAll);
        }

        /// <summary>
        /// Looks for an existing UCPersonification among the window's tabs so that a second call
        /// activates that one instead of opening a duplicate.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UserControl uc = null;
            foreach (UserControl tab in w.TabUserControls)
            {
                if (tab is UCPersonification)
                {
                    uc = tab;
                    break;
                }
            }
            if (uc == null)
            {
                uc = new UCPersonification(w);
                // A new control is linked only when none was found; activation and colouring below
                // run in both cases.
                w.LinkControl(uc);
            }
            w.ActivateControl(uc);
            w.ApplySubSysSubColor(SubSystems.TELDANEX_P, uc);
        }

        /// <summary>
        /// Shows the pack and refresh tools when they exist, then reloads only the FINDANI and SP
        /// grids. The other grids keep their data until UpdateGrids or RefreshView runs.
        /// </summary>
        public void UpdateMenu()
        {
            this.RefreshMainMenu();
            Infragistics.Win.UltraWinToolbars.ButtonTool tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("form_pack");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
            }
            Infragistics.Win.UltraWinToolbars.ToolBase b = this._MainWindow.GetMenuItemByName("refresh_sysfld");
            if (b != null)
            {
                b.SharedProps.Visible = true;
            }
            this.UpdateFindani();
            this.UpdateSp();
        }

        /// <summary>
        /// Saves every grid's layout and always returns true, so closing is never blocked by this
        /// control.
        /// </summary>
        public bool CloseQuery()
        {
            this._GridIndani.SaveView();
            this._GridSp.SaveView();
            this._GridSpp.SaveView();
            this._GridBsv.SaveView();
            this._GridPack.SaveView();
            this._GridResult.SaveView();
            return true;
        }

        /// <summary>
        /// The setter discards its value, so the caption stays fixed.
        /// </summary>
        public string Caption
        {
            get
            {
                return "Річна персоніфікація";
            }
            set
            {
            }
        }

        /// <summary>
        /// Refreshes the filter state of the grid on the selected tab, if that tab is one of the
        /// first four, and rebuilds the pack grid on every call made while a tab is selected.
        /// </summary>
        public void RefreshView()
        {
            if (this.utcPersonification.SelectedTab != null)
            {
                switch (this.utcPersonification.SelectedTab.Index)
                {
                    case 0:
                        this._GridIndani.ActualizeFilterState();
                        break;

                    case 1:
                        this._GridSp.ActualizeFilterState();
                        break;

                    case 2:
                        this._GridSpp.ActualizeFilterState();
                        break;

                    case 3:
                        this._GridBsv.ActualizeFilterState();
                        break;
                }
                this.UpdatePack();
            }
        }

        /// <summary>
        /// The search and filter handlers share this dispatch: a tab index outside 0 to 3 matches
        /// no case and does nothing.
        /// </summary>
        private void filter_on_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            switch (this.utcPersonification.SelectedTab.Index)
            {
                case 0:
                    this._GridIndani.FilterOn();
                    return;

                case 1:
                    this._GridSp.FilterOn();
                    return;

                case 2:
                    this._GridSpp.FilterOn();
                    return;

                case 3:
                    this._GridBsv.FilterOn();
                    return;
            }
        }

        private void find_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
             switch (this.utcPersonification.SelectedTab.Index)
            {
                case 0:
                    this._GridIndani.Search();
                    return;

                case 1:
                    this._GridSp.Search();
                    return;

                case 2:
                    this._GridSpp.Search();
                    return;

                case 3:
                    this._GridBsv.Search();
                    return;
            }
        }

        private void find_next_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
             switch (this.utcPersonification.SelectedTab.Index)
            {
                case 0:
                    this._GridIndani.SearchNext();
                    return;

                case 1:
                    this._GridSp.SearchNext();
                    return;

                case 2:
                    this._GridSpp.SearchNext();
                    return;

                case 3:
                    this._GridBsv.SearchNext();
                    return;
            }
        }

        /// <summary>
        /// Prints only from tab 4. For each selected pack cell, the CODE values of the rows from
        /// GetRowsFromPackage and of all their siblings are collected into one list.
        /// </summary>
        private void print_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (this.utcPersonification.SelectedTab.Index == 4)
            {
                if (this.ugPACK.Selected.Cells.Count == 0)
                {
                    return;
                }
                List<long> list = new List<long>();
                foreach (UltraGridCell cell in this.ugPACK.Selected.Cells)
                {
                    // Selecting two cells in the same row yields the same package rows twice. The
                    // Contains check keeps each code once, so for codes 5, 5 and 7 the list holds
                    // 5 and 7.
                    foreach (UltraGridRow row in this.GetRowsFromPackage(cell.Row))
                    {
                        long result = 0L;
                        // A CODE that does not parse as a long is skipped rather than stopping the
                        // print.
                        if (long.TryParse(row.Cells["CODE"].Value.ToString(), out result) && !list.Contains(result))
                        {
                            list.Add(result);
                        }
                        // The sibling walk starts at the first sibling, so it also revisits the
                        // row itself; the duplicate check drops its code the second time.
                        for (UltraGridRow row2 = row.GetSibling(SiblingRow.First); row2 != null; row2 = row2.GetSibling(SiblingRow.Next))
                        {
                            if (long.TryParse(row2.Cells["CODE"].Value.ToString(), out result) && !list.Contains(result))
                            {
                                list.Add(result);
                            }
                        }
                    }
                }
                // Nothing is sent when no row yielded a valid code.
                if (list.Count > 0)
                {
                    DocManager.PrintDocumentList(list, SubSystems.TELDANEX_P);
                }
            }
        }

        private void filter_off_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            switch (this.utcPersonification.SelectedTab.Index)
            {
                case 0:
                    this._GridIndani.FilterOff();
                    return;

                case 1:
                    this._GridSp.FilterOff();
                    return;

                case 2:
                    this._GridSpp.FilterOff();
                    return;

                case 3:
                    this._GridBsv.FilterOff();
                    return;
            }
        }

        /// <summary>
        /// Adds the "all" entry first, then each year from one before the work start year up to
        /// endYear. For example, if WorkDateBeg.Year is endYear - 2, the years from endYear - 3 to
        /// endYear are added, four in all. If that start is past endYear, only "all" is added.
        /// </summary>
        private void FillComboYear()
        {
            this.tscbYear.Items.Add(this.strAll);
            for (int i = Client.Globals.WorkDateBeg.Year - 1; i <= this.endYear; i++)
            {
                this.tscbYear.Items.Add(i);
            }
        }

        private void FillComboForType()
        {
            this.tscbBSVType.Items.Add("Початкова");
            this.tscbBSVType.Items.Add("Коригуюча");
            this.tscbBSVType.Items.Add("Скасовуюча");
            this.tscbBSVType.Items.Add("Призначення пенсії");
        }

        /// <summary>
        /// Selects the first list item, restores the saved grid layouts, and then fills the combos.
        /// The year combo must be filled before prevSelItemIdx is read from it.
        /// </summary>
        private void UCPersonification_Load(object sender, EventArgs e)
        {
            if (this.ulvPersonification.Items.Count > 0)
            {
                this.ulvPersonification.SelectedItems.Add(this.ulvPersonification.Items[0]);
            }
            this._GridIndani.LoadView();
            this._GridSp.LoadView();
            this._GridSpp.LoadView();
            this._GridBsv.LoadView();
            this._GridPack.LoadView();
            this._GridResult.LoadView();
            this.FillComboYear();
            // A count of 1 means the loop added no year, so endYear is added to leave at least one
            // year to pick.
            if (this.tscbYear.Items.Count == 1)
            {
                this.tscbYear.Items.Add(this.endYear);
            }
            // With only one year available, that year is endYear and it becomes the default.
            if (this.tscbYear.Items.Count == 2)
            {
                this.tscbYear.Text = this.endYear.ToString();
            }
            else
            {
                // Defaults to the current year, capped at endYear. A current year past endYear
                // shows endYear; an earlier current year shows itself.
                this.tscbYear.Text = (DateTime.Now.Year > this.endYear) ? this.endYear.ToString() : DateTime.Now.Year.ToString();
            }
            this.prevSelItemIdx = this.tscbYear.SelectedIndex;
            this.FillComboForType();
            // The type combo starts on its first entry, which UpdateBsv passes as type index 0.
            this.tscbBSVType.SelectedIndex = 0;
        }

        private void UpdateFindani()
        {
            // Queries with 1 December of the selected year; under "all" this uses the fallback
            // year from CurrentYear.
            this.indaniBS.DataSource = this.TELDANEX.GetFINDANI(Client.Globals.CurrentFirm, this.currentPerType, new DateTime(this.CurrentYear, 12, 1));
        }

        private void UpdateSpp()
        {
            // Unlike the other queries, this one takes the year itself rather than a date.
            this.sppBS.DataSource = this.TELDANEX.GetFSPP_SRC(Client.Globals.CurrentFirm, this.CurrentYear);
        }

        private void UpdateBsv()
        {
            // The BSV type combo's index (0 to 3, in the order FillComboForType adds the entries)
            // selects the record type being queried.
            this.bsvBS.DataSource = this.TELDANEX.GetFFPEN6_TAB1(Client.Globals.CurrentFirm, this.currentPerType, this.tscbBSVType.SelectedIndex, new DateTime(this.CurrentYear, 12, 1));
        }

        private void UpdateSp()
        {
            this.spBS.DataSource = this.TELDANEX.GetPersonsWSPFU(Client.Globals.CurrentFirm, this.currentPerType, new DateTime(this.CurrentYear, 12, 1));
        }

        /// <summary>
        /// Rebinds the pack grid and then sets captions, hidden columns and formats for up to three
        /// bands. The column keys used here must exist in the returned data, or the indexer lookups
        /// fail.
        /// </summary>
        private void UpdatePack()
        {
            this.packBS.DataSource = this.packForm.UGridPack_Formating();
            if (this.ugPACK.DisplayLayout.Bands.Count > 0)
            {
                this.ugPACK.DisplayLayout.Bands[0].Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
                this.ugPACK.DisplayLayout.Bands[0].Columns["DATECREATE"].Header.Caption = "Дата формування";
                this.ugPACK.DisplayLayout.Bands[0].Columns["PACKNUMBER"].Header.Caption = "Пачка";
                this.ugPACK.DisplayLayout.Bands[0].Columns["ROWSCOUNT"].Header.Caption = "Рядків";
                this.ugPACK.DisplayLayout.Bands[0].Columns["SHEETCOUNT"].Header.Caption = "Листів";
                this.ugPACK.DisplayLayout.Bands[0].Columns["PACKNAME"].Header.Caption = "Назва";
                this.ugPACK.DisplayLayout.Bands[0].Columns["KVT1"].Header.Caption = "Повідомлення";
                this.ugPACK.DisplayLayout.Bands[0].Columns["KVT2"].Header.Caption = "№1";
                this.ugPACK.DisplayLayout.Bands[0].Columns["KVT3"].Header.Caption = "№2";
                this.ugPACK.DisplayLayout.Bands[0].Columns["CODEKVT1"].Hidden = true;
                this.ugPACK.DisplayLayout.Bands[0].Columns["CODEKVT2"].Hidden = true;
                this.ugPACK.DisplayLayout.Bands[0].Columns["CODEKVT3"].Hidden = true;
                this.ugPACK.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
                this.ugPACK.DisplayLayout.Bands[0].Columns["id"].Hidden = true;
                this.ugPACK.DisplayLayout.Bands[0].Columns["IDFORM"].Hidden = true;
                this.ugPACK.DisplayLayout.Bands[0].Columns["DATECREATE"].Format = "dd.MM.yyyy HH:mm:ss";
                // Child bands hide their headers and repeat the hidden columns and date format of
                // the top band, so nested rows look like the parent rows.
                if (this.ugPACK.DisplayLayout.Bands.Count >= 2)
                {
                    this.ugPACK.DisplayLayout.Bands[1].GroupHeadersVisible = false;
                    this.ugPACK.DisplayLayout.Bands[1].ColHeadersVisible = false;
                    this.ugPACK.DisplayLayout.Bands[1].Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
                    this.ugPACK.DisplayLayout.Bands[1].Columns["CODE"].Hidden = true;
                    this.ugPACK.DisplayLayout.Bands[1].Columns["id"].Hidden = true;
                    this.ugPACK.DisplayLayout.Bands[1].Columns["IDFORM"].Hidden = true;
                    this.ugPACK.DisplayLayout.Bands[1].Columns["DATECREATE"].Format = "dd.MM.yyyy HH:mm:ss";
                    if (this.ugPACK.DisplayLayout.Bands.Count >= 3)
                    {
                        this.ugPACK.DisplayLayout.Bands[2].GroupHeadersVisible = false;
                        this.ugPACK.DisplayLayout.Bands[2].ColHeadersVisible = false;
                        this.ugPACK.DisplayLayout.Bands[2].Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
                        this.ugPACK.DisplayLayout.Bands[2].Columns["CODE"].Hidden = true;
                        this.ugPACK.DisplayLayout.Bands[2].Columns["id"].Hidden = true;
                        this.ugPACK.DisplayLayout.Bands[2].Columns["IDFORM"].Hidden = true;
                        this.ugPACK.DisplayLayout.Bands[2].Columns["DATECREATE"].Format = "dd.MM.yyyy HH:mm:ss";
                    }
                }
                // The saved view is reapplied after the layout changes above. The call is skipped
                // while the controller has not yet been assigned.
                if (this._GridPack != null)
                {
                    this._GridPack.LoadView();
                }
            }
        }

        /// <summary>
        /// Reloads every data source in turn, and each one reads CurrentYear and the type combo at
        /// the moment it is called.
        /// </summary>
        private void UpdateGrids()
        {
            this.UpdateFindani();
            this.UpdateSpp();
            this.UpdateBsv();
            this.UpdateSp();
            this.UpdatePack();
            this.UpdateResultAllGrid();
            this.UpdateResultByPerson();
        }

        private void ulvPersonification_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            // The item key must be a numeric string giving a valid tab index; otherwise Convert or
            // the Tabs indexer throws.
            this.utcPersonification.SelectedTab = this.utcPersonification.Tabs[Convert.ToInt32(e.Item.Key)];
            Infragistics.Win.UltraWinToolbars.ToolBase tool = this._MainWindow.GetMenuItemByName("refresh_sysfld");
            if (tool != null)
            {
                // The refresh tool is visible only while tab 0 is selected.
                tool.SharedProps.Visible = this.utcPersonification.SelectedTab.Index == 0;
            }
            this.RefreshMainMenu();
        }
    }
}
