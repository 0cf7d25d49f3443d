/*
 * Runs the deductions and funds tabs of a personal account editor. Each tab binds an Infragistics
 * grid to a binding source, hides internal columns, and copies the current row's fields into
 * toolbar buttons and summary labels. Deduction rows are added and edited through a WizardVo
 * dialog, whose chosen code is looked up in the firm's VoList before LSEdit writes the row.
 * Deletion only sets ISCHANGE to 3, so the binding-source filter hides the row. The cell-change
 * and delete handlers call AcceptChanges and then SetChange, so pending work is tracked by
 * ISCHANGE and SetChange, not by DataRow state; the Save methods pass whole LSEdit tables to
 * IPayEnvr.SetUnits for the current firm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common.UI;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using static PayData.LicSchet;
using PayGUI.PayEnv;
using PayGUI.Wizards.VoChoice;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;
using Globals = ZvitClientInterface.Client.Globals;

namespace PayGUI.PayLicSchet
{
    public partial class LicSchet : UserControl, ITabUserControl2
    {
        #region Deduct
        private void LoadDeducate()
        {
            try
            {
                tsbDeducateAdd.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36);
                tsbDeducateDel.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);
                tsbDeducateEdit.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "edit", 36);
                ugDeducate.DataSource = dtbindSrcDeducate;
                // The filter hides rows soft-deleted by tsbDeducateDel_Click (ISCHANGE 3) and rows
                // with ISUNCHECK 1. It is set on the binding source, so Current and position
                // changes only ever see rows that pass it.
                dtbindSrcDeducate.Filter = "ISCHANGE < 3 AND ISUNCHECK <> 1";
                // Codes, flags and the detail values that the labels under the grid show are
                // hidden. Column names are used as keys into band 0, so they must match the
                // LSEdit.ZrpTabDeducate column names.
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.CODEColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.VO_CONSTColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.CDVOColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.IDPERSColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.CLASSVOColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.DAYSColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.HOURSColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.RPERCENTColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.RSUMColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.ACCOUNTColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.GRAPHICColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.TINRECIPIENTColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.NAMERECIPIENTColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.ISCHANGEColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.ISUNCHECKColumn.ColumnName].Hidden = true;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.CDVO_STRColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.AllRowsInBand);
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.CDVO_NAMEColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.AllRowsInBand);
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.DT_BEGColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.AllRowsInBand);
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.DT_ENDColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.AllRowsInBand);
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.ISCALCALLColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.AllRowsInBand);
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.CDVO_STRColumn.ColumnName].CellActivation = Activation.AllowEdit;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.CDVO_NAMEColumn.ColumnName].CellActivation = Activation.AllowEdit;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.DT_BEGColumn.ColumnName].CellActivation = Activation.AllowEdit;
                ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.DT_ENDColumn.ColumnName].CellActivation = Activation.AllowEdit;
                // The calculation flag column becomes editable only when _Status is VIEW; in any
                // other state it keeps the activation the layout already gave it.
                if (_Status == DOC_STATUS.VIEW)
                {
                    ugDeducate.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabDeducate.ISCALCALLColumn.ColumnName].CellActivation = Activation.AllowEdit;
                }
                ugDeducate.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                // Row colouring is applied again after load, save, add and edit, each time with
                // the ordinals of VO_CONST and ISCALCALL.
                SetColorNode(ugDeducate, LSEdit.ZrpTabDeducate.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabDeducate.ISCALCALLColumn.Ordinal);
                // Called directly with null arguments to sync buttons and labels with the first
                // current row; the handler never reads its parameters.
                dtbindSrcDeducate_PositionChanged(null, null);
            }
            catch (Exception e)
            {
                // Any failure during setup is shown in a message box and swallowed, so the tab can
                // be left only partly configured.
                MsgBox.Show(ResourceLS.ErrorLoadDeducate + ":\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refreshes the calculation label, toolbar buttons, context menu items and detail labels
        /// from the current deduction row. It returns without change when there is no data source,
        /// no current row, or the row is not a LICDEDUCATERow.
        /// </summary>
        private void dtbindSrcDeducate_PositionChanged(object sender, EventArgs e)
        {
            if (dtbindSrcDeducate.DataSource != null)
            {
                DataRowView row = dtbindSrcDeducate.Current as DataRowView;
                if (row == null)
                    return;
                LICDEDUCATERow drow = row.Row as LICDEDUCATERow;
                if (drow == null)
                    return;
                // The label ends in the word for yes or no, following ISCALCALL.
                if (drow.ISCALCALL)
                    ulCalcDeducate.Text = ResourceLS.TextCalculate + " Так";
                else
                    ulCalcDeducate.Text = ResourceLS.TextCalculate + " Ні";
                // VO_CONST rows can't be deleted or edited here: both buttons and context menu
                // entries 2 and 3 are disabled and the detail labels hidden, which also stops
                // double-click editing.
                if (drow.VO_CONST)
                {
                    tsbDeducateDel.Enabled = false;
                    tsbDeducateEdit.Enabled = false;
                    ulDeducatePerc.Visible = false;
                    ulDeducateSum.Visible = false;
                    ulDeducateDays.Visible = false;
                    ulDeducateHours.Visible = false;
                    SetContextMenuItem(ugDeducate, 2, false);
                    SetContextMenuItem(ugDeducate, 3, false);
                }
                else
                {
                    // The typed table is used only to get column names for the DBNull checks.
                    LICDEDUCATEDataTable table = drow.Table as LICDEDUCATEDataTable;
                    tsbDeducateDel.Enabled = true;
                    tsbDeducateEdit.Enabled = true;
                    ulDeducatePerc.Visible = true;
                    ulDeducateSum.Visible = true;
                    ulDeducateDays.Visible = true;
                    ulDeducateHours.Visible = true;
                    SetContextMenuItem(ugDeducate, 2, true);
                    SetContextMenuItem(ugDeducate, 3, true);
                    // A null column is shown as zero because the typed-row property getter throws
                    // on DBNull. For example, a row with RSUM null and DAYS 5 shows a zero sum and
                    // 5 days. FrmSumStr is passed 2 for percent, sum and hours, while days use
                    // plain ToString.
                    ulDeducatePerc.Text = ResourceLS.TextPercent + "   " + _ReestrEnv.Utils.FrmSumStr(drow[table.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : drow.RPERCENT, 2);
                    ulDeducateSum.Text = ResourceLS.TextSum + "   " + _ReestrEnv.Utils.FrmSumStr(drow[table.RSUMColumn.ColumnName] == DBNull.Value ? 0 : drow.RSUM, 2);
                    ulDeducateDays.Text = ResourceLS.TextDays + "   " + (drow[table.DAYSColumn.ColumnName] == DBNull.Value ? "0" : drow.DAYS.ToString());
                    ulDeducateHours.Text = ResourceLS.TextHours + "   " + _ReestrEnv.Utils.FrmSumStr(drow[table.HOURSColumn.ColumnName] == DBNull.Value ? 0 : drow.HOURS, 2);
                }
            }
        }

        /// <summary>
        /// Commits pending grid edits, writes the whole ZrpTabDeducate table through
        /// IPayEnvr.SetUnits for the current firm, and recolours rows. If anything throws, it shows
        /// the error and returns false.
        /// </summary>
        private bool SaveDeducate()
        {
            try
            {
                // EndEdit pushes a cell edit still in progress into the row first; without it the
                // last typed value would be missing from the saved table.
                dtbindSrcDeducate.EndEdit();
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).SetUnits(Globals.CurrentFirm, LSEdit.ZrpTabDeducate);
                SetColorNode(ugDeducate, LSEdit.ZrpTabDeducate.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabDeducate.ISCALCALLColumn.Ordinal);
                return true;
            }
            catch (Exception e)
            {
                MsgBox.Show(ResourceLS.ErrorSaveDeducate + ":\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Does nothing unless isEdited is set. Each change event flips ISCALCALL on the current
        /// row, recolours the active grid row and sets the label to the new value.
        /// </summary>
        private void ugDeducate_CellChange(object sender, CellEventArgs e)
        {
            if (!isEdited)
                return;
            UltraGrid grid = (UltraGrid)sender;
            // The row comes from the binding source's Current, not from e.Cell, so this relies on
            // the active grid row being the current item.
            DataRowView row = dtbindSrcDeducate.Current as DataRowView;
            LICDEDUCATERow drow = row.Row as LICDEDUCATERow;
            if (drow == null)
                return;
            if (drow.ISCALCALL)
            {
                // Turning calculation off gives the row the system-node colouring; turning it on
                // resets the foreground colour to the default.
                Env.Instance().Unit.SetColorSystemNodeEnable(grid.ActiveCell.Row);
                ulCalcDeducate.Text = ResourceLS.TextCalculate + " Ні";
                drow.ISCALCALL = false;
            }
            else
            {
                grid.ActiveCell.Row.Appearance.ForeColor = Color.Empty;
                ulCalcDeducate.Text = ResourceLS.TextCalculate + " Так";
                drow.ISCALCALL = true;
            }

            // For VO_CONST rows, ISCHANGE records the new flag: 1 when calculation is now on, 2
            // when it is off. For other rows, ISCHANGE is set to 2 only if it was 0, so any
            // nonzero value already there is kept.
            if (drow.VO_CONST)
            {
                tsbDeducateDel.Enabled = false;
                tsbDeducateEdit.Enabled = false;
                ulDeducatePerc.Visible = false;
                ulDeducateSum.Visible = false;
                ulDeducateDays.Visible = false;
                ulDeducateHours.Visible = false;
                if (drow.ISCALCALL)
                    drow.ISCHANGE = 1;
                else
                    drow.ISCHANGE = 2;
            }
            else
            {
                LICDEDUCATEDataTable table = drow.Table as LICDEDUCATEDataTable;
                tsbDeducateDel.Enabled = true;
                tsbDeducateEdit.Enabled = true;
                ulDeducatePerc.Visible = true;
                ulDeducateSum.Visible = true;
                ulDeducateDays.Visible = true;
                ulDeducateHours.Visible = true;
                // Same label refresh as in the position handler, so the two must be changed
                // together.
                ulDeducatePerc.Text = ResourceLS.TextPercent + "   " + _ReestrEnv.Utils.FrmSumStr(drow[table.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : drow.RPERCENT, 2);
                ulDeducateSum.Text = ResourceLS.TextSum + "   " + _ReestrEnv.Utils.FrmSumStr(drow[table.RSUMColumn.ColumnName] == DBNull.Value ? 0 : drow.RSUM, 2);
                ulDeducateDays.Text = ResourceLS.TextDays + "   " + (drow[table.DAYSColumn.ColumnName] == DBNull.Value ? "0" : drow.DAYS.ToString());
                ulDeducateHours.Text = ResourceLS.TextHours + "   " + _ReestrEnv.Utils.FrmSumStr(drow[table.HOURSColumn.ColumnName] == DBNull.Value ? 0 : drow.HOURS, 2);
                if (drow.ISCHANGE == 0)
                    drow.ISCHANGE = 2;
            }
            // AcceptChanges resets the row states. From here on, unsaved work is visible only
            // through ISCHANGE and SetChange(5, true), not through DataRowState.
            drow.Table.AcceptChanges();
            SetChange(5, true);
        }

        private void ugDeducate_DoubleClick(object sender, EventArgs e)
        {
            // Double-click edits only while the edit button is enabled, and the position handler
            // turns that button off for VO_CONST rows.
            if (tsbDeducateEdit.Enabled)
                tsbDeducateEdit_Click(null, null);
        }

        /// <summary>
        /// Opens the deduction wizard on an empty item tied to this.Person. On OK, it adds a row
        /// built from the wizard's result and the matching VoItem, then recolours and refreshes the
        /// labels.
        /// </summary>
        private void tsbDeducateAdd_Click(object sender, EventArgs e)
        {
            if (dtbindSrcDeducate.DataSource != null)
            {
                VoList vos = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Vo;
                WizardVo wizard = new WizardVo(new List<int>());
                LicDeducateItem tmp = new LicDeducateItem()
                {
                    Idpers = this.Person
                };
                // ONLY_DEDUCATE is passed with a fresh LicChargeItem; the values chosen in the
                // wizard are read back from tmp after the dialog closes.
                wizard.Init(new LicChargeItem(), tmp, 0, WizardVo.ChoiceItem.ONLY_DEDUCATE);
                if (wizard.ShowDialog() == DialogResult.OK)
                {
                    // If the chosen code has no entry in the firm's VoList, nothing is added and
                    // no message is shown.
                    VoItem vo = vos.GetVo(tmp.Cdvo);
                    if (vo != null)
                    {
                        // Name, character code and Useclass8 come from the VoItem; dates, days,
                        // hours, percent, sum, account, graphic and recipient come from the
                        // wizard; Code is cast to int.
                        LSEdit.AddDeducateRec(dtbindSrcDeducate,
                                              (int)tmp.Code,
                                              false,
                                              tmp.Cdvo, vo.Charcode, vo.Name,
                                              this.Person,
                                              tmp.Dt_beg, tmp.Dt_end,
                                              vo.Useclass8, tmp.Days, tmp.Hours,
                                              tmp.Percent, tmp.Rsum, tmp.Account, tmp.Graphic,
                                              tmp.Tinrecipient, tmp.Namerecipient, true, (short)1, false);
                        SetColorNode(ugDeducate, LSEdit.ZrpTabDeducate.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabDeducate.ISCALCALLColumn.Ordinal);
                        SetChange(5, true);
                        dtbindSrcDeducate_PositionChanged(null, null);
                    }
                }
            }
        }

        private void tsbDeducateDel_Click(object sender, EventArgs e)
        {
            // If nothing is current, the cast to DataRowView yields null and the handler returns
            // without acting.
            DataRowView rowview = dtbindSrcDeducate.Current as DataRowView;
            if (rowview == null)
                return;
            LICDEDUCATERow drow = rowview.Row as LICDEDUCATERow;
            if (drow == null)
                return;
            if (MsgBox.Show(ResourceLS.AskDelDeducate, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // ISCHANGE 3 fails the binding-source filter, so the row disappears from the grid but
            // stays in the table that SetUnits receives on save.
            drow.ISCHANGE = 3;
            drow.Table.AcceptChanges();
            SetChange(5, true);
            // The refresh runs after the filter has dropped the row, so labels and buttons follow
            // whichever row became current.
            dtbindSrcDeducate_PositionChanged(null, null);
        }

        /// <summary>
        /// Works like the add handler, but the wizard starts from a LicDeducateItem built from the
        /// current row, and the result updates that row in place through UpdDeducateRec.
        /// </summary>
        private void tsbDeducateEdit_Click(object sender, EventArgs e)
        {
            if (dtbindSrcDeducate.DataSource != null)
            {
                VoList vos = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Vo;
                DataRowView rowview = dtbindSrcDeducate.Current as DataRowView;
                if (rowview == null)
                    return;
                LICDEDUCATERow row = rowview.Row as LICDEDUCATERow;
                if (row == null)
                    return;
                WizardVo wizard = new WizardVo(new List<int>());
                LicDeducateItem tmp = new LicDeducateItem(row);
                wizard.Init(new LicChargeItem(), tmp, 0, WizardVo.ChoiceItem.ONLY_DEDUCATE);
                if (wizard.ShowDialog() == DialogResult.OK)
                {
                    // An unknown code again leaves the row unchanged and shows no message.
                    VoItem vo = vos.GetVo(tmp.Cdvo);
                    if (vo != null)
                    {
                        LSEdit.UpdDeducateRec(row, false,
                                              tmp.Cdvo, vo.Charcode, vo.Name,
                                              tmp.Dt_beg, tmp.Dt_end,
                                              vo.Useclass8, tmp.Days, tmp.Hours,
                                              tmp.Percent, tmp.Rsum, tmp.Account, tmp.Graphic,
                                              tmp.Tinrecipient, tmp.Namerecipient);
                        SetColorNode(ugDeducate, LSEdit.ZrpTabDeducate.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabDeducate.ISCALCALLColumn.Ordinal);
                        SetChange(5, true);
                        dtbindSrcDeducate_PositionChanged(null, null);
                    }
                }
            }
        }
        #endregion

        #region Fund
        /// <summary>
        /// Sets up the funds grid the same way LoadDeducate sets up its grid, but the filter only
        /// drops soft-deleted rows and the colouring is done inline.
        /// </summary>
        private void LoadFund()
        {
            try
            {
                tsbFundAdd.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36);
                tsbFundDel.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);
                ugFund.DataSource = dtbindSrcFund;
                dtbindSrcFund.Filter = "ISCHANGE < 3";
                ugFund.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabFund.CODEColumn.ColumnName].Hidden = true;
                ugFund.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabFund.FD_CONSTColumn.ColumnName].Hidden = true;
                ugFund.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabFund.IDPERSColumn.ColumnName].Hidden = true;
                ugFund.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabFund.CDFDColumn.ColumnName].Hidden = true;
                ugFund.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabFund.ISCHANGEColumn.ColumnName].Hidden = true;
                ugFund.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabFund.CDFD_STRColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.AllRowsInBand);
                ugFund.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabFund.CDFD_NAMEColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.AllRowsInBand);
                ugFund.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabFund.ISCALCALLColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.AllRowsInBand);
                ugFund.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabFund.CDFD_STRColumn.ColumnName].CellActivation = Activation.AllowEdit;
                ugFund.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabFund.CDFD_NAMEColumn.ColumnName].CellActivation = Activation.AllowEdit;
                if (_Status == DOC_STATUS.VIEW)
                {
                    ugFund.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabFund.ISCALCALLColumn.ColumnName].CellActivation = Activation.AllowEdit;
                }
                ugFund.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                // Colouring reads cell text, compared in upper case with TRUE and FALSE. Fixed
                // (FD_CONST) rows with calculation off get the system-node colour, fixed rows with
                // calculation on keep their colour, and every other row gets the non-system
                // colour. Cells are indexed by table ordinal, so grid columns must keep the
                // table's order.
                foreach (UltraGridRow row in ugFund.Rows)
                {
                    if (row.Cells[LSEdit.ZrpTabFund.FD_CONSTColumn.Ordinal].Text.ToUpper() == "TRUE")
                    {
                        if (row.Cells[LSEdit.ZrpTabFund.ISCALCALLColumn.Ordinal].Text.ToUpper() == "FALSE")
                        {
                            Env.Instance().Unit.SetColorSystemNodeEnable(row);
                        }
                    }
                    else
                        Env.Instance().Unit.SetColorNonSystemNode(row);
                }
                dtbindSrcFund_PositionChanged(null, null);
            }
            catch (Exception e)
            {
                MsgBox.Show(ResourceLS.ErrorLoadFund + ":\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the calculation label depends on ISCALCALL. Both branches disable add, delete and
        /// context menu items 1 and 2, so these stay off whichever fund row is current.
        /// </summary>
        private void dtbindSrcFund_PositionChanged(object sender, EventArgs e)
        {
            if (dtbindSrcFund.DataSource != null)
            {
                DataRowView row = dtbindSrcFund.Current as DataRowView;
                if (row == null)
                    return;
                LICFUNDRow drow = row.Row as LICFUNDRow;
                if (drow == null)
                    return;
                if (drow.ISCALCALL)
                {
                    tsbFundAdd.Enabled = false;
                    tsbFundDel.Enabled = false;
                    SetContextMenuItem(ugFund, 1, false);
                    SetContextMenuItem(ugFund, 2, false);
                    ulFundCalc.Text = ResourceLS.TextCalculate + " Так";
                }
                else
                {
                    tsbFundAdd.Enabled = false;
                    tsbFundDel.Enabled = false;
                    SetContextMenuItem(ugFund, 1, false);
                    SetContextMenuItem(ugFund, 2, false);
                    ulFundCalc.Text = ResourceLS.TextCalculate + " Ні";
                }
            }
        }

        /// <summary>
        /// Same as SaveDeducate, but for the ZrpTabFund table, and rows are not recoloured
        /// afterwards.
        /// </summary>
        private bool SaveFund()
        {
            try
            {
                dtbindSrcFund.EndEdit();
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).SetUnits(Globals.CurrentFirm, LSEdit.ZrpTabFund);
                return true;
            }
            catch (Exception e)
            {
                MsgBox.Show(ResourceLS.ErrorSaveFund + ":\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Unlike the deduction handler, there is no isEdited check and ISCALCALL is not written
        /// here. The label shows the opposite of the row's current ISCALCALL value, and ISCHANGE
        /// becomes 1 when that value is true and 2 when it is false.
        /// </summary>
        private void ugFund_CellChange(object sender, CellEventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;
            DataRowView row = dtbindSrcFund.Current as DataRowView;
            LICFUNDRow drow = row.Row as LICFUNDRow;
            if (drow == null)
                return;
            if (drow.ISCALCALL)
            {
                drow.ISCHANGE = 1;
                ulFundCalc.Text = ResourceLS.TextCalculate + " Ні";
                Env.Instance().Unit.SetColorSystemNodeEnable(grid.ActiveCell.Row);
            }
            else
            {
                drow.ISCHANGE = 2;
                ulFundCalc.Text = ResourceLS.TextCalculate + " Так";
                grid.ActiveCell.Row.Appearance.ForeColor = Color.Empty;
            }
            // As with deductions, AcceptChanges runs before SetChange, here with index 6.
            drow.Table.AcceptChanges();
            SetChange(6, true);
        }

        private void tsbFundAdd_Click(object sender, EventArgs e)
        {
            SetChange(6, true);
        }

        private void tsbFundDel_Click(object sender, EventArgs e)
        {
            SetChange(6, true);
        }
        #endregion
    }
}
