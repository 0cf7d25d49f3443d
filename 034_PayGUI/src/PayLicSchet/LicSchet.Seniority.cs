/*
 * Manages the seniority tab of a personal-account control and, in its second region, the
 * calculation-paper and leave grids. Seniority rows live in LSEdit.ZrpTabSeniority, shown through
 * dtbindSrcSeniority, and they track their own edit status in ISCHANGE: 1 for rows added here, 2
 * for edited rows, 3 for rows marked deleted. DataRowState is not used for this, because each edit
 * ends with AcceptChanges. The cell-edit handler keeps DT_BEG and the YEARS/MONTHS/DAYS span
 * consistent with the hire date in rowLS. Add and delete also insert or clear linked charge rows
 * for NUM 3 and 4, and SaveSeniority sends the whole table through IPayEnvr.SetUnits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

using EvreTix;
using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;

using PayData;
using static PayData.HB;
using static PayData.LicSchet;
using PayGUI.PayEnv;
using PayGUI.PayTools;
using PayInterface;
using MELVILIA.Config;


namespace PayGUI.PayLicSchet
{
    public partial class LicSchet : System.Windows.Forms.UserControl, ITabUserControl2
    {
        #region Seniority

        /// <summary>
        /// Configures the seniority grid once its binding source is ready. The "ISCHANGE &lt; 3"
        /// filter hides rows marked deleted while leaving them in the table, so they can still be
        /// sent when the table is saved. Any exception is caught and shown, so the grid may be left
        /// only partly configured.
        /// </summary>
        private void LoadSeniority()
        {
            try
            {
                tsbAddSen.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36);
                tsbDelSen.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);

                ugSeniority.DataSource = dtbindSrcSeniority;
                dtbindSrcSeniority.Filter = "ISCHANGE < 3";

                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.CODEColumn.ColumnName].Hidden = true;
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.CD_SENIORITYColumn.ColumnName].Hidden = true;
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.NUMColumn.ColumnName].Hidden = true;
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.IDPERSColumn.ColumnName].Hidden = true;
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.ISCHANGEColumn.ColumnName].Hidden = true;

                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.NAMEColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.DT_BEGColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.YEARSColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.MONTHSColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.DAYSColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);

                // NAME is disabled in every mode because it comes from the kind chosen in the
                // picker. In view mode the date and span columns are disabled as well.
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.NAMEColumn.ColumnName].CellActivation = Activation.Disabled;
                if (_Status == DOC_STATUS.VIEW)
                {
                    ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.DT_BEGColumn.ColumnName].CellActivation = Activation.Disabled;
                    ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.YEARSColumn.ColumnName].CellActivation = Activation.Disabled;
                    ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.MONTHSColumn.ColumnName].CellActivation = Activation.Disabled;
                    ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.DAYSColumn.ColumnName].CellActivation = Activation.Disabled;
                }

                // The masks limit input to three digits for YEARS and two for MONTHS and DAYS.
                // "##0" displays a zero rather than an empty cell.
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.YEARSColumn.ColumnName].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.YEARSColumn.ColumnName].Format = "##0";
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.YEARSColumn.ColumnName].MaskInput = "nnn";

                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.MONTHSColumn.ColumnName].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.MONTHSColumn.ColumnName].Format = "##0";
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.MONTHSColumn.ColumnName].MaskInput = "nn";

                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.DAYSColumn.ColumnName].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.DAYSColumn.ColumnName].Format = "##0";
                ugSeniority.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.DAYSColumn.ColumnName].MaskInput = "nn";

                ugSeniority.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                // Called directly so the delete button and context-menu item start in the right
                // state before the user moves the current row.
                dtbindSrcSeniority_PositionChanged(null, null);
            }
            catch(Exception ex)
            {
                MsgBox.Show(ResourceLS.ErrorLoadSeniority + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enables delete only when the filtered list has a row. BindingSource.Count honours the
        /// filter, so a table holding only rows with ISCHANGE 3 shows a Count of 0 and delete stays
        /// disabled.
        /// </summary>
        private void dtbindSrcSeniority_PositionChanged(object sender, EventArgs e)
        {
            // The controls are reset to disabled first, so a null DataSource or an empty list
            // leaves them off.
            tsbDelSen.Enabled = false;
            SetContextMenuItem(ugSeniority, 2, false);
            if (dtbindSrcSeniority.DataSource != null && dtbindSrcSeniority.Count > 0)
            {
                tsbDelSen.Enabled = true;
                SetContextMenuItem(ugSeniority, 2, true);
            }
        }

        /// <summary>
        /// Returns true when the table was handed to SetUnits, and false after showing the error.
        /// The recalculation flags are raised only on success.
        /// </summary>
        private bool SaveSeniority()
        {
            try
            {
                // Commits any row still in edit, so the value in the open cell is included in the
                // table that is sent.
                dtbindSrcSeniority.EndEdit();
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).SetUnits(Globals.CurrentFirm, LSEdit.ZrpTabSeniority);
                isRecalcBoard = true;
                isRecalcBoardByDay = true;
                return true;
            }
            catch(Exception ex)
            {
                MsgBox.Show(ResourceLS.ErrorSaveSeniority + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Writes position-history rows to the service according to their DataRowState, and
        /// accepts each row's changes once its call succeeds. An exception is shown and then
        /// rethrown, so the rows not yet sent keep their pending state and can be saved again.
        /// </summary>
        private void SaveLicPost()
        {
            try
            {
                // All three row states go through this one provider instance for the whole loop.
                IPayLicSchets naldProvider =  MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                // The rows are copied to a list first. AcceptChanges on a Deleted row removes it
                // from Rows, and doing that while enumerating the live collection would change the
                // collection under the loop.
                foreach (ZRPLICPOSTRow rowSen in (bindingSourceLicPost.DataSource as ZRPLICPOSTDataTable).Rows.Cast<ZRPLICPOSTRow>().ToList())
                {
                    switch (rowSen.RowState)
                    {
                        case DataRowState.Added:
                            // DT_END becomes DateTime.MinValue when it is empty, and the PROF*
                            // fields become null. The service therefore receives typed values
                            // rather than DBNull.
                            DateTime dtEnd = rowSen["DT_END"] == DBNull.Value || rowSen["DT_END"] == null ? DateTime.MinValue : Convert.ToDateTime(rowSen["DT_END"]);
                            string profName = rowSen["PROFNAME"] == DBNull.Value || rowSen["PROFNAME"] == null ? null : Convert.ToString(rowSen["PROFNAME"]);
                            string profKp = rowSen["PROFKP"] == DBNull.Value || rowSen["PROFKP"] == null ? null : Convert.ToString(rowSen["PROFKP"]);
                            string profZkpp = rowSen["PROFZKPP"] == DBNull.Value || rowSen["PROFZKPP"] == null ? null : Convert.ToString(rowSen["PROFZKPP"]);
                            // The service returns the key for the new record, and it is written
                            // back to CODE so that later updates address the right record.
                            rowSen.CODE = naldProvider.AddLicPost(rowLS.CODE, rowSen.DT_BEG, dtEnd, rowSen.POST, profName, profKp, profZkpp);
                            break;
                        case DataRowState.Modified:
                            dtEnd = rowSen["DT_END"] == DBNull.Value || rowSen["DT_END"] == null ? DateTime.MinValue : Convert.ToDateTime(rowSen["DT_END"]);
                            profName = rowSen["PROFNAME"] == DBNull.Value || rowSen["PROFNAME"] == null ? null : Convert.ToString(rowSen["PROFNAME"]);
                            profKp = rowSen["PROFKP"] == DBNull.Value || rowSen["PROFKP"] == null ? null : Convert.ToString(rowSen["PROFKP"]);
                            profZkpp = rowSen["PROFZKPP"] == DBNull.Value || rowSen["PROFZKPP"] == null ? null : Convert.ToString(rowSen["PROFZKPP"]);
                            naldProvider.UpdLicPost(rowSen.CODE, rowLS.CODE, rowSen.DT_BEG, dtEnd, rowSen.POST, profName, profKp, profZkpp);
                            break;
                        case DataRowState.Deleted:
                            // A Deleted row's current values cannot be read, so the key is taken
                            // from its Original version.
                            naldProvider.DelLicPost(Convert.ToInt32(rowSen["CODE", DataRowVersion.Original]));
                            break;
                        default:
                            break;
                    }
                    // Accepting each row right after its call means a failure part-way leaves only
                    // the rows not yet processed pending.
                    rowSen.AcceptChanges();
                }
                (bindingSourceLicPost.DataSource as ZRPLICPOSTDataTable).AcceptChanges();
            }
            catch (System.Exception e)
            {
                MsgBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }

        /// <summary>
        /// Runs only when leaving one of the DT_BEG, YEARS, MONTHS or DAYS cells. Editing the start
        /// date recomputes the span up to the end date, and editing a span part recomputes the
        /// start date back from the hire date. Any invalid input cancels the cell edit.
        /// </summary>
        private void ugSeniority_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
        {
            UltraGrid grid = (UltraGrid) sender; 
            int ind = grid.ActiveCell.Column.Index;
            if (ind == grid.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.DT_BEGColumn.ColumnName].Index ||
                ind == grid.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.YEARSColumn.ColumnName].Index ||
                ind == grid.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.MONTHSColumn.ColumnName].Index ||
                ind == grid.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.DAYSColumn.ColumnName].Index)
            {
                DataRowView rowCur = dtbindSrcSeniority.Current as DataRowView;
                if (rowCur == null)
                    return;

                LICSENIORITYRow rowSen = rowCur.Row as LICSENIORITYRow;
                if (rowSen == null)
                    return;

                // Without a hire date neither direction can be computed, so the handler warns and
                // returns without cancelling the edit.
                if (rowLS[tabLS.DATEADDColumn.ColumnName] == DBNull.Value)
                {
                    MsgBox.Show(ResourceLS.MsgDateBegNull, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                DateTime dtBeg;
                int years, months, days;
                if (ind == grid.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.DT_BEGColumn.ColumnName].Index)
                {
                    dtBeg = rowSen.DT_BEG;
                    try
                    {
                        // The masked editor fills unfilled positions with '_', so these are turned
                        // into zeros before parsing. Unparsable text reports an error and restores
                        // the cell.
                        dtBeg = DateTime.Parse(grid.ActiveCell.Text.Replace('_', '0'));
                    }
                    catch
                    {
                        MsgBox.Show("Неправильний формат дати", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        grid.ActiveCell.CancelUpdate();
                        return;
                    }
                    // When the parsed date equals the stored DT_BEG, nothing is recalculated and
                    // the row is not flagged as changed.
                    if (dtBeg == rowSen.DT_BEG)
                        return;

                    // Rows with NUM 3 may start after the hire date. Any other NUM has its start
                    // date limited to the hire date or earlier.
                    if (rowSen.NUM != 3 && dtBeg > rowLS.DATEADD)
                    {
                        MsgBox.Show("Дата початку розрахунку стажа більше дати прийняття", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        grid.ActiveCell.CancelUpdate();
                        return;
                    }

                    // The span is measured to one month after the calculation period, capped at
                    // DATEEND when the account has one.
                    DateTime dtEnd = PayTools.Params.Params.Param.CalcPeriod;
                    dtEnd = dtEnd.AddMonths(1);
                    if (rowLS[tabLS.DATEENDColumn.ColumnName] != DBNull.Value && dtEnd > (DateTime)rowLS[tabLS.DATEENDColumn.ColumnName])
                        dtEnd = (DateTime)rowLS[tabLS.DATEENDColumn.ColumnName];

                    // If GetSeniority returns false, nothing is written here and the cell edit is
                    // not cancelled either.
                    if (LSEdit.GetSeniority(dtBeg, dtEnd, out years, out months, out days))
                    {
                        rowSen.YEARS = years;
                        rowSen.MONTHS = months;
                        rowSen.DAYS = days;
                        rowSen.DT_BEG = dtBeg;
                        // Only rows with ISCHANGE 0 move to 2. Rows with ISCHANGE 1, added in this
                        // session, keep that status.
                        if (rowSen.ISCHANGE == 0)
                            rowSen.ISCHANGE = 2;
                        // AcceptChanges clears DataRowState, so the change is carried only by
                        // ISCHANGE and the SetChange flag.
                        rowSen.Table.AcceptChanges();
                        SetChange(2, true);
                        return;
                    }
                }
                else
                {
                    int val = 0;
                    try
                    {
                        // Underscores become spaces and are trimmed, so "5_" parses as 5. Empty
                        // text fails to parse and the edit is cancelled.
                        val = int.Parse(grid.ActiveCell.Text.Replace('_', ' ').Trim());
                    }
                    catch
                    {
                        MsgBox.Show("Неправильний формат числа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        grid.ActiveCell.CancelUpdate();
                        return;
                    }
                    // The span starts from the stored parts, and only the edited part is replaced.
                    // For example, with 2 years, 3 months and 0 days stored, typing 5 into MONTHS
                    // gives 2, 5 and 0.
                    years = rowSen.YEARS;
                    months = rowSen.MONTHS;
                    days = rowSen.DAYS;

                    if (ind == grid.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.YEARSColumn.ColumnName].Index)
                    {
                        years = val;
                        // An unchanged value ends the handler without recomputing anything.
                        if (years == rowSen.YEARS)
                            return;
                    }
                    else if (ind == grid.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabSeniority.MONTHSColumn.ColumnName].Index)
                    {
                        months = val;
                        if (months == rowSen.MONTHS)
                            return;
                    }
                    else
                    {
                        days = val;
                        if (days == rowSen.DAYS)
                            return;
                    }

                    // An all-zero span points the start at the hire date. DT_BEG is set to DATEADD
                    // before the calculation, so when the calculation returns MinValue the row
                    // keeps the hire date while the cell edit is cancelled.
                    if (years == 0 && months == 0 && days == 0)
                    {
                        rowSen.DT_BEG = rowLS.DATEADD;
                        dtBeg = LSEdit.GetSeniority(rowLS.DATEADD, years, months, days);
                        if (dtBeg == DateTime.MinValue)
                        {
                            grid.ActiveCell.CancelUpdate();
                            return;
                        }

                        rowSen.DT_BEG = dtBeg;
                        if (rowSen.ISCHANGE == 0)
                            rowSen.ISCHANGE = 2;
                        rowSen.Table.AcceptChanges();
                        SetChange(2, true);
                        return;
                    }

                    // For a non-zero years/months/days edit, the start date is recomputed from the
                    // hire date and the new span, and the change flag is set here.
                    // YEARS, MONTHS and DAYS themselves are written by the grid's normal cell
                    // update after this handler returns.
                    dtBeg = LSEdit.GetSeniority(rowLS.DATEADD, years, months, days);
                    // GetSeniority returns DateTime.MinValue to signal a span it cannot apply, and
                    // the typed value is then discarded.
                    if (dtBeg == DateTime.MinValue)
                    {
                        grid.ActiveCell.CancelUpdate();
                        return;
                    }
                    rowSen.DT_BEG = dtBeg;
                    if (rowSen.ISCHANGE == 0)
                        rowSen.ISCHANGE = 2;
                    rowSen.Table.AcceptChanges();
                    SetChange(2, true);
                }
            }
        }

        /// <summary>
        /// Adds a seniority kind chosen in a handbook picker. The current row's CD_SENIORITY is
        /// passed as the preselected record. A new row starts at the hire date with its span
        /// computed to the period end, and for NUM 3 or 4 the matching charge rows are added when
        /// none exist yet.
        /// </summary>
        private void tsbAddSen_Click(object sender, EventArgs e)
        {
            int selid = 0;
            if (dtbindSrcSeniority.Current != null)
            {
                DataRowView rowCur = dtbindSrcSeniority.Current as DataRowView;
                if (rowCur != null)
                {
                    LICSENIORITYRow rowSen = rowCur.Row as LICSENIORITYRow;
                    if (rowSen != null)
                        selid = rowSen.CD_SENIORITY;
                }
            }

            Dictionary<string, object> rowNew = new Dictionary<string, object>();
            Dictionary<string, Dictionary<string, PayTools.HandBook.FLT_LIT>> filter = new Dictionary<string, Dictionary<string, PayTools.HandBook.FLT_LIT>>();
            // The exclusion filter is built only when ZrpTabSeniority has rows. In that case it lists
            // every kind not marked as deleted, with a not-equal condition.
            if (LSEdit.ZrpTabSeniority.Rows.Count > 0)
            {
                Dictionary<string, PayTools.HandBook.FLT_LIT> fltVal = new Dictionary<string, PayTools.HandBook.FLT_LIT>();
                foreach (LICSENIORITYRow row in LSEdit.ZrpTabSeniority.Rows)
                {
                    // Kinds marked deleted (ISCHANGE 3) stay out of the exclusion list, so they
                    // can be chosen again.
                    if (row.ISCHANGE < 3)
                        fltVal.Add(row.CD_SENIORITY.ToString(), PayTools.HandBook.FLT_LIT.NOT_EQUAL);
                }
                filter.Add("CODE", fltVal);
            }
            rowNew = PayTools.HandBook.HandBookEdit.GetRecord(420, (long)selid, (List<string>)null, filter);
            // A result without CODE, such as when the picker returns no record, ends the handler
            // without changes.
            if (!rowNew.TryGetValue(LSEdit.ZrpTabSeniority.CODEColumn.ColumnName, out object sval))
                return;
            
            selid = Convert.ToInt32(sval);
            DataRow row1 = PayEnv.Utils.GetRec(LSEdit.ZrpTabSeniority, LSEdit.ZrpTabSeniority.CD_SENIORITYColumn.ColumnName, selid);
            // A kind that already has a live row is rejected. If its only row is marked deleted, a
            // new row is added beside it.
            if (row1 != null && Int16.Parse(row1[LSEdit.ZrpTabSeniority.ISCHANGEColumn.ColumnName].ToString()) < 3)
            {
                MsgBox.Show(ResourceLS.MsgSeniorityExists, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!rowNew.TryGetValue("NAME", out object sval1))
                return;
            string name = Convert.ToString(sval1);

            if (!rowNew.TryGetValue("NUM", out object sval2))
                return;
            int num = Convert.ToInt32(sval2);

            if (rowLS[tabLS.DATEADDColumn.ColumnName] == DBNull.Value)
            {
                MsgBox.Show(ResourceLS.MsgDateBegNull, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // An empty NAME from the picker adds nothing, but the handler still reaches
            // SetChange(2, true) at the end.
            if (!string.IsNullOrEmpty(name))
            {
                // The row from AddNew is added to the table explicitly and accepted, so it is
                // stored as an ordinary row whose new status is carried only by ISCHANGE 1.
                LICSENIORITYRow rowSen = (dtbindSrcSeniority.AddNew() as DataRowView).Row as LICSENIORITYRow;
                rowSen.CODE = LicSchetEdit.GetMaxValue(LSEdit.ZrpTabSeniority, 1);
                rowSen.IDPERS = Person;
                rowSen.CD_SENIORITY = selid;
                rowSen.NUM = num;
                rowSen.NAME = name;
                rowSen.DT_BEG = (DateTime)rowLS.DATEADD;

                int years, months, days;

                DateTime dtEnd = PayTools.Params.Params.Param.CalcPeriod;
                dtEnd = dtEnd.AddMonths(1);
                if (rowLS[tabLS.DATEENDColumn.ColumnName] != DBNull.Value && dtEnd > (DateTime)rowLS[tabLS.DATEENDColumn.ColumnName])
                    dtEnd = (DateTime)rowLS[tabLS.DATEENDColumn.ColumnName];

                // The span uses the same end date rule as a start-date edit. When GetSeniority
                // returns false, YEARS, MONTHS and DAYS are left unset.
                if (LSEdit.GetSeniority(rowSen.DT_BEG, dtEnd, out years, out months, out days))
                {
                    rowSen.YEARS = years;
                    rowSen.MONTHS = months;
                    rowSen.DAYS = days;
                }
                rowSen.ISCHANGE = 1;
                rowSen.Table.Rows.Add(rowSen);
                rowSen.Table.AcceptChanges();

                PayInterface.Envr.VO_NUM voNum;
                // Only NUM 3 and 4 have linked charge types. Any other NUM flags the change and
                // returns early, so SetChange(2, true) runs once on either path.
                if (num == 3)
                    voNum = PayInterface.Envr.VO_NUM.SENIORITY_NESH;
                else if (num == 4)
                    voNum = PayInterface.Envr.VO_NUM.SENIORITY_SPECIAL;
                else
                {
                    SetChange(2, true);
                    return;
                };

                IPayEnvr own = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                PayInterface.Envr.VoList _VoList = own.GetEnvr(Globals.CurrentFirm)._Vo;
                // Collects the VO ids whose method matches this VO_NUM.
                List<int> vo_ids = _VoList.GetVoByMethod(voNum, own.GetEnvr(Globals.CurrentFirm)._Methods.GetVOMethods(voNum));
                // Charges are added only when none of these VO ids is already among the account's
                // charges, so a second add of a similar kind does not duplicate them.
                if (!LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, vo_ids))
                {
                    foreach (int vo_id in vo_ids)
                    {
                        // VO ids with no entry in the VO list are skipped.
                        PayInterface.Envr.VoItem vo = _VoList.GetVo(vo_id);
                        if (vo != null)
                        {
                            LSEdit.AddChargeRec(LSEdit.ZrpTabCharge, 0, false, vo_id, vo.Charcode, vo.Name, Person, PayTools.Params.Params.Param.CalcPeriod, DateTime.MinValue, vo.Useclass8,
                                            0, 0.00, 0.00, 0.00, string.Empty, 0, 0, 0, true, 1, true);
                            SetChange(4, true);
                        }
                    }

                    // Recolours the charge grid after the new charge rows are added.
                    SetColorNode(ugCharge, LSEdit.ZrpTabCharge.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabCharge.ISCALCALLColumn.Ordinal);
                }
            }
            SetChange(2, true);
        }

        /// <summary>
        /// Deletes the current seniority row after the user confirms. For NUM 3 or 4 it also clears
        /// the linked charge rows.
        /// </summary>
        private void tsbDelSen_Click(object sender, EventArgs e)
        {
            LICSENIORITYRow rowSen = dtbindSrcSeniority.Current is System.Data.DataRowView drv
                ? drv.Row as LICSENIORITYRow
                : null;
            if (rowSen == null)
                return;

            if (MsgBox.Show(ResourceLS.AskDelSeniority, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // An empty NUM is read as 0, which then matches neither linked charge type.
            int num = rowSen[LSEdit.ZrpTabSeniority.NUMColumn.ColumnName] == DBNull.Value ? 0 : rowSen.NUM;
            // A row added in this session has nothing stored to remove, so it is dropped outright
            // and AcceptChanges detaches it. A row that is already stored is marked 3, which hides
            // it through the grid filter while it waits for the next save.
            if (rowSen.ISCHANGE == 1)
                rowSen.Delete();
            else
                rowSen.ISCHANGE = 3;
            rowSen.Table.AcceptChanges();

            PayInterface.Envr.VO_NUM voNum;
            if (num == 3)
                voNum = PayInterface.Envr.VO_NUM.SENIORITY_NESH;
            else if (num == 4)
                voNum = PayInterface.Envr.VO_NUM.SENIORITY_SPECIAL;
            else
                voNum = default(PayInterface.Envr.VO_NUM);

            if (voNum == PayInterface.Envr.VO_NUM.SENIORITY_NESH || voNum == PayInterface.Envr.VO_NUM.SENIORITY_SPECIAL)
            {
                IPayEnvr own = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                List<int> _VoList = own.GetEnvr(Globals.CurrentFirm)._Vo.GetVoByMethod(voNum, own.GetEnvr(Globals.CurrentFirm)._Methods.GetVOMethods(voNum));

                // Charges are cleared only when at least one of the matching VO ids is present,
                // and the charge change flag is raised only then.
                if (LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, _VoList))
                {
                    LSEdit.ClearCharge(LSEdit.ZrpTabCharge, _VoList);
                    SetChange(4, true);
                }
            }

            SetChange(2, true);
        }
        #endregion


        #region Leaves
        /// <summary>
        /// Loads the calculation papers for the person, with 0 mapped to -1 for the query, and
        /// shows only papers dated up to the current period.
        /// </summary>
        public void LoadCalcPaper()
        {
            DataTable dtPaper = _ReestrEnv.Unit.GetCalcRest(Person == 0
                                                               ? -1
                                                               : Person,
                                                               DateTime.MinValue);
            dtbindCalcPaper.DataSource = dtPaper;
            // The filter compares DT_RP with _Period formatted by ToShortDateString, so the
            // comparison follows the current culture's short date format.
            dtbindCalcPaper.Filter = "DT_RP <= '" + _Period.ToShortDateString() + "'";
            ugCalcPaper.DataSource = dtbindCalcPaper;

            try
            {
                // Column display hints are added to the table before SetViewGrid receives it. Any
                // exception while adding them is swallowed, so the grid still gets its view.
                if (dtPaper.Rows.Count > 0 && dtPaper.Columns.Count >= 8)
                {
                    dtPaper.Columns[4].ExtendedProperties.Add("invisible", true);
                    dtPaper.Columns[7].ExtendedProperties.Add("ordinal", 8);
                    dtPaper.Columns[8].ExtendedProperties.Add("ordinal", 7);
                    dtPaper.Columns["YEARNAME"].ExtendedProperties.Add("col_width", 125);
                }
            }
            catch
            { }

            _ReestrEnv.EnvView.SetViewGrid(ugCalcPaper, dtPaper, 0);
        }

        /// <summary>
        /// Opens the paper window for the selected row's DT_RP date. The register data is fetched
        /// first, and the window opens only when DT_RP is set, since an empty date becomes
        /// DateTime.MinValue.
        /// </summary>
        private void ugCalcPaper_DoubleClick(object sender, EventArgs e)
        {
            if (ugCalcPaper == null)
                return;
            if (dtbindCalcPaper.Current == null)
                return;
            DataRowView rowView = dtbindCalcPaper.Current as DataRowView;
            if (rowView == null)
                return;
            DataRow curRow = rowView.Row;

            DateTime date_doc = curRow["DT_RP"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(curRow["DT_RP"].ToString());
            BindingSource bind = new BindingSource();
            bind.DataSource = _ReestrEnv.Unit.GetCalcReestr(0, Person, date_doc);

            if (date_doc != DateTime.MinValue)
                PayCalcPaper.CalcPaperMng.Run(_MainWindow, bind, date_doc, PayCalcPaper.CalcPaperMng.ToolsControlKey.CALCPAPER);
        }

        /// <summary>
        /// Rebinds the leaves and leave-coefficient grids for the person and period, then rebuilds
        /// dtLeaveVo. dtLeaveVo maps the names of cbLeave1 to cbLeave4 to the VO ids whose method
        /// matches one of four VO_NUM values.
        /// </summary>
        public void LoadLeaves()
        {
            // Cleared first so each reload rebuilds the mapping from scratch rather than adding
            // entries on top of the old ones.
            dtLeaveVo.Clear();

            DataTable dtLeaves = _ReestrEnv.Unit.GetCalcLeaves(Person == 0 ? -1 : Person, _Period);

            dtbindLeaves.DataSource = dtLeaves;
            ugLeaves.DataSource = dtbindLeaves;

            dtbindLeavesCoeff.DataSource = _ReestrEnv.Unit.GetCalcLeavesCoeff(Person);
            ugLeavesCoeff.DataSource = dtbindLeavesCoeff;

            _ReestrEnv.EnvView.SetViewGrid(ugLeavesCoeff, dtbindLeavesCoeff.DataSource as DataTable, 0);
           
            _ReestrEnv.EnvView.SetViewGrid(ugLeaves, dtLeaves, 0);

            IPayEnvr own = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            PayInterface.Envr.VoList _VoList = own.GetEnvr(Globals.CurrentFirm)._Vo;
            PayInterface.Envr.MethodList _MethodList = own.GetEnvr(Globals.CurrentFirm)._Methods;
            dtLeaveVo.Add(cbLeave1.Name, _VoList.GetVoByMethod(PayInterface.Envr.VO_NUM.CALCPAPER_OSN, _MethodList.GetVOMethods(PayInterface.Envr.VO_NUM.CALCPAPER_OSN)));
            dtLeaveVo.Add(cbLeave2.Name, _VoList.GetVoByMethod(PayInterface.Envr.VO_NUM.CALCPAPER_ADD, _MethodList.GetVOMethods(PayInterface.Envr.VO_NUM.CALCPAPER_ADD)));
            dtLeaveVo.Add(cbLeave3.Name, _VoList.GetVoByMethod(PayInterface.Envr.VO_NUM.CALCPAPER_ADMIN, _MethodList.GetVOMethods(PayInterface.Envr.VO_NUM.CALCPAPER_ADMIN)));
            dtLeaveVo.Add(cbLeave4.Name, _VoList.GetVoByMethod(PayInterface.Envr.VO_NUM.LEAVE_NESH, _MethodList.GetVOMethods(PayInterface.Envr.VO_NUM.LEAVE_NESH)));
        }

        #endregion
    }
}
