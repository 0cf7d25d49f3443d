/*
 * Shows the bank collection-order documents of the current firm for one month as a grid, with a
 * state list on the left, a properties panel below and toolbar commands for each document. When
 * the period changes or a state is picked, LoadDocThread runs two service queries. The first
 * returns per-state counts, which become NavItems and then the list items filled by
 * FillNavigation. The second returns the rows of the chosen state, with child rows linked to
 * parents by the "R" relation. CurNav, NavItems, rowExpandDict and _PrevOpenedCardCode are shared
 * between loading, navigation and refresh. Each grid refresh sits inside a
 * BeforeShowDoc/AfterShowDoc pair, so row expansion and the active document survive reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitDocFlowGUI.V2.HelperForms;
using EvreTix;
using EvreTix.galsarix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using ZvitInterface.RstCommon;
using ZvitShared.Helpers;
using ZvitShared.Resource;
using ZvitDocFlowInterface.Rst.V2;
using MELVILIA.Config;
using MELVILIA.Document.Data;
using Infragistics.Win.UltraWinTree;
using ZvitInterface.Doc;
using System.Linq;
using EvreTix.Blnk;
using ZvitShared.Mechanics;
using MELVILIA.Document.MetaInfo;
using ZvitShared.Client;
using MELVILIADoc = MELVILIA.Document;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace ZvitDocFlowGUI.Rst.V2
{
    public class UCBankIncRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter,
        IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp
    {
        #region Consts
        /// <summary>
        /// Settings key checked by LoadSettings, which hides TYPENAME only while the stored value
        /// is empty; SaveSettings always writes "?", so once settings have been saved the column
        /// keeps whatever state the saved view gives it.
        /// </summary>
        const string SETK_TYPE_HIDDEN = "type-hidden";
        /// <summary>
        /// Settings key for the hide-empty-columns flag; an absent value is read as true, and a
        /// value that is not a boolean string makes Convert.ToBoolean throw inside LoadSettings,
        /// whose catch then skips the steps after it.
        /// </summary>
        const string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
        /// <summary>
        /// Settings key for the partner/operator filter flag; only the text "true", in any letter
        /// case, sets the flag on load, and SaveSettings writes it only when the flag is set, so
        /// the flag is never written back as false.
        /// </summary>
        const string SETK_FILTER_OPER_PTN_SAVED = "partner-oper-filter-cond-saved";
        /// <summary>
        /// The tool info_in_check_proto is checked on load only when this key holds exactly "true",
        /// with case mattering here, unlike the filter flag key.
        /// </summary>
        const string SETK_INFO_MSG_IN_PROTO = "info-msg-in-proto"; // отображения оперативных сообщений о загрузке РБЗ и догрузке БУХ в протоколе
        const int SUMMARIES_CALC_THRESHOLD = 14900;
        #endregion
        #region Fields
        /// <summary>
        ///  признак сохранения опера и контр для фильтрации 
        ///  - реально хранится в SETK_FILTER_OPER_PTN_SAVED, и устанавливается в _PartnerOperFilterSaved только при чтении
        /// далее используется как предохранитель от многократного сохранения в настройки при каждом Refresh конфигурации
        /// </summary>
        private bool _PartnerOperFilterSaved;
        // результат подсчета кол-ва в группах - в виде объекта, который созд. кастомные итоги
        // т.к. подсчет выполняется в отдельном потоке (вместе с запросом Rst в LoadListData, то и объект храним в переменной и передаем ему результат подсчета из LoadListData
        // Результат LoadListData может не использоваться, если src-клиент без потери производительности определил, что неактуален (пользователь переключился на другую вкладку, ...)
        // Данные подсчетов из запроса лучше сохранить, и при последующем Refresh и заказе подситогов искать их, не запрашивая у SRC
        private  RstMinSummaryCalcResult _SummaryCalc;
        /// <summary>
        /// Nesting depth of BeforeShowDoc/AfterShowDoc pairs; only the outermost pair saves and
        /// restores state, e.g. with one nested refresh the depth goes 0→1 (save), 1→2 (skip), 2→1
        /// (skip), 1→0 (restore).
        /// </summary>
        private long cntShowDocAndSaveExpand = 0;
        /// <summary>
        /// True between LoadExpandConfig reading a non-empty saved string and LoadDocExpands
        /// applying it; while true, SaveDocExpands and SaveExpandConfig return at once, so the
        /// freshly loaded states are not overwritten by the grid's default expansion.
        /// </summary>
        private bool IsFirstLoadExpand = false;
        /// <summary>
        /// State list item whose filters the row query uses; LoadDocThread re-finds it after
        /// rebuilding NavItems and falls back to the "all" item when it is null or its caption is
        /// gone.
        /// </summary>
        private RstNavItem CurNav = null;
        /// <summary>
        /// Lazily created by the SignerChecker property and used by check_doc_Execute; it is cached
        /// for the life of the control once read.
        /// </summary>
        private SignerChecker _SignerChecker;
        /// <summary>
        /// Re-entry guard: edit_Execute returns at once while it is set, and both edit_Execute and
        /// fill_doc_test_data_Execute hold it until their finally blocks.
        /// </summary>
        private bool _CrateLock;
        /// <summary>
        /// Holds the month/year combos and yields PerDate/PerType for the query conditions, for new
        /// documents and for linked documents.
        /// </summary>
        private PerCombo _PerCombos = new PerCombo();
        /// <summary>
        /// Maps a parent card CODE to its expanded state; filled from the grid or from saved
        /// settings, and while empty, UGDocs_InitializeRow expands every row that has children.
        /// </summary>
        private Dictionary<long, bool> rowExpandDict = new Dictionary<long, bool>();
        /// <summary>
        /// Per-firm settings key for expansion state; it is rebuilt before every load and save
        /// because the current firm can differ from the one at construction.
        /// </summary>
        private string XBRL_EXPANDGRIDPRM = Client.Globals.CurrentFirm.ToString() + "_XBRL_FIRMPRM";
        /// <summary>
        /// State list entries keyed by send-state name plus the "all" and trash captions; cleared
        /// and refilled by each LoadDocThread, and FillNavigation lists them in the dictionary's
        /// enumeration order.
        /// </summary>
        private Dictionary<string, RstNavItem> NavItems = new Dictionary<string, RstNavItem>();
        #endregion Fields
        #region Base control accessors
        /// <summary>
        /// Created on first read from the main organization instance of the client context, then
        /// reused; check_doc_Execute passes it to CheckDocumentList.
        /// </summary>
        private SignerChecker SignerChecker
        {
            get
            {
                if (_SignerChecker == null)
                    _SignerChecker = CtxDetached.GetMainOrgInstance(Client.Globals.Ctx).RROSignerChecker;
                return _SignerChecker;
            }
        }
        /// <summary>
        /// These accessors hand the designer controls to the base class, which drives grid,
        /// binding, splitter and props panel through them; PrmsControl returning null means this
        /// tab has no parameter panel.
        /// </summary>
        protected override UltraGrid UGDocs { get { return ugDocs; } }
        protected override Infragistics.Win.Misc.UltraLabel LabelNoDocuments { get { return ulLb_infGrid; } }
        protected override BindingSource BSDocs { get { return bsDocs; } }
        protected override UCSetParamValues PrmsControl { get { return null; } }
        protected override Splitter Splitter { get { return splProps; } }
        protected override Panel PanelProps { get { return pnlProps; } }
        protected override Infragistics.Win.Misc.UltraLabel LabelFilterInfo { get { return lblFilterCond; } }

        /// <summary>
        /// Builds a new collection on every read: the current firm, the PERDATE taken from the
        /// period combos and PERTYPE fixed at 0, all applied to subqueries; LoadDocThread builds
        /// the same three conditions inline.
        /// </summary>
        public override ConditionsCollection Conditions
        {
            get
            {
                return new ConditionsCollection
                {
                    new Condition { Name = "IDORG", ApplyForSubqueies = true, Value = Client.Globals.CurrentFirm },
                    new Condition { Name = "PERDATE", DataType = typeof(DateTime), Type = ConditionType.Equal, Value = _PerCombos.PerDate, ApplyForSubqueies = true },
                    new Condition { Name = "PERTYPE", DataType = typeof(short), Type = ConditionType.Equal, Value = 0, ApplyForSubqueies = true }
                };
            }
        }
        #endregion
        #region CTor
        /// <summary>
        /// InitializeComponent must run first so the combos exist before InitMonYearCombos fills
        /// them from the static previous period; the TextChanged handlers are attached only after
        /// filling, so the initial fill does not start a ShowDocs.
        /// </summary>
        public UCBankIncRst()
        {
            InitializeComponent();
            _PerCombos.InitMonYearCombos(_PrevPerDate, _PrevPerType, tsComboPeriod, tsComboYear, false);
            pnlNav.Width = Client.Globals.MainWindow.GetLeftPartWidth();
            // The navigation panel and its header label take the subsystem colour from the main
            // window so the tab matches its menu section.
            var clr = Client.Globals.MainWindow.GetSubSysColor(SubSystems.BankIncRst);
            pnlNav.BackColor = clr;
            ultraLabel1.Appearance.BackColor = clr;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            tsComboPeriod.TextChanged += new EventHandler(tsComboPeriod_TextChanged);
            tsComboYear.TextChanged += new EventHandler(tsComboPeriod_TextChanged);
            lvNav.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(LvNav_ItemSelectionChanged);
        }

        /// <summary>
        /// Ignored while _LockRefresh is raised, which FillNavigation does while it repopulates the
        /// list, so rebuilding the list does not start another load.
        /// </summary>
        private void LvNav_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            if (_LockRefresh > 0) return;
            // The item Value is the RstNavItem stored by FillNavigation; a missing active item
            // gives null, which LoadDocThread turns into the "all" item.
            CurNav = lvNav.ActiveItem?.Value as RstNavItem;
            ShowDocs();
        }
        /// <summary>
        /// Called from CloseQuery: recollects the expanded state of every top-level row and stores
        /// it as "code,flag;" pairs, e.g. card 101 expanded and 102 collapsed give "101,1;102,0;",
        /// under the per-firm key in the class-name config.
        /// </summary>
        private void SaveExpandConfig()
        {
            if (IsFirstLoadExpand) return;
            XBRL_EXPANDGRIDPRM = Client.Globals.CurrentFirm.ToString() + "_XBRL_FIRMPRM";
            Dictionary<string, string> config = UserConfig.GetConfig(GetType().Name);

            // The dictionary is cleared first so codes of rows no longer in the grid are not kept
            // in the saved string.
            rowExpandDict.Clear();
            SaveDocExpands();
            string strExp = string.Empty;
            foreach (KeyValuePair<long, bool> kvp in rowExpandDict)
            {
                strExp += string.Format("{0},{1};", kvp.Key, Convert.ToInt32(kvp.Value).ToString());
            }
            if (!config.ContainsKey(XBRL_EXPANDGRIDPRM))
            {
                config.Add(XBRL_EXPANDGRIDPRM, strExp);
            }
            else
            {
                config[XBRL_EXPANDGRIDPRM] = strExp;
            }
            UserConfig.SaveConfig(GetType().Name, config);
        }

        /// <summary>
        /// Parses the per-firm "code,flag;" string back into rowExpandDict; the empty piece after
        /// the final ';' splits to one element and is skipped, and a repeated code makes Add throw,
        /// which LoadSettings' catch swallows.
        /// </summary>
        private void LoadExpandConfig()
        {
            XBRL_EXPANDGRIDPRM = Client.Globals.CurrentFirm.ToString() + "_XBRL_FIRMPRM";
            Dictionary<string, string> config = UserConfig.GetConfig(GetType().Name);
            if (config.ContainsKey(XBRL_EXPANDGRIDPRM))
            {
                string strExp = config[XBRL_EXPANDGRIDPRM];
                if (!string.IsNullOrEmpty(strExp))
                {
                    rowExpandDict.Clear();
                    foreach (string s in strExp.Split(';'))
                    {
                        string[] strRowData = s.Split(new char[] { ',' });
                        if (strRowData.Length == 2)
                        {
                            rowExpandDict.Add(Convert.ToInt64(strRowData[0]), Convert.ToBoolean(Convert.ToInt32(strRowData[1])));
                        }
                    }
                    // Set only when a non-empty string was found, so a firm with no saved state
                    // keeps the default expand-all behaviour of UGDocs_InitializeRow.
                    IsFirstLoadExpand = true;
                }
            }
        }
        #endregion CTor

        #region Configuration
        /// <summary>
        /// Supplies the base with the shared column and view configuration registered for the
        /// BankInc register type.
        /// </summary>
        protected override RstCommonConfig GetCommonCfg()
        {
            return RstCommonConfig.GetForType(GalsaRixTypes.BankInc);
        }
        #endregion

        #region Parameters for the import  control
        /// <summary>
        /// Filled from RDUtils.DocTypeNames on first read of DocTypeNamesSrv and kept afterwards.
        /// </summary>
        private Dictionary<long, SDocItem> _DocTypeNames = new Dictionary<long, SDocItem>();
        Dictionary<PerInfo, string> _PerNames = new Dictionary<PerInfo, string>();

        /// <summary>
        /// Stays null until DocTypeNamesSrv is first read, which then fills and caches it.
        /// </summary>
        private List<KeyValuePair<string, int>> _DocTypeNamesSrv = null;
        #endregion

        #region Overrides
        /// <summary>
        /// The props viewer is told its subsystem and lock-button mode before the first ShowDocs,
        /// so the first document shown already uses these settings.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // чтобы оно отображалось замочком при DisableCloseButtonForLinked = true;
            _PropsTabViewer.SubSystem = SubSystems.BankIncRst;
            _PropsTabViewer.DisableCloseButtonForLinked = _ShowLinkedDocsAlways;
            ShowDocs();
        }

        /// <summary>
        /// Returns a new settings control on each call; the base decides where it is shown.
        /// </summary>
        protected override Control GetSettingsControl()
        {
            return new UCAllControlsBankInc();
        }
        #endregion

        #region Reactions
        /// <summary>
        /// This event is fired before the GroupBy column is sorted. The event lets you sort additional  columns or cancel the operation.
        /// </summary>
        protected override void UGDocs_BeforeSortChange(object sender, Infragistics.Win.UltraWinGrid.BeforeSortChangeEventArgs e)
        {
            // When AGE is among the sorted columns, the whole sort is replaced by VIK_DN then AGE,
            // both in AGE's direction and group-by mode, and any other sorted columns are dropped;
            // e.g. NAME ascending plus AGE descending becomes VIK_DN descending, AGE descending.
            bool containsAgeCol = false;
            bool descending = false;
            bool groupByRow = false;
            foreach (UltraGridColumn k in e.SortedColumns)
            {
                if (k.Key == "AGE")
                {
                    containsAgeCol = true;
                    descending = e.SortedColumns[k.Key].SortIndicator == SortIndicator.Descending;
                    groupByRow = k.IsGroupByColumn;
                }
            }
            if (containsAgeCol)
            {
                e.SortedColumns.Clear();
                e.SortedColumns.Add("VIK_DN", descending, groupByRow);
                e.SortedColumns.Add("AGE", descending, groupByRow);
            }
        }

        /// <summary>
        /// Attaches the single "Записів" summary to CHARCODE, or to the first column when CHARCODE
        /// is absent, and chooses between the server count and the grid's own count.
        /// </summary>
        protected override void SetSummaries()
        {
            Infragistics.Win.UltraWinGrid.SummarySettings[] summaries = new SummarySettings[4];
            Infragistics.Win.UltraWinGrid.UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
            UltraGridColumn col;
            if (band.Columns.IndexOf("CHARCODE") < 0)
            {
                col = band.Columns[0];
            }
            else
            {
                col = band.Columns["CHARCODE"];
            }
            band.Summaries.Clear();
            // Both objects are created on demand so the custom calculator never holds a null
            // Summaries even before the first load.
            if (_SummaryCalc == null) _SummaryCalc = new RstMinSummaryCalcResult();
            if (_SummaryCalc.Summaries == null) _SummaryCalc.Summaries = new DFRstSummaries();

            // The server count is used only for 15000 or more rows with none filtered out; e.g.
            // 20000 rows all visible use the custom calculator, while 20000 rows with 500 hidden
            // by a filter are counted by the grid as 19500.
            if (ugDocs.Rows.Count >= 15000 && ugDocs.Rows.FilteredInRowCount==ugDocs.Rows.Count)
            {
                    summaries[0] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, col, SummaryPosition.UseSummaryPositionColumn, col);
            }
            else // по умолчанию - и всегда, если отфильтрованная вьюха меньше 15 тыщ строк - выполняется подсчет в таблице
            {
                summaries[0] = band.Summaries.Add(col.Key, SummaryType.Count, null, col, SummaryPosition.UseSummaryPositionColumn, col);
            }
            summaries[0].DisplayFormat = "Записів = {0}";
        }
        #endregion
        #region Configuring grid data columns
        private List<KeyValuePair<string, int>> DocTypeNamesSrv
        {
            get
            {
                // Built once from RDUtils.DocTypeNames as lower-case name to integer code pairs
                // and returned from cache afterwards.
                if (_DocTypeNamesSrv == null)
                {
                    _DocTypeNamesSrv = new List<KeyValuePair<string, int>>();
                    _DocTypeNames = RDUtils.DocTypeNames;
                    foreach (KeyValuePair<long, SDocItem> kvp in _DocTypeNames)
                    {
                        _DocTypeNamesSrv.Add(new KeyValuePair<string, int>(kvp.Value.Name.ToLower(), (int)kvp.Key));
                    }
                }
                return _DocTypeNamesSrv;
            }
        }
        #endregion
        #region UI Events
        /// <summary>
        /// Defaults to true and is passed to the props viewer in OnLoad; the linked-docs toggle
        /// changes it later.
        /// </summary>
        bool _ShowLinkedDocsAlways = true;
        /// <summary>
        /// The tool is expected to be a StateButtonTool; its checked state goes both to the field
        /// and to the viewer, then RefreshCurRecord reloads and reselects the current document so
        /// the new mode shows at once.
        /// </summary>
        public void linkedDocsShowAllways_Execute(ToolBase tool)
        {
            _ShowLinkedDocsAlways = (tool as StateButtonTool).Checked;
            _PropsTabViewer.DisableCloseButtonForLinked = (tool as StateButtonTool).Checked;
            RefreshCurRecord(true);
        }

        /// <summary>
        /// Prints every selected row that has a CODE, skipping null and DBNull codes; nothing is
        /// sent to DocManager when no row qualifies.
        /// </summary>
        public void print_Execute(ToolBase t)
        {
            List<long> card_code_list = new List<long>();
            foreach (UltraGridRow irow in GridController.GetSelectedRows(ugDocs, false))
            {
                if (irow.Cells != null)
                {
                    object irow_code_obj = irow.Cells["CODE"].Value;
                    if (irow_code_obj != null && irow_code_obj != DBNull.Value)
                    {
                        card_code_list.Add(Convert.ToInt64(irow_code_obj));
                    }
                }
            }
            if (card_code_list.Count < 1) return;
            DocManager.PrintDocumentList(card_code_list, SubSystems.BankIncRst);
        }

        /// <summary>
        /// Each selected card is exported together with its child cards from
        /// GetCardCodesByIdParent; all cards are opened, printed to PDF in one call, and closed
        /// again even when printing throws.
        /// </summary>
        public void exportPDF_Execute(ToolBase t)
        {
            List<long> card_code_list = new List<long>();

            var selectedRows = GridController.GetSelectedRows(ugDocs, false);
            bool isPrintDoc = false;
            foreach (UltraGridRow irow in selectedRows)
            {
                if (irow.Cells != null)
                {
                    object irow_code_obj = irow.Cells["CODE"].Value;
                    if (irow_code_obj != null && irow_code_obj != DBNull.Value)
                    {
                        card_code_list.Add(Convert.ToInt64(irow_code_obj));

                        // Child cards are looked up on the server rather than read from the grid's
                        // child band, so children that are not shown are included too.
                        foreach (DataRow row in ObjHelper.GetReps.GetCardCodesByIdParent(Convert.ToInt64(irow_code_obj)).Rows)
                        {
                            if (row["CODE"] != null && row["CODE"] != DBNull.Value)
                            {
                                card_code_list.Add(Convert.ToInt64(row["CODE"]));
                                // isPrintDoc becomes true as soon as any selected card has a
                                // child, and that flag is passed to PrintDocumentsToPdf for the
                                // whole batch.
                                isPrintDoc = true;
                            }
                        }
                    }
                }
            }

            if (card_code_list.Count > 0)
            {
                IReps trg = ObjHelper.GetReps;
                List<ZDocumentImplData> zdocs = new List<ZDocumentImplData>();
                bool printRes = true;
                // The finally closes and disposes every document opened so far, including when
                // OpenDocument fails partway through the list.
                try
                {
                    //Открываем набор карточек.
                    foreach (long cardcode in card_code_list)
                    {
                        zdocs.Add(trg.OpenDocument(cardcode, true));
                    }
                    using (DocPrint di = new DocPrint())
                    {
                        printRes = di.PrintDocumentsToPdf(zdocs, SubSystems.BankIncRst, null, null, PdfKvtPrintType.None, true, isPrintDoc);
                    }
                }
                finally
                {
                    // Закрываемнабор карточек.
                    foreach (ZDocumentImplData curZDoc in zdocs)
                    {
                        trg.CloseDocument(curZDoc.FCardCode);
                        curZDoc.Dispose();
                    }
                }
                // The success message depends only on the print result; an exception from printing
                // passes on after cleanup without showing it.
                if (printRes) MsgBox.Show("Експорт документів в PDF завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Collect, wait for finalizers, collect again: objects freed by finalizers of the
                // disposed documents are reclaimed in the second pass.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }

        /// <summary>
        /// Shows or hides the group-by box; linked-document display (showpdlinked) is unchecked and
        /// stays disabled while grouping is on.
        /// </summary>
        public void groupby_action_Execute(ToolBase tool)
        {
            StateButtonTool stblesystab = tool as StateButtonTool;
            _GroupBoxEnabled = stblesystab.Checked;
            ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
            StateButtonTool curtool = Client.Globals.MainWindow.GetMenuItemByName("showpdlinked") as StateButtonTool;
            if (curtool != null) curtool.Checked = false;
            if (!_GroupBoxEnabled)
            {
                UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
                // Setting a column's indicator to None removes it from SortedColumns, and the loop
                // relies on that removal to end; it clears all sorting when grouping is turned
                // off.
                while (band.SortedColumns.Count > 0)
                {
                    band.SortedColumns[0].SortIndicator = SortIndicator.None;
                }
            }
            if (_GroupBoxEnabled)
            {
                if (curtool != null) curtool.SharedProps.Enabled = false;
            }
            else
            {
                if (curtool != null) curtool.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Collects card data for each selected row with a positive CODE and for every data child
        /// in the row's first child band, then exports them in one call and reloads the grid.
        /// </summary>
        public void export_Execute(ToolBase tool)
        {
            List<DataRow> list = new List<DataRow>();
            UltraGridRow[] arrURows = GridController.GetSelectedRows(ugDocs, false);
            foreach (UltraGridRow irow in arrURows)
            {
                if (irow != null && irow.Cells != null && irow.Cells["CODE"].Value != DBNull.Value)
                {
                    long irow_code = Convert.ToInt64(Convert.ToInt64(irow.Cells["CODE"].Value));
                    if (irow_code > 0)
                    {
                        RepDS.CARDDataTable carddt = ObjHelper.GetReps.GetCardData(irow_code, false);
                        if (carddt.Count > 0)
                        {
                            list.Add(carddt[0]);
                        }
                        if (irow.HasChild())
                        {
                            // Child rows are walked from the first child through GetSibling(Next)
                            // until it returns null.
                            UltraGridRow childRow = irow.GetChild(0);
                            while (childRow != null)
                            {
                                if (childRow != null && childRow.Cells != null && childRow.Cells["CODE"].Value != DBNull.Value)
                                {
                                    irow_code = Convert.ToInt64(Convert.ToInt64(childRow.Cells["CODE"].Value));
                                    if (irow_code > 0)
                                    {
                                        carddt = ObjHelper.GetReps.GetCardData(irow_code, false);
                                        if (carddt.Count > 0)
                                        {
                                            list.Add(carddt[0]);
                                        }
                                    }
                                }
                                childRow = childRow.GetSibling(SiblingRow.Next);
                            }
                        }
                    }
                }
            }
            if (list.Count > 0)
            {
                DocManager.ExportDocumentListEx(list, SubSystems.BankIncRst, out string s, true);
                ShowDocs();
            }
        }

        /// <summary>
        /// Reads a property from a table row when one is given, otherwise from the whole document,
        /// and formats it: integers and floats with the invariant culture, strings as is, dates as
        /// yyyy-MM-dd; e.g. an Int value 42 gives "42" and a Float 1234.5 gives "1234.5".
        /// </summary>
        private string GetStringValue(MELVILIADoc.VisualDocument vDoc, IDocumentRow row, string fieldName)
        {
            bool isDocRow = row != null;

            MELVILIADoc.MetaInfo.PropertyInfo pr =
                isDocRow ?
                row.DocumentTable.GetPropertyByName(fieldName) :
                vDoc.GetPropertyInfoByName(fieldName);

            if (pr == null)
                return null;

            object value =
                isDocRow ?
                row.GetValue(pr) :
                vDoc.GetValue(pr);

            if (value == null) return null;

            string res = null;

            // Link properties are formatted by the type of the dictionary they point to; any type
            // not listed leaves the result null.
            switch (pr.Type != TypeProperty.Link ? pr.Type : pr.DicType)
            {
                case TypeProperty.Int:
                    long intVal = Convert.ToInt64(value);
                    res = intVal.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case TypeProperty.Float:
                    double spCommVal = Convert.ToDouble(value);
                    res = spCommVal.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case TypeProperty.String:
                    res = value.ToString();
                    break;
                case TypeProperty.TableDate:
                case TypeProperty.DateTi:
                case TypeProperty.Date:
                    res = Convert.ToDateTime(value).ToString("yyyy-MM-dd");
                    break;
            }

            return res;
        }

        /// <summary>
        /// Imports documents of this one import kind and reloads so the new cards appear.
        /// </summary>
        public void importXMLPCKZVBZDI_Execute(ToolBase tool)
        {
            DocManager.ImportDocumentList(ImportKind.XMLPCKZVBZDI);
            ShowDocs();
        }

        //Так как об изменении документа других вкладок ничего не знаем
        public void refresh_Execute(ToolBase tool)
        {
            // Goes through the base RefreshRst with false, the same call the month and year
            // handlers make.
            RefreshRst(false);
        }

        #endregion
        #region Grid Events
        /// <summary>
        /// Инициализация строки грида. Здесь можно задавать внешний вид строки и обрабатывать полученные данные.
        /// </summary>
        protected override void UGDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Rows without cells, group-by rows and the filter row are skipped before ListObject
            // is cast to DataRowView, which would fail for them.
            if ((e.Row.Cells == null) || (e.Row.Cells.Count == 0)) return;
            if (e.Row.IsGroupByRow || e.Row.IsFilterRow) return;
            DataRow row = (e.Row.ListObject as DataRowView).Row;
            // A STATUS equal to 3 turns the row red; a null STATUS leaves the colour unchanged.
            if (!row.IsNull(STATUS) && Convert.ToInt16(row[STATUS]) == 3)
                e.Row.Appearance.ForeColor = Color.Red;
            // The CONSOLED column must exist in the row; a value above zero makes the row bold.
            object itmObj = e.Row.Cells["CONSOLED"].Value;
            if ((itmObj != DBNull.Value) && (Convert.ToInt32(itmObj) > 0)) e.Row.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            if (e.Row.HasChild())
            {
                // Rows are expanded by default only when no saved expansion state exists;
                // otherwise LoadDocExpands applies the saved states after the show ends.
                if (rowExpandDict.Count == 0) e.Row.ExpandAll();
            }
            else
            {
                // Rows without children show no expansion indicator, which overrides the grid-wide
                // CheckOnExpand setting.
                e.Row.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Never;
            }
            // подсветка записей не из карточки - созданных в несвязанных отчетных таблицах
            if (row.IsNull("CODE"))
            {
                // This colour is set after the STATUS check, so a row without a CODE always gets
                // RecNotUsed even when its STATUS is 3.
                e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecNotUsed;
            }

            if (e.Row.IsDataRow)
            {
                // A missing CERTSTT counts as 0; any value other than 1 turns only the CERTSTTNAME
                // cell red.
                int certStt = row.IsNull("CERTSTT") ? 0 : Convert.ToInt32(row["CERTSTT"]);
                if (certStt != 1)
                    e.Row.Cells["CERTSTTNAME"].Appearance.ForeColor = Color.Red;
            }
        }

        protected override void UGDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Disabling then enabling the timer restarts its interval, so a run of cell selections
            // with no props document loaded fires the delayed update only once, after the last
            // one.
            if (e.Type == typeof(UltraGridCell) && _CurPropsDoc == null)
            {
                _DelayTimer.Enabled = false;
                _DelayTimer.Enabled = true;
            }
            UpdateMenu();
        }
        #endregion

        #region Управление вкладкой, настройками классов и прочие методы
        /// <summary>
        /// Reuses the first open UCBankIncRst tab or creates and links a new one, activates and
        /// colours it, lets pending paint messages run, then reloads it through Invoke; the wait
        /// form is hidden even if any step throws.
        /// </summary>
        static public void Run()
        {
            UCBankIncRst rst = null;
            foreach (UserControl ctrl in Client.Globals.MainWindow.TabUserControls)
            {
                rst = ctrl as UCBankIncRst;
                if (rst != null) break;
            }
            object waitForm = Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                if (rst == null)
                {
                    rst = new UCBankIncRst();
                    Client.Globals.MainWindow.LinkControl(rst);
                }
                Client.Globals.MainWindow.ActivateControl(rst);
                Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.BankIncRst, rst);
                Application.DoEvents();
                // Invoke runs RefreshRst(false) on the control's thread through the delegate
                // declared below.
                rst.Invoke(new InvokeDelegate(rst.RefreshRst), false);
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(waitForm);
            }
        }
        /// <summary>
        /// Releases the props document, saves settings with the view and the expansion state, and
        /// marks the tab closed; it always agrees to close.
        /// </summary>
        public override bool CloseQuery()
        {
            SetCurPropsDoc(0);
            SaveSettings(true);
            SaveExpandConfig();
            _RstClosed = true;
            return true;
        }

        /// <summary>
        /// Matches RefreshRst(bool) so Run can call it through Invoke.
        /// </summary>
        private delegate void InvokeDelegate(bool loadDataOnly);
        #endregion
        #region ITabUserControl
        /// <summary>
        /// The caption is fixed; assignments are ignored.
        /// </summary>
        public override string Caption { get => "Монітор обробки інкасових доручень"; set { } }
        public override string DocStateText { get; set; }
        #endregion
        #region ITabUserControl2
        /// <summary>
        /// Sets enabled and visible state of the commands from the current state item, the row
        /// count, the selection, the props document and the route of the current record; it does
        /// nothing until the grid controller exists.
        /// </summary>
        public override void UpdateMenu()
        {
            if (_GridController == null) return;
            // Both flags follow the current state item: restoring from the trash is offered only
            // while the trash item is selected.
            UpdateMenuItemsState(CurNav?.InTrash??false, CurNav?.InTrash??false, Client.Globals.MainWindow.GetMenuItemByName("restore_from_trash")); // Востановить з видалених
            UpdateMenuItemsState(_GroupBoxEnabled, _GroupBoxEnabled, "showpdlinked"); // связывать по P001

            bool recsexists = ugDocs.Rows != null && ugDocs.Rows.Count > 0;

            if (!recsexists)
            {
                // With no rows, the per-document and list commands are switched off; test data
                // filling keeps its second flag only inside InZvit.
                UpdateMenuItemsState(false, true, "edit", "del", "copy", "print", "export", "exportPDF", "select_all", "deselect", "find", "send_reestr", "exportAll", "export", "expandAll", "collapseAll");
                if (Client.Globals.InZvit)
                    UpdateMenuItemsState(false, true, "fill_doc_test_data");
                else
                    UpdateMenuItemsState(false, false, "fill_doc_test_data");
            }
            else
            {
                UpdateMenuItemsState(true, true, "edit", "del", "copy", "print", "export", "exportPDF", "select_all", "deselect", "find", "exportAll", "export", "expandAll", "collapseAll");
                UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("send_reestr"));
                // With no props document and at most one selected row and one selected cell, the
                // per-document commands are switched off; selecting two rows turns them on.
                if (_CurPropsDoc == null && ugDocs.Selected.Rows.Count < 2 && ugDocs.Selected.Cells.Count < 2)
                    UpdateMenuItemsState(false, true, "del", "copy", "print", "exportPDF", "export");
                if (Client.Globals.InZvit)
                {
                    if (_CurPropsDoc == null)
                        UpdateMenuItemsState(false, true, "fill_doc_test_data");
                    else
                    {
                        // Inside InZvit, test data filling is enabled only for a loaded props
                        // document still in base send state.
                        if (_CurPropsDoc.FDocSendStt == DocSendStt.SENDSTT_BASE)
                            UpdateMenuItemsState(true, true, "fill_doc_test_data");
                        else
                            UpdateMenuItemsState(false, true, "fill_doc_test_data");
                    }
                }
                else
                    UpdateMenuItemsState(false, false, "fill_doc_test_data");
            }
            bool enbl_check_doc = true;
            long curCardCode;
            string curCharCode;
            RTFDocRoute curCardFlagsRoute;
            MailAddrType sender;
            // With no current record the route stays None, so check_doc stays enabled; a record
            // without a ROUTE value counts as Manual.
            GetCurDocRecInfo(out curCardCode, out curCharCode, out curCardFlagsRoute, out sender);
            // A manual-route card is checkable only while its server send state is base.
            if (curCardFlagsRoute == RTFDocRoute.Manual && ObjHelper.GetReps.GetDocSendStt(curCardCode) != (int)DocSendStt.SENDSTT_BASE) enbl_check_doc = false;
            UpdateMenuItemsState(enbl_check_doc, true, "check_doc");
            // The linked-document commands are reset first and then switched on only for group
            // codes J17201 and J17202, each with its own set of forms.
            UpdateMenuItemsState(false, false, "createlinkeddocs", "addJ1620101", "addJ1620201", "addJ1620301");
            // Null when no props document or template is loaded, which leaves the linked-document
            // commands off.
            var grpCode = _CurPropsDoc?.FTmpl?.FTmplData?.GRPCODE;
            if (grpCode == "J17201")
            {
                UpdateMenuItemsState(true, true, "createlinkeddocs", "addJ1620101", "addJ1620301");
            }
            else if (grpCode == "J17202")
            {
                UpdateMenuItemsState(true, true, "createlinkeddocs", "addJ1620201", "addJ1620301");
            }
            // Brings the filter tools in line with the grid's current filter state after all other
            // items are set.
            _GridController.ActualizeFilterState();
        }
        #endregion
        #region ITabUserPopUp
        /// <summary>
        /// Обработка команды  PopUp-меню
        /// </summary>
        /// <returns>Доступность команды.</returns>
        public override PopupEnabledResult PopUpOn(UltraTree ctrl)
        {
            return PopupEnabledResult.EnabledWithAncestors;
        }
        /// <summary>
        /// The grid popup refreshes the menu state first, so its items match the current selection
        /// when it opens.
        /// </summary>
        public override PopupEnabledResult PopUpOn(UltraGrid ctrl)
        {
            UpdateMenu();
            return PopupEnabledResult.EnabledWithAncestors;
        }
        public override PopupEnabledResult PopUpOn(Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle ctrl)
        {
            return PopupEnabledResult.EnabledWithAncestors;
        }
        private void expandAll_Execute(ToolBase tool)
        {
            // The true argument makes the expansion reach nested child rows too; collapseAll below
            // works the same way.
            ugDocs.Rows.ExpandAll(true);
        }
        private void collapseAll_Execute(ToolBase tool)
        {
            ugDocs.Rows.CollapseAll(true);
        }
        #endregion
        #region ITabPropsDocEditAdapter
        /// <summary>
        /// Opens the company parameters window with its common tab shown.
        /// </summary>
        private static void sbt_ToolClick(object sender, ToolClickEventArgs e)
        {
            FormCompanyParams.RunWithCommonsTabOpen(Client.Globals.MainWindow);
        }
        #endregion
        #region AccessSettings

        /// <summary>
        /// Reloaded from the role service when nothing is cached or the current firm differs from
        /// the firm it was loaded for; otherwise the cached collection is returned.
        /// </summary>
        public override SubSystemSettingsCollection AccessSettings
        {
            set
            {
                _AccessSettings = value;
            }
            get
            {
                if (_AccessSettings == null || _IdOrg != Client.Globals.CurrentFirm)
                {
                    object objManageRoles = MELVILIA.Config.MELVILIAEnvironment.GetObject<IManageRolesData>();

                    // Settings are requested for the current user, the current firm and this
                    // subsystem's code.
                    _AccessSettings = ObjHelper.GetManageRolesData.GetSubSystemSettings(new Dictionary<SubSystemSettingsProperty, object>
                {
                    { SubSystemSettingsProperty.IDUser, Client.Globals.UserID },
                    { SubSystemSettingsProperty.IDOrg, Client.Globals.CurrentFirm },
                    { SubSystemSettingsProperty.SubSys, (long)SubSystems.BankIncRst }
                });


                    object objRst = ObjHelper.GetRTFs;
                    NaklOpt opt = NaklOpt.None;

                    if (Client.Globals.IsCurrFirmJur)
                    {
                        opt |= NaklOpt.Jur;
                    }
                    else
                    {
                        opt |= NaklOpt.Fiz;
                    }

                    // _IdOrg is static, so all instances of this tab share the firm marker for the
                    // cached settings.
                    _IdOrg = Client.Globals.CurrentFirm;
                }
                return _AccessSettings;
            }
        }
        #endregion

        #region Settings Loading & Saving
        /// <summary>
        /// Raises _LockRefresh so selection and period handlers do not reload during setup, reads
        /// the per-firm per-user config or the shared one, and restores filter, column and tool
        /// states; the column-move handler is reattached after the catch, so it comes back even
        /// when loading fails.
        /// </summary>
        protected override void LoadSettings()
        {
            _LockRefresh++;
            try
            {
                // удаляем обработчик события, т.к. RstColumnsConfig.OuterHiddenSettings при ShowDocs не обновляется в RefreshGridColumnsView()
                ugDocs.AfterColPosChanged -= ugDocs_AfterColPosChanged;
                _GridController.GridWithChildBand = false;
                _GridController.LoadView(false, false);
                HideColGroups();
                string key = GetType().Name;
                string key2 = key + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString();
                // The per-user key is the class name, firm and "@" plus the initial user; when no
                // such config exists, the config stored under the bare class name is used.
                if (!UserConfig.IsConfigExists(key2)) key2 = key; // Config for admins
                Dictionary<string, string> config = UserConfig.GetConfig(key2);
                UserConfig.GetParam(config, SETK_FILTER_OPER_PTN_SAVED, out string param);
                // Only "true", in any letter case, sets the flag; other values leave it as it was.
                if (!(param == null) && param.ToLower() == "true") _PartnerOperFilterSaved = true;
                _FilterString = ZvitClientInterface.Utils.GetFilterConfigString(config);
                // The saved filter is turned on through filter_on_Execute before
                // _GridFilterEnabled records it.
                if (ZvitClientInterface.Utils.CheckFilterEnabled(config))
                {
                    filter_on_Execute(null);
                    _GridFilterEnabled = true;
                }
                UserConfig.GetParam(config, SETK_TYPE_HIDDEN, out param);
                if (string.IsNullOrEmpty(param) && (ugDocs.DisplayLayout.Bands[0].Columns.IndexOf("TYPENAME") >= 0))
                {
                    ugDocs.DisplayLayout.Bands[0].Columns["TYPENAME"].Hidden = true;
                }
                UserConfig.GetParam(config, SETK_HIDE_EMPTY_COLUMNS, out param);
                if (string.IsNullOrEmpty(param))
                {
                    _HideEmptyColumns = true;
                }
                else
                {
                    _HideEmptyColumns = Convert.ToBoolean(param);
                }
                // The data-table controller is created after _HideEmptyColumns has its value,
                // since the controller is built from the current settings.
                _GridController.CreateDTController(false);

                UserConfig.GetParam(config, SETK_INFO_MSG_IN_PROTO, out param);
                StateButtonTool tool = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
                if (tool != null)
                    tool.Checked = param == "true";

                // Runs last so IsFirstLoadExpand is already set when the first ShowDocs saves and
                // restores expansion.
                LoadExpandConfig();
            }
            catch { }
            ugDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;
            _LockRefresh--;
        }
        /// <summary>
        /// Always writes under the per-firm per-user key, so the shared class-name config that
        /// LoadSettings can fall back to is never changed here; every failure is swallowed.
        /// </summary>
        protected override void SaveSettings(bool saveView = true)
        {
            try
            {
                string key = GetType().Name + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString();
                Dictionary<string, string> config = UserConfig.GetConfig(key);
                ZvitClientInterface.Utils.SetFilterEnabled(config, _GridFilterEnabled);
                ZvitClientInterface.Utils.SetFilterConfigString(config, _FilterString);
                try
                {
                    if (_PartnerOperFilterSaved) UserConfig.SetParam(config, SETK_FILTER_OPER_PTN_SAVED, "true");
                }
                catch { }
                // Writing "?" makes the value non-empty, so later loads stop forcing TYPENAME
                // hidden.
                UserConfig.SetParam(config, SETK_TYPE_HIDDEN, "?");
                UserConfig.SetParam(config, SETK_HIDE_EMPTY_COLUMNS, HideEmptyColumns);
                UserConfig.SaveConfig(key, config);
                // A snapshot of hidden columns, taken from the data-table controller's visibility,
                // is given to SaveView and cleared right after, so it applies only to this save.
                _GridController.OuterHiddenSettings = new Dictionary<string, bool>();
                foreach (UltraGridColumn column in ugDocs.DisplayLayout.Bands[0].Columns)
                {
                    _GridController.OuterHiddenSettings.Add(column.Key, !_GridController.CheckDTControllerVisState(column.Key));
                }
                if (saveView) _GridController.SaveView(false, false, true);
                _GridController.OuterHiddenSettings = null;
            }
            catch { }
        }
        /// <summary>
        /// Access to each kind of setting is decided for this subsystem by SubSystemAccess.
        /// </summary>
        protected override bool IsUserAccessible(SettingsType st)
        {
            return ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.BankIncRst, st, false);
        }

        #endregion
        #region ICustomCaptionTabUserControl - readonly заголовок
        /// <summary>
        /// Read-only mirror of Caption; assignments are ignored.
        /// </summary>
        public string CustomCaption
        {
            get => Caption;
            set { }
        }
        #endregion
        #region Minimal Rst
        /// <summary>
        /// Base query parameters: the BankInc register type, the resolved firm and the current
        /// user; conditions are added by the caller.
        /// </summary>
        protected override DFDocSeekRstParams InitRstQryParams()
        {
            return new DFDocSeekRstParams
            {
                RstType = GalsaRixTypes.BankInc,
                IdOrg = Client.Globals.CurrentFirmResolved,
                IdUser = Client.Globals.UserID
            };
        }

        /// <summary>
        /// Builds the state list and loads the rows in two service calls, the first for per-state
        /// counts and the second for the filtered rows; an error at any step is shown in a message
        /// box and the method stops with whatever was filled.
        /// </summary>
        protected override void LoadDocThread(object p)
        {
            IDFDocsV2 workService = MELVILIAEnvironment.GetObject<IDFDocsV2>();
            LoadThParams localP = p as LoadThParams;
            try
            {
                var seekRstParams = InitRstQryParams();
                // The first call asks only for the status navigation data; its returned parameters
                // replace seekRstParams.
                seekRstParams.RetStatusNav = true;
                seekRstParams.Conditions = new ConditionsCollection
                {
                    new Condition { Name = "IDORG", ApplyForSubqueies = true, Value = Client.Globals.CurrentFirm },
                    new Condition { Name = "PERDATE", DataType = typeof(DateTime), Type = ConditionType.Equal, Value =_PerCombos.PerDate, ApplyForSubqueies=true },
                    new Condition { Name = "PERTYPE", DataType = typeof(short), Type = ConditionType.Equal, Value =0, ApplyForSubqueies=true }
                };
                var navResult = workService.GetMinGalsaRix(ref seekRstParams);
                var dsGnrl = navResult.Item1;
                seekRstParams = navResult.Item2;
                // The counts dataset is kept on the load parameters; its SUMMARIES table drives
                // the state list built next.
                localP.Counters = dsGnrl.DS;

                NavItems.Clear();
                // The "all" item has empty send-state and status lists, which later adds no
                // SENDSTT or STATUS filter.
                NavItems.Add(RTFDocRes.StateAll, new RstNavItem
                {
                    Caption = RTFDocRes.StateAll,
                    GroupStatus = ELSStatus.All,
                    SendStates = new List<ZvitInterface.DocSendStt>(),
                    Statuses = new List<ZvitInterface.DocStatus>()
                });

                var summaries = localP.Counters.Tables["SUMMARIES"];
                int inTrashRecCnt = 0;
                int allRecCnt = 0;
                foreach (DataRow summ in summaries.Rows)
                {
                    // Summary rows with a null STATUS are ignored entirely, so they count toward
                    // no item.
                    if (!summ.IsNull(STATUS))
                    {
                        string nav = summ[SENDSTTNAME].ToString();
                        ZvitInterface.DocSendStt sndStt = (ZvitInterface.DocSendStt)Convert.ToInt16(summ["SENDSTT"]);
                        ZvitInterface.DocStatus status = (ZvitInterface.DocStatus)Convert.ToInt16(summ[STATUS]);
                        bool inTrash = Convert.ToInt16(summ["INTRASH"]) == 1;
                        int cnt = Convert.ToInt32(summ["REC_COUNT"]);
                        // Rows outside the trash are grouped by send-state name: a new item takes
                        // the row's send state, and its status only for base send state; later
                        // rows add unseen send states and their counts, e.g. (A, base, status 1,
                        // 5) then (A, sent, 4) give SendStates [base, sent], Statuses [1], Count
                        // 9.
                        if (!inTrash)
                        {
                            if (!NavItems.TryGetValue(nav, out RstNavItem navI))
                            {
                                navI = new RstNavItem
                                {
                                    Caption = "  " + nav,
                                    InTrash = inTrash,
                                };
                                navI.SendStates.Add(sndStt);
                                if (sndStt == ZvitInterface.DocSendStt.SENDSTT_BASE)
                                    navI.Statuses.Add(status);
                                NavItems.Add(nav, navI);
                            }
                            else if (!navI.SendStates.Contains(sndStt))
                            {
                                navI.SendStates.Add(sndStt);
                            }
                            navI.Count += cnt;
                        }
                        if (!inTrash)
                            allRecCnt += cnt;
                        else
                            inTrashRecCnt += cnt;
                    }
                }
                // "all" receives the sum over non-trash rows only; the trash item is added last so
                // it ends the list.
                NavItems[RTFDocRes.StateAll].Count = allRecCnt;
                NavItems.Add("В корзині", new RstNavItem
                {
                    InTrash = true,
                    Count = inTrashRecCnt,
                    Caption = "В корзині",
                    GroupStatus = ELSStatus.InTrash,
                    SendStates = new List<ZvitInterface.DocSendStt>(),
                    Statuses = new List<ZvitInterface.DocStatus>()
                });

                // The items were just rebuilt, so the current item is found again by trimmed
                // caption; if the state disappeared the selection falls back to "all", and a trash
                // selection is kept as is.
                if (CurNav != null && !CurNav.InTrash)
                {
                    // after chg state
                    bool notFound = true;
                    foreach (var kvp in NavItems)
                    {
                        if (kvp.Value.Caption.Trim() == CurNav.Caption.Trim())
                        {
                            CurNav = kvp.Value;
                            notFound = false; 
                            break;
                        }
                    }
                    if (notFound) CurNav = null;
                }
                if (CurNav == null) CurNav = NavItems[RTFDocRes.StateAll];

                // Outside the trash, IN filters are added only for non-empty lists, so "all" adds
                // none and shows every non-trash document.
                if (!CurNav.InTrash)
                {
                    if (CurNav.SendStates.Count > 0)
                    {
                        localP.SeekRstParams.Conditions.Add(new Condition
                        {
                            Name = "SENDSTT",
                            DataType = typeof(short),
                            Type = ConditionType.In,
                            Value = CurNav.SendStates,
                            ApplyForSubqueies = true
                        });
                    }
                    if (CurNav.Statuses.Count > 0)
                    {
                        localP.SeekRstParams.Conditions.Add(new Condition
                        {
                            Name = STATUS,
                            DataType = typeof(short),
                            Type = ConditionType.In,
                            Value = CurNav.Statuses,
                            ApplyForSubqueies = true
                        });
                    }
                }
                // INTRASH is always filtered, 1 for the trash item and 0 otherwise, so "all" never
                // includes trashed documents.
                localP.SeekRstParams.Conditions.Add(new Condition
                {
                    Name = "INTRASH",
                    DataType = typeof(short),
                    Type = ConditionType.Equal,
                    Value = CurNav.InTrash ? 1 : 0,
                    ApplyForSubqueies = true
                });
                if (localP.SeekRstParams != null && localP.SeekRstParams.Conditions != null)
                {
                    // Renew refreshes the collection's lookup before the SENDSTTNAME condition, if
                    // one is present, is removed so it is not sent with the row query.
                    localP.SeekRstParams.Conditions.Renew();
                    if (localP.SeekRstParams.Conditions[SENDSTTNAME] != null)
                    {
                        localP.SeekRstParams.Conditions.Remove(localP.SeekRstParams.Conditions[SENDSTTNAME]);
                        localP.SeekRstParams.Conditions.Renew();
                    }
                }
                // The second call asks for summaries but not navigation data; its summaries feed
                // the custom row-count calculator.
                localP.SeekRstParams.RetSummaries = true;
                localP.SeekRstParams.RetStatusNav = false;

                (dsGnrl, localP.SeekRstParams) = workService.GetMinGalsaRix(ref localP.SeekRstParams);
                localP.GalsaRixCommon = dsGnrl.DS;
                try
                {
                    // The parent/child relation is added only when the returned dataset has none,
                    // keeping parent CODE to child idparent; a failure, for example from an absent
                    // table, is ignored and the grid stays flat.
                    if (localP.GalsaRixCommon.Relations.Count == 0)
                        localP.GalsaRixCommon.Relations.Add("R", localP.GalsaRixCommon.Tables["query"].Columns["CODE"], localP.GalsaRixCommon.Tables["EXTRACTION"].Columns["idparent"]);
                }
                catch { }
                // The old summaries are cleared before the new ones replace them, so SetSummaries
                // never shows a count from an earlier load.
                _SummaryCalc.Summaries.Clear();
                _SummaryCalc.Summaries = localP.SeekRstParams.Summaries;
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message);
            }
        }
        #endregion
        #region Navigation
        /// <summary>
        /// Repopulates the state list from NavItems and reselects the item whose trimmed key
        /// matches CurNav's caption, or the previously active key, falling back to the first item;
        /// _LockRefresh keeps the selection handler from reloading meanwhile.
        /// </summary>
        protected override void FillNavigation()
        {
            try
            {
                _LockRefresh++;
                var nvs = CurNav?.Caption?.Trim() ?? lvNav.ActiveItem?.Key;
                lvNav.BeginUpdate();
                lvNav.Items.Clear();
                foreach (var nv in NavItems)
                {
                    var lstItem = lvNav.Items.Add(nv.Key, nv.Value);
                    if (nv.Key.Trim() == nvs) Utils.SetListSelection(lvNav, lstItem);
                }
                if (lvNav.ActiveItem == null)
                {
                    Utils.SetListSelection(lvNav, lvNav.Items[0]);
                }
            }
            finally
            {
                lvNav.EndUpdate();
                _LockRefresh--;
            }
        }
        #endregion

        /// <summary>
        /// Runs after data is bound: sets the row-count summary, hides column groups and refreshes
        /// command states.
        /// </summary>
        protected override void SetupGridView(DFDocSeekRstParams sp)
        {
            SetSummaries();
            HideColGroups();
            UpdateMenu();
        }
        /// <summary>
        /// The display refresh runs inside BeforeShowDoc/AfterShowDoc, so expansion and the active
        /// row are restored, and then the child band columns are aligned with the parent.
        /// </summary>
        protected override void PerformActionsAfterShowDocs()
        {
            UGDocsRowsRefresh(Infragistics.Win.UltraWinGrid.RefreshRow.RefreshDisplay);
            RefreshGridColumnsView();
        }
        /// <summary>
        /// The body is empty, so no columns are hidden for being empty in this grid.
        /// </summary>
        protected override void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys)
        {
        }

        /// <summary>
        /// The archive flag is ignored; this register opens every document the same way.
        /// </summary>
        protected override void SetCurPropsDoc(long cardCode, bool isArchive)
        {
            SetCurPropsDoc(cardCode);
        }
        /// <summary>
        /// Drops the previous props document, disposing its template only when it owns it, and
        /// opens the new one; a non-positive code leaves no document, and an open failure is
        /// swallowed, also leaving none.
        /// </summary>
        protected override void SetCurPropsDoc(long cardCode) { 
            IReps trg = MELVILIAEnvironment.GetObject<IReps>();
            if (_CurPropsDoc != null) {
                if (_CurPropsDoc.FTmpl != null && _CurPropsDoc.TemplateOwner)
                {
                    _CurPropsDoc.FTmpl.Dispose();
                }
                _CurPropsDoc = null;
            }
            if (cardCode <= 0) return;
            try
            {
                _CurPropsDoc = trg.OpenDocumentForProp(cardCode);
            }
            catch { }
        }

        /// <summary>
        /// For a live document, fills the action label and description and enables resending the
        /// receipt only for a sent, delivered, carried or LTR2 state when the sender is neither STS
        /// nor HelpDesk and a new receipt exists; for an archived document it sets the archive
        /// action and returns false.
        /// </summary>
        protected override bool PreparePossibleActions(RTFDocRoute route, MailAddrType sender)
        {
            if (!_PropsTabViewer.DocData.IsArchivedDoc)
            {
                try
                {
                    bool isReadOnly = !Client.Globals.PrivilegedUser &&
                        ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, (long)_CurPropsDoc.FormCode);
                    bool isChgTplAccess = SubSystemAccess.IsAccess(SubSystems.BankIncRst, SettingsType.TmplInDoc, false);
                    bool isRMAccess = SubSystemAccess.IsAccess(SubSystems.BankIncRst, SettingsType.AutoSaveRM, false);
                    // Label computation failures are swallowed, so the props panel keeps its
                    // earlier action text when they fail.
                    DocPropsHelper.SetDefaultActionLabels(_CurPropsDoc.FCardCode, (long)_CurPropsDoc.FormCode, _CurPropsDoc.FDocSendStt, _CurPropsDoc.FStatus,
                        EnableOperations.None, false, false, false,
                        false, true, _CurPropsDoc.FCardData.INTRASH == 1, 0, _CurPropsDoc.FCardData.MOVETYPE,
                        true, false, out string sCbxOperText, out string actLbl, out string actDescr);
                    _PropsTabViewer.SetActionContent(actLbl, actDescr);
                }
                catch { }
                bool sendKvtAgainEnabled = false;
                if (_CurPropsDoc.FDocSendStt == DocSendStt.DOCSENDSTT_SEND ||
                    _CurPropsDoc.FDocSendStt == DocSendStt.DOCSENDSTT_DELIVERED ||
                    _CurPropsDoc.FDocSendStt == DocSendStt.DOCSENDSTT_CARRIED ||
                    _CurPropsDoc.FDocSendStt == DocSendStt.SENDSTT_LTR2)
                {
                    switch (sender)
                    {
                        case MailAddrType.STS:
                        case MailAddrType.HelpDesk:
                            sendKvtAgainEnabled = false;
                            break;
                        default:
                            sendKvtAgainEnabled = ObjHelper.GetRTFs.CheckDocHasNewRcvKvt(_CurPropsDoc.FCardCode);
                            break;
                    }
                }
                _PropsTabViewer.SendKvtAgainEnabled = sendKvtAgainEnabled;
            }
            else
            {
                string actLbl = string.Empty;
                string actDescr = string.Empty;
                PossibleActionsPreparer.SetArchivesActionIfNeeded(_CurPropsDoc.FCardCode, ref actLbl, ref actDescr);
                _PropsTabViewer.SetActionContent(actDescr, actLbl);
                return false;
            }
            return true;
        }

        #region Documents Reactions

        /// <summary>
        /// Wraps the grid refresh in the show pair so expansion and the active document survive it.
        /// </summary>
        private void UGDocsRowsRefresh(RefreshRow action)
        {
            BeforeShowDoc();
            ugDocs.Rows.Refresh(action);
            AfterShowDoc();
        }

        private void UGDocsRowsRefresh(RefreshRow action, bool recursive)
        {
            BeforeShowDoc();
            ugDocs.Rows.Refresh(action, recursive);
            AfterShowDoc();
        }
        /// <summary>
        /// Prefers the active grid data row over the binding source's current item, so an active
        /// child row is used; returns false with zeroed outputs when there is no current item, it
        /// is not a DataRowView, or its CODE is null.
        /// </summary>
        private bool GetCurDocRecInfo(out long cardCode, out string charCode, out RTFDocRoute route, out MailAddrType sender)
        {
            cardCode = 0;
            charCode = null;
            route = RTFDocRoute.None;
            sender = MailAddrType.None;
            if (BSDocs.Current == null) return false;
            object o = ugDocs.ActiveRow != null && ugDocs.ActiveRow.IsDataRow ? ugDocs.ActiveRow.ListObject : BSDocs.Current;
            DataRowView drv = o as DataRowView;
            if (drv == null) return false;
            DataRow drow = drv.Row;
            if (drow.IsNull("CODE"))
                return false;
            cardCode = Convert.ToInt64(drow["CODE"]);
            charCode = drow["CHARCODE"].ToString();
            // A record without a ROUTE column or with a null value is treated as Manual; sender is
            // always None here.
            if (drow.Table.Columns.Contains("ROUTE") && drow["ROUTE"] != null && drow["ROUTE"] != DBNull.Value)
            {
                route = (RTFDocRoute)Convert.ToInt16(drow["ROUTE"]);
            }
            else
            {
                route = RTFDocRoute.Manual;
            }
            sender = MailAddrType.None;
            return true;
        }
        /// <summary>
        /// Same lookup as the private overload, adding fixed values: isCard true, isArchive false
        /// and idOrg the resolved firm, set even when false is returned.
        /// </summary>
        protected override bool GetCurDocRecInfo(out bool isCard, out long cardCode, out string charCode, out RTFDocRoute route,
            out bool isArchive, out MailAddrType sender, out long idOrg)
        {
            isCard = true;
            cardCode = 0;
            charCode = null;
            route = RTFDocRoute.None;
            isArchive = false;
            sender = MailAddrType.None;
            idOrg = Client.Globals.CurrentFirmResolved;
            if (BSDocs.Current == null) return false;
            object o = ugDocs.ActiveRow != null && ugDocs.ActiveRow.IsDataRow ? ugDocs.ActiveRow.ListObject : BSDocs.Current;
            DataRowView drv = o as DataRowView;
            if (drv == null) return false;
            DataRow drow = drv.Row;
            if (drow.IsNull("CODE"))
                return false;
            isCard = true;
            cardCode = Convert.ToInt64(drow["CODE"]);
            charCode = drow["CHARCODE"].ToString();
            if (drow.Table.Columns.Contains("ROUTE") && drow["ROUTE"] != null && drow["ROUTE"] != DBNull.Value)
            {
                route = (RTFDocRoute)Convert.ToInt16(drow["ROUTE"]);
            }
            else
            {
                route = RTFDocRoute.Manual;
            }
            isArchive = false;
            sender = MailAddrType.None;
            return true;
        }

        /// <summary>
        /// Records the opened code so AfterShowDoc can reselect it after a reload; only the card
        /// code is used to open the editor.
        /// </summary>
        protected override IUCDocEdit OpenDocView(long CardCode, bool isNakl, bool isNew, string charCode, RTFDocRoute route, long idOrg)
        {
            _PrevOpenedCardCode = CardCode;
            return DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(CardCode, false), SubSystems.BankIncRst);
        }

        /// <summary>
        /// Picks the row the same way as GetCurDocRecInfo and returns null when there is none or
        /// its CODE is DBNull.
        /// </summary>
        protected override PDRstUtils.DocInfo GetCurDocInfo()
        {
            if (BSDocs.Current == null) return null;
            object o = ugDocs.ActiveRow != null && ugDocs.ActiveRow.IsDataRow ? ugDocs.ActiveRow.ListObject : BSDocs.Current;
            DataRowView drv = o as DataRowView;
            if (drv == null) return null;
            DataRow drow = drv.Row;
            if (drow["CODE"] == DBNull.Value) return null;
            return GetDocInfo(drow);
        }
        /// <summary>
        /// Builds the document info from SENDSTT, CODE and FCODE; STATUS is copied only when the
        /// column exists, with null or DBNull stored as 0.
        /// </summary>
        protected override PDRstUtils.DocInfo GetDocInfo(DataRow rw)
        {
            PDRstUtils.DocInfo res = new PDRstUtils.DocInfo(rw["SENDSTT"], null, null, null, 2)
            {
                CardCode = Convert.ToInt64(rw["CODE"]),
                FormCode = Convert.ToInt64(rw["FCODE"]),
                SDocType = 10200
            };
            if (rw.Table.Columns.Contains(STATUS))
            {
                object o = rw[STATUS];
                res.Status = o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
            }
            return res;
        }

        protected override void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
        {
            // _LockRebuildProps keeps the refresh below from re-entering this handler while it
            // runs.
            if (_LockRebuildProps > 0) return;
            try
            {
                _LockRebuildProps++;
                // Once the viewer reports every item read, the previous row is refreshed and the
                // grid redrawn so read marks show, and the flag is reset so this runs once.
                if (_PropsTabViewer.AllItemsHaveRead)
                {
                    if (_PrevRow != null)
                        RefreshRecord(_PrevRow);
                    _PropsTabViewer.AllItemsHaveRead = false;
                    UGDocsRowsRefresh(Infragistics.Win.UltraWinGrid.RefreshRow.RefreshDisplay);
                }
            }
            finally
            {
                _LockRebuildProps--;
            }
        }

        /// <summary>
        /// "Open" goes to edit_Execute; every other name is parsed as a DocActions value, where an
        /// unknown name throws, checked for blocking except SetPrepared, run, and then followed by
        /// a full reload for deletes or a view refresh otherwise.
        /// </summary>
        protected override void PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            if (e.Name == "Open")
            {
                e.Perfomed = true;
                edit_Execute(null);
            }
            else
            {
                // _RefreshTryingLock is held for the whole action and released in finally,
                // including the early return for a blocked document.
                _RefreshTryingLock++;
                try
                {
                    DocActions act = (DocActions)Enum.Parse(typeof(DocActions), e.Name);
                    List<BlockedDocInfo> blockingList = new List<BlockedDocInfo>();
                    // DOCNAME is optional; without the column the blocking check gets a null name.
                    string docName = CurRow.Table.Columns.Contains("DOCNAME") ? CurRow["DOCNAME"].ToString() : null;

                    if (act != DocActions.SetPrepared && PDRstUtils.CheckForBlocking(Convert.ToInt64(CurRow["CODE"]), null, docName, e.Name, ref blockingList, true))
                        return;

                    ProcessAction(act);
                    if (e.Name == DocActions.Delete.ToString() || e.Name == DocActions.DeleteFromTrash.ToString())
                        ShowDocs();
                    else
                    {
                        RefreshView();
                        UpdateMenu();
                    }
                }
                finally
                {
                    _RefreshTryingLock--;
                }
            }
        }

        /// <summary>
        /// DOCSTT_ORIGINAL here means the new state is derived from the action; deleting from
        /// signing is not queried and no forced no-sign state is applied.
        /// </summary>
        private void ProcessAction(DocActions action)
        {
            ProcessAction(action, DocState.DOCSTT_ORIGINAL, false, false);
        }
        /// <summary>
        /// A state other than DOCSTT_ORIGINAL is applied directly; otherwise Sign/SignOther map to
        /// accepted and SetPrepared to prepared, and every other action is dispatched to its
        /// command handler and returns; e.g. Sign reaches SetDocSigned below.
        /// </summary>
        private void ProcessAction(DocActions action, DocState setNewStForSign, bool queryDeleteFromDocSign = true, bool forseSetNoSignState = false)
        {

            if (_CurPropsDoc == null) return;
            IReps trg = ObjHelper.GetReps;
            DocState newState;
            if (setNewStForSign != DocState.DOCSTT_ORIGINAL)
            {
                newState = setNewStForSign;
            }
            else
            {
                switch (action)
                {
                    case DocActions.Sign:
                    case DocActions.SignOther:
                        newState = DocState.DOCSTT_ACCEPTED;
                        break;
                    case DocActions.SetPrepared:
                        newState = DocState.DOCSTT_PREPARED;
                        break;
                    case DocActions.SendReestr:
                    case DocActions.ReceiveReestr:
                        send_reestr_Execute(null);
                        return;
                    case DocActions.Check:
                        check_doc_Execute(null);
                        return;
                    case DocActions.Delete:
                        del_Execute(null);
                        return;
                    case DocActions.RestoreFromTrash:
                        restore_from_trash_Execute(null);
                        return;
                    case DocActions.SaveCryptedDoc:
                        save_crypt_doc_Execute(null);
                        return;
                    case DocActions.CheckReceived:
                        ZvitClientInterface.Utils.GetMailer().Receive(false);
                        return;
                    default:
                        return;
                }
            }
            long oldCode = _CurPropsDoc.FCardCode;
            // The document is opened again for writing and wrapped in an editor control only to
            // apply the state change.
            using (ZDocumentImplData newDoc = trg.OpenDocument(oldCode, true))
            {
                if (newDoc == null) return;
                try
                {
                    using (UCDocMain2 uc = new UCDocMain2(newDoc, GetSubSystem(), DocOpenMode.DocumentReadWrite))
                    {
                        switch (newState)
                        {
                            case DocState.DOCSTT_PREPARED:
                                uc.CurDoc.SetDocPreparedEx(queryDeleteFromDocSign, forseSetNoSignState);
                                break;
                            case DocState.DOCSTT_ACCEPTED:
                                uc.CurDoc.SetDocSigned();
                                break;
                            default:
                                break;
                        }
                    }
                }
                finally
                {
                    // Under the network realization the client releases its hold on the document
                    // resource before closing, so the card is not left locked.
                    if (newDoc != null && ResourceLifeTimeManager.IsNetRealization && ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(newDoc.DocResourceID))
                    {
                        ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(newDoc.DocResourceID);
                    }
                    trg.CloseDocument(newDoc.FCardCode);
                    // After closing, the server's send state is reread and saved to the pack's
                    // child documents so they match the parent.
                    int sendStt = trg.GetDocSendStt(oldCode);
                    trg.SavePackChildDocSTT(oldCode, (DocSendStt)sendStt);
                }
                // The view is refreshed only when the state change and cleanup did not throw.
                RefreshView();
            }
        }
        #endregion
        #region Toolbars
        /// <summary>
        /// Copies the selected cards into the month period starting on the first day of the current
        /// month, opens the copy for editing and reselects it after reload; a copy error is shown
        /// with its base exception's message.
        /// </summary>
        private void copy_Execute(ToolBase tool)
        {
            List<long> card_code_list = new List<long>();
            foreach (UltraGridRow irow in GridController.GetSelectedRows(ugDocs, false))
            {
                if (irow.Cells != null)
                {
                    object irow_code_obj = irow.Cells["CODE"].Value;
                    if (irow_code_obj != null && irow_code_obj != DBNull.Value)
                    {
                        card_code_list.Add(Convert.ToInt64(irow_code_obj));
                    }
                }
            }
            if (card_code_list.Count < 1) return;
            ZDocumentImplData doc_data_res = null;
            Exception copyError = null;
            // The lambda only stores its result or exception in locals, which are read after the
            // call returns.
            ZvitClientInterface.Utils.RunInThread(() =>
            {
                try
                {
                    doc_data_res = FormSelectCopyPeriod.CopyDocument(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), ZvitInterface.EPeriodType.Month, card_code_list, new List<ZvitInterface.EPeriodType>() { ZvitInterface.EPeriodType.Month }, false);
                }
                catch (Exception ex) { copyError = ex; }
            });
            if (copyError != null)
                MsgBox.Show(copyError.GetBaseException().Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (doc_data_res != null)
            {
                long copiedCardCode = doc_data_res.FCardCode;
                // The copy's returned data is disposed and the card is opened again by code for
                // the editor.
                doc_data_res.Dispose();
                doc_data_res = null;
                UCDocMain2.OpenDocView(ObjHelper.GetReps.OpenDocument(copiedCardCode, false), SubSystems.BankIncRst);
                UGDocsRowsRefresh(RefreshRow.RefreshDisplay, true);
                _PrevOpenedCardCode = copiedCardCode;
                _DelayUpdating = true;
            }
        }
        /// <summary>
        /// Creates a document of the given form as a child of the active row's card in the current
        /// period; for three form codes it fills fields from the parent before opening the editor,
        /// and for others it reloads first and then opens the new card.
        /// </summary>
        private void addlinkdoc(int formCode)
        {
            Application.DoEvents();

            var perDate = _PerCombos.PerDate;
            var perType = _PerCombos.PerType;

            // Если idparent <= 0 - то создастся под страницы
            long cardCode;
            // The active row must be a row with a CODE; its card becomes the parent of the new
            // document.
            long idParent = Convert.ToInt64(ugDocs.ActiveRow.Cells["CODE"].Value);
            DocCrtParam dp = new DocCrtParam
            {
                CrtUserId = Client.Globals.UserID,
                FormCode = formCode,
                IDOrg = Client.Globals.CurrentFirm,
                ModUserId = Client.Globals.UserID,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                PerType = perType,
                PerDate = perDate,
                IDParent = idParent
            };

            cardCode = ObjHelper.GetReps.CreateDocument(dp);

            // Copies PNUM, CRDATE, A1, BANKPAY and DRAH from the parent into N1, N2, N3, N9 and
            // N10; the file name is "@G" plus the parent name from its third character, e.g.
            // "ABCDEF" gives "@GCDEF", when the name is longer than 4 characters.
            if(formCode == 18968)
            {
                var parentData = ObjHelper.GetReps.OpenDocument(idParent, false);
                var parentDoc = parentData.GetDocumentInstance();
                var parentName = parentDoc.GetValue("C_DOC_FNAME")?.ToString();
                var doc = ObjHelper.GetReps.OpenDocument(cardCode, false);
                var document = doc.GetDocumentInstance();
                document.SetValue("N1", parentDoc.GetValue("PNUM"));
                document.SetValue("N2", parentDoc.GetValue("CRDATE"));
                document.SetValue("N3", parentDoc.GetValue("A1"));
                document.SetValue("N9", parentDoc.GetValue("BANKPAY"));
                document.SetValue("N10", parentDoc.GetValue("DRAH"));
                if(!string.IsNullOrEmpty(parentName) && parentName.Length > 4)
                    document.SetValue("C_DOC_FNAME", "@G" + parentName?.Substring(2));
                // The parent is closed and disposed; the new document is handed to the editor
                // without a reload here.
                ObjHelper.GetReps.CloseDocument(idParent);
                parentData.Dispose();
                DocManager.OpenDocView(doc, GetSubSystem());
            }
            else if(formCode == 18969)
            {
                var parentData = ObjHelper.GetReps.OpenDocument(idParent, false);
                var parentDoc = parentData.GetDocumentInstance();
                var parentName = parentDoc.GetValue("C_DOC_FNAME")?.ToString();
                var doc = ObjHelper.GetReps.OpenDocument(cardCode, false);
                var document = doc.GetDocumentInstance();
                document.SetValue("N1", parentDoc.GetValue("PNUM"));
                document.SetValue("N2", parentDoc.GetValue("CRDATE"));
                document.SetValue("N6", parentDoc.GetValue("N8"));
                document.SetValue("N7", parentDoc.GetValue("N6"));
                if(!string.IsNullOrEmpty(parentName) && parentName.Length > 4)
                    document.SetValue("C_DOC_FNAME", "@Z" + parentName?.Substring(2));
                ObjHelper.GetReps.CloseDocument(idParent);
                parentData.Dispose();
                DocManager.OpenDocView(doc, GetSubSystem());
            }
            else if (formCode == 18978)
            {
                var parentDoc = ObjHelper.GetReps.OpenDocument(idParent, false);
                var parentName = parentDoc.GetDocumentInstance().GetValue("C_DOC_FNAME")?.ToString();
                var doc = ObjHelper.GetReps.OpenDocument(cardCode, false);
                var document = doc.GetDocumentInstance();
                document.SetValue("N1", parentDoc?.FTmpl?.FTmplData?.CHARCODE);
                document.SetValue("N3", parentName);
                if (!string.IsNullOrEmpty(parentName) && parentName.Length > 4)
                {
                    document.SetValue("N2", parentName?.Substring(1, 1));
                    document.SetValue("C_DOC_FNAME", parentName?.Substring(0, 2) + 1 + parentName?.Substring(3));
                }
                // N6 and N7 take the date part and the HH:mm:ss time of the parent's creation
                // date.
                document.SetValue("N6", parentDoc?.FCardData?.CRTDATE.Date);
                document.SetValue("N7", parentDoc?.FCardData?.CRTDATE.ToString("HH:mm:ss"));
                ObjHelper.GetReps.CloseDocument(idParent);
                parentDoc.Dispose();
                DocManager.OpenDocView(doc, GetSubSystem());
            }
            else
            {
                // Other forms reload and redraw first so the new card is in the grid, and remember
                // its code for reselection before the editor opens.
                ShowDocs();
                UGDocsRowsRefresh(RefreshRow.RefreshDisplay, true);

                _PrevOpenedCardCode = cardCode;
                _DelayUpdating = true;
                DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(cardCode, false), GetSubSystem());

            }
        }

        /// <summary>
        /// Each of these three commands passes one fixed form code; UpdateMenu enables them by the
        /// props document's group code.
        /// </summary>
        public void addJ1620101_Execute(ToolBase tool)
        {
            addlinkdoc(18968);
        }
        public void addJ1620201_Execute(ToolBase tool)
        {
            addlinkdoc(18969);
        }
        public void addJ1620301_Execute(ToolBase tool)
        {
            addlinkdoc(18978);
        }
        /// <summary>
        /// Sends, in one call, every selected document that is not blocked, with a selected
        /// group-by row contributing its first data row; the wait form is hidden in finally and the
        /// grid reloads afterwards.
        /// </summary>
        public void send_reestr_Execute(ToolBase tool)
        {
            UltraGridRow[] rows = GridController.GetSelectedRows(ugDocs, false);
            if (rows == null || rows.Length == 0) return;

            object waitform = null;
            try
            {
                List<long> lstDoc = new List<long>();
                List<string> blockingList = new List<string>();
                waitform = Client.Globals.MainWindow.ShowWait("Відправка документів...");
                (waitform as UserControl).Refresh();

                foreach (UltraGridRow rw in rows)
                {
                    // GetFirstGroupChildRow turns a group-by row into its first data row and
                    // returns null for filter rows.
                    UltraGridRow parentSelectedRow = GetFirstGroupChildRow(rw);
                    if (parentSelectedRow != null)
                    {
                        object itm = parentSelectedRow.Cells["CODE"].Value;
                        if (itm != null && itm != DBNull.Value)
                        {
                            long cd = Convert.ToInt64(itm);
                            if (!IsDocBlocked(cd, out string s, out string s2))
                            {
                                lstDoc.Add(cd);
                            }
                        }
                    }
                }
                ShowBlockingListMsg(EAccessTypeMess.DocumentSend, blockingList);

                DocManager.SendDocumentList(lstDoc, SubSystems.BankIncRst);
            }
            finally
            {
                if (waitform != null) Client.Globals.MainWindow.HideWait(waitform);
            }
            ShowDocs();
            UGDocsRowsRefresh(RefreshRow.RefreshDisplay, true);
            _DelayUpdating = true;
        }

        /// <summary>
        /// Saves the selected unblocked documents in encrypted form; wrapper exceptions are
        /// unwrapped before the typed handlers, and an export error with code 10 is rethrown.
        /// </summary>
        public void save_crypt_doc_Execute(ToolBase tool)
        {
            var rows = GridController.GetSelectedRows(ugDocs, false);
            if (rows == null || rows.Length == 0) return;

            List<long> lstDoc = new List<long>();
            List<string> blockingList = new List<string>();
            foreach (UltraGridRow rw in rows)
            {
                UltraGridRow parentSelectedRow = GetFirstGroupChildRow(rw);
                if (parentSelectedRow != null)
                {
                    object itm = parentSelectedRow.Cells["CODE"].Value;
                    long cd = 0;

                    if (itm != null && itm != DBNull.Value)
                    {
                        cd = Convert.ToInt64(itm);
                        if (!IsDocBlocked(cd, out string s, out string s2))
                        {
                            lstDoc.Add(cd);
                        }
                    }
                }
            }
            ShowBlockingListMsg(EAccessTypeMess.DocumentEncript, blockingList);
            if (lstDoc.Count > 0)
            {
                try
                {
                    try
                    {
                        DocManager.SaveCryptedDoc(lstDoc, SubSystems.BankIncRst, null);
                    }
                    catch (Exception e)
                    {
                        // Rethrows the exception two levels down when there is one, otherwise the
                        // original; e.g. a wrapper around a wrapper around an export error reaches
                        // the ExportZDocXMlException handler.
                        throw e?.InnerException?.InnerException ?? e;
                    }
                }
                catch (ExportZDocXMlException exc)
                {
                    if (exc.ExportErrorCode == 10) throw exc;
                    // Other export errors show a message and return without reloading, while the
                    // general handler below shows the message and still reloads.
                    MsgBox.Show(exc.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (Exception exc)
                {
                    MsgBox.Show(exc.Message);
                }
                ShowDocs();
                UGDocsRowsRefresh(RefreshRow.RefreshDisplay, true);
                _DelayUpdating = true;
            }
        }
        /// <summary>
        /// Get first not group row. Get first group row if is only one group level and get childest row from before.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private UltraGridRow GetFirstGroupChildRow(UltraGridRow row)
        {
            // Descends through the first row of each nested group-by level, e.g. group A then
            // group B leads to the first data row under them; null comes back for the filter row
            // or a group row it cannot descend from.
            while (row != null && row.IsGroupByRow && row.ChildBands != null)
            {
                row = row.ChildBands.FirstRow;
            }

            if (row == null || row.IsGroupByRow || row.IsFilterRow) return null;

            return row;
        }

        /// <summary>
        /// Outside the network realization nothing counts as blocked; otherwise a document is
        /// blocked when it has a resource id that this client does not hold and the server knows
        /// which user holds it, whose login and computer name are returned.
        /// </summary>
        private bool IsDocBlocked(long CardCode, out string UserName, out string CompName)
        {
            UserName = CompName = null;

            if (!ResourceLifeTimeManager.IsNetRealization)
                return false;

            UserInfo ui = null;
            Guid g = ObjHelper.GetBlockedResource.GetDocResourceID(CardCode);

            bool isBlocked = g != Guid.Empty;
            if (isBlocked)
            {
                isBlocked = !ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(g);
                ui = ObjHelper.GetBlockedResource.GetUserInfo(g);
                // With no user info the document is treated as free even though a resource id
                // exists.
                if (ui == null) isBlocked = false;
                else
                {
                    UserName = ui.userLogin;
                    CompName = ui.computerName;
                }
            }

            return isBlocked;
        }
        /// <summary>
        /// Entries containing a comma are split into three parts for the user-and-computer
        /// template, e.g. "Doc1,user,host", and other entries use the one-argument template;
        /// messages are separated by blank lines and shown together in one box.
        /// </summary>
        private void ShowBlockingListMsg(EAccessTypeMess typeMess, List<string> blockingList)
        {
            if (blockingList == null || blockingList.Count == 0) return;
            StringBuilder msgBlocking = new StringBuilder();
            foreach (var s in blockingList)
            {
                var arr = new string[3];
                bool hasUserAndComputer = false;
                if (s.Contains(","))
                {
                    hasUserAndComputer = true;
                    arr = s.Split(',');
                }
                switch (typeMess)
                {
                    case EAccessTypeMess.DocumentSend:
                        msgBlocking.Append(hasUserAndComputer ? string.Format(GalsaRix.DocUserBlockedMsg1, arr[0], arr[1], arr[2]) : string.Format(GalsaRix.DocBlockedMsg1, s));
                        break;
                    case EAccessTypeMess.DocumentEncript:
                        msgBlocking.Append(hasUserAndComputer ? string.Format(GalsaRix.DocUserBlockedMsg2, arr[0], arr[1], arr[2]) : string.Format(GalsaRix.DocBlockedMsg2, s));
                        break;
                    case EAccessTypeMess.DocumentProp:
                        msgBlocking.Append(hasUserAndComputer ? string.Format(GalsaRix.DocUserBlockedMsg6, arr[0], arr[1], arr[2]) : string.Format(GalsaRix.DocBlockedMsg6, s));
                        break;
                }
                msgBlocking.Append("\r\n\r\n");
            }
            MsgBox.Show(msgBlocking.ToString(), MessageBoxIcon.Error);
        }
        /// <summary>
        /// Opens the form selector seeded with the current period, which may be changed there;
        /// cancelling or a form code below 1 stops, otherwise the document is created, the grid
        /// reloaded and the new card opened and remembered for reselection.
        /// </summary>
        public void add_Execute(ToolBase t)
        {
            DateTime perDate = _PerCombos.PerDate;
            ZvitInterface.EPeriodType perType = _PerCombos.PerType;
            if (!FormSelectReportEx.Run(out long formCode, ref perType, ref perDate)) return;
            if (formCode < 1) return;
            long cardCode;
            DocCrtParam dp = new DocCrtParam()
            {
                CrtUserId = Client.Globals.UserID,
                FormCode = formCode,
                IDOrg = Client.Globals.CurrentFirm,
                ModUserId = Client.Globals.UserID,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                PerType = perType,
                PerDate = perDate
            };

            cardCode = ObjHelper.GetReps.CreateDocument(dp);
            ShowDocs();
            UGDocsRowsRefresh(RefreshRow.RefreshDisplay, true);

            _PrevOpenedCardCode = cardCode;
            _DelayUpdating = true;
            UCDocMain2.OpenDocView(ObjHelper.GetReps.OpenDocument(cardCode, false), SubSystems.BankIncRst);
        }

        /// <summary>
        /// Returns the cell value, or null for DBNull, null or a column that does not exist, since
        /// the lookup exception is swallowed.
        /// </summary>
        private object GetCelValue(CellsCollection cels, string colNm)
        {
            try
            {
                if (cels[colNm].Value != DBNull.Value && cels[colNm].Value != null) return cels[colNm].Value;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Opens the current record's document when its CHARCODE is not empty, guarded by
        /// _CrateLock against re-entry; the current item must be a DataRowView, and the grid
        /// redraws afterwards.
        /// </summary>
        public void edit_Execute(ToolBase t)
        {
            if (_CrateLock) return;
            if (BSDocs.Current == null) return;
            if (!((ugDocs.ActiveRow != null && ugDocs.ActiveRow.IsDataRow ? ugDocs.ActiveRow.ListObject : BSDocs.Current) is DataRowView)) return;
            long curCardCode;
            string curCharCode;
            RTFDocRoute curCardFlagsRoute;
            MailAddrType curSender;
            object waitform = null;
            try
            {
                waitform = Client.Globals.MainWindow.ShowWait("Зачекайте...");
                Cursor = Cursors.WaitCursor;
                (waitform as UserControl).Refresh();
                _CrateLock = true;
                if (GetCurDocRecInfo(out curCardCode, out curCharCode, out curCardFlagsRoute, out curSender))
                {
                    if (!string.IsNullOrEmpty(curCharCode))
                        OpenDocView(curCardCode, true, false, curCharCode, curCardFlagsRoute, Client.Globals.CurrentFirm);
                }
                UGDocsRowsRefresh(RefreshRow.RefreshDisplay, true);
            }
            finally
            {
                _CrateLock = false;
                Cursor = Cursors.Default;
                Client.Globals.MainWindow.HideWait(waitform);
            }
        }

        /// <summary>
        /// After confirmation, documents outside the trash are moved to it and their parent links
        /// cleared; inside the trash they are deleted for good only in the listed send states, and
        /// others get an error message each.
        /// </summary>
        public void del_Execute(ToolBase t)
        {
            UltraGridRow[] rows = GridController.GetSelectedRows(ugDocs, false);

            if (rows == null || rows.Length < 1)
                return;

            StringBuilder msg = new StringBuilder();

            msg.Append(rows.Length > 1 ? GalsaRix.DelSomeQry : GalsaRix.DelQuery);

            DialogResult rs = MsgBox.Show(msg.ToString(), Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (rs != DialogResult.Yes) return;
            bool isInTrash = CurNav?.InTrash ?? false;

            try
            {
                foreach (UltraGridRow gridrow in rows)
                {
                    long cardcode = 0;
                    if (gridrow.Cells != null)
                    {
                        object itm = gridrow.Cells["CODE"].Value;
                        if (itm != null && itm != DBNull.Value)
                        {
                            cardcode = Convert.ToInt64(itm);
                        }
                    }
                    if (cardcode != 0)
                    {
                        try
                        {
                            if (!isInTrash)
                            {
                                ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, cardcode, true, true);
                                // The two SetIdParent calls pass null for this card so it no
                                // longer takes part in parent/child links once in the trash.
                                ObjHelper.GetReps.SetIdParentByCardCode(cardcode, null);
                                ObjHelper.GetReps.SetIdParentByIdParent(cardcode, null);
                            }
                            else
                            {
                                DocSendStt sendState = (DocSendStt)ObjHelper.GetReps.GetDocSendStt(cardcode);
                                switch (sendState)
                                {
                                    case DocSendStt.SENDSTT_BASE:
                                    case DocSendStt.SENDSTT_ERROR:
                                    case DocSendStt.SENDSTT_LETTER_ERR:
                                    case DocSendStt.DOCSENDSTT_PROVIDE:
                                    case DocSendStt.DOCSENDSTT_ANSWER:
                                        ObjHelper.GetReps.DeleteDocument(cardcode);
                                        break;
                                    default:
                                        MsgBox.Show("Заборонено видалення поданих та зданих звітів!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            // Rethrowing the base exception lets a wrapped DocOperationException
                            // reach the handler below, which shows it and stops the loop; other
                            // exceptions skip the reload.
                            throw exc.GetBaseException();
                        }
                    }
                }
            }
            catch (DocOperationException exc)
            {
                MsgBox.Show(exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ShowDocs();
            UGDocsRowsRefresh(RefreshRow.RefreshDisplay, true);
        }

        /// <summary>
        /// Uses this class's GetSelectedRows, which also picks selected child rows, and clears the
        /// trash flag of each row with a CODE; nothing reloads when no rows qualify.
        /// </summary>
        private void restore_from_trash_Execute(ToolBase tool)
        {
            List<UltraGridRow> gridrows = GetSelectedRows(ugDocs);
            if (gridrows == null) return;

            if (gridrows.Count > 0)
            {
                IReps trg = MELVILIAEnvironment.GetObject<IReps>();
                foreach (UltraGridRow row in gridrows)
                {
                    object curId = (row.ListObject as DataRowView).Row["CODE"];
                    if (curId != DBNull.Value)
                    {
                        long cd = Convert.ToInt64(curId);
                        trg.SaveInTrashStatus(Client.Globals.UserID, cd, true, false);
                    }
                }
                ShowDocs();
                UGDocsRowsRefresh(RefreshRow.RefreshDisplay, true);
            }
        }

        /// <summary>
        /// Opens the props document, lets the user set test parameters, fills the document and
        /// opens its editor; on error or cancel the document is closed again. UpdateMenu enables
        /// this command only when a props document is loaded.
        /// </summary>
        public void fill_doc_test_data_Execute(ToolBase t)
        {
            var zdoc = ObjHelper.GetReps.OpenDocument(_CurPropsDoc.FCardCode, false);
            var curDoc = zdoc.GetDocumentInstance();
            if (FormFillDocTestData.OpenFormInputTestData(out FormFillDocTestData.FillDocTestParams prm))
            {
                object waitform = null;
                try
                {
                    waitform = Client.Globals.MainWindow.ShowWait("Зачекайте, виконується заповнення документа...");
                    Cursor = Cursors.WaitCursor;
                    (waitform as UserControl).Refresh();
                    _CrateLock = true;
                    FormFillDocTestData.FillDocTestValues(curDoc, prm);

                    // The editor takes over the filled document, so it is neither closed nor
                    // disposed on success.
                    DocManager.OpenDocView(zdoc, GetSubSystem());
                }
                catch (Exception exc)
                {
                    Logger.LogException("fill_doc_test_data_Execute", exc);
                    ObjHelper.GetReps.CloseDocument(_CurPropsDoc.FCardCode);
                }
                finally
                {
                    _CrateLock = false;
                    Cursor = Cursors.Default;
                    Client.Globals.MainWindow.HideWait(waitform);
                }
            }
            else
            {
                ObjHelper.GetReps.CloseDocument(_CurPropsDoc.FCardCode);
                zdoc.Dispose();
            }
        }

        #endregion

        #region Обработчики событий на форме.

        private void bntShowDocs_Click(object sender, EventArgs e)
        {
            ShowDocs();
        }

        /// <summary>
        /// Double clicks in the filter row are ignored so editing a filter cell does not open a
        /// document.
        /// </summary>
        protected override void UGDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.IsFilterRowCell) return;
            edit_Execute(null);
        }

        private void cbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guarded by _LockRefresh so setup code can change the month or year without
            // reloading.
            if (_LockRefresh > 0) return;
            RefreshRst(false);
        }

        private void cbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LockRefresh > 0) return;
            RefreshRst(false);
        }

        protected override void UGDocs_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored while the filter row is visible, so Enter in a filter cell does not
            // open a document.
            if (!ugDocs.Rows.FilterRow.Hidden)
                return;
            // Enter
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                long curCardCode;
                string curCharCode;
                RTFDocRoute curCardFlagsRoute;
                MailAddrType curSender;
                if (GetCurDocRecInfo(out curCardCode, out curCharCode, out curCardFlagsRoute, out curSender))
                {
                    if (!string.IsNullOrEmpty(curCharCode))
                        OpenDocView(curCardCode, true, false, curCharCode, curCardFlagsRoute, Client.Globals.CurrentFirm);
                }
            }
            else
            // Ctrl-A
            if (e.KeyCode == Keys.A && e.Control)
            {
                // Ctrl+A restarts the delay timer the same way a cell selection does, so the
                // selection update runs once after it.
                _DelayTimer.Enabled = false;
                _DelayTimer.Enabled = true;
            }
        }

        public override SubSystems GetSubSystem()
        {
            return SubSystems.BankIncRst;
        }

        /// <summary>
        /// When the props panel is shown but pushed above the top, its height is fitted to the
        /// space under the grid minus 80; e.g. panel 626 and grid bottom 400 give 146, and a
        /// non-positive result changes nothing.
        /// </summary>
        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            if (_PropsTabViewer != null && _PropsTabViewer.PropsVisible && pnlProps.Top < 0)
            {
                int h = panel2.Height - ugDocs.Bottom - 80;
                if (h > 0)
                    pnlProps.Height = h;
            }
        }

        #endregion

        #region Public
        /// <summary>
        /// Reads only the binding source's current main-table row, not an active child row;
        /// PropsTabViewer_Action uses it for CODE and DOCNAME.
        /// </summary>
        public DataRow CurRow
        {
            get
            {
                DataRowView dr = BSDocs.Current as DataRowView;
                if (dr != null) return dr.Row;
                else return null;
            }
        }

        /// <summary>
        /// Свойство - период считается документом (корректирующий или обычный,возможна автоподстановка)
        /// </summary>
        public DateTime _PerDate { get; private set; }
        #endregion

        #region Implementation
        /// <summary>
        /// Name of the main table returned by the row query; the binding source and the relation
        /// below use it.
        /// </summary>
        protected override string MainTableName { get { return "query"; } }

        protected override void SetupBindingSource()
        {
            bsDocs.DataMember = MainTableName;
        }

        /// <summary>
        /// Adds relation "R" from the main table's CODE to the extraction table's IDPARENT so the
        /// grid gets child band 1; LoadDocThread adds the same relation with different letter case,
        /// which DataSet lookups accept when names are unique.
        /// </summary>
        protected override object GetDefDataSource()
        {
            object res = base.GetDefDataSource();
            DataSet ds = (DataSet)res;
            //Entity
            ds.Relations.Add("R", ds.Tables[MainTableName].Columns["CODE"], ds.Tables["extraction"].Columns["IDPARENT"]);
            return res;
        }

        #endregion

        /// <summary>
        /// Static, so every instance starts its combos from the first day of the current month with
        /// a month period.
        /// </summary>
        static protected DateTime _PrevPerDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        static protected ZvitInterface.EPeriodType _PrevPerType = ZvitInterface.EPeriodType.Month;
        #region ! Code Temporary

        /// <summary>
        /// Firm for which AccessSettings was last loaded; 0 forces a load on the first read.
        /// </summary>
        static long _IdOrg = 0;

        /// <summary>
        /// Keeps child band 1 in step with the parent band: headers hidden, groups and column
        /// positions matched, and widths copied with the first matched column reduced by the
        /// child's indent; the move and resize handlers are detached meanwhile, since the changes
        /// here would fire them again.
        /// </summary>
        private void RefreshGridColumnsView()
        {
            if (_GridController == null) return;
            try
            {
                ugDocs.AfterColPosChanged -= ugDocs_AfterColPosChanged;
                ugDocs.AfterGroupPosChanged -= ugDocs_AfterGroupPosChanged;
                ugDocs.AfterColRegionSize -= ugDocs_AfterColRegionSize;
                ugDocs.BeginUpdate();
                UltraGridBand parentBand = ugDocs.DisplayLayout.Bands[0];
                // Band 1 exists only while the "R" relation is in the data source.
                UltraGridBand childBand = ugDocs.DisplayLayout.Bands[1];
                childBand.ColHeadersVisible = false;
                childBand.GroupHeadersVisible = false;
                for (int i = 0; i < parentBand.Groups.Count; i++)
                {
                    string groupKey = parentBand.Groups[i].Key;
                    if (childBand.Groups.Exists(groupKey) && childBand.Groups[groupKey].Header.VisiblePosition != parentBand.Groups[groupKey].Header.VisiblePosition)
                        childBand.Groups[groupKey].Header.VisiblePosition = parentBand.Groups[groupKey].Header.VisiblePosition;
                }
                int position = 0;
                UltraGridColumn firstCol = parentBand.GetFirstVisibleCol(ugDocs.ActiveColScrollRegion, false);
                bool isFirst = true;
                for (UltraGridColumn col = firstCol; col != null; col = col.GetRelatedVisibleColumn(VisibleRelation.Next))
                {
                    string colKey = col.Key;
                    if (childBand.Columns.Exists(colKey))
                    {
                        UltraGridColumn childCol = childBand.Columns[colKey];
                        if (col.Group != null && childCol.Group != null && childCol.Group.Key != col.Group.Key)
                        {
                            foreach (UltraGridGroup grp in childBand.Groups)
                            {
                                if (grp.Key == col.Group.Key)
                                {
                                    grp.Columns.Add(childCol);
                                    break;
                                }
                            }
                        }
                        if (childCol.Header.VisiblePosition != position)
                            childCol.Header.VisiblePosition = position;
                        int width = col.Width;
                        if (isFirst)
                        {
                            // The indent is the pre-row area minus the row-cell area of the child
                            // band; e.g. a first column 120 wide with indent 20 gives 100, and if
                            // only the next 80-wide column matches, 120+80-20 gives 180.
                            int indent = childBand.GetExtent(BandOrigin.PreRowArea) - childBand.GetExtent(BandOrigin.RowCellArea);
                            if (col.Key.ToUpper() == firstCol.Key.ToUpper())
                                width = col.Width - indent;
                            else
                                width = firstCol.Width + col.Width - indent;
                        }
                        // A non-positive result falls back to the column's minimum width.
                        if (width <= 0) width = col.MinWidth;
                        if (childCol.Width != width) childCol.Width = width;
                        isFirst = false;
                    }
                    // The position advances for every visible parent column, including ones the
                    // child lacks, so child positions keep the parent's order.
                    position++;
                }
                _GridController.HideColumnUnsetCaptions();
            }
            finally
            {
                ugDocs.AfterColRegionSize += ugDocs_AfterColRegionSize;
                ugDocs.AfterGroupPosChanged += ugDocs_AfterGroupPosChanged;
                ugDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;
                ugDocs.EndUpdate();
            }
        }

        private void ugDocs_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
            RefreshGridColumnsView();
        }

        /// <summary>
        /// Column moves during a full reload do not start realignment; AfterRefreshRst reattaches
        /// the handler.
        /// </summary>
        protected override void BeforeRefreshRst()
        {
            ugDocs.AfterColPosChanged -= ugDocs_AfterColPosChanged;
        }
        protected override void AfterRefreshRst()
        {
            ugDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;
        }

        #region Expand - Collapse
        /// <summary>
        /// Records the expanded state of every top-level row with a CODE, overwriting older
        /// entries; it runs only when the first row is expandable and has a CODE cell, and not
        /// while saved states still wait to be applied.
        /// </summary>
        private void SaveDocExpands()
        {
            if (IsFirstLoadExpand) return;
            if (ugDocs.Rows != null && ugDocs.Rows.Count > 0 && ugDocs.Rows[0].IsExpandable && ugDocs.Rows[0].Cells != null && ugDocs.Rows[0].Cells.IndexOf("CODE") != -1)
            {
                foreach (UltraGridRow row in ugDocs.Rows)
                {
                    if (row.Cells["CODE"].Value == DBNull.Value) continue;
                    rowExpandDict[Convert.ToInt64(row.Cells["CODE"].Value)] = row.Expanded;
                }
            }
        }


        /// <summary>
        /// Applies saved states only where they differ from the grid and always clears
        /// IsFirstLoadExpand, so later saves record the grid again.
        /// </summary>
        private void LoadDocExpands()
        {
            if (ugDocs.Rows != null && ugDocs.Rows.Count > 0 && ugDocs.Rows[0].IsExpandable && ugDocs.Rows[0].Cells != null && ugDocs.Rows[0].Cells.IndexOf("CODE") != -1)
            {
                foreach (UltraGridRow row in ugDocs.Rows)
                {
                    if (row.Cells["CODE"].Value == DBNull.Value) continue;
                    if (rowExpandDict.TryGetValue(Convert.ToInt64(row.Cells["CODE"].Value), out bool expanded) && row.Expanded != expanded)
                        row.Expanded = expanded;
                }
            }
            IsFirstLoadExpand = false;
        }

        /// <summary>
        /// Only the outermost call remembers the active data row's code and saves expansion, so
        /// nested refreshes do not overwrite the state from before the first.
        /// </summary>
        protected override void BeforeShowDoc()
        {
            cntShowDocAndSaveExpand++;
            if (cntShowDocAndSaveExpand > 1) return;
            if (ugDocs.ActiveRow != null && ugDocs.ActiveRow.IsDataRow && ugDocs.ActiveRow.Cells["CODE"].Value != DBNull.Value)
                _PrevOpenedCardCode = Convert.ToInt64(ugDocs.ActiveRow.Cells["CODE"].Value);
            SaveDocExpands();
        }
        /// <summary>
        /// At the outermost end, restores expansion and makes the remembered card active again,
        /// searching top-level rows and then their first child band; band 0's CODE index is used
        /// for child cells, so both bands need CODE at the same position.
        /// </summary>
        protected override void AfterShowDoc()
        {
            cntShowDocAndSaveExpand--;
            if (cntShowDocAndSaveExpand > 0) return;
            LoadDocExpands();
            if (_PrevOpenedCardCode > 0)
            {
                int codeI = ugDocs.DisplayLayout.Bands[0].Columns["CODE"].Index;
                foreach (UltraGridRow row in ugDocs.Rows)
                {
                    if (row.IsDataRow && row.Cells[codeI].Value != DBNull.Value)
                    {
                        if (Convert.ToInt64(row.Cells[codeI].Value) == _PrevOpenedCardCode)
                        {
                            ugDocs.ActiveRow = row;
                            UpdateMenu();
                            return;
                        }
                        else if (row.HasChild())
                        {
                            for (UltraGridRow childRow = row.GetChild(0); childRow != null; childRow = childRow.GetSibling(SiblingRow.Next))
                            {
                                if (childRow.IsDataRow && childRow.Cells[codeI].Value != DBNull.Value && Convert.ToInt64(childRow.Cells[codeI].Value) == _PrevOpenedCardCode)
                                {
                                    ugDocs.ActiveRow = childRow;
                                    UpdateMenu();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Remembers the active row's code, reloads and reselects that card among parents and
        /// children; if nothing ends up active, the first row is taken. updateProps is not used.
        /// </summary>
        protected override void RefreshCurRecord(bool updateProps = true)
        {
            int codeI = ugDocs.DisplayLayout.Bands[0].Columns["CODE"].Index;
            if (ugDocs.ActiveRow != null && ugDocs.ActiveRow.IsDataRow)
                _PrevOpenedCardCode = Convert.ToInt64(ugDocs.ActiveRow.Cells[codeI].Value);
            ShowDocs();
            if (_PrevOpenedCardCode > 0)
            {
                foreach (UltraGridRow row in ugDocs.Rows)
                {
                    if (row.IsDataRow && row.Cells[codeI].Value != DBNull.Value)
                    {
                        if (Convert.ToInt64(row.Cells[codeI].Value) == _PrevOpenedCardCode)
                        {
                            ugDocs.ActiveRow = row;
                            UpdateMenu();
                            return;
                        }
                        else if (row.HasChild())
                        {
                            for (UltraGridRow childRow = row.GetChild(0); childRow != null; childRow = childRow.GetSibling(SiblingRow.Next))
                            {
                                if (childRow.IsDataRow && childRow.Cells[codeI].Value != DBNull.Value && Convert.ToInt64(childRow.Cells[codeI].Value) == _PrevOpenedCardCode)
                                {
                                    ugDocs.ActiveRow = childRow;
                                    UpdateMenu();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            if (ugDocs.ActiveRow == null && ugDocs.Rows.Count > 0)
            {
                ugDocs.ActiveRow = ugDocs.Rows[0];
                UpdateMenu();
            }
        }
        #endregion

        #region Grid Column Resizing
        /// <summary>
        /// Moving a column group or resizing a scroll region also realigns the child band.
        /// </summary>
        private void ugDocs_AfterGroupPosChanged(object sender, AfterGroupPosChangedEventArgs e)
        {
            RefreshGridColumnsView();
        }

        private void ugDocs_AfterColRegionSize(object sender, ColScrollRegionEventArgs e)
        {
            RefreshGridColumnsView();
        }
        #endregion
        #region Document checking
        /// <summary>
        /// Checks the selected cards that have no signing data, skipping TaskQueue-flagged cards
        /// and any with a send state other than 0 or SEND, plus their child cards; errors are saved
        /// per card and shown grouped, and the grid reloads.
        /// </summary>
        void check_doc_Execute(ToolBase tool)
        {
            List<long> lstch = new List<long>();

            var rows = GetSelectedRows(ugDocs);
            if (rows.Count == 0) return;

            foreach (UltraGridRow rw in rows)
            {
                object itmObj = rw.Cells["CODE"].Value;
                if (itmObj != null && itmObj != DBNull.Value)
                {
                    long cd = Convert.ToInt64(itmObj);
                    RepDS.DOCSIGNDataTable dt = ObjHelper.GetReps.GetDocumentSigningData(cd, null);
                    if (dt == null || dt.Rows.Count <= 0)
                    {
                        object c_flags_obj = rw.Cells["CARDFLAGS"].Value;
                        if (c_flags_obj != null && c_flags_obj != DBNull.Value)
                        {
                            int c_flags = Convert.ToInt32(c_flags_obj);
                            // A card whose CARDFLAGS has the TaskQueue bit set is skipped; a null
                            // or zero value keeps it.
                            if (c_flags > 0 && ((c_flags & (int)RTFDocRoute.TaskQueue) == (int)RTFDocRoute.TaskQueue)) continue;
                        }
                        object c_sendStt_obj = rw.Cells["SENDSTT"].Value;
                        if (c_sendStt_obj != null && c_sendStt_obj != DBNull.Value)
                        {
                            int c_sendStt = Convert.ToInt32(c_sendStt_obj);
                            // A null or zero send state is kept, e.g. SENDSTT 0 and SENDSTT equal
                            // to SEND are checked and anything else is skipped.
                            if (c_sendStt > 0 && c_sendStt != (int)ZvitInterface.DocSendStt.DOCSENDSTT_SEND) continue;
                        }
                        if (!lstch.Contains(cd)) lstch.Add(cd);
                        foreach (DataRow r in ObjHelper.GetReps.GetCardCodesByIdParent(cd).Rows)
                        {
                            long ccd = Convert.ToInt64(r["CODE"]);
                            if (!lstch.Contains(ccd)) lstch.Add(ccd);
                        }
                    }
                }
            }
            List<DocErrorInfo> errLst = new List<DocErrorInfo>();
            if (lstch.Count > 0)
            {
                object waitform = null;
                try
                {
                    waitform = Client.Globals.MainWindow.ShowWait("Зачекайте, йде перевірка...");
                    Cursor = Cursors.WaitCursor;
                    (waitform as UserControl).Refresh();

                    errLst = ObjHelper.GetReps.CheckDocumentList(lstch, false, SignerChecker);

                    foreach (long ccd in lstch)
                    {
                        DocErrorInfoList dlst = new DocErrorInfoList();
                        foreach (DocErrorInfo derr in errLst)
                        {
                            if (derr.cardCode == ccd)
                            {
                                dlst.Add(new ErorrInfoImpl(ErrorInfoKind.Common, derr.docFieldName, derr.errorMessage, derr.line));
                            }
                        }
                        // A card with no errors gets null, which stores no error list for it.
                        if (dlst.Count == 0) dlst = null;
                        ObjHelper.GetReps.SaveDocErrorInfo(ccd, dlst);
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                    Client.Globals.MainWindow.HideWait(waitform);
                }
                if (errLst.Count > 0)
                {
                    long cdt = 0;
                    StringBuilder errorBuff = new StringBuilder();
                    foreach (DocErrorInfo kv in errLst)
                    {
                        // A new heading with the document name starts whenever the card differs
                        // from the previous error's, so errors from one card have to be adjacent
                        // to share one heading.
                        if (cdt != kv.cardCode)
                        {
                            errorBuff.Append(Environment.NewLine + Environment.NewLine);
                            errorBuff.Append(kv.docName + Environment.NewLine);
                        }
                        errorBuff.Append(string.Format("\t- {0} : {1}", kv.line > 0 ? "рядок " + kv.line + " " : string.Empty, kv.errorMessage + Environment.NewLine));
                        cdt = kv.cardCode;
                    }
                    FormTextPrm.CallFormTextPrm(DateTime.Now.Year, errorBuff.ToString(), "Результат перевірки");
                }
                else MsgBox.Show(DocEdit.ErrorsAbsent, MessageBoxButtons.OK);
                // BeforeShowDoc inside ShowDocs can replace this value with the active row's code,
                // so it is set again afterwards to leave the first checked card.
                _PrevOpenedCardCode = lstch[0];
                ShowDocs();
                _PrevOpenedCardCode = lstch[0];
                _DelayUpdating = true;
            }
        }
        /// <summary>
        /// Returns data rows that are fully selected, have a selected visible cell, are active or
        /// hold the active cell, walking group-by rows recursively and adding child rows; with
        /// nothing selected the active row alone is returned.
        /// </summary>
        private List<UltraGridRow> GetSelectedRows(UltraGrid ug)
        {
            var gridRows = new List<UltraGridRow>();
            for (var row = ug.GetRow(ChildRow.First); row != null; row = row.GetSibling(SiblingRow.Next))
            {
                if (row.IsGroupByRow)
                    AddSelectedRows(row, ug, gridRows);
                else
                {
                    if (row.Selected && row.IsDataRow)
                        gridRows.Add(row);
                    else
                    {
                        for (var i = 0; i < row.Cells.Count; i++)
                        {
                            if (!row.Cells[i].Column.Hidden)
                            {
                                // строка активна и выделена всего несколько записей, а не вся строка целиком ( или наоборот)
                                // !row.Cells[i].Selected && row.Selected - так могут выбирать ячейки, а не строки
                                if (row.Cells[i].Selected || ((row == ug.ActiveRow) || (row.Cells[i] == ug.ActiveCell)))
                                {
                                    gridRows.Add(row);
                                    break;
                                }
                            }
                        }
                    }
                    AddChildSelectedRows(row, ug, gridRows);
                }
            }
            return gridRows;
        }
        /// <summary>
        /// Adds rows of the parent's first child band by the same test as top-level rows: a
        /// selected visible cell, the active row, or the active cell.
        /// </summary>
        private void AddChildSelectedRows(UltraGridRow parent, UltraGrid ug, List<UltraGridRow> lst)
        {
            if (parent.ChildBands != null)
            {
                for (UltraGridRow curRow = parent.ChildBands.FirstRow; curRow != null; curRow = curRow.GetSibling(SiblingRow.Next))
                {
                    for (int i = curRow.Cells.Count, j = 0; j < i; j++)
                    {
                        if (!curRow.Cells[j].Column.Hidden)
                        {
                            // строка активна и выделена всего несколько записей, а не вся строка целиком ( или наоборот)
                            // !row.Cells[i].Selected && row.Selected - так могут выбирать ячейки, а не строки
                            if (curRow.Cells[j].Selected || ((curRow == ug.ActiveRow) || (curRow.Cells[j] == ug.ActiveCell)))
                            {
                                lst.Add(curRow);
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles group-by levels recursively; for data rows, children are added before the row
        /// itself, and here hidden columns are not skipped.
        /// </summary>
        private void AddSelectedRows(Infragistics.Win.UltraWinGrid.UltraGridRow row, Infragistics.Win.UltraWinGrid.UltraGrid ug, List<Infragistics.Win.UltraWinGrid.UltraGridRow> lst)
        {
            if (row.ChildBands != null && row.ChildBands[0].Rows.Count > 0)
            {
                for (int i = 0; i < row.ChildBands[0].Rows.Count; i++)
                {
                    if (row.ChildBands[0].Rows[i].IsGroupByRow)
                        AddSelectedRows(row.ChildBands[0].Rows[i], ug, lst);
                    else
                    {
                        if (row.ChildBands[0].Rows[i].ChildBands.Count > 0)
                        {
                            AddChildSelectedRows(row.ChildBands[0].Rows[i], ug, lst);
                        }
                        for (int j = 0; j < row.ChildBands[0].Rows[i].Cells.Count; j++)
                        {
                            if (row.ChildBands[0].Rows[i].Cells[j].Selected || ((row.ChildBands[0].Rows[i] == ug.ActiveRow) || (row.ChildBands[0].Rows[i].Cells[j] == ug.ActiveCell)))
                            {
                                lst.Add(row.ChildBands[0].Rows[i]);
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region Refresh Per Interval
        /// <summary>
        /// Both the month and the year combos use this handler, so either change reloads for the
        /// new period.
        /// </summary>
        private void tsComboPeriod_TextChanged(object sender, EventArgs e)
        {
            ShowDocs();
        }

        #endregion
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splProps;
        private System.Windows.Forms.Panel pnlProps;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocs;
        private System.Windows.Forms.BindingSource bsDocs;
        private Infragistics.Win.Misc.UltraLabel ulLb_infGrid;
        private System.Windows.Forms.Panel panelFilterConditions;
        private Infragistics.Win.Misc.UltraLabel lblFilterCond;
        private System.Windows.Forms.Panel panelTop;
        private ZvitClientInterface.ZvitColorPanel pnlNav;
        private Infragistics.Win.UltraWinListView.UltraListView lvNav;
        private ZvitClientInterface.ZvitColorLabel ultraLabel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tsLblPer;
        private System.Windows.Forms.ToolStripComboBox tsComboPeriod;
        private System.Windows.Forms.ToolStripComboBox tsComboYear;

        /// <summary>
        /// When disposing, the designer container and the props viewer are disposed, and the viewer
        /// reference is cleared.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (_PropsTabViewer != null)
                {
                    ((IDisposable)_PropsTabViewer).Dispose();
                    _PropsTabViewer = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the right panel holds the period toolbar, filter label, grid,
        /// splitter and props panel, and the left panel holds the "Стан" header and the state list;
        /// the grid is read-only, groups in OutlookGroupBy style and sorts by several columns on
        /// header click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBankIncRst));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ulLb_infGrid = new Infragistics.Win.Misc.UltraLabel();
            this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsDocs = new System.Windows.Forms.BindingSource(this.components);
            this.panelFilterConditions = new System.Windows.Forms.Panel();
            this.lblFilterCond = new Infragistics.Win.Misc.UltraLabel();
            this.splProps = new System.Windows.Forms.Splitter();
            this.panelTop = new System.Windows.Forms.Panel();
            this.pnlProps = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
            this.tsComboPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
            this.pnlNav = new ZvitClientInterface.ZvitColorPanel();
            this.lvNav = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).BeginInit();
            this.panelFilterConditions.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlNav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvNav)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ulLb_infGrid);
            this.panel2.Controls.Add(this.ugDocs);
            this.panel2.Controls.Add(this.panelFilterConditions);
            this.panel2.Controls.Add(this.splProps);
            this.panel2.Controls.Add(this.panelTop);
            this.panel2.Controls.Add(this.pnlProps);
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(200, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(671, 626);
            this.panel2.TabIndex = 1;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            // 
            // ulLb_infGrid
            // 
            appearance1.TextHAlignAsString = "Center";
            this.ulLb_infGrid.Appearance = appearance1;
            this.ulLb_infGrid.Enabled = false;
            this.ulLb_infGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulLb_infGrid.Location = new System.Drawing.Point(82, 308);
            this.ulLb_infGrid.Name = "ulLb_infGrid";
            this.ulLb_infGrid.Size = new System.Drawing.Size(441, 37);
            this.ulLb_infGrid.TabIndex = 26;
            this.ulLb_infGrid.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри Фільтра та спробуйте знов.";
            this.ulLb_infGrid.Visible = false;
            // 
            // ugDocs
            // 
            this.ugDocs.DataSource = this.bsDocs;
            this.ugDocs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugDocs.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this.ugDocs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.ugDocs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugDocs.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.ugDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugDocs.Location = new System.Drawing.Point(6, 60);
            this.ugDocs.Name = "ugDocs";
            this.ugDocs.Size = new System.Drawing.Size(665, 542);
            this.ugDocs.TabIndex = 7;
            this.ugDocs.Text = "ultraGrid1";
            this.ugDocs.AfterColRegionSize += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ugDocs_AfterColRegionSize);
            this.ugDocs.AfterGroupPosChanged += new Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventHandler(this.ugDocs_AfterGroupPosChanged);
            this.ugDocs.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
            // 
            // bsDocs
            // 
            this.bsDocs.AllowNew = false;
            // 
            // panelFilterConditions
            // 
            this.panelFilterConditions.Controls.Add(this.lblFilterCond);
            this.panelFilterConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilterConditions.Location = new System.Drawing.Point(6, 31);
            this.panelFilterConditions.Name = "panelFilterConditions";
            this.panelFilterConditions.Size = new System.Drawing.Size(665, 29);
            this.panelFilterConditions.TabIndex = 27;
            this.panelFilterConditions.Visible = false;
            // 
            // lblFilterCond
            // 
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.TextVAlignAsString = "Middle";
            this.lblFilterCond.Appearance = appearance2;
            this.lblFilterCond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilterCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFilterCond.Location = new System.Drawing.Point(0, 0);
            this.lblFilterCond.Name = "lblFilterCond";
            this.lblFilterCond.Size = new System.Drawing.Size(665, 29);
            this.lblFilterCond.TabIndex = 0;
            this.lblFilterCond.Text = "filter_conditions";
            // 
            // splProps
            // 
            this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splProps.Location = new System.Drawing.Point(6, 602);
            this.splProps.Name = "splProps";
            this.splProps.Size = new System.Drawing.Size(665, 3);
            this.splProps.TabIndex = 5;
            this.splProps.TabStop = false;
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(6, 25);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(665, 6);
            this.panelTop.TabIndex = 1;
            // 
            // pnlProps
            // 
            this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProps.Location = new System.Drawing.Point(6, 605);
            this.pnlProps.Name = "pnlProps";
            this.pnlProps.Size = new System.Drawing.Size(665, 21);
            this.pnlProps.TabIndex = 6;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblPer,
            this.tsComboPeriod,
            this.tsComboYear});
            this.toolStrip1.Location = new System.Drawing.Point(6, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(665, 25);
            this.toolStrip1.TabIndex = 28;
            // 
            // tsLblPer
            // 
            this.tsLblPer.Name = "tsLblPer";
            this.tsLblPer.Size = new System.Drawing.Size(51, 22);
            this.tsLblPer.Text = "Період  ";
            // 
            // tsComboPeriod
            // 
            this.tsComboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboPeriod.Name = "tsComboPeriod";
            this.tsComboPeriod.Size = new System.Drawing.Size(121, 25);
            // 
            // tsComboYear
            // 
            this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboYear.Name = "tsComboYear";
            this.tsComboYear.Size = new System.Drawing.Size(90, 25);
            // 
            // pnlNav
            // 
            this.pnlNav.Controls.Add(this.lvNav);
            this.pnlNav.Controls.Add(this.ultraLabel1);
            this.pnlNav.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNav.Location = new System.Drawing.Point(0, 0);
            this.pnlNav.Name = "pnlNav";
            this.pnlNav.Padding = new System.Windows.Forms.Padding(6);
            this.pnlNav.Size = new System.Drawing.Size(200, 626);
            this.pnlNav.TabIndex = 28;
            // 
            // lvNav
            // 
            this.lvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lvNav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvNav.ImageTransparentColor = System.Drawing.Color.White;
            this.lvNav.ItemSettings.DefaultImage = ((System.Drawing.Image)(resources.GetObject("lvNav.ItemSettings.DefaultImage")));
            this.lvNav.ItemSettings.HideSelection = false;
            this.lvNav.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvNav.Location = new System.Drawing.Point(6, 28);
            this.lvNav.Name = "lvNav";
            this.lvNav.Size = new System.Drawing.Size(188, 592);
            this.lvNav.TabIndex = 8;
            this.lvNav.Text = "ultraListView1";
            this.lvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvNav.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
            this.lvNav.ViewSettingsList.MultiColumn = false;
            // 
            // ultraLabel1
            // 
            appearance3.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance3.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance3.FontData.SizeInPoints = 10F;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(188, 22);
            this.ultraLabel1.TabIndex = 9;
            this.ultraLabel1.Text = "Стан";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // UCBankIncRst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlNav);
            this.Name = "UCBankIncRst";
            this.Size = new System.Drawing.Size(871, 626);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).EndInit();
            this.panelFilterConditions.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlNav.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvNav)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Grid custom summary that shows the row count returned by the server instead of counting
        /// grid rows, which SetSummaries uses for large unfiltered sets.
        /// </summary>
        public class RstMinSummaryCalcResult : ICustomSummaryCalculator
        {
            /// <summary>
            /// Replaced by LoadDocThread after every row query.
            /// </summary>
            public DFRstSummaries Summaries;
            /// <summary>
            /// Left empty on purpose so the grid does no per-row work; BeginCustomSummary below is
            /// empty likewise.
            /// </summary>
            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
            }

            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
            }

            /// <summary>
            /// Returns the service count only for the CHARCODE column or the first column, where
            /// SetSummaries attaches it. Any other column gets null.
            /// Summaries must already be set or a NullReferenceException follows.
            /// </summary>
            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                if(summarySettings.SourceColumn.Key == "CHARCODE" || summarySettings.SourceColumn.Index == 0)
                    return Summaries.Count;
                else
                    return null;
            }
        }
    }
}
