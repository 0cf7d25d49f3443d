/*
 * Shows the detail rows of an evaluation in a read-only grid with a totals footer and an Excel
 * export button. The constructor calls UpdateGrid, which runs the query on a worker thread while
 * keeping the UI responsive and then binds the result. Footer totals are added only when the bind
 * left a data source. Run looks for an instance already open among the main window's tabs and
 * activates it, or creates, links and activates a new one. Tab6Calc sums the money columns as
 * decimals and skips empty cells.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraPrinting;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitInterface;
using Common.UI;
using MELVILIA.Config;
using ZvitClientInterface.Client;

namespace EvreTix.EvalByUCGS
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCEvalByUCGSDetails : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Set once when the control is created; UpdateGrid's worker replaces it with a fresh
        /// object before each query.
        /// </summary>
        private IEvalByUCGS evalQry = MELVILIAEnvironment.GetObject<IEvalByUCGS>();

        public UCEvalByUCGSDetails(EvalRstParams param)
        {
            InitializeComponent();

            // Button styling is applied in every interop mode except S.
            if (Globals.InteropMode != PrgInteropMode.S)
            {
                CustomControls.SetButtonsStyle(ubExportExcel);
            }

            grData.DrawFilter = new GridSelectionDrawFilter();

            UpdateGrid(param);
            // If the load failed, DS was null and the grid was bound to null, so no footer totals
            // are added.
            if (grData.DataSource == null)
                return;


            // A summary with an empty key on DOC_TYPE, which has visible position 0, prints the
            // label "ВСЬОГО" at the start of the totals row.
            grData.DisplayLayout.Bands[0].Summaries.Add(string.Empty, SummaryPosition.UseSummaryPositionColumn,
                                            grData.DisplayLayout.Bands[0].Columns["DOC_TYPE"]).DisplayFormat = "ВСЬОГО";


            // Each money column gets its own Tab6Calc, so each running total is kept in a separate
            // object. The format shows two decimals, for example 1234.5 becomes "1234.50".
            SummarySettings appSum = grData.DisplayLayout.Bands[0].Summaries.Add("AMOUNT", SummaryType.Custom, new Tab6Calc(),
                                                  grData.DisplayLayout.Bands[0].Columns["AMOUNT"], SummaryPosition.UseSummaryPositionColumn, null);
            appSum.DisplayFormat = "{0:0.00}";
            appSum.Appearance.TextHAlign = HAlign.Right;

            SummarySettings appSum_WITHOUTVAT = grData.DisplayLayout.Bands[0].Summaries.Add("AMOUNT_WITHOUTVAT", SummaryType.Custom, new Tab6Calc(),
                                                  grData.DisplayLayout.Bands[0].Columns["AMOUNT_WITHOUTVAT"], SummaryPosition.UseSummaryPositionColumn, null);
            appSum_WITHOUTVAT.DisplayFormat = "{0:0.00}";
            appSum_WITHOUTVAT.Appearance.TextHAlign = HAlign.Right;

            SummarySettings appSum_WITHVAT = grData.DisplayLayout.Bands[0].Summaries.Add("AMOUNT_WITHVAT", SummaryType.Custom, new Tab6Calc(),
                                                  grData.DisplayLayout.Bands[0].Columns["AMOUNT_WITHVAT"], SummaryPosition.UseSummaryPositionColumn, null);
            appSum_WITHVAT.DisplayFormat = "{0:0.00}";
            appSum_WITHVAT.Appearance.TextHAlign = HAlign.Right;

            SummarySettings appSum_VAT = grData.DisplayLayout.Bands[0].Summaries.Add("AMOUNT_VAT", SummaryType.Custom, new Tab6Calc(),
                                                  grData.DisplayLayout.Bands[0].Columns["AMOUNT_VAT"], SummaryPosition.UseSummaryPositionColumn, null);
            appSum_VAT.DisplayFormat = "{0:0.00}";
            appSum_VAT.Appearance.TextHAlign = HAlign.Right;



            grData.DisplayLayout.Bands[0].SummaryFooterCaption = "";
            // BottomFixed keeps the totals pinned under the rows, and GroupByRowsFooter also shows
            // them in group footers.
            grData.DisplayLayout.Bands[0].Override.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed | SummaryDisplayAreas.GroupByRowsFooter;

        }

        public string Caption
        {
            get { return "Аналіз товарів/послуг за кодами УКТЗЕД/ДКПП (розшифровка)"; }
            set { }
        }

        public static void Run(EvalRstParams param)
        {
            UCEvalByUCGSDetails frm = null;
            // Each tab control and its chain of parents is checked for this type, and the search
            // stops at the first match.
            foreach (UserControl tuc in Globals.MainWindow.TabUserControls)
            {
                Control c = tuc;
                do
                {
                    if (c is UCEvalByUCGSDetails)
                    {
                        frm = c as UCEvalByUCGSDetails;
                        break;
                    }
                    c = c.Parent;
                } while (c != null);
                if (frm != null)
                    break;
            }
            // param is used only when a new instance is created; a found instance is activated as
            // it is.
            if (frm == null)
            {
                frm = new UCEvalByUCGSDetails(param);
                Globals.MainWindow.LinkControl(frm);
            }
            Globals.MainWindow.ActivateControl(frm);
        }

        public bool CloseQuery()
        {
            return true;
        }

        public void RefreshView()
        {
        }
        public void UpdateMenu()
        {
            // The tool is looked up by name in the main window and is shown and enabled only if it
            // exists.
            ButtonTool bt = Globals.MainWindow.GetButtonToolByName("exportRst");
            if (bt != null)
                bt.SharedProps.Enabled = bt.SharedProps.Visible = true;
        }

        public void UpdateGrid(EvalRstParams param)
        {
            DataTable dtSum = null;
            DataSet DS = null;
            Exception loadError = null;

            // The progress entry's Id is passed to the query and the entry is removed in the
            // finally block.
            IProgress prgsObj = MELVILIAEnvironment.GetObject<IProgress>();
            IProgressParam prgs = prgsObj.GetProgressParam();
            Guid prgsId = prgs.Id;

            prgs.TextCur = "Зачекайте...";

            object waitFrm = Globals.MainWindow.ShowWait(prgs.TextCur);

            try
            {
                Thread task = new Thread(
                () =>
                {
                    try
                    {
                        evalQry = MELVILIAEnvironment.GetObject<IEvalByUCGS>();
                        DS = evalQry.GetQrysDS(param, prgsId, ref dtSum);
                    }
                    catch (Exception e)
                    {
                        // A failed load is logged and reported once the wait ends; DS stays null
                        // and the grid is bound to null.
                        loadError = e;
                        Logger.LogException(e);
                    }
                });

                task.Start();

                // The worker is polled every 100 ms, and messages are pumped between polls so the
                // wait window keeps repainting.
                while (!task.Join(100))
                {
                    Application.DoEvents();
                }

                // Binding runs on the grid's own thread because the grid must not be touched from
                // the worker.
                Utils.RunInControlThread(() =>
                {
                    try
                    {
                        grData.DataSource = DS;
                        grData.DataBind();
                    }
                    catch (Exception exp)
                    {
                        Logger.LogException("UpdateGrid err", exp);
                    }
                }, grData);
            }
            finally
            {
                // Runs even if binding throws, so the progress entry and the wait window are
                // always cleaned up.
                if (prgsId != Guid.Empty)
                    prgsObj.DelProgressParam(prgsId);

                Globals.MainWindow.HideWait(waitFrm);
            }

            // The load error is shown only after the wait window is hidden.
            if (loadError != null)
                MsgBox.Show(loadError.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void GridExitEditMode()
        {
            // Commits any cell that is still being edited and then pushes pending changes to the
            // data source.
            grData.PerformAction(UltraGridAction.ExitEditMode);
            grData.UpdateData();
        }

        /// <summary>
        /// The tool argument is ignored, and the button passes null.
        /// </summary>
        private void exportExcel_Execute(ToolBase tool)
        {
            ExportUltraGridToExcel exportExcel = new ExportUltraGridToExcel(grData);
            exportExcel.Export();
        }

        private void ubExportExcel_Click(object sender, EventArgs e)
        {
            exportExcel_Execute(null);
        }

        /// <summary>
        /// The grid calls BeginCustomSummary, then AggregateCustomSummary for each row, then
        /// EndCustomSummary. For cells 10.5, DBNull and 2 the total is 12.5.
        /// </summary>
        private class Tab6Calc : ICustomSummaryCalculator
        {
            private decimal sum;

            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
                object value = row.GetCellValue(summarySettings.SourceColumn.Key);
                if (value != DBNull.Value && value != null)
                    sum += Convert.ToDecimal(value);
            }

            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                // Clearing here keeps an earlier total from carrying into a recalculation.
                sum = 0m;
            }

            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                return sum;
            }
        }

    }
}
