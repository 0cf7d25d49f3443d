/*
 * Recomputes a report's header totals from its table rows, colours grid rows whose payment type
 * subtracts from those totals, and applies a bulk OZN change to table rows. CalcTotals walks TAB1
 * once, counting distinct NUMIDENT/ZO pairs per ZO code and summing SUM_INS per code, with PAY_TP
 * 2, 4, 6 and 8 subtracted. It writes the results into MAIN while MAIN.LockChange is raised, then
 * calls CalcSum5 to add the four per-code sums into the SUM5 fields. When the card flags contain
 * Zero or NilZv, both methods null their fields instead of computing them. ChangeDataDoc takes its
 * options from FormEsv1DfGrpReplace, edits the rows while TAB1 change events are suppressed, and
 * then rebinds the grid.
 */
using System;
using System.Linq;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;

using ZvitInterface;
using ZvitShared;
using ZvitClientInterface;
using EvreTix.TELDANEX;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod2EForm : DocEFormOperationEx
    {
        /// <summary>
        /// Does nothing in read-only mode or while _LockCalcTotals is nonzero, so code that edits
        /// many rows can raise that counter and recalculate once at the end.
        /// </summary>
        private void CalcTotals()
        {
            if (readOnly || _LockCalcTotals != 0)
                return;

            // A null FLAGS column counts as no flags set.
            DocFlags docFlags = (DocFlags) (FDocData.FCardData.IsFLAGSNull() ? 0 : FDocData.FCardData.FLAGS);

            // For a zero or nil report the totals become null rather than 0, and CalcSum5 then
            // nulls the SUM5 fields as well.
            if (((docFlags & DocFlags.Zero) != 0) || ((docFlags & DocFlags.NilZv) != 0))
            {
                MAIN.COL1_0 = null;
                MAIN.COL2_0 = null;
                MAIN.COL3_0 = null;
                MAIN.COL4_0 = null;
                MAIN.COL6_1 = null;
                MAIN.SUM1_0 = null;
                MAIN.SUM2_0 = null;
                MAIN.SUM3_0 = null;
                MAIN.SUM4_0 = null;
                MAIN.SUM1_1 = null;
                MAIN.SUM2_1 = null;
                MAIN.SUM3_1 = null;
                MAIN.SUM4_1 = null;
                CalcSum5();
                return;
            }

            // Holds each NUMIDENT/ZO key already counted. It is re-sorted after every insert
            // because BinarySearch only works on a sorted list.
            System.Collections.Generic.List < string> nums = new System.Collections.Generic.List<string>();

            long col1 = 0L, col2 = 0L, col3 = 0L, col4 = 0L, col6 = 0L;
            decimal sum1 = 0M, sum2 = 0M, sum3 = 0M, sum4 = 0M, sum1_1 = 0M, sum2_1 = 0M, sum3_1 = 0M, sum4_1 = 0M;

            // Stays -1 when NMONTHKV or PERDATE is missing. Then no row can be isRight, and every
            // summed row also goes into the _1 sums.
            int currentMonth = -1;
            if (MAIN.NMONTHKV.HasValue && !FDocData.FCardData.IsPERDATENull())
            {
                // Takes the month of the end date that TELDANEXFunc derives from the
                // month-in-quarter number and the period date.
                currentMonth = TELDANEXFunc.GetDateEndByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE).Month;
            }

            foreach (Tab1Row row in TAB1)
            {
                // True only when the row's payment year equals REP_NYEAR and its payment month
                // equals currentMonth. Rows where this is false are added to both the _0 and the
                // _1 sums.
                bool isRight = row.PAY_MNTH.HasValue && row.PAY_YEAR.HasValue && row.PAY_YEAR == MAIN.REP_NYEAR && row.PAY_MNTH == currentMonth;
                // Key is NUMIDENT, "@", then the trimmed ZO, or nothing after "@" when ZO is null.
                // For example, NUMIDENT 123 with ZO 20 gives "123@20".
                string key = row.NUMIDENT + "@" + (row.ZO?.ToString().Trim() ?? string.Empty);
                // Each key is counted once. Two rows for 123 under ZO 20 add 1 to col1, but 123
                // under ZO 20 and again under ZO 21 adds 1 to both col1 and col2.
                if (nums.BinarySearch(key) < 0)
                {
                    nums.Add(key);
                    nums.Sort();
                    // A null ZO becomes -1 and matches no case. Codes 21 and 70 share col2. Code
                    // 24 is only counted, because the sum switch below has no case for it.
                    switch (row.ZO ?? -1L)
                    {
                        case 20:
                            col1++;
                            break;
                        case 21:
                        case 70:
                            col2++;
                            break;
                        case 24:
                            col6++;
                            break;
                        case 33:
                            col3++;
                            break;
                        case 34:
                            col4++;
                            break;
                    }
                }

                // A row without SUM_INS is still counted above but adds nothing to any sum.
                if (row.SUM_INS.HasValue)
                {
                    if (row.ZO != null)
                    {
                        switch (row.ZO)
                        {
                            case 20:
                                // Only a null PAY_TP or 1 to 8 enters the sums; even types
                                // subtract. Example: ZO 20 rows of 100 (PAY_TP 1) and 30 (PAY_TP
                                // 2) give sum1 = 70. sum1_1 also becomes 70 if neither row is
                                // isRight, and stays 0 if both are.
                                if (row.PAY_TP == null || row.PAY_TP == 1 || row.PAY_TP == 2 || row.PAY_TP == 3 || row.PAY_TP == 4 || row.PAY_TP == 5 || row.PAY_TP == 6 || row.PAY_TP == 7 || row.PAY_TP == 8)
                                {
                                    if (row.PAY_TP == 2 || row.PAY_TP == 4 || row.PAY_TP == 6 || row.PAY_TP == 8)
                                    {
                                        sum1 -= row.SUM_INS.Value;
                                    }
                                    else
                                    {
                                        sum1 += row.SUM_INS.Value;
                                    }

                                    if (!isRight)
                                    {
                                        if (row.PAY_TP == 2 || row.PAY_TP == 4 || row.PAY_TP == 6 || row.PAY_TP == 8)
                                        {
                                            sum1_1 -= row.SUM_INS.Value;
                                        }
                                        else
                                        {
                                            sum1_1 += row.SUM_INS.Value;
                                        }
                                    }
                                }
                                break;

                            // Same sign and month rules as code 20, applied to sum2 and sum2_1 for
                            // codes 21 and 70.
                            case 21:
                            case 70:
                                if (row.PAY_TP == null || row.PAY_TP == 1 || row.PAY_TP == 2 || row.PAY_TP == 3 || row.PAY_TP == 4 || row.PAY_TP == 5 || row.PAY_TP == 6 || row.PAY_TP == 7 || row.PAY_TP == 8)
                                {
                                    if (row.PAY_TP == 2 || row.PAY_TP == 4 || row.PAY_TP == 6 || row.PAY_TP == 8)
                                    {
                                        sum2 -= row.SUM_INS.Value;
                                    }
                                    else
                                    {
                                        sum2 += row.SUM_INS.Value;
                                    }

                                    if (!isRight)
                                    {
                                        if (row.PAY_TP == 2 || row.PAY_TP == 4 || row.PAY_TP == 6 || row.PAY_TP == 8)
                                        {
                                            sum2_1 -= row.SUM_INS.Value;
                                        }
                                        else
                                        {
                                            sum2_1 += row.SUM_INS.Value;
                                        }
                                    }
                                }
                                break;

                            // Same rules for code 33, applied to sum3 and sum3_1.
                            case 33:
                                if (row.PAY_TP == null || row.PAY_TP == 1 || row.PAY_TP == 2 || row.PAY_TP == 3 || row.PAY_TP == 4 || row.PAY_TP == 5 || row.PAY_TP == 6 || row.PAY_TP == 7 || row.PAY_TP == 8)
                                {
                                    if (row.PAY_TP == 2 || row.PAY_TP == 4 || row.PAY_TP == 6 || row.PAY_TP == 8)
                                    {
                                        sum3 -= row.SUM_INS.Value;
                                    }
                                    else
                                    {
                                        sum3 += row.SUM_INS.Value;
                                    }

                                    if (!isRight)
                                    {
                                        if (row.PAY_TP == 2 || row.PAY_TP == 4 || row.PAY_TP == 6 || row.PAY_TP == 8)
                                        {
                                            sum3_1 -= row.SUM_INS.Value;
                                        }
                                        else
                                        {
                                            sum3_1 += row.SUM_INS.Value;
                                        }
                                    }
                                }
                                break;

                            // Same rules for code 34, applied to sum4 and sum4_1.
                            case 34:
                                if (row.PAY_TP == null || row.PAY_TP == 1 || row.PAY_TP == 2 || row.PAY_TP == 3 || row.PAY_TP == 4 || row.PAY_TP == 5 || row.PAY_TP == 6 || row.PAY_TP == 7 || row.PAY_TP == 8)
                                {
                                    if (row.PAY_TP == 2 || row.PAY_TP == 4 || row.PAY_TP == 6 || row.PAY_TP == 8)
                                    {
                                        sum4 -= row.SUM_INS.Value;
                                    }
                                    else
                                    {
                                        sum4 += row.SUM_INS.Value;
                                    }

                                    if (!isRight)
                                    {
                                        if (row.PAY_TP == 2 || row.PAY_TP == 4 || row.PAY_TP == 6 || row.PAY_TP == 8)
                                        {
                                            sum4_1 -= row.SUM_INS.Value;
                                        }
                                        else
                                        {
                                            sum4_1 += row.SUM_INS.Value;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }

            // Raising LockChange batches the thirteen MAIN writes. The finally block lowers it and
            // calls ReloadRow once, even if an assignment throws.
            MAIN.LockChange++;
            try
            {
                MAIN.COL1_0 = col1;
                MAIN.COL2_0 = col2;
                MAIN.COL3_0 = col3;
                MAIN.COL4_0 = col4;
                MAIN.COL6_1 = col6;
                MAIN.SUM1_0 = sum1;
                MAIN.SUM2_0 = sum2;
                MAIN.SUM3_0 = sum3;
                MAIN.SUM4_0 = sum4;
                MAIN.SUM1_1 = sum1_1;
                MAIN.SUM2_1 = sum2_1;
                MAIN.SUM3_1 = sum3_1;
                MAIN.SUM4_1 = sum4_1;
                // Called while the lock is held, so CalcSum5 sees a nonzero LockChange and skips
                // its own ReloadField calls. The ReloadRow below refreshes those fields.
                CalcSum5();
            }
            finally
            {
                MAIN.LockChange--;
                MAIN.ReloadRow();
            }
        }

        /// <summary>
        /// Adds SUM1 to SUM4 with the same suffix into SUM5_0, SUM5_1 and SUM5_2, treating null as
        /// 0. CalcTotals never writes the _2 fields, so SUM5_2 uses whatever they currently hold.
        /// </summary>
        private void CalcSum5()
        {
            if (readOnly) return;

            MAIN.LockChange++;
            try
            {
                DocFlags docFlags = (DocFlags) (FDocData.FCardData.IsFLAGSNull() ? 0 : FDocData.FCardData.FLAGS);

                if (((docFlags & DocFlags.Zero) != 0) || ((docFlags & DocFlags.NilZv) != 0))
                {
                    MAIN.SUM5_0 = null;
                    MAIN.SUM5_1 = null;
                    MAIN.SUM5_2 = null;
                }
                else
                {
                    // Example: SUM1_0 = 70, SUM2_0 null, SUM3_0 = 10 and SUM4_0 = 0 give SUM5_0 =
                    // 80.
                    MAIN.SUM5_0 = MAIN.SUM1_0.GetValueOrDefault() + MAIN.SUM2_0.GetValueOrDefault() + MAIN.SUM3_0.GetValueOrDefault() + MAIN.SUM4_0.GetValueOrDefault();
                    MAIN.SUM5_1 = MAIN.SUM1_1.GetValueOrDefault() + MAIN.SUM2_1.GetValueOrDefault() + MAIN.SUM3_1.GetValueOrDefault() + MAIN.SUM4_1.GetValueOrDefault();
                    MAIN.SUM5_2 = MAIN.SUM1_2.GetValueOrDefault() + MAIN.SUM2_2.GetValueOrDefault() + MAIN.SUM3_2.GetValueOrDefault() + MAIN.SUM4_2.GetValueOrDefault();
                }
            }
            finally
            {
                MAIN.LockChange--;
                // Fields are refreshed only when this is the outermost lock. Under CalcTotals the
                // count is still nonzero here, so the caller's ReloadRow does the refresh.
                if (MAIN.LockChange == 0)
                {
                    MAIN.ReloadField("SUM5_0");
                    MAIN.ReloadField("SUM5_1");
                    MAIN.ReloadField("SUM5_2");
                }
            }
        }

        /// <summary>
        /// Colours SUM_INS, SUM_MAX and SUM_TOTAL red for PAY_TP 2, 4, 6 and 8, the same types
        /// CalcTotals subtracts.
        /// </summary>
        private void uGridDocTable_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Reset to black first, so a row whose PAY_TP changes from 2 to 1 does not keep the
            // red from an earlier initialisation.
            e.Row.Cells["SUM_INS"].Appearance.ForeColor = System.Drawing.Color.Black;
            e.Row.Cells["SUM_MAX"].Appearance.ForeColor = System.Drawing.Color.Black;
            e.Row.Cells["SUM_TOTAL"].Appearance.ForeColor = System.Drawing.Color.Black;
            e.Row.Cells["SUM_INS"].ActiveAppearance.ResetForeColor();
            e.Row.Cells["SUM_MAX"].ActiveAppearance.ResetForeColor();
            e.Row.Cells["SUM_TOTAL"].ActiveAppearance.ResetForeColor();
            e.Row.Cells["SUM_INS"].SelectedAppearance.ResetForeColor();
            e.Row.Cells["SUM_MAX"].SelectedAppearance.ResetForeColor();
            e.Row.Cells["SUM_TOTAL"].SelectedAppearance.ResetForeColor();
            object pay_tp = e.Row.Cells["PAY_TP"].Value;

            if (pay_tp != null)
            {
                // A non-null cell value is converted to int; any type other than 2, 4, 6 or 8
                // stays black.
                switch (Convert.ToInt32(pay_tp))
                {
                    case 2:
                    case 4:
                    case 6:
                    case 8:
                        e.Row.Cells["SUM_INS"].Appearance.ForeColor = System.Drawing.Color.Red;
                        e.Row.Cells["SUM_MAX"].Appearance.ForeColor = System.Drawing.Color.Red;
                        e.Row.Cells["SUM_TOTAL"].Appearance.ForeColor = System.Drawing.Color.Red;

                        e.Row.Cells["SUM_INS"].ActiveAppearance.ForeColor = System.Drawing.Color.Red;
                        e.Row.Cells["SUM_MAX"].ActiveAppearance.ForeColor = System.Drawing.Color.Red;
                        e.Row.Cells["SUM_TOTAL"].ActiveAppearance.ForeColor = System.Drawing.Color.Red;

                        e.Row.Cells["SUM_INS"].SelectedAppearance.ForeColor = System.Drawing.Color.Red;
                        e.Row.Cells["SUM_MAX"].SelectedAppearance.ForeColor = System.Drawing.Color.Red;
                        e.Row.Cells["SUM_TOTAL"].SelectedAppearance.ForeColor = System.Drawing.Color.Red;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns without changes when the replace dialog is cancelled. isAll picks every grid
        /// row; otherwise only the selected rows are used.
        /// </summary>
        public override void ChangeDataDoc()
        {
            if (!FormEsv1DfGrpReplace.Run(this, (DocFlags)(FDocData.FCardData.IsFLAGSNull() ? 0 : FDocData.FCardData.FLAGS), out bool isAll, out int? newOZN, out bool isChangedOZN))
                return;

            // The all-rows branch is cast to IEnumerable<object> so both branches of the
            // conditional share one type.
            System.Collections.Generic.IEnumerable<object> rows =
                isAll
                    ? (System.Collections.Generic.IEnumerable<object>) uGridDocTable.Rows
                    : (object[]) GridController.GetSelectedRows(uGridDocTable, false);

            // An empty selection or empty grid ends the method before events are locked and the
            // grid is rebound.
            if (rows == null || !rows.Any())
                return;

            // Change events are suppressed while many rows are edited. The counter is lowered in
            // finally, so it is restored even if a setter throws.
            TAB1.LockChangeEvents++;
            try
            {
                foreach (object row in rows)
                {
                    // Rows not bound to a Tab1Row are skipped.
                    Tab1Row selRow = (row as UltraGridRow)?.ListObject as Tab1Row;

                    if (selRow != null)
                    {
                        // OZN is written only when the dialog reports a change. newOZN may be
                        // null, which clears the field.
                        if (isChangedOZN)
                            selRow.OZN = newOZN;
                    }
                }
            }
            finally
            {
                TAB1.LockChangeEvents--;
            }

            // Rebinding shows the new values, since per-row change events were suppressed during
            // the edits.
            uGridDocTable.DataBind();
        }

        public override System.Windows.Forms.UserControl GetUserControl()
        {
            return this;
        }

        /// <summary>
        /// Intentionally empty: this form stores no sort state.
        /// </summary>
        public override void SaveSortTable()
        {
        }

        private void edSUM_2_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Editing a SUM_2 field recomputes only the SUM5 fields, not the table totals.
        /// </summary>
        private void edSUM_2_Validated(object sender, EventArgs e)
        {
            CalcSum5();
        }

        private void edNMonthKv_MaskValidationError(object sender, MaskValidationErrorEventArgs e)
        {
            // Shown when the month mask rejects input; the message says the month number must be
            // 1, 2 or 3.
            MsgBox.Show("Номер місяця повинен бути 1, 2 або 3");
        }

        private void edPNum_MaskValidationError(object sender, MaskValidationErrorEventArgs e)
        {
            // Shown when the appendix-number mask rejects input; the message says the number must
            // be 1, 2 or 3.
            MsgBox.Show("Номер додатку повинен бути 1, 2 або 3");
        }

        /// <summary>
        /// Disposes the designer component container, but only on an explicit dispose, then lets
        /// the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
