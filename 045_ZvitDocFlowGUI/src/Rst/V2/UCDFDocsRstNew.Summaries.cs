/*
 * Part of the document-register tab that handles toolbar commands, grid summaries, row colouring,
 * closing and opening the tab. Each command handler gathers the selected documents and passes them
 * to PDRstUtils, then usually reloads the grid with ShowDocs. Summaries come from two sources that
 * share the TotalAggregatedNumber field: SetSummaries adds four custom summaries computed by the
 * shared _SummaryCalc, and TryAddAggregatedSummariesFromConfig adds per-column aggregates read
 * from the RED_SummarySettings user config and recounts that field. UGDocs_InitializeLayout
 * prepares the red and black appearances and then applies the grouping and footer layout, which
 * UGDocs_InitializeRow relies on when colouring each row.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitData.V2;
using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitDocFlowGUI.V2;
using ZvitDocFlowGUI.V2.Rst;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCDFDocsRstNew : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
    {
        // вихідний файл для формування калькуляції
        public void exportKVT1RTF_Execute(ToolBase tb)
        {
            //список виділених документів
            IEnumerable<DataRow> lSelectedItems = ugDocs.GetGridSelectedRows();
            // GetGridSelectedRows may return null, so both null and an empty selection end the
            // export before anything is built.
            if (lSelectedItems == null || !lSelectedItems.Any()) return;
            List<PDRstUtils.ExpDocInfo> lDocList = new List<PDRstUtils.ExpDocInfo>();
            foreach (DataRow item in lSelectedItems)
            {
                // The as-cast expects typed GALSARIX rows, because only they expose the
                // nullable-field checks used next.
                DFDocsDS.GALSARIXRow r = item as DFDocsDS.GALSARIXRow;
                // A row missing any of SDOCTYPE, CODE, DOCNUM or DOCDATE is skipped rather than
                // exported with gaps.
                if (r.IsSDOCTYPENull() || r.IsCODENull() || r.IsDOCNUMNull() || r.IsDOCDATENull()) continue;
                lDocList.Add(new PDRstUtils.ExpDocInfo(r.CODE, r.SDOCTYPE, r.DOCNUM, r.DOCDATE));
            }
            // The exporter is called once for the whole list, even when every selected row was
            // skipped and the list is empty.
            PDRstUtils.exportKVTToRTF(lDocList);
        }

        //вивід в excel
        private void exportExcel_Execute(ToolBase tool)
        {
            ExportGridToExel();
        }

        //Перевірка док.
        private void check_doc_Execute(ToolBase tool)
        {
            // Without access to the DFC_DOCSRSTNEW setting the check is silently skipped.
            if (!this.IsUserAccessible(SettingsType.DFC_DOCSRSTNEW))
                return;

            // If the main window has no "info_in_check_proto" toggle, the null-conditional and ??
            // pass false as the flag.
            StateButtonTool btnIsProto = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
            // The check receives the selected documents, the year from the parameters panel and
            // the toggle state, in that order.
            PDRstUtils.check_doc_Execute(this.GetDocInfoList(), this.ParamsControl.GetYear(), btnIsProto?.Checked ?? false);
            // The grid is reloaded so statuses changed by the check become visible and rows are
            // recoloured.
            ShowDocs();
        }

        private void refresh_sysfld_Execute(ToolBase tool)
        {
            // Unlike the check and recalculation commands, this one does not reload the grid
            // afterwards.
            PDRstUtils.refresh_sysfld_Execute(this.GetDocInfoList());
        }

        //Перерахунок док
        private void recalc_doc_Execute(ToolBase tool)
        {
            PDRstUtils.recalc_doc_Execute(this.GetDocInfoList());
            ShowDocs();
        }

        //Відправка в 1С
        //Переробив на публічний, щоб можна було пробігти по лістбоксу і зробити в загальному списку. 
        //Щоб после обновлення реалтіму глянуть статус. Коли синхронно, то сратус не встигає виконатись
        public void send_to_1C_Execute(ToolBase tool)
        {
            // The grid reloads only when the send call returns true, so a failed or cancelled send
            // leaves the current rows on screen.
            if (PDRstUtils.send_to_1C_Execute(this.GetDocInfoList()))
                ShowDocs();
        }
        public void refresh_Execute(ToolBase tool)
        {
            ShowDocs();
        }


        protected override void UGDocs_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The Exists checks keep each named appearance from being added twice when the layout
            // is initialised again; the colours are reset every time.
            if (!e.Layout.Appearances.Exists(keyRed))
                e.Layout.Appearances.Add(keyRed);
            e.Layout.Appearances[keyRed].ForeColor = Color.Red;
            if (!e.Layout.Appearances.Exists(keyBlk))
                e.Layout.Appearances.Add(keyBlk);
            e.Layout.Appearances[keyBlk].ForeColor = Color.Black;
            // The summary and footer layout is applied after the appearances exist.
            SetGroupingLayout(sender, e);
        }



        /// <summary>
        /// Rebuilds the band's summaries from scratch: a Sum for each decimal, double or int column
        /// that has no custom summary, then each custom summary. For example, with decimal columns
        /// DOCSUM and SUMPDV and one custom summary on DOCSUM, SUMPDV gets an automatic Sum and
        /// DOCSUM gets only the custom one.
        /// </summary>
        private void ApplyCombinedSummaries(List<SummarySettings> customSummaries)
        {
            UltraGridBand band = ugDocs.DisplayLayout.Bands[0];

            // Очистка всех сводок
            band.Summaries.Clear();

            // Добавление системных сводок
            foreach (UltraGridColumn col in band.Columns)
            {
                // Other numeric types such as long or float get no automatic Sum.
                if (col.DataType == typeof(decimal) || col.DataType == typeof(double) || col.DataType == typeof(int))
                {
                    // Custom summaries are matched to columns by column key, so a custom summary
                    // replaces the automatic Sum for its column.
                    if (customSummaries == null || !customSummaries.Any(cs => cs.SourceColumn.Key == col.Key))
                    {
                        band.Summaries.Add(SummaryType.Sum, col);
                    }
                }
            }

            // Добавление пользовательских сводок
            if (customSummaries != null)
            {
                foreach (var cs in customSummaries)
                {
                    // The source column is looked up again by key in this band, and the new
                    // summary takes the custom entry's key and type.
                    SummarySettings addedSummary = band.Summaries.Add(
                        cs.Key,
                        cs.SummaryType,
                        band.Columns[cs.SourceColumn.Key]
                    );
                
                // An empty DisplayFormat leaves the grid's default format in place.
                if(!string.IsNullOrEmpty(cs.DisplayFormat)) 
                        addedSummary.DisplayFormat = cs.DisplayFormat;
                }
            }
        }

        /// <summary>
        /// While this is false, SetSummaries only makes sure the calculator objects exist and adds
        /// no summaries.
        /// </summary>
        private bool IsSummaryThread { get; set; }
        protected override void SetSummaries()
        {
            // The calculator and its summaries container are created lazily, before the gate
            // below, so they exist even when no summaries are built.
            if (_SummaryCalc == null) 
                _SummaryCalc = new RstSummaryCalcResult();
            if (_SummaryCalc.Summaries == null)
                _SummaryCalc.Summaries = new DFRstSummaries();

            //Виклик підсумків потоком не вдалось знайти як виключити, якщо порядок сортування колонок не особливий
            if (!IsSummaryThread)
                return;


            // Only indices 0 to 3 are filled here, one for each of the four custom summaries.
            SummarySettings[] aSettings = new SummarySettings[11];
            UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
            UltraGridColumn colDOCDATE = band.Columns[DOCDATE];
            UltraGridColumn colDOCSUM = band.Columns[DOCSUM];
            UltraGridColumn colSUMPDV = band.Columns[SUMPDV];
            UltraGridColumn colSUMNOPDV = band.Columns[SUMNOPDV];
            DataTable dtGridSourse = ugDocs.DataSource as DataTable;

            // The band is rebuilt only while it holds no more summaries than the config aggregates
            // counted last time. For example, with a config giving 3 aggregates, the rebuild
            // leaves 4 + 3 = 7 summaries, so later calls see 7 > 3 and do not rebuild again.
            if (band.Summaries.Count <= TotalAggregatedNumber)
            {
                band.Summaries.Clear();
                // All four summaries share the single _SummaryCalc custom calculator, and each is
                // shown under the column it summarises.
                aSettings[0] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, 
                    colDOCDATE, SummaryPosition.UseSummaryPositionColumn, colDOCDATE);
                aSettings[1] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, 
                    colDOCSUM, SummaryPosition.UseSummaryPositionColumn, colDOCSUM);
                aSettings[2] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, 
                    colSUMPDV, SummaryPosition.UseSummaryPositionColumn, colSUMPDV);
                aSettings[3] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, 
                    colSUMNOPDV, SummaryPosition.UseSummaryPositionColumn, colSUMNOPDV);

                // The date column's summary shows a record count with no decimals; the three
                // amount columns show two decimals.
                aSettings[0].DisplayFormat = "Записів = {0:N0}";
                aSettings[1].DisplayFormat = "{0:N2}";
                aSettings[2].DisplayFormat = "{0:N2}";
                aSettings[3].DisplayFormat = "{0:N2}";
                // The four summaries are shown both in group-by rows and in the default footer
                // area.
                aSettings[0].SummaryDisplayArea = aSettings[1].SummaryDisplayArea 
                    = aSettings[2].SummaryDisplayArea = aSettings[3].SummaryDisplayArea 
                    = SummaryDisplayAreas.InGroupByRows | SummaryDisplayAreas.Default;
                aSettings[0].Appearance.TextHAlign = aSettings[1].Appearance.TextHAlign 
                    = aSettings[2].Appearance.TextHAlign = aSettings[3].Appearance.TextHAlign = HAlign.Left;
               
                // The config aggregates are added again after the Clear above; the boolean result
                // is ignored here.
                TryAddAggregatedSummariesFromConfig(band);

            }
        }

        /// <summary>
        /// Called from layout initialisation. It applies the footer and group-by styling only when
        /// the user config supplies aggregates.
        /// </summary>
        private void SetGroupingLayout(object sender, InitializeLayoutEventArgs e)
        {
            //покращено перемалювання саммарі
            e.Layout.Override.FormulaRowIndexSource = FormulaRowIndexSource.ListIndex;
            // Turns off the grid's own row-summary UI, so summaries come only from code.
            e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;

            UltraGridBand band = e.Layout.Bands[0];

            // Without a usable config the band keeps the default footer look and none of the
            // styling below is applied.
            if (!TryAddAggregatedSummariesFromConfig(band))
                return;

            e.Layout.Override.GroupBySummaryDisplayStyle = GroupBySummaryDisplayStyle.SummaryCellsAlwaysBelowDescription;
            e.Layout.Override.SummaryFooterAppearance.BackColor = SystemColors.Info;
            e.Layout.Override.SummaryValueAppearance.BackColor = SystemColors.Window;
            e.Layout.Override.SummaryValueAppearance.FontData.Bold = DefaultableBoolean.False;
            e.Layout.Override.GroupBySummaryValueAppearance.BackColor = SystemColors.Window;
            e.Layout.Override.GroupBySummaryValueAppearance.TextHAlign = HAlign.Left;

            
            // The caption appears in the summary footer, which spacing before and after sets apart
            // from the rows.
            band.SummaryFooterCaption = "=== Всього:";
            e.Layout.Override.SummaryFooterCaptionAppearance.FontData.Bold = DefaultableBoolean.False;
            e.Layout.Override.SummaryFooterCaptionVisible = DefaultableBoolean.True;

            e.Layout.Override.SummaryFooterSpacingAfter = 7;
            e.Layout.Override.SummaryFooterSpacingBefore = 7;

        }

        #region Суммири слушают конфигурацыю [Договоренность и Мануал]



        /// <summary>
        /// Reads the RED_SummarySettings config, which maps column keys to comma-separated
        /// aggregate names. For each existing, visible column it adds one summary per recognised
        /// name, keyed by the column plus a label, and shows it only in group-by rows. It returns
        /// false without touching the band when the config is absent or empty, and true otherwise,
        /// even if nothing was added. For example, "DOCSUM" mapped to "Sum,Count" adds a Sum and a
        /// Count on DOCSUM and sets TotalAggregatedNumber to 2.
        /// </summary>
        private bool TryAddAggregatedSummariesFromConfig(UltraGridBand band) {

            if (!UserConfig.IsConfigExists(RED_SummarySettings))
                return false;

            cfgREDGroupSummaries = UserConfig.GetConfig(RED_SummarySettings);

            if (cfgREDGroupSummaries == null || cfgREDGroupSummaries.Count == 0)
                return false;

            // Row summaries are turned off here too, because this method is also reached from
            // SetSummaries and not only from layout initialisation.
            band.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;

            // The count is reset so it reflects only the config just read, which the threshold in
            // SetSummaries compares against.
            TotalAggregatedNumber = 0;
            UltraGridColumn[] aGroupingSummaries = new UltraGridColumn[cfgREDGroupSummaries.Count];
            for (int iCounter = 0; iCounter < cfgREDGroupSummaries.Count; iCounter++) {
                string sColumn = cfgREDGroupSummaries.Keys.ElementAt(iCounter);
                aGroupingSummaries[iCounter] = band.Columns.Exists(sColumn) ? band.Columns[sColumn] : null;
                // Missing or hidden columns add no aggregates and do not count toward TotalAggregatedNumber.
                if (aGroupingSummaries[iCounter] == null || aGroupingSummaries[iCounter].Hidden)
                    continue;

                // RemoveEmptyEntries drops empty pieces, so "Sum,,Count" yields two names. Entries
                // are not trimmed, so " Sum" with a leading space matches no aggregate.
                string [] aAggregations = cfgREDGroupSummaries[sColumn].Split(new[] {',' }, StringSplitOptions.RemoveEmptyEntries);
                // Every name is counted here, before it is checked against the known aggregates or
                // against existing summaries.
                TotalAggregatedNumber = TotalAggregatedNumber + aAggregations.Length;
                string sAggregatedColumn;
                foreach (string aggregation in aAggregations)
                {
                    SummarySettings ss = new SummarySettings();
                    // Names are matched by prefix, so for example "Summary" is treated as Sum.
                    // Each Exists check keeps repeated calls from adding a second summary with the
                    // same key.
                    if (aggregation.StartsWith("Count"))
                    {
                        sAggregatedColumn = $"{aGroupingSummaries[iCounter]}-Кiлькiсть:";
                        if (!band.Summaries.Exists(sAggregatedColumn))                            {
                            ss = band.Summaries.Add(sAggregatedColumn, SummaryType.Count, aGroupingSummaries[iCounter]);
                            // Only Count and Sum get an explicit format; Minimum, Maximum and
                            // Average use the grid's default.
                            ss.DisplayFormat = "Кiлькiсть = {0:N0}";
                        }                        
                    }

                    if (aggregation.StartsWith("Minimum"))
                    {
                        sAggregatedColumn = $"{aGroupingSummaries[iCounter]}-Мiнiмум:";
                        if (!band.Summaries.Exists(sAggregatedColumn))
                        {
                            ss = band.Summaries.Add(sAggregatedColumn, SummaryType.Minimum, aGroupingSummaries[iCounter]);
                        }
                    }
                    if (aggregation.StartsWith("Maximum"))
                    {
                        sAggregatedColumn = $"{aGroupingSummaries[iCounter]}-Максiмум:";
                        if (!band.Summaries.Exists(sAggregatedColumn))
                            ss = band.Summaries.Add(sAggregatedColumn, SummaryType.Maximum, aGroupingSummaries[iCounter]);
                    }
                    if (aggregation.StartsWith("Average"))
                    {
                        sAggregatedColumn = $"{aGroupingSummaries[iCounter]}-Середне:";
                        if (!band.Summaries.Exists(sAggregatedColumn))
                            ss = band.Summaries.Add(sAggregatedColumn, SummaryType.Average, aGroupingSummaries[iCounter]);
                    }
                    if (aggregation.StartsWith("Sum")) {
                        sAggregatedColumn = $"{aGroupingSummaries[iCounter]}-Сума:";
                        if (!band.Summaries.Exists(sAggregatedColumn)) {
                            ss = band.Summaries.Add(sAggregatedColumn, SummaryType.Sum, aGroupingSummaries[iCounter]);
                            ss.DisplayFormat = "Сума = {0:N2}";
                        }
                    }

                    ss.Appearance.TextHAlign = ss.Appearance.TextHAlign = HAlign.Left;
                    // These aggregates appear only in group-by rows, not in the band footer.
                    ss.SummaryDisplayArea = SummaryDisplayAreas.InGroupByRows;
                }
                    

            }
            return true;

        }

        #endregion Суммири слушают конфигурацыю [Договоренность и Мануал]

        /// <summary>
        /// Assigns formulas to the DOCSUM and DOCDATE columns, adds two formula summaries keyed
        /// "xxx1" and "xxx2", and shows formula errors with a red background.
        /// </summary>
        private void InitGroupSummaries(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            UltraGridColumn colSUM = band.Columns[DOCSUM];
            UltraGridColumn colVAT = band.Columns[SUMPDV];
            UltraGridColumn colDATE = band.Columns[DOCDATE];

            band.Columns[DOCSUM].Formula = "sum( [col1] )";
            band.Columns[DOCDATE].Formula = "count( [DOCDATE] )";
            band.Summaries.Add("xxx1", "count( [col2] )");
            band.Summaries.Add("xxx2", "count( [SUMPDV] )");

            e.Layout.Override.FormulaErrorAppearance.BackColor = Color.Red;
            e.Layout.Override.FormulaRowIndexSource = FormulaRowIndexSource.ListIndex;
        }

        /// <summary>
        /// Adds a custom summary keyed "SUMWITHOUTPDV_2" on SUMNOPDV, computed by a new
        /// SumWithoutPDV instance and placed on the left, then restyles the footer in bold black on
        /// white.
        /// </summary>
        private void InvokeCustomSumInGrid(object sender, EventArgs e)
        {
            UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
            UltraGridColumn colSUMNOPDV = band.Columns[SUMNOPDV];
            var summarySettings = band.Summaries.Add(
                                        "SUMWITHOUTPDV_2",
                                        SummaryType.Custom,
                                        new SumWithoutPDV(),
                                        colSUMNOPDV,
                                        SummaryPosition.Left,
                                        null);
            // The format prints digits with no group separators and exactly two decimals; for
            // example, 1234.5 shows as "Сума =1234.50".
            summarySettings.DisplayFormat = "Сума ={0:############.00}";
            summarySettings.Appearance.TextHAlign = HAlign.Left;
            summarySettings.SummaryPosition = SummaryPosition.Left;
            band.SummaryFooterCaption = "Сума " + "SUMWITHOUTPDV" + " [SUMWITHOUTPDV]";
            ugDocs.DisplayLayout.Override.SummaryFooterAppearance.FontData.Bold = DefaultableBoolean.True;
            ugDocs.DisplayLayout.Override.SummaryFooterAppearance.BackColor = Color.White;
            ugDocs.DisplayLayout.Override.SummaryFooterAppearance.ForeColor = Color.Black;
            ugDocs.DisplayLayout.Override.SummaryFooterCaptionVisible = DefaultableBoolean.True;

            return;
        }

        protected override void UGDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Group-by rows, the filter row and rows without a typed GALSARIX row or SDOCTYPE keep
            // their current appearance.
            if (e.Row.IsGroupByRow || e.Row.IsFilterRow)
                return;
            // Rows with no cells have nothing to colour.
            if ((e.Row.Cells == null) || (e.Row.Cells.Count == 0))
                return;
            // Rows whose list object is not a DataRowView cannot be mapped back to a typed row, so
            // they are left as they are.
            DataRowView rv = e.Row.ListObject as DataRowView;
            if (rv == null)
                return;
            DFDocsDS.GALSARIXRow r = rv.Row as DFDocsDS.GALSARIXRow;
            if ((r == null) || r.IsSDOCTYPENull())
                return;
            UltraGrid grid = (UltraGrid)sender;
            if (grid != null)
            {
                // The appearances are created here as well, so colouring still works if this
                // handler runs before the layout initialisation has added them.
                if (!grid.DisplayLayout.Appearances.Exists(keyRed))
                    grid.DisplayLayout.Appearances.Add(keyRed).ForeColor = Color.Red;
                if (!grid.DisplayLayout.Appearances.Exists(keyBlk))
                    grid.DisplayLayout.Appearances.Add(keyBlk).ForeColor = Color.Black;

                //фарбуємо помилкові документи червоним кольором

                e.Row.Appearance = (((r.IsSTATUSNull() == false) && ((r.STATUS == 3) || (r.SENDSTT == 53))) ?
                    grid.DisplayLayout.Appearances[keyRed] : grid.DisplayLayout.Appearances[keyBlk]);
            }
        }

        /// <summary>
        /// Runs the close steps in order: resets the current properties document, saves the
        /// parameter and tab settings, and gives the toolbar manager that owns "addprnew" back the
        /// draw filter kept in _ExistingDrawFilter. It then marks the tab closed and always allows
        /// closing.
        /// </summary>
        public override bool CloseQuery()
        {
            SetCurPropsDoc(0, false);
            ParamsControl.SaveSettings();
            this.SaveSettings(true);

            ToolBase tbAdd = Client.Globals.MainWindow.GetMenuItemByName("addprnew");
            if (tbAdd != null)
            {
                UltraToolbarsManager utb = tbAdd.Owner as UltraToolbarsManager;
                if (utb != null)
                    utb.DrawFilter = _ExistingDrawFilter;
            }
            _RstClosed = true;
            return true;
        }

        /// <summary>
        /// The setter discards assigned values, so the caption is always the resource string.
        /// </summary>
        public override string Caption { get { return DFRstRes.RstNewCaption; } set { } }
        /// <summary>
        /// The finally block makes sure EndMainUpdate runs even if DoUpdateMenu throws, so the main
        /// window is not left stuck in update mode.
        /// </summary>
        public override void UpdateMenu()
        {
            Client.Globals.MainWindow.BeginMainUpdate();
            try
            {
                DoUpdateMenu();
            }
            finally
            {
                Client.Globals.MainWindow.EndMainUpdate();
            }
        }

        #region static

        /// <summary>
        /// Opens the tab: it reuses the first open tab of this type or creates and links a new one,
        /// then activates it, applies the DFC colour and refreshes it while a wait indicator is
        /// shown.
        /// </summary>
        public static void Run()
        {
            UCDFDocsRstNew d = null;
            object wait;
            foreach (UserControl c in Client.Globals.MainWindow.TabUserControls)
            {
                d = c as UCDFDocsRstNew;
                if (d != null)
                    break;
            }

            wait = Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                if (d == null)
                {
                    d = new UCDFDocsRstNew();
                    Client.Globals.MainWindow.LinkControl(d);
                }

                Client.Globals.MainWindow.ActivateControl(d);
                Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.DFC, d);
                // DoEvents before and after the refresh lets the activated tab repaint while the
                // wait indicator is up.
                Application.DoEvents();
                // Control.Invoke runs RefreshRst synchronously on the control's UI thread with the
                // argument false.
                d.Invoke(new InvokeDelegate(d.RefreshRst), false);
                Application.DoEvents();
            }
            finally
            {
                // Hiding the wait indicator in finally means it is removed even if creating,
                // activating or refreshing the tab throws.
                Client.Globals.MainWindow.HideWait(wait);
            }
        }
        #endregion static
    }
}
