/*
 * Editing and grid handlers for a register document tab, all working through the shared document
 * model FDocNaklRst and the grid uGrid. Bulk changes of type and flag fields either go to the
 * server for every record of the current card code, or are written into the selected grid rows and
 * then saved. Deleting rows subtracts their amounts from the header row of the data set and puts
 * fixed values into the footer summaries. Other handlers cycle group-header sorting, complete
 * partly typed dates from the document period, switch document state and portions, create a new
 * portion document, and load the grid view on a short delay after the control loads.
 */
using ZvitData;
using ZvitClientInterface;
using ZvitInterface;
using MELVILIA.Document.Data;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using BeforeExitEditModeEventArgs = Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EvreTix.Nakl;
using MELVILIA.Common;
using MELVILIA.Document;
using MELVILIA.DocEngine;
using ICSharpCode.SharpZipLib.Zip;
using MELVILIA.Report;
using ZvitShared.Resource;
using System.Threading;
using NPOI.Util;

namespace EvreTix.Nakl
{
    public partial class UCDocNaklRst1 : UserControl, ITabUserControl2, ITabUserControl, IDocNaklRstTab
    {
        /// <summary>
        /// Opens the type-change dialog with the document period date and register type. If the
        /// user confirms, the chosen values are applied in one of two ways. With isAllRecords they
        /// go to the server for the current card code and the data set is reloaded. Otherwise they
        /// are written into each selected grid row and saved. A field of rnn that is left null, or
        /// is a nullable with no value, is skipped, so only the values the user chose overwrite
        /// cells.
        /// </summary>
        internal void ChangeWmdTypeStr()
        {
            // rnn is both input and output: the dialog fills it in, and isOutgoing starts as false
            // and is read back from rnn for the all-records call.
            WMDTYPE_STRInfo rnn = new WMDTYPE_STRInfo()
            {
                isOutgoing = false
            };

            // When the dialog returns false nothing is changed and nothing is saved.
            if (FormChangeWMDTYPE_STR.CallFormChangeWMDTYPE_STR(FDocNaklRst.PerDate, FDocNaklRst.RstType, rnn))
            {
                if (rnn.isAllRecords)
                {
                    // This path does not touch the grid, so RefreshDS is needed for the grid to
                    // show what the server changed.
                    ObjHelper.GetNakl.ChangeWMDTYPE_STR_KM_ByCardcode(FDocNaklRst.CurrentCARDCODE, rnn.isOutgoing, rnn);
                    FDocNaklRst.RefreshDS();
                    ZvitClientInterface.MsgBox.Show("Дані оновлено успішно");
                }
                else
                {
                    int updatedRows = 0;

                    // Only selected rows that are not the filter row are edited, and each of them
                    // is counted in updatedRows.
                    foreach (UltraGridRow r in uGrid.Rows)
                    {
                        if (!r.IsFilterRow && r.Selected)
                        {
                            // A type lookup with at most one entry counts as no choice, so the
                            // type, char-code and TAB1_KOR cells stay as they are.
                            if (rnn.WMDTYPE_STR != null && rnn.WMDTYPE_STR.Count > 1)
                            {
                                // An empty NUM clears the cell to DBNull instead of storing an
                                // empty string; PKRED below follows the same rule.
                                if (!string.IsNullOrEmpty(rnn.WMDTYPE_STR["NUM"].ToString()))
                                {
                                    r.Cells["TAB1_WMDTYPE"].Value = rnn.WMDTYPE_STR["NUM"].ToString();
                                }
                                else
                                {
                                    r.Cells["TAB1_WMDTYPE"].Value = DBNull.Value;
                                }

                                string wmdtype_str = rnn.WMDTYPE_STR["CHARCODE"].ToString();
                                r.Cells["TAB1_WMDTYPE_STR"].Value = wmdtype_str;
                                // TAB1_KOR is derived and is true only when the char code equals
                                // one of the four listed codes; for example "РКУ" gives true and
                                // any other code gives false.
                                r.Cells["TAB1_KOR"].Value = (wmdtype_str == "РК" || wmdtype_str == "РКУ" || wmdtype_str == "РКЕ" || wmdtype_str == "РКП");
                            }
                            if (rnn.LIT1 != null)
                            {
                                r.Cells["TAB1_LIT1"].Value = rnn.LIT1;
                            }
                            if (rnn.LIT2 != null)
                            {
                                r.Cells["TAB1_LIT2"].Value = rnn.LIT2;
                                // TAB1_A5U follows LIT2 and is true only when LIT2 is exactly "У";
                                // a LIT2 of null leaves both cells unchanged.
                                r.Cells["TAB1_A5U"].Value = (rnn.LIT2 == "У");
                            }
                            if (rnn.LIT3 != null)
                            {
                                r.Cells["TAB1_LIT3"].Value = rnn.LIT3;
                            }
                            if (rnn.KOD != null && rnn.KOD.Count > 1)
                            {
                                if (!string.IsNullOrEmpty(rnn.KOD["NUM"].ToString()))
                                {
                                    r.Cells["PKRED"].Value = rnn.KOD["NUM"].ToString();
                                }
                                else
                                {
                                    r.Cells["PKRED"].Value = DBNull.Value;
                                }
                            }
                            if (rnn.KM.HasValue)
                            {
                                // Nullable flags are stored as the integers 1 or 0; when no value
                                // is set, the cell keeps its old value.
                                r.Cells["TAB1_KM"].Value = (rnn.KM.Value ? 1 : 0);
                            }
                            if (rnn.ArgiculturialOperations.HasValue)
                            {
                                r.Cells["TAB1_CX"].Value = (rnn.ArgiculturialOperations.Value ? 1 : 0);
                            }

                            // With Mark7, TAB1_A31 becomes 7 only for rows whose TAB1_A3 text
                            // contains "/7/". For example "1/7/2" matches while "17" does not.
                            // Rows whose A3 is empty are left alone.
                            if (rnn.Mark7 && r.Cells["TAB1_A3"].Value != null && r.Cells["TAB1_A3"].Value != DBNull.Value && r.Cells["TAB1_A3"].Value.ToString().Contains("/7/"))
                            {
                                r.Cells["TAB1_A31"].Value = 7;
                            }
                            // The counter goes up for every selected row, even when no field of
                            // rnn was set and no cell changed.
                            updatedRows++;
                        }                        
                    }

                    // Edits are saved once after the loop, so all selected rows are stored in a
                    // single save.
                    FDocNaklRst.SaveExecute();
                    ZvitClientInterface.MsgBox.Show(string.Format("Оновлено записів - {0}", updatedRows));
                }

                
            }
        }

        /// <summary>
        /// Runs before the grid removes rows, while their values can still be read. It subtracts
        /// each deleted row's amounts from the matching header totals in the first main row, and it
        /// replaces each footer summary with a CustomSummary holding the new total, so the footer
        /// agrees with the header without being recomputed.
        /// </summary>
        private void uGrid_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            UltraGridBand bnd = uGrid.DisplayLayout.Bands[0];

            foreach (UltraGridRow dr in e.Rows)
            {
                // The filter row has no data row behind it, so it is skipped.
                if (dr is UltraGridFilterRow)
                {
                    continue;
                }
                // The grid row's ListObject is a DataRowView, and its Row is cast to the typed
                // table row to read the amount columns.
                NaklDS.FJ1201501_TAB1Row r = ((((DataRowView)dr.ListObject).Row) as NaklDS.FJ1201501_TAB1Row);
                // An amount of DBNull counts as zero, so empty cells leave the totals unchanged.
                double a6 = r["TAB1_A6"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A6"]);
                double a7 = r["TAB1_A7"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A7"]);
                double a8 = r["TAB1_A8"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A8"]);
                double a9 = r["TAB1_A9"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A9"]);
                double a10 = r["TAB1_A10"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A10"]);
                double a11 = r["TAB1_A11"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A11"]);
                double a12 = r["TAB1_A12"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A12"]);
                double a13 = r["TAB1_A13"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A13"]);
                double a14 = r["TAB1_A14"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A14"]);
                double a71 = r["TAB1_A71"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A71"]);
                double a81 = r["TAB1_A81"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A81"]);
                double a72 = r["TAB1_A72"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A72"]);
                double a82 = r["TAB1_A82"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A82"]);
                double a73 = r["TAB1_A73"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A73"]);
                double a83 = r["TAB1_A83"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A83"]);
                double a91 = r["TAB1_A91"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A91"]);
                double a101 = r["TAB1_A101"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A101"]);
                double a111 = r["TAB1_A111"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A111"]);
                double a121 = r["TAB1_A121"] == DBNull.Value ? 0 : Convert.ToDouble(r["TAB1_A121"]);
                
                // Only the first main row holds the totals that are adjusted.
                NaklDS.FJ1201501_MAINRow main = FDocNaklRst.DS.FJ1201501_MAIN[0];
                double a6new = 0;
                double a7new = 0;
                double a8new = 0;
                double a9new = 0;
                double a10new = 0;
                double a11new = 0;
                double a12new = 0;
                double a13new = 0;
                double a14new = 0;
                double a71new = 0;
                double a81new = 0;
                double a72new = 0;
                double a82new = 0;
                double a73new = 0;
                double a83new = 0;
                double a91new = 0;
                double a101new = 0;
                double a111new = 0;
                double a121new = 0;

                if (main != null)
                {
                    // Every block follows the same steps. It reads header total A1_x, treating
                    // DBNull as zero, subtracts the row's TAB1_Ax, installs the result on the
                    // footer summary Ax_SUM, and writes it back. For example, a total of 1000
                    // minus a deleted 250 gives 750 in both places. When several rows are deleted,
                    // each one starts from the already reduced header value, so the subtractions
                    // add up.
                    a6new = main["A1_6"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_6"]);
                    a6new = a6new - a6;
                    bnd.Summaries["A6_SUM"].CustomSummaryCalculator = new CustomSummary(a6new);
                    main["A1_6"] = a6new;

                    a7new = main["A1_7"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_7"]);
                    a7new = a7new - a7;
                    bnd.Summaries["A7_SUM"].CustomSummaryCalculator = new CustomSummary(a7new);
                    main["A1_7"] = a7new;

                    a8new = main["A1_8"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_8"]);
                    a8new = a8new - a8;
                    bnd.Summaries["A8_SUM"].CustomSummaryCalculator = new CustomSummary(a8new);
                    main["A1_8"] = a8new;

                    a9new = main["A1_9"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_9"]);
                    a9new = a9new - a9;
                    bnd.Summaries["A9_SUM"].CustomSummaryCalculator = new CustomSummary(a9new);
                    main["A1_9"] = a9new;

                    a10new = main["A1_10"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_10"]);
                    a10new = a10new - a10;
                    bnd.Summaries["A10_SUM"].CustomSummaryCalculator = new CustomSummary(a10new);
                    main["A1_10"] = a10new;

                    a11new = main["A1_11"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_11"]);
                    a11new = a11new - a11;
                    bnd.Summaries["A11_SUM"].CustomSummaryCalculator = new CustomSummary(a11new);
                    main["A1_11"] = a11new;

                    a12new = main["A1_12"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_12"]);
                    a12new = a12new - a12;
                    bnd.Summaries["A12_SUM"].CustomSummaryCalculator = new CustomSummary(a12new);
                    main["A1_12"] = a12new;

                    a13new = main["A1_13"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_13"]);
                    a13new = a13new - a13;
                    bnd.Summaries["A13_SUM"].CustomSummaryCalculator = new CustomSummary(a13new);
                    main["A1_13"] = a13new;

                    a14new = main["A1_14"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_14"]);
                    a14new = a14new - a14;
                    bnd.Summaries["A14_SUM"].CustomSummaryCalculator = new CustomSummary(a14new);
                    main["A1_14"] = a14new;

                    // The blocks do not depend on each other. Adding an amount column takes one
                    // more row read, one more header field and one more summary key, named in the
                    // same pattern.
                    a71new = main["A1_71"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_71"]);
                    a71new = a71new - a71;
                    bnd.Summaries["A71_SUM"].CustomSummaryCalculator = new CustomSummary(a71new);
                    main["A1_71"] = a71new;

                    a72new = main["A1_72"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_72"]);
                    a72new = a72new - a72;
                    bnd.Summaries["A72_SUM"].CustomSummaryCalculator = new CustomSummary(a72new);
                    main["A1_72"] = a72new;

                    a73new = main["A1_73"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_73"]);
                    a73new = a73new - a73;
                    bnd.Summaries["A73_SUM"].CustomSummaryCalculator = new CustomSummary(a73new);
                    main["A1_73"] = a73new;

                    a81new = main["A1_81"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_81"]);
                    a81new = a81new - a81;
                    bnd.Summaries["A81_SUM"].CustomSummaryCalculator = new CustomSummary(a81new);
                    main["A1_81"] = a81new;

                    a82new = main["A1_82"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_82"]);
                    a82new = a82new - a82;
                    bnd.Summaries["A82_SUM"].CustomSummaryCalculator = new CustomSummary(a82new);
                    main["A1_82"] = a82new;

                    a83new = main["A1_83"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_83"]);
                    a83new = a83new - a83;
                    bnd.Summaries["A83_SUM"].CustomSummaryCalculator = new CustomSummary(a83new);
                    main["A1_83"] = a83new;

                    a91new = main["A1_91"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_91"]);
                    a91new = a91new - a91;
                    bnd.Summaries["A91_SUM"].CustomSummaryCalculator = new CustomSummary(a91new);
                    main["A1_91"] = a91new;

                    a101new = main["A1_101"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_101"]);
                    a101new = a101new - a101;
                    bnd.Summaries["A101_SUM"].CustomSummaryCalculator = new CustomSummary(a101new);
                    main["A1_101"] = a101new;

                    a111new = main["A1_111"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_111"]);
                    a111new = a111new - a111;
                    bnd.Summaries["A111_SUM"].CustomSummaryCalculator = new CustomSummary(a111new);
                    main["A1_111"] = a111new;

                    a121new = main["A1_121"] == DBNull.Value ? 0 : Convert.ToDouble(main["A1_121"]);
                    a121new = a121new - a121;
                    bnd.Summaries["A121_SUM"].CustomSummaryCalculator = new CustomSummary(a121new);
                    main["A1_121"] = a121new;
                }
            }
        }
        /// <summary>
        /// Builds the period label from the period combos' date and type, with a leading space.
        /// </summary>
        internal void RefreshLblPeriod()
        {
            ultraLabel9.Text = " " + PeriodInfo.GetPeriodAnsiName(PerCombos.PerDate, PerCombos.PerType, true);
        }
        private void uceState_ValueChanged(object sender, EventArgs e)
        {
            return;
        }

        /// <summary>
        /// A click on a group header sorts by the first column of that group, using its current
        /// sort indicator. None becomes ascending, ascending becomes descending, and descending
        /// returns to the default order of HNP, when that column exists, then RECNO. The second
        /// argument of SortedColumns.Add is the descending flag.
        /// </summary>
        private void uGrid_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks are ignored while the grid shows a cursor other than the default one.
            if (uGrid.Cursor != Cursors.Default)
                return;

            // Walks from the element under the mouse up through its parents until it reaches the
            // first header element; the search stops there either way.
            for (UIElement ele = uGrid.DisplayLayout.UIElement.ElementFromPoint(e.Location); ele != null; ele = ele.Parent)
            {
                if (ele is HeaderUIElement)
                {
                    // Only group headers are handled; a click on any other header ends the search
                    // without sorting.
                    GroupHeader gr = ele.SelectableItem as GroupHeader;
                    if (gr == null)
                        break;

                    foreach (UltraGridColumn col in uGrid.DisplayLayout.Bands[0].Columns)
                    {
                        if (col.RowLayoutColumnInfo.ParentGroup == gr.Group)
                        {
                            switch (col.SortIndicator)
                            {
                                case SortIndicator.Ascending:
                                    // AfterSortChange is detached around Clear, so the handler
                                    // does not react to the brief empty sort. It is attached again
                                    // before the last Add, so it fires for the final sort. In the
                                    // descending case HNP is added while it is still detached, so
                                    // only the RECNO add raises it.
                                    uGrid.AfterSortChange -= new BandEventHandler(uGrid_AfterSortChange);
                                    uGrid.DisplayLayout.Bands[0].SortedColumns.Clear();
                                    uGrid.AfterSortChange += new BandEventHandler(uGrid_AfterSortChange);
                                    uGrid.DisplayLayout.Bands[0].SortedColumns.Add(col, true);
                                    break;
                                case SortIndicator.Descending:
                                    uGrid.AfterSortChange -= new BandEventHandler(uGrid_AfterSortChange);
                                    uGrid.DisplayLayout.Bands[0].SortedColumns.Clear();

                                    if (uGrid.DisplayLayout.Bands[0].Columns.IndexOf("HNP") >= 0)
                                    {
                                        uGrid.DisplayLayout.Bands[0].SortedColumns.Add("HNP", false);
                                    }

                                    uGrid.AfterSortChange += new BandEventHandler(uGrid_AfterSortChange);
                                    uGrid.DisplayLayout.Bands[0].SortedColumns.Add("RECNO", false);
                                    break;
                                case SortIndicator.None:
                                    uGrid.AfterSortChange -= new BandEventHandler(uGrid_AfterSortChange);
                                    uGrid.DisplayLayout.Bands[0].SortedColumns.Clear();
                                    uGrid.AfterSortChange += new BandEventHandler(uGrid_AfterSortChange);
                                    uGrid.DisplayLayout.Bands[0].SortedColumns.Add(col, false);
                                    break;
                            }
                            // Only the first column found in the group is used as the sort key.
                            break;
                        }
                    }
                    break;
                }
            }

        }

        /// <summary>
        /// Maps the state tab index to a document state: 0 is New and 1 is NewZvit, and any other
        /// index does nothing. State is set only when it differs from the current one.
        /// </summary>
        private void tsState_SelectedIndexChanged(object sender, EventArgs e)
        {
            DocNaklRst.StateRNN st;
            switch (tsState.SelectedIndex)
            {
                case 0:
                    st = DocNaklRst.StateRNN.New;
                    break;
                case 1://Зведений
                    st = DocNaklRst.StateRNN.NewZvit;
                    break;
                default:
                    return;
            }

            if (st != FDocNaklRst.State)
                FDocNaklRst.State = st;
        }

        private void btLoad1C_Click(object sender, EventArgs e)
        {
            load_from_1c_Execute(null);
        }

        public bool AddRecDoc()
        {
            return false;
        }

        public bool AddRecRst()
        {
            return false;
        }

        public bool EditRec()
        {
            return false;
        }

        public bool DelRec()
        {
            return false;
        }

        private void uGrid_Validating(object sender, CancelEventArgs e)
        {
        }


        /// <summary>
        /// Completes partly typed dates in DateTime cells. The text is split on '.' or '/' into
        /// exactly three parts, and the day must parse as positive. A month or year that is missing
        /// or zero is taken from the document period date. For example, day 15 with blank month and
        /// year becomes the 15th of the period's month and year.
        /// </summary>
        private void uGrid_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            // Read-only or blocked documents keep the typed text as it is.
            if (FDocNaklRst.IsReadonly || FDocNaklRst.IsBlocked)
            {
                return;
            }
            if (uGrid.ActiveCell != null && uGrid.ActiveCell.Column.DataType == typeof(DateTime))
            {
                string s = uGrid.ActiveCell.Text;
                if (!string.IsNullOrEmpty(s))
                {
                    string[] ss = s.Split('.', '/');
                    if (ss.Length == 3)
                    {
                        int day, month, year;
                        int.TryParse(ss[0].Replace('_', '\0').Trim(), out day);
                        // A day of zero or one that does not parse leaves the text to the grid's
                        // own handling.
                        if (day > 0)
                        {
                            if (!int.TryParse(ss[1].Replace('_', '\0').Trim(), out month) || month == 0)
                            {
                                month = FDocNaklRst.PerDate.Month;
                            }
                            if (!int.TryParse(ss[2].Replace('_', '\0').Trim(), out year) || year == 0)
                            {
                                year = FDocNaklRst.PerDate.Year;
                            }
                            // A combination that is not a real date, such as day 31 in a 30-day
                            // month, throws in the DateTime constructor. The catch shows a warning
                            // and clears the cell.
                            try
                            {
                                uGrid.ActiveCell.Value = new DateTime(year, month, day);
                            }
                            catch
                            {
                                ZvitClientInterface.MsgBox.Show(NaklResource.WrongDate, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                uGrid.ActiveCell.Value = DBNull.Value;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Sets up a 150 ms timer that loads the grid view and updates the filter state once the
        /// control is visible. The timer is disabled only after the visibility check, so it keeps
        /// ticking while the control is hidden and runs the load once. If the control is already
        /// disposed, it stops without loading.
        /// </summary>
        private void UCDocNaklRst1_Load(object sender, EventArgs e)
        {
            this._DelayTimer = new System.Windows.Forms.Timer();
            this._DelayTimer.Enabled = false;
            this._DelayTimer.Interval = 150;
            this._DelayTimer.Tick += (s, evt) =>
            {
                if (!Visible)
                    return;

                this._DelayTimer.Enabled = false;

                if (IsDisposed)
                    return;

                this.gridController.LoadView(true, false);
                this.gridController.ActualizeFilterState();
            };
            this._DelayTimer.Enabled = true;
        }

        private void uGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        /// <summary>
        /// Makes the grid leave edit mode for the active cell through its ExitEditMode action.
        /// </summary>
        internal void GridExitEditMode()
        {
            uGrid.PerformAction(UltraGridAction.ExitEditMode);
        }

        private void addportion_Execute(ToolBase tool)
        {
            AddPortion();
        }

        /// <summary>
        /// Reads the selection from the main window's toolbar combo "tsPortion" rather than from
        /// sender, and returns early when the chosen portion equals the current one. NonePortion,
        /// Total and Current become the current portion, Add creates a new portion, and after
        /// either the grid footer is updated.
        /// </summary>
        private void tsPortion_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxTool ct = Client.Globals.MainWindow.GetComboBoxToolByName("tsPortion");
            if (ct != null)
            {
                ValueListItem li = ct.SelectedItem as ValueListItem;
                if (li != null)
                {
                    RnnPortionItem item = li.DataValue as RnnPortionItem;
                    if (item != null)
                    {
                        RNNPortionVal val = item.Val;
                        if (val.Equals(FDocNaklRst.CurPortion))
                            return;
                        if (val != null)
                        {
                            switch (val.Type)
                            {
                                case RNNPortionType.NonePortion:
                                case RNNPortionType.Total:
                                case RNNPortionType.Current:
                                    FDocNaklRst.CurPortion = val;
                                    break;
                                case RNNPortionType.Add:
                                    AddPortion();
                                    break;
                            }

                            UpdateGridFooter(FGrid);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the portion count from the server for the current firm, period and register type.
        /// When exactly one portion exists, a record is added and the document is saved first. The
        /// count is then increased, and a new document is created with the same period and a form
        /// code derived from the period and register type. Its RSTTYPE and HNP are set, and it is
        /// saved and closed. For example, a count of 2 gives the new document HNP 3 and makes
        /// portion 3 current.
        /// </summary>
        private void AddPortion()
        {
            FDocNaklRst.PortionCount = ObjHelper.GetNakl.GetPortionCount(
                Client.Globals.CurrentFirm, FDocNaklRst.PerDate, FDocNaklRst.PerType, FDocNaklRst.RstType, Client.Globals.IsCurrFirmJur, false);
            if (FDocNaklRst.PortionCount == 1)
            {
                add_rec_Execute(null);
                FDocNaklRst.SaveExecute(false, true);
            }
            FDocNaklRst.PortionCount++;
            DocCrtParam crt = new DocCrtParam();
            crt.Flags = 1;
            crt.FormCode = FDocNaklRst.GetNaklRstFormCode(FDocNaklRst.PerDate, FDocNaklRst.RstType);
            crt.PerDate = FDocNaklRst.PerDate;
            crt.PerType = FDocNaklRst.PerType;
            crt.IDOrg = Client.Globals.CurrentFirm;
            crt.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            crt.CrtUserId = Client.Globals.UserID;
            long did = ObjHelper.GetReps.CreateDocument(crt);
            // The opened document data is disposed when the using block ends, after it has been
            // saved and closed.
            using (ZvitInterface.ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(did, false))
            {
                VisualDocument znak = doc.GetDocumentInstance();
                znak.SetValue("RSTTYPE", (long)NaklFunction.GetRstTypeByForm(crt.FormCode));
                znak.SetValue("HNP", FDocNaklRst.PortionCount);
                doc.SaveDocument(ObjHelper.GetReps);
                ObjHelper.GetReps.CloseDocument(did);
                // Table parts 1 and 2 of the new document are cleared by its id after it has been
                // saved.
                ObjHelper.GetNakl.ClearFJ1201501_TAB(1, did);
                ObjHelper.GetNakl.ClearFJ1201501_TAB(2, did);
            }
            // Makes the new portion number current with type Current.
            FDocNaklRst.CurPortion = new RNNPortionVal() { Type = RNNPortionType.Current, PortionNum = FDocNaklRst.PortionCount };
        }
    }
}
