using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitData;
using EvreTix;
using ZvitInterface;
using ZvitClientInterface;

namespace ZvitPlusGUI
{
    /// <summary>
    /// The piece of the period view that the first commit lacks: its constructor and start from the menu, its state
    /// (the collapsed rows, the sort), the grid's fill with the period's reports and its tab members.
    /// </summary>
    public partial class UCGalsaRixByPer : ZvitPlusGUI.Doc.GalsaRixPlus, ITabUserControl2, ITabUserControl
    {
        private const string SET_COLLAPSE = "CollapseRows";
        private const string SET_COLLAPSEGROUPS = "CollapseGroupsRows";
        /// <summary>The codes of the report rows the user collapsed.</summary>
        private List<string> collapseCards = new List<string>();
        /// <summary>The keys ("root::own", GetCollapseCode) of the collapsed group rows.</summary>
        private List<string> _GroupRowsCollapsed = new List<string>();
        private UltraGridColumn curSortedColumn;
        private SortIndicator curSortIndicator = SortIndicator.None;
        private int _PathSortLock;
        /// <summary>Set while UpdateGrid rebinds the grid.</summary>
        private bool RefreshGrd;
        private bool _FirstRun = true;
        /// <summary>Non-zero while the constructor fills the period combos (their changes refresh nothing yet).</summary>
        private int _LockRefresh;

        public UCGalsaRixByPer(Control owner)
        {
            _LockRefresh++;
            InitializeComponent();
            _Owner = owner;
            // A view of its own (no owner to choose the period) shows its period combos.
            toolStrip1.Visible = owner == null;
            PerCombos.InitCombos(_PrevPerDate, _PrevPerType, tsComboPeriod, tsComboYear, true);
            LoadConfig();
            _LockRefresh--;
        }

        /// <summary>The view as a tab of the main window (MAINMENU.XML mnuGalsaRixByPer); an open one is activated.</summary>
        public static void Run(IMainWindow w)
        {
            UCGalsaRixByPer prg = null;
            foreach (UserControl c in w.TabUserControls)
            {
                prg = c as UCGalsaRixByPer;
                if (prg != null)
                    break;
            }
            if (prg == null)
            {
                prg = new UCGalsaRixByPer(null);
                w.LinkControl(prg);
            }
            w.ActivateControl(prg);
            prg.RefreshView();
        }

        public override string Caption
        {
            get
            {
                ITabUserControl owner = _Owner as ITabUserControl;
                return owner != null ? owner.Caption : "Документи на основі встановленого періоду";
            }
            set { }
        }

        public override bool CloseQuery()
        {
            SaveConfig();
            return true;
        }

        public override void RefreshView()
        {
            if (_LockRefresh != 0)
                return;
            UpdateGrid();
            RefreshLblPeriod();
            UpdateMenu();
        }

        public override void UpdateMenu()
        {
            if (ZvitClientInterface.Client.Globals.MainWindow != null)
                UpdateAccessButtonTool();
        }

        /// <summary>
        /// The reports of the organisation for the period of the combos (the whole year for "Всі"), in the part the
        /// owner chose: the rows whose parent card is among them are that card's documents (band 1), the rest are the
        /// reports (band 0). The collapsed rows and groups are restored after the fill.
        /// </summary>
        private void UpdateGrid()
        {
            RefreshGrd = true;
            try
            {
                _PrevPerDate = PerDate;
                _PrevPerType = PerType;
                RepDS5 ds = GetPeriodReports(CurPartCode);
                bsRepDS.DataSource = ds;
                bsRepChldDS.DataSource = ds;

                refreshCollapsed();
                RestoreGrpCollapsedRows();
                SetBandWidth();
                _FirstRun = false;
            }
            finally
            {
                RefreshGrd = false;
            }
        }

        /// <summary>The period's title, as the five-period view's Load shows it.</summary>
        private void UCGalsaRixByPer_Load(object sender, EventArgs e)
        {
            RefreshLblPeriod();
        }

        private void bsRepDS_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
                UpdateMenu();
        }

        /// <summary>The data rows of the grid's selection (selected rows, then rows of selected cells), else its active data row.</summary>
        private List<UltraGridRow> GetSelectedRows(UltraGrid ug)
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();
            foreach (UltraGridRow row in ug.Selected.Rows)
                if (row.IsDataRow && !rows.Contains(row))
                    rows.Add(row);
            foreach (UltraGridCell cell in ug.Selected.Cells)
                if (cell.Row.IsDataRow && !rows.Contains(cell.Row))
                    rows.Add(cell.Row);
            if (rows.Count == 0 && ug.ActiveRow != null && ug.ActiveRow.IsDataRow)
                rows.Add(ug.ActiveRow);
            return rows;
        }

        /// <summary>A new report of the form and period the user picks (the view's period offered), opened in its editor.</summary>
        public void add_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            long formCode;
            EPeriodType perType = PerType;
            DateTime perDate = PerDate;
            if (!EvreTix.Blnk.FormSelectReportEx.Run(out formCode, ref perType, ref perDate) || formCode < 1)
                return;
            DocCrtParam par = new DocCrtParam();
            par.FormCode = formCode;
            par.PerDate = perDate;
            par.PerType = perType;
            par.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            par.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
            par.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
            OpenDoc(RepManagerObject.CreateDocument(par), formCode);
            UpdateGrid();
        }
    }
}
