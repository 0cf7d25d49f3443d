/*
 * Shows editable rows of the CustDeclar table, loaded for the filter in EvalRstParams, and saves
 * them back. UpdateGrid writes the filter text into the label and then binds the table returned by
 * GetCustDeclDS to the grid. The shared DataTable dt is the source for the grid edits, the new
 * rows from AddTableRow, the change checks in AskSaveChanges and the upload in DataUpdate.
 * AfterCellUpdate recalculates amounts as cells are edited. Save must succeed, setting canSave,
 * before DataUpdate runs, and refresh, import and close first go through AskSaveChanges.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitInterface;
using EvreTix.Properties;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using Common.UI;

namespace EvreTix.EvalByUCGS
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCCustDecl : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Format for the filter label: period name, commodity code, and the partners list that
        /// UpdateGrid builds.
        /// </summary>
        private static string filtersName = "Період: {0}\r\nКод УКТЗЕД: {1}\r\nКонтрагент: {2}";
        /// <summary>
        /// Query and update service, used by UpdateGrid to load rows and by DataUpdate to store
        /// them.
        /// </summary>
        IEvalByUCGS evalQry = MELVILIA.Config.MELVILIAEnvironment.GetObject<IEvalByUCGS>();
        EvalRstParams evalP = new EvalRstParams();
        DataTable dt;
        /// <summary>
        /// Highest CODE seen so far, set by UpdateGrid from the loaded rows. AddTableRow increments
        /// it before use, so each new row gets the next number.
        /// </summary>
        int row;
        /// <summary>
        /// Set by Save while it checks rows, and read by AskSaveChanges to tell whether the save
        /// went through.
        /// </summary>
        bool canSave;
        #region Calculation Summery

        /// <summary>
        /// Custom Summary Calculator class to encapsulate the custom logic to be performed for the column.
        /// </summary>
        class Tab6Calc : ICustomSummaryCalculator
        {
            #region Private

            // <summary>
            // Used to keep track of the aggregated value so far within 
            // calculation of the current custom summary.
            // </summary>
            private decimal sum;

            #endregion Private


            #region public

            /// <summary>
            /// The grid drives each summary as Begin, then Aggregate once per row, then End, so sum
            /// only holds the current pass.
            /// </summary>
            public Tab6Calc() { }

            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
                // Accumulate value for this row in the total accumulated.
                object val = row.GetCellValue(summarySettings.SourceColumn.Key);
                // Null or DBNull cells are skipped rather than counted as zero, so empty cells do
                // not stop Convert.ToDecimal.
                if (val != DBNull.Value && val != null)
                {
                    this.sum += Convert.ToDecimal(val);
                }
            }

            /// <summary>
            /// Without this reset, each recalculation would add onto the previous total.
            /// </summary>
            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                // Custom summary calculation is starting, so initialize the total accumulated value
                // to 0.
                this.sum = 0;
            }

            /// <summary>
            /// Returned as a decimal and shown through the summary's {0:0.00} format, for example
            /// 1234.5 shows as 1234.50.
            /// </summary>
            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                // Calculation is finished, so return the total accumulated.     
                return this.sum;
            }
            #endregion public


        }

        #endregion Calculation Summery
        /// <summary>
        /// Builds the layout, loads the data, then adds the footer summaries to band 0.
        /// </summary>
        public UCCustDecl(EvalRstParams param)
        {
            InitializeComponent();
            // Button styling applies only outside Simple interop mode.
            if (Client.Globals.InteropMode != PrgInteropMode.Simple)
                CustomControls.SetButtonsStyle(ubImportExcel, ubExportExcel);
            this.grData.DrawFilter = new GridSelectionDrawFilter();
            UpdateGrid(param);
            // A summary with no source column on NUM only shows the fixed text ВСЬОГО, as a
            // caption for the totals row.
            this.grData.DisplayLayout.Bands[0].Summaries.Add(string.Empty, SummaryPosition.UseSummaryPositionColumn, grData.DisplayLayout.Bands[0].Columns["NUM"]).DisplayFormat = "ВСЬОГО";
            // Each sum gets its own Tab6Calc instance, so the two totals never share a running
            // sum.
            var s = grData.DisplayLayout.Bands[0].Summaries.Add("AMOUNT_PROVIDED", SummaryType.Custom, new Tab6Calc(), grData.DisplayLayout.Bands[0].Columns["AMOUNT_PROVIDED"], SummaryPosition.UseSummaryPositionColumn, null);
            s.DisplayFormat = "{0:0.00}";
            s.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
            var s2 = grData.DisplayLayout.Bands[0].Summaries.Add("AMOUNT_VAT", SummaryType.Custom, new Tab6Calc(), grData.DisplayLayout.Bands[0].Columns["AMOUNT_VAT"], SummaryPosition.UseSummaryPositionColumn, null);
            s2.DisplayFormat = "{0:0.00}";
            s2.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
            this.grData.DisplayLayout.Bands[0].SummaryFooterCaption = "";
            // The totals show both in group-by footers and in a footer fixed at the grid bottom.
            this.grData.DisplayLayout.Bands[0].Override.SummaryDisplayArea = SummaryDisplayAreas.GroupByRowsFooter | SummaryDisplayAreas.BottomFixed;
        }
        

        public string Caption
        {
            get { return EvreTix.Properties.EvalByUCGS.CaptionCustDeclar; }
            // Assignments are ignored; the caption always comes from resources.
            set { }
        }

        /// <summary>
        /// Activates one shared tab. It walks each tab control and its parent chain to find an
        /// existing instance. When one is found, it is activated as is, and param is not applied to
        /// it.
        /// </summary>
        public static void Run(EvalRstParams param)
        {
            UCCustDecl inst = null;
            foreach (UserControl ctrl in Client.Globals.MainWindow.TabUserControls)
            {
                Control c = ctrl;
                do
                {
                    if (c is UCCustDecl)
                    {
                        inst = c as UCCustDecl;
                        break;
                    }
                    c = c.Parent;
                } while (c != null);
                if (inst != null) break;
            }
            if (inst == null)
            {
                inst = new UCCustDecl(param);
                Client.Globals.MainWindow.LinkControl(inst);
            }
            Client.Globals.MainWindow.ActivateControl(inst);
        }

        #region ITabUserControl2 Members

        /// <summary>
        /// Closing is allowed only when AskSaveChanges returns true.
        /// </summary>
        public bool CloseQuery()
        {
            return AskSaveChanges();
        }

        public void RefreshView()
        {

        }

        /// <summary>
        /// Enables and shows the main window's exportRst tool while this tab is active.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool btn = Client.Globals.MainWindow.GetButtonToolByName("exportRst");
            if (btn != null)
                btn.SharedProps.Enabled = btn.SharedProps.Visible = true;
        }

        #endregion

        private void add_rec_Execute(ToolBase tool)
        {
           AddTableRow();

        }
        /// <summary>
        /// Defaults zero out the numeric key and amount columns and fill in today's date and the
        /// current organisation. Save rejects a zero EDRPOU or UKTZED until the user replaces it.
        /// </summary>
        private void AddTableRow()
        {
            DataRow DR = dt.NewRow();
            DR["CODE"] = ++row;
            DR["CRTDATE"] = DateTime.Today;
            DR["PROVIDER_EDRPOU"] = 0;
            DR["UKTZED"] = 0;
            DR["AMOUNT_PROVIDED"] = 0;
            DR["AMOUNT_VAT"] = 0;
            DR["ORGCODE"] = evalP.idOrg;
            dt.Rows.Add(DR);
        }
        /// <summary>
        /// Acts only when the active row is a data row. After the user confirms, it deletes the
        /// selected rows, or just the active row if none are selected. The false argument stops the
        /// grid from asking again.
        /// </summary>
        private void del_rec_Execute(ToolBase tool)
        {
            if (this.grData.ActiveRow == null)
                return;
            if (!this.grData.ActiveRow.IsDataRow)
                return;
            if (MsgBox.Show(Resources.DelCertReestr,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {

                if (this.grData.Selected.Rows.Count > 0)
                {
                    this.grData.DeleteSelectedRows(false);
                    return;
                }
                this.grData.ActiveRow.Delete(false);
            }
        }
        /// <summary>
        /// An empty UKTZED shows as Всі. Up to five partners are joined with commas, and " ..." is
        /// appended when there are more. For example, seven partners give "a, b, c, d, e ...".
        /// </summary>
        public void UpdateGrid(EvalRstParams param)
        {
            evalP = param;
            string UKTZED = evalP.UKTZED == string.Empty ? "Всі" : evalP.UKTZED;
            string partners = string.Empty;
            if (evalP.Partners.Count > 0)
            {
                foreach (var itm in evalP.Partners.Take(5))
                {
                    partners += partners == string.Empty ? itm.ToString() : $", {itm.ToString()}";
                }
                partners += evalP.Partners.Count > 5 ? " ..." : "";
            }
            else partners = "Всі";
            this.lblFilter.Text = string.Format(filtersName, evalP.PerName, UKTZED, partners);
            // The load runs on the grid's thread. The filter label has already been updated on the
            // calling thread.
            Utils.RunInControlThread(delegate
            {
                try 
                {
                    DataTable newDt = evalQry.GetCustDeclDS(param);
                    // If the query returns no rows, Max throws. The catch then logs the error, and
                    // dt and the grid keep the data they had, because dt is only replaced after
                    // this line succeeds.
                    row = Convert.ToInt32(newDt.AsEnumerable().Max(r => r["CODE"]));
                    dt = newDt;
                    grData.DataSource = dt;
                    grData.DataBind();
                }
                catch (Exception e)
                {
                    MELVILIA.Config.Logger.LogException("UpdateGrid err", e);
                }
            }, grData);
        }
        /// <summary>
        /// Each button column opens a lookup with a numeric list id. Cancelling returns null and
        /// leaves the row as it was. Picking from one list fills several related cells at once, for
        /// example the description lookup also sets UKTZED, UNITS and PRICE.
        /// </summary>
        private void grData_ClickCellButton(object sender, CellEventArgs e)
        {
            DataRow r;
            if (e.Cell.Column.Key == "PROVIDER_NAME" || e.Cell.Column.Key == "PROVIDER_EDRPOU")
            {
                r = FormZvitSpr.GetRecordRow(47, string.Empty);
                if (r == null) return;
                grData.ActiveCell.Row.Cells["PROVIDER_NAME"].Value = r["SHORTNAME"];
                grData.ActiveCell.Row.Cells["PROVIDER_EDRPOU"].Value = r["NUM"];
            }
            if (e.Cell.Column.Key == "DESCRIPTION" || e.Cell.Column.Key == "UNITS")
            {
                r = FormZvitSpr.GetRecordRow(7, string.Empty);
                if (r == null) return;
                grData.ActiveCell.Row.Cells["DESCRIPTION"].Value = r["NAME"];
                grData.ActiveCell.Row.Cells["UKTZED"].Value = r["CHARCODE"];
                grData.ActiveCell.Row.Cells["UNITS"].Value = r["CHARCODEUMEASURE"];
                grData.ActiveCell.Row.Cells["PRICE"].Value = r["PRICE"];
            };
            if (e.Cell.Column.Key == "UKTZED")
            {
                r = FormZvitSpr.GetRecordRow(2062, string.Empty);
                // An empty NUM in the chosen record counts the same as a cancel.
                if (r == null || string.IsNullOrEmpty(r["NUM"].ToString())) return;
                grData.ActiveCell.Row.Cells["UKTZED"].Value = r["NUM"];
            }
            if (e.Cell.Column.Key == "VAT_RATE")
            {
                r = FormZvitSpr.GetRecordRow(2169, string.Empty);
                if (r == null) return;
                // A record named "-" clears the rate to DBNull. Save then does not require a VAT
                // amount for that row.
                grData.ActiveCell.Row.Cells["VAT_RATE"].Value = r["NAME"].ToString() == "-" ? DBNull.Value : r["NAME"];
            }
        }
        private void save_Execute(ToolBase tool)
        {
            Save();
        }
        /// <summary>
        /// Checks every data row, paints rows with bad cells red and the rest black, and uploads
        /// only if no row failed.
        /// </summary>
        private void Save()
        {
            this.canSave = true;
            // The cell being edited is committed first, so the check and dt see the value the user
            // just typed.
            GridExitEditMode();
            foreach (UltraGridRow UGrow in grData.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
                int ne = 0;
                foreach (UltraGridCell cell in UGrow.Cells)
                {
                    // Fails for empty text and for text made only of zeros. "0000" fails, while
                    // "0012" passes.
                    bool r = Regex.IsMatch(cell.Text.ToString(), @"^(?!0*$).*$");
                    // Flags a row when NUM or CRTDATE is empty, or EDRPOU is not 1–12 digits, or
                    // UKTZED is not 1–10 digits, with the latter two also not all zeros. It also
                    // flags a supply amount shown as 0,00, and a VAT amount shown as 0,000000
                    // while a rate is set.
                    if (
                        (cell.Column.Key == "NUM" || cell.Column.Key == "CRTDATE") && string.IsNullOrEmpty(cell.Text.ToString())
                        ||
                        (cell.Column.Key == "PROVIDER_EDRPOU" && !(Regex.IsMatch(cell.Text.ToString(), @"^[0-9]{1,12}$") & r))
                        ||
                        (cell.Column.Key == "UKTZED" && !(Regex.IsMatch(cell.Text.ToString(), @"^[0-9]{1,10}$") & r))
                        ||
                        (cell.Column.Key == "AMOUNT_PROVIDED" && cell.Text.ToString() == "0,00")
                        ||
                        (cell.Column.Key == "AMOUNT_VAT" && cell.Text.ToString() == "0,000000" && UGrow.Cells["VAT_RATE"].Value != DBNull.Value)
                        )
                        ne++;
                }
                if (ne > 0)
                {
                    UGrow.Appearance.ForeColor = System.Drawing.Color.Red;
                    canSave = false;
                }
                else UGrow.Appearance.ForeColor = System.Drawing.Color.Black;
            }
            if (!canSave)
            {
                MsgBox.Show("Відкоригуйте або видаліть помилкові дані перед збереженням.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataUpdate(true);
        }
        void GridExitEditMode()
        {
            grData.PerformAction(UltraGridAction.ExitEditMode);
            grData.UpdateData();
        }
        /// <summary>
        /// Sends the whole table to UpdateCD. If dt still has pending changes afterwards, its rows
        /// are replaced by the returned table. If there are none, the result is not used.
        /// </summary>
        public void DataUpdate(bool update)
        {
            if (update && dt != null)
            {
                DataTable dtu = evalQry.UpdateCD(dt);
                if (dt.GetChanges() != null)
                {
                    dt.Clear();
                    dt.Merge(dtu);
                }
            }
        }
        /// <summary>
        /// PRICE or AMOUNT edits set the supply amount to AMOUNT × PRICE. For example, 10 × 2.5
        /// gives 25. Supply amount or rate edits set the VAT to amount × rate / 100. For example,
        /// 25 × 20 / 100 gives 5. Empty cells count as 0, and a result above 999,999,999.99 is
        /// stored as 0.
        /// </summary>
        private void grData_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "AMOUNT" || e.Cell.Column.Key == "PRICE")
            {
                var amount = System.Convert.ToDouble(e.Cell.Row.Cells["AMOUNT"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["AMOUNT"].Value);
                var price = System.Convert.ToDouble(e.Cell.Row.Cells["PRICE"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["PRICE"].Value);
                e.Cell.Row.Cells["AMOUNT_PROVIDED"].Value = amount * price > 9.9999999999E+08 ? 0 : amount * price;
            }
            if (e.Cell.Column.Key == "AMOUNT_PROVIDED" || e.Cell.Column.Key == "VAT_RATE")
            {
                var provAmount = System.Convert.ToDouble(e.Cell.Row.Cells["AMOUNT_PROVIDED"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["AMOUNT_PROVIDED"].Value);
                var vat = System.Convert.ToDouble(e.Cell.Row.Cells["VAT_RATE"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["VAT_RATE"].Value);
                e.Cell.Row.Cells["AMOUNT_VAT"].Value = provAmount * vat / 100 > 9.9999999999E+08 ? 0 : provAmount * vat / 100;
            }
        }
        private void ubImportExcel_Click(object sender, EventArgs e)
        {
            Import();
        }
        private void importEvalByUCGS_Execute(ToolBase tool)
        {
            Import();
        }
        /// <summary>
        /// Pending edits are settled first. After the import form closes, the grid reloads with the
        /// current filter.
        /// </summary>
        private void Import()
        {
            if (!AskSaveChanges())
                return;
            FormEvalByUCGSImport.Run();
            UpdateGrid(evalP);

        }
        /// <summary>
        /// Returns true when there are no changes or the user answers No. It returns false on
        /// Cancel, or when Yes was chosen but Save found invalid rows.
        /// </summary>
        bool AskSaveChanges()
        {
            if (dt != null && dt.GetChanges() != null)
            {
                DialogResult res = MsgBox.Show("Дані були змінені. Зберегти?", Client.Globals.PrgName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    Save();
                    if (!canSave)
                        return false;
                }
                else if (res == System.Windows.Forms.DialogResult.Cancel)
                    return false;
            }
            return true;
        }

        private void grData_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "CRTDATE" && !e.Cell.Text.Contains("_") && !DateTime.TryParse(e.Cell.Text, out var date))
            {
                // Fully entered but unparsable date text is replaced with today.
                e.Cell.Value = DateTime.Today;
            }
            // Text starting with the mask's blank placeholder means the field was cleared, so it
            // is stored as 0 rather than left empty.
            if (e.Cell.Column.Key == "AMOUNT_PROVIDED" || e.Cell.Column.Key == "AMOUNT_VAT")
            {
                if (e.Cell.Text.StartsWith("_________,__"))
                    e.Cell.Value = 0;
            }
        }

        /// <summary>
        /// Exports the grid as currently shown.
        /// </summary>
        private void exportExcel_Execute(ToolBase tool)
        {
            ZvitClientInterface.ExportUltraGridToExcel eu = new ExportUltraGridToExcel(grData);
            eu.Export();
        }

        private void ubExportExcel_Click(object sender, EventArgs e)
        {
            exportExcel_Execute(null);
        }

        /// <summary>
        /// Reloads with the current filter, but only after pending edits are handled by
        /// AskSaveChanges.
        /// </summary>
        public void refresh_Execute(ToolBase tool)
        {
            if (!AskSaveChanges())
                return;
            UpdateGrid(evalP);
        }
    }
}
