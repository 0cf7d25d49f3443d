using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitData;
using EvreTix;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.Adm;

namespace ZvitPlusGUI
{
    /// <summary>
    /// The piece of the five-period view that the first commit lacks: its constructor and start from the menu, its
    /// controls of its own, its state (the collapsed rows, the sort, the filter kept, the export folder) and the members
    /// its pieces call that no file holds: the grid's fill with the period's reports, the sort and group handlers, the
    /// new document and the delete's checks.
    /// </summary>
    public partial class UCGalsaRixByPer5
    {
        private const string SET_COLLAPSE = "CollapseRows";
        private const string SET_COLLAPSEGROUPS = "CollapseGroupsRows";
        private const string SET_EXPORTPATH = "ExportPath";

        private System.Windows.Forms.ToolStripComboBox tsFakeYear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsEditCmpl;

        /// <summary>The codes of the report rows the user collapsed.</summary>
        private List<string> collapseCards = new List<string>();
        /// <summary>The keys (GetCollapseCode) of the collapsed group rows.</summary>
        private List<string> _GroupRowsCollapsed = new List<string>();
        private GridController _GridController;
        private PacketDropDownBtn packDropDwnBtn = new PacketDropDownBtn();
        /// <summary>Delays the reload of the active row's details while the selection moves.</summary>
        private Timer _DelayTimer;
        private string exportPath = string.Empty;
        /// <summary>The part of the subsystems the view serves (the menu's: the reports).</summary>
        private ZFormPartSubSys _CurSubSys = ZFormPartSubSys.zvit;
        /// <summary>The documents' state the owner's navigation chose (the menu's view: all).</summary>
        private RstFilter CurSttFltr = RstFilter.All;
        private int CurSendStt = 0;
        /// <summary>The filter of the grid kept between refreshes (null: the owner's) and whether it is on.</summary>
        private byte[] _FilterBytes;
        private DefaultableBoolean _FilterEnabled = DefaultableBoolean.Default;
        private bool refreshFilter;
        private bool exportExcel;
        /// <summary>The period combos offer "Всі" (the whole year).</summary>
        private readonly bool bAll = true;
        private UltraGridColumn curSortedColumn;
        private SortIndicator curSortIndicator = SortIndicator.None;
        private int _PathSortLock;
        /// <summary>Set while UpdateGrid rebinds the grid.</summary>
        private bool RefreshGrd;
        private bool _FirstRun = true;
        /// <summary>Non-zero while the constructor fills the period combos (their changes refresh nothing yet).</summary>
        private int _LockRefresh;

        public UCGalsaRixByPer5(Control owner, ZFormPartSubSys subSys)
        {
            _LockRefresh++;
            InitializeComponent();
            _Owner = owner;
            _CurSubSys = subSys;
            // A view of its own (no owner to choose the period) shows its period combos.
            toolStrip1.Visible = owner == null;
            _GridController = new GridController(ultraGrid1);
            _DelayTimer = new Timer(components) { Interval = 300 };
            _DelayTimer.Tick += _DelayTimer_Tick;
            _PerCombos.InitCombos(_PrevPerDate, _PrevPerType, tsComboPeriod, tsComboYear, bAll);
            LoadConfig();
            _LockRefresh--;
        }

        /// <summary>The view of the reports as a tab of the main window (MAINMENU.XML mnuGalsaRixByPer5); an open one is activated.</summary>
        public static void Run(IMainWindow w)
        {
            UCGalsaRixByPer5 prg = null;
            foreach (UserControl c in w.TabUserControls)
            {
                prg = c as UCGalsaRixByPer5;
                if (prg != null)
                    break;
            }
            if (prg == null)
            {
                prg = new UCGalsaRixByPer5(null, ZFormPartSubSys.zvit);
                w.LinkControl(prg);
            }
            w.ActivateControl(prg);
            prg.UpdateGrid();
            prg.RefreshView();
        }

        protected override void PeriodChanged()
        {
            if (_LockRefresh != 0)
                return;
            UpdateGrid();
            RefreshView();
        }

        public bool TabChanging()
        {
            return true;
        }

        /// <summary>The subsystem the view's documents are sent, printed and licensed under.</summary>
        private SubSystems MenuSubSystem => SubSystems.Rep;

        /// <summary>The owner's answer; a view of its own asks the licence of its subsystem.</summary>
        private bool DocSubSysLicensed
        {
            get
            {
                IUCGalsaRixMain5 owner = _Owner as IUCGalsaRixMain5;
                if (owner != null)
                    return owner.DocSubSysLicensed;
                return MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>()
                    .CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, MenuSubSystem);
            }
        }

        /// <summary>Whether the user may change the reports (the refusal is told).</summary>
        private bool IsAccEditDocumentShowMsg => SubSystemAccess.IsAccess(SubSystems.Rep, SettingsType.RepEdit, true);

        /// <summary>
        /// The organisation's reports of the period of the combos in the owner's part, the cards under a report as its
        /// documents; the collapsed groups restored after the fill.
        /// </summary>
        private void UpdateGrid()
        {
            RefreshGrd = true;
            try
            {
                _PrevPerDate = PerDate;
                _PrevPerType = PerType;
                RepDS5 ds = GetPeriodReports(CurPartCode);
                // Mono's BindingSource drops the designer's data member when given the data set: it is named again.
                bsRepDS.DataSource = ds;
                bsRepDS.DataMember = "REPRST2_PARENT";
                bsRepChldDS.DataSource = ds;
                bsRepChldDS.DataMember = "REPRST2_CHILD";
                RestoreGrpCollapsedRows();
                SetBandWidth();
                _FirstRun = false;
            }
            finally
            {
                RefreshGrd = false;
            }
            RefreshLblPeriod();
        }

        private void RefreshLblPeriod()
        {
            ultraLabel2.Text = PerType == EPeriodType.None ? " Всі, " + PerDate.Year : " " + PeriodInfo.GetPeriodAnsiName(PerDate, PerType, true);
        }

        /// <summary>The grid's filter kept for the next refresh.</summary>
        private void SaveFilterState()
        {
            _FilterBytes = Encoding.UTF8.GetBytes(_GridController.GetXMLFilterConfig());
        }

        /// <summary>No file names the VAT return's own columns, so the reports' columns stay as they are.</summary>
        private void SetupVATReturnColumns()
        {
        }

        /// <summary>No file tells when a report is overdue, so none is told of.</summary>
        private void IsOverdueDocs(List<UltraGridRow> rows)
        {
        }

        /// <summary>The details of the active row: its menu (no file shows a server call for its classifier's rows).</summary>
        private void ReloadRowDetails()
        {
            UpdateMenu();
        }

        private void ultraGrid1_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            _DelayTimer.Enabled = false;
            _DelayTimer.Enabled = true;
        }

        private void ultraGrid1_AfterGroupPosChanged(object sender, AfterGroupPosChangedEventArgs e)
        {
            Application.DoEvents();
            SetBandWidth();
        }

        private void ugCLS_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            ultraGrid1_InitializeRow_1(sender, e);
        }

        private void ultraGrid1_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            PatchSort(e);
        }

        /// <summary>The unread documents first (UREAD descending), then the columns the user sorted by.</summary>
        private void PatchSort(BeforeSortChangeEventArgs e)
        {
            if (_PathSortLock != 0 || !e.Band.Columns.Exists("UREAD"))
                return;
            List<UltraGridColumn> cols = new List<UltraGridColumn>();
            foreach (UltraGridColumn col in e.SortedColumns)
                if (col.Key != "UREAD")
                    cols.Add(col);
            List<bool> desc = cols.ConvertAll(c => c.SortIndicator == SortIndicator.Descending);
            List<bool> group = cols.ConvertAll(c => c.IsGroupByColumn);
            e.SortedColumns.Clear();
            e.SortedColumns.Add("UREAD", true);
            for (int i = 0; i < cols.Count; i++)
                e.SortedColumns.Add(cols[i].Key, desc[i], group[i]);
        }

        /// <summary>A third click on the sorted column (back to ascending) drops the sort: the rows go by CODE.</summary>
        private void ultraGrid1_AfterSortChange(object sender, BandEventArgs e)
        {
            if (e.Band.SortedColumns.Count == 0)
                return;
            UltraGridColumn first = e.Band.SortedColumns[0];
            if (curSortedColumn != null && curSortedColumn.Key == first.Key && first.SortIndicator == SortIndicator.Ascending
                && curSortIndicator == SortIndicator.Descending && !first.IsGroupByColumn)
            {
                e.Band.SortedColumns.Clear();
                e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                curSortedColumn = null;
                curSortIndicator = SortIndicator.None;
                return;
            }
            curSortedColumn = first;
            curSortIndicator = first.SortIndicator;
        }

        /// <summary>No file shows the editor of the set of blanks this tool names.</summary>
        private void tsEditCmpl_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnOpen_Click(object sender, EventArgs e)
        {
            OpenDoc(CurCardCode, CurFormCode);
        }

        /// <summary>A new report of the form and period the user picks (the view's period offered), opened in its editor.</summary>
        private void CreateNewZvit()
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

        /// <summary>The agreements, the VAT returns and the bank's files are made as the reports are (thin: no file shows
        /// their own windows).</summary>
        private void CreateNewDog() => CreateNewZvit();
        private void CreateNewVATReturnZvit() => CreateNewZvit();
        private void CreateNewNBU2GNAUZvit() => CreateNewZvit();

        /// <summary>True when the report may not be deleted (sent, or answered); the warning is told once.</summary>
        private bool NotDeleteRow(RepDS.REPRST2Row row, ref bool messageShown)
        {
            return EvreTix.galsarix.GalsaRixEng.NotDeleteRow(row.IsCHARCODENull() ? string.Empty : row.CHARCODE, row.CODE,
                row.IsSENDSTTNull() ? DocSendStt.NotSend : (DocSendStt)row.SENDSTT, ref messageShown);
        }

        /// <summary>The deleted report into the journal: its period, form and name.</summary>
        private void LogDelDocEvent(RepDS.REPRST2Row row)
        {
            ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.DocDelete,
                $"{PeriodInfo.GetPeriodAnsiName(row.PERDATE, (EPeriodType)row.PERTYPE, true)}  {row.CHARCODE}  {row.NAME}", row.CODE);
        }
    }
}
