/*
 * Handles the charge rows and leave coefficients shown on this tab of the LicSchet control.
 * LoadCharge binds the ugCharge grid to dtbindSrcCharge, filters and formats it, and
 * dtbindSrcCharge_PositionChanged keeps the side labels and toolbar buttons in step with the
 * current row. The add, edit, delete and cell-change handlers change the charge table in memory,
 * accept its row changes at once and keep their marks in the ISCHANGE column, which the grid
 * filter and SaveCharge test. SaveCharge then sends the whole table through SetUnits and runs a
 * calculation for some rows. SaveLeaves sends each pending coefficient row to its own add, update
 * or delete call and then reloads the list.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using PayData;
using PayGUI.PayTools.Params;
using PayGUI.Wizards.VoChoice;
using PayInterface.Envr;
using PayInterface.Units;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Config;
using PayInterface;
using ZvitClientInterface;
using EvreTix;
namespace PayGUI.PayLicSchet {
    public partial class LicSchet : UserControl, ITabUserControl2, ITabUserControl {

        #region Начисления

        /// <summary>
        /// Returns false when the grid has no DataTable or any call throws; the exception is
        /// logged, not shown, and rows already sent stay accepted.
        /// </summary>
        private bool SaveLeaves()
        {
            try
            {
                DataTable dt = dtbindLeavesCoeff.DataSource as DataTable;
                if (dt == null) return false;

                // The rows are copied to a list first because accepting a deleted row takes it out
                // of dt.Rows, which would break a live enumeration of that collection.
                foreach (DataRow dr in dt.Rows.Cast<DataRow>().ToList())
                {
                    switch (dr.RowState)
                    {
                        case DataRowState.Added: 
                            AddMidleCoeff(Convert.ToDateTime(dr["DT_BEG"]), Convert.ToDouble(dr["RSUM"]), Convert.ToInt32(dr["HAND"]));
                            break;

                        case DataRowState.Deleted:
                            // A deleted row's current values can't be read, so CODE is taken from
                            // its original version.
                            if (dr.HasVersion(DataRowVersion.Original))
                            {
                                object code = dr["CODE", DataRowVersion.Original];
                                // A row with no CODE was never stored by the server, so it is
                                // dropped locally without a delete call.
                                if (code == DBNull.Value || code == null) 
                                {
                                    dr.AcceptChanges();
                                    // continue skips the shared AcceptChanges below, since this
                                    // row has already been taken out of the table.
                                    continue;
                                }

                                DeleteMidleCoeff(code.ToString());
                            }
                            break;

                        case DataRowState.Modified: 
                            // CODE identifies the stored coefficient; the other three fields carry
                            // the row's current values.
                            UpdateMidleCoeff(Convert.ToString(dr["CODE"]), Convert.ToDouble(dr["RSUM"]), Convert.ToDateTime(dr["DT_BEG"]), Convert.ToInt32(dr["HAND"]));
                            break;
                    }
                    // Each row is accepted once its call succeeds, so a failure midway leaves only
                    // the rows not yet sent pending.
                    dr.AcceptChanges();
                }

                // Clears any change state still left on rows the switch did not handle.
                dt.AcceptChanges();

                // The list is read again for Person so the grid shows what the server now holds,
                // such as codes given to new rows.
                dtbindLeavesCoeff.DataSource = _ReestrEnv.Unit.GetCalcLeavesCoeff(Person);
                // Setting the grid's DataSource again rebinds it to the new table.
                ugLeavesCoeff.DataSource = dtbindLeavesCoeff;

                return true;
            }
            catch (Exception ex)
            {
                Logger.LogException("SaveLeaves", ex);
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Rebuilds the CDVO filter of the leave list from the four check boxes; dtLeaveVo is
        /// indexed by each box's Name and yields the codes that box adds.
        /// </summary>
        private void cbLeave_CheckedChanged(object sender, EventArgs e)
        {
            // The list starts with 0, so with no box checked the filter is "CDVO IN (0)" and
            // matches only rows whose CDVO is 0.
            string filter = "CDVO IN (0";
            // The old filter is cleared before the new one is built.
            dtbindLeaves.Filter = null;
            if (cbLeave1.Checked)
            {
                // For example, codes 101 and 102 for the first box give "CDVO IN (0,101,102"
                // before the closing bracket.
                foreach (int vo in dtLeaveVo[cbLeave1.Name]) filter = filter + "," + vo.ToString();
            }

            if (cbLeave2.Checked)
            {
                foreach (int vo in dtLeaveVo[cbLeave2.Name]) filter = filter + "," + vo.ToString();
            }

            if (cbLeave3.Checked)
            {
                foreach (int vo in dtLeaveVo[cbLeave3.Name]) filter = filter + "," + vo.ToString();
            }

            if (cbLeave4.Checked)
            {
                foreach (int vo in dtLeaveVo[cbLeave4.Name]) filter = filter + "," + vo.ToString();
            }
  
            filter += ")";
            dtbindLeaves.Filter = filter;
        }

        #region Удержания и начисления

        /// <summary>
        /// Must run before the handlers below rely on the grid, since it sets the binding, the row
        /// filter and the column layout they use; any error is shown in a message box rather than
        /// thrown.
        /// </summary>
        private void LoadCharge()
        {
            try
            {
                tsbChargeAdd.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36);
                tsbChargeDel.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);
                tsbChargeEdit.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "edit", 36);

                ugCharge.DataSource = dtbindSrcCharge;

                // Shows every constant row whose AUTOADD is false, and any other row only while
                // ISCHANGE is below 3 and ISUNCHECK is not 1. A non-constant row marked 3 by
                // tsbChargeDel_Click is therefore hidden but stays in the table. Example: VO_CONST
                // false with ISCHANGE 3 fails both clauses; VO_CONST true, AUTOADD true, ISCHANGE
                // 1, ISUNCHECK 0 passes the first.
                dtbindSrcCharge.Filter = "(ISCHANGE < 3 AND ISUNCHECK <> 1 AND (VO_CONST = false OR (VO_CONST = true AND AUTOADD = true))) OR (VO_CONST = true AND AUTOADD = false)";

                // These columns stay in the bound table for the handlers and SaveCharge to read,
                // but are kept out of view.
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.CODEColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.VO_CONSTColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.CDVOColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.IDPERSColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.CLASSVOColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.DAYSColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.HOURSColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.RPERCENTColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.RSUMColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.ACCOUNTColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.GRAPHICColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.FILLTNColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.INTTColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.FILLTNColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.ISCHANGEColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.AUTOADDColumn.ColumnName].Hidden = true;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.ISUNCHECKColumn.ColumnName].Hidden = true;

                // Sizes the visible columns to the rows now shown, before AutoFitStyle below
                // spreads the grid's width over all columns.
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.CDVO_STRColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.CDVO_NAMEColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.DT_BEGColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.DT_ENDColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.ISCALCALLColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);

                // The code, name and date cells can't be typed into, so edits go through the
                // wizard in tsbChargeEdit_Click; ISCALCALL is left editable so ugCharge_CellChange
                // can toggle it.
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.CDVO_STRColumn.ColumnName].CellActivation= Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.CDVO_NAMEColumn.ColumnName].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.DT_BEGColumn.ColumnName].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.DT_ENDColumn.ColumnName].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                // In view mode the ISCALCALL cell is locked as well, so no cell of the grid can be
                // changed there.
                if (_Status == PayEnv.DOC_STATUS.VIEW)
                {
                    ugCharge.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCharge.ISCALCALLColumn.ColumnName].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }

                ugCharge.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

                // SetColorNode is given the ordinals of the VO_CONST and ISCALCALL columns, and is
                // called again after each change that alters those values.
                SetColorNode(ugCharge, LSEdit.ZrpTabCharge.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabCharge.ISCALCALLColumn.Ordinal);

                // Called directly so the labels and buttons match the first row at once, without
                // waiting for a position change.
                dtbindSrcCharge_PositionChanged(null, null);
            }
            catch (Exception er)
            {
                MsgBox.Show(ResourceLS.ErrorLoadCharge + ":\n" + er.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Also called directly with null arguments after each edit, so the labels and buttons
        /// follow the row's new values.
        /// </summary>
        private void dtbindSrcCharge_PositionChanged(object sender, EventArgs e)
        {
            // Mono's binding source tells its first position, -1, when a table with rows is set (the person's constant
            // accruals), and its Current then throws; there is no current row there.
            if (dtbindSrcCharge.DataSource != null && dtbindSrcCharge.Position > -1)
            {
                DataRowView drv = dtbindSrcCharge.Current as DataRowView;
                if (drv == null) return;

                PayData.LicSchet.LICCHARGERow row = drv.Row as PayData.LicSchet.LICCHARGERow;
                if (row == null) return;

                // The label ends in Так when ISCALCALL is set and in Ні when it is not.
                if (row.ISCALCALL)
                {
                    ulCalcCharge.Text = ResourceLS.TextCalculate + " Так";
                }
                else ulCalcCharge.Text = ResourceLS.TextCalculate + " Ні";

                // Constant rows can't be deleted and can be edited only when AUTOADD is set; their
                // amount labels are hidden.
                if (row.VO_CONST)
                {
                    tsbChargeDel.Enabled = false;
                    tsbChargeEdit.Enabled = row.AUTOADD;

                    ulChargePerc.Visible = false;
                    ulChargeSum.Visible = false;
                    ulChargeDays.Visible = false;
                    ulChargeHours.Visible = false;

                    // Context menu items 2 and 3 are switched the same way as the delete and edit
                    // buttons.
                    SetContextMenuItem(ugCharge, 2, false);
                    SetContextMenuItem(ugCharge, 3, row.AUTOADD ? true : false);
                }
                else
                {
                    // Each field is checked for DBNull by column name because the typed row
                    // properties throw on a null value; a null shows as 0.
                    PayData.LicSchet.LICCHARGEDataTable dt = row.Table as PayData.LicSchet.LICCHARGEDataTable;

                    tsbChargeDel.Enabled = true;
                    tsbChargeEdit.Enabled = true;

                    ulChargePerc.Visible = true;
                    ulChargeSum.Visible = true;
                    ulChargeDays.Visible = true;
                    ulChargeHours.Visible = true;

                    SetContextMenuItem(ugCharge, 2, true);
                    SetContextMenuItem(ugCharge, 3, true);

                    ulChargePerc.Text = ResourceLS.TextPercent + "   " + _ReestrEnv.Utils.FrmSumStr(row[dt.RPERCENTColumn.ColumnName] == DBNull.Value ? 0.0 : row.RPERCENT, 2);
                    ulChargeSum.Text = ResourceLS.TextSum + "   " + _ReestrEnv.Utils.FrmSumStr(row[dt.RSUMColumn.ColumnName] == DBNull.Value ? 0.0 : row.RSUM, 2);
                    ulChargeDays.Text = ResourceLS.TextDays + "   " + (row[dt.DAYSColumn.ColumnName] == DBNull.Value ? "0" : row.DAYS.ToString());
                    ulChargeHours.Text = ResourceLS.TextHours + "   " + _ReestrEnv.Utils.FrmSumStr(row[dt.HOURSColumn.ColumnName] == DBNull.Value ? 0.0 : row.HOURS, 2);
                }
            }
        }

        /// <summary>
        /// Returns true when the table is sent; a parse error or a failing call shows a message box
        /// and returns false.
        /// </summary>
        private bool SaveCharge()
        {
            try
            {
                // EndEdit moves a cell edit still open in the grid into the table before SetUnits
                // sends the whole table for the current firm.
                dtbindSrcCharge.EndEdit();

                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr).SetUnits(Client.Globals.CurrentFirm, LSEdit.ZrpTabCharge);

                SetColorNode(ugCharge, LSEdit.ZrpTabCharge.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabCharge.ISCALCALLColumn.Ordinal);

                // Walks the table rather than the binding source, so rows hidden by the filter are
                // seen too.
                foreach (DataRow dtvo in LSEdit.ZrpTabCharge.Rows)
                {
                    string cdvo_str = dtvo["CDVO_STR"].ToString();
                    // These values are read as text and parsed, so a DBNull in ISCHANGE,
                    // ISCALCALL, IDPERS or CDVO throws and the save fails.
                    int change = int.Parse(dtvo["ISCHANGE"].ToString());
                    bool call = bool.Parse(dtvo["ISCALCALL"].ToString());

                    // Only "ВОЗ" rows that are not marked 3 and have ISCALCALL set are calculated.
                    if (cdvo_str == "ВОЗ" && change < 3 && call)
                    {
                        long pers = long.Parse(dtvo["IDPERS"].ToString());
                        int cdvo = int.Parse(dtvo["CDVO"].ToString());

                        PayData.LicSchet.LICSCHETRow row = PayEnv.Env.Instance().Unit.FindLicSchet(pers);
                        Dictionary<int, LicVoItem> charge = new Dictionary<int, LicVoItem>();

                        // The row is turned into a one-entry dictionary keyed by its code, which
                        // CalculateVo takes by reference for the calculation period.
                        LicVoItem dr = BuildItem(dtvo, cdvo);

                        charge.Add(cdvo, dr);

                        charge = PayEnv.Env.Instance().EnvCalc.CalculateVo(row, PayGUI.PayTools.Params.Params.Param.CalcPeriod, ref charge).Item2;
                    }
                }

                // isChangeVOZvo is set by the delete, edit and cell-change handlers whenever a
                // "ВОЗ" row was touched.
                if (isChangeVOZvo)
                {
                    MsgBox.Show("Після збереження необхідно перевірити розрахунковий лист", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Set on every save that reaches this point, whether or not any row was
                // calculated.
                isRecalcBoard = true;

                return true;
            }
            catch (Exception ex)
            {
                MsgBox.Show(ResourceLS.ErrorSaveCharge + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return false;
        }

        /// <summary>
        /// Builds a LicVoItem from any row that has some of the named columns: each field is read
        /// only if its column exists, and DBNull gives 0, an empty string or the default DateTime.
        /// </summary>
        private LicVoItem BuildItem(DataRow row, int cdvo)
        {
            VoItem vo = null;
            vo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr).GetEnvr(Client.Globals.CurrentFirm)._Vo.GetVo(cdvo);
            // Returns null when the code is not in the firm's list.
            if (vo == null) return null;

            LicVoItem res = new LicVoItem();

            res.Cdvo = vo.Code;

            if (row.Table.Columns.Contains("CODE")) res.Code = row["CODE"] == DBNull.Value ? 0 : long.Parse(row["CODE"].ToString());
            if (row.Table.Columns.Contains("DT_BEG")) res.Dt_beg = row["DT_BEG"] == DBNull.Value ? new DateTime() : DateTime.Parse(row["DT_BEG"].ToString());
            if (row.Table.Columns.Contains("DT_END")) res.Dt_end = row["DT_END"] == DBNull.Value ? new DateTime() : DateTime.Parse(row["DT_END"].ToString());
            if (row.Table.Columns.Contains("DT_BEGNEXT")) res.Dt_beg = row["DT_BEGNEXT"] == DBNull.Value ? new DateTime() : DateTime.Parse(row["DT_BEGNEXT"].ToString());
            if (row.Table.Columns.Contains("DT_ENDNEXT")) res.Dt_end = row["DT_ENDNEXT"] == DBNull.Value ? new DateTime() : DateTime.Parse(row["DT_ENDNEXT"].ToString());
            if (row.Table.Columns.Contains("DT_UP")) res.Dt_up = row["DT_UP"] == DBNull.Value ? new DateTime() : DateTime.Parse(row["DT_UP"].ToString());
            // DAYS is parsed as int and then narrowed to short.
            if (row.Table.Columns.Contains("DAYS")) res.Days = (short)(row["DAYS"] == DBNull.Value ? 0 : int.Parse(row["DAYS"].ToString()));
            if (row.Table.Columns.Contains("HOURS")) res.Hours = row["HOURS"] == DBNull.Value ? 0.0 : double.Parse(row["HOURS"].ToString());
            // A row with no DT_UP, or no such column, gets the calculation period instead of the
            // default date.
            if (res.Dt_up == new DateTime()) res.Dt_up = PayGUI.PayTools.Params.Params.Param.CalcPeriod;
            res.Class_vo = vo.Useclass8;
            // These three values are fixed for every item, whatever the row holds.
            res.Vo_const = false;
            res.Vo_type = vo.Vo_type;
            res.Iscalcall = true;
            if (row.Table.Columns.Contains("RPERCENT")) res.Percent = row["RPERCENT"] == DBNull.Value ? 0.0 : double.Parse(row["RPERCENT"].ToString());
            if (row.Table.Columns.Contains("NUMMEDCERTIF")) res.Account = row["NUMMEDCERTIF"] == DBNull.Value ? string.Empty : row["NUMMEDCERTIF"].ToString();

            return res;
        }

        /// <summary>
        /// Does nothing until the grid has a data source.
        /// </summary>
        private void tsbChargeAdd_Click(object sender, EventArgs e)
        {
            if (dtbindSrcCharge.DataSource != null)
            {
                VoList envr = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr).GetEnvr(Client.Globals.CurrentFirm)._Vo; 

                // The wizard gets an empty code list and an empty deduction item; only the charge
                // item lc, seeded with Person, is read after it closes.
                WizardVo wiz = new WizardVo(new List<int>());
                LicChargeItem lc = new LicChargeItem();
                lc.Idpers = Person;
                wiz.Init(lc, new LicDeducateItem(), 0, WizardVo.ChoiceItem.ONLY_CHARGE);
                if (wiz.ShowDialog() == DialogResult.OK)
                {
                    // If the chosen code is not in the firm's list, nothing is added.
                    VoItem vo = envr.GetVo(lc.Cdvo);
                    if (vo != null)
                    {
                        // The code's character code, name and class come from the list; the dates,
                        // amounts and other fields come from the wizard.
                        LSEdit.AddChargeRec(
                            dtbindSrcCharge,
                            (int)lc.Code,
                            false,
                            lc.Cdvo,
                            vo.Charcode,
                            vo.Name,
                            Person,
                            lc.Dt_beg,
                            lc.Dt_end,
                            vo.Useclass8,
                            lc.Days,
                            lc.Hours,
                            lc.Percent,
                            lc.Rsum,
                            lc.Account,
                            lc.Graphic,
                            lc.Filltn,
                            lc.Intt,
                            true,
                            (short)1,
                            false);

                        SetColorNode(ugCharge, LSEdit.ZrpTabCharge.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabCharge.ISCALCALLColumn.Ordinal);

                        // SetChange(4, true) is called after every change to the charge table in
                        // this section.
                        SetChange(4, true);

                        dtbindSrcCharge_PositionChanged(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the current charge after a yes/no question; constant rows are refused here even
        /// when the button is reached some other way.
        /// </summary>
        private void tsbChargeDel_Click(object sender, EventArgs e)
        {
            DataRowView drv = dtbindSrcCharge.Current as DataRowView;
            if (drv == null) return;

            PayData.LicSchet.LICCHARGERow row2 = drv.Row as PayData.LicSchet.LICCHARGERow;
            if (row2 == null) return;
            if (row2.VO_CONST) return;
            if (MsgBox.Show(ResourceLS.AskDelCharge, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;


            // Touching a "ВОЗ" row makes SaveCharge show its reminder.
            if (row2.CDVO_STR.ToString() == "ВОЗ")
            {
                isChangeVOZvo = true;
            }


            // A row marked 1 is removed outright; any other is marked 3, which hides it through
            // the filter while it stays in the table for SaveCharge.
            if (row2.ISCHANGE == 1)
            {
                row2.Delete();
            }
            else
            {
                row2.ISCHANGE = 3;

                // A null CDVO is read as 0 so the typed property is not touched.
                int cdvoOld = row2[LSEdit.ZrpTabCharge.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row2.CDVO;

                // When the code's parameter 300 is true, the marked row also gets INTT set to its
                // own code and DT_END set to the calculation period.
                if ((MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr).GetEnvr(Client.Globals.CurrentFirm)._Vo.GetParamAsBool(cdvoOld, (short)300))
                {
                    row2.INTT = cdvoOld;
                    row2.DT_END = PayGUI.PayTools.Params.Params.Param.CalcPeriod;
                }
            }

            // Accepting the whole table takes a removed row out at once and leaves the ISCHANGE
            // mark as the only record of the change.
            row2.Table.AcceptChanges();
            SetChange(4, true);
            dtbindSrcCharge_PositionChanged(null, null);
        }

        private void tsbChargeEdit_Click(object sender, EventArgs e)
        {
            // Edits the current row through the same wizard as adding, then writes the result back
            // into that row.
            if (dtbindSrcCharge.DataSource != null)
            {
                VoList envr = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr).GetEnvr(Client.Globals.CurrentFirm)._Vo; 

                DataRowView drv = dtbindSrcCharge.Current as DataRowView;
                if (drv == null) return;

                PayData.LicSchet.LICCHARGERow row = drv.Row as PayData.LicSchet.LICCHARGERow;
                if (row == null) return;

                // The wizard gets the list from GetCdvoSys for the table and the row's code, 0
                // when CDVO is null.
                WizardVo wiz = new WizardVo(LSEdit.GetCdvoSys(dtbindSrcCharge.DataSource as PayData.LicSchet.LICCHARGEDataTable, row[LSEdit.ZrpTabCharge.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO));
                // The item starts from the row's values, so the wizard opens with them filled in.
                LicChargeItem item = new LicChargeItem(row);

                // The flag is set before the wizard opens, so it stays set even when the wizard is
                // cancelled.
                if (row.CDVO_STR.ToString() == "ВОЗ")
                {
                    isChangeVOZvo = true;
                }

                wiz.Init(item, new LicDeducateItem(), 0, WizardVo.ChoiceItem.ONLY_CHARGE);
                if (wiz.ShowDialog() == DialogResult.OK)
                {
                    // When the chosen code is not in the firm's list, the row is left unchanged.
                    VoItem vo = envr.GetVo(item.Cdvo);
                    if (vo != null)
                    {
                        LSEdit.UpdChargeRec(
                            row,
                            false,
                            item.Cdvo,
                            vo.Charcode,
                            vo.Name,
                            item.Dt_beg,
                            item.Dt_end,
                            vo.Useclass8,
                            item.Days,
                            item.Hours,
                            item.Percent,
                            item.Rsum,
                            item.Account,
                            item.Graphic,
                            item.Filltn,
                            item.Intt);

                        SetColorNode(ugCharge, LSEdit.ZrpTabCharge.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabCharge.ISCALCALLColumn.Ordinal);

                        SetChange(4, true);

                        dtbindSrcCharge_PositionChanged(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only while isEdited is set; it acts on the binding source's current row, so that
        /// row must be the one whose cell changed.
        /// </summary>
        private void ugCharge_CellChange(object sender, CellEventArgs e)
        {
            if (!isEdited) return;

            UltraGrid ultra = (UltraGrid)sender;

            DataRowView drv = dtbindSrcCharge.Current as DataRowView;
            if (drv == null) return;

            PayData.LicSchet.LICCHARGERow row = drv.Row as PayData.LicSchet.LICCHARGERow;
            if (row == null) return;

            // Constant rows keep both buttons off here, and their ISCHANGE is set from the values
            // they hold before the toggle below: ISCALCALL gives 1, AUTOADD gives 2, neither gives
            // 3.
            if (row.VO_CONST)
            {
                tsbChargeDel.Enabled = false;
                tsbChargeEdit.Enabled = false;

                ulChargePerc.Visible = false;
                ulChargeSum.Visible = false;
                ulChargeDays.Visible = false;
                ulChargeHours.Visible = false;

                if (row.ISCALCALL) row.ISCHANGE = 1;
                else if (row.AUTOADD) row.ISCHANGE = 2;
                else row.ISCHANGE = 3;
            }
            else
            {
                // Nulls are shown as 0 for the reason given in dtbindSrcCharge_PositionChanged.
                PayData.LicSchet.LICCHARGEDataTable dt = row.Table as PayData.LicSchet.LICCHARGEDataTable;

                tsbChargeDel.Enabled = true;
                tsbChargeEdit.Enabled = true;

                ulChargePerc.Visible = true;
                ulChargeSum.Visible = true;
                ulChargeDays.Visible = true;
                ulChargeHours.Visible = true;

                ulChargePerc.Text = ResourceLS.TextPercent + "   " + _ReestrEnv.Utils.FrmSumStr(row[dt.RPERCENTColumn.ColumnName] == DBNull.Value ? 0.0 : row.RPERCENT, 2);
                ulChargeSum.Text = ResourceLS.TextSum + "   " + _ReestrEnv.Utils.FrmSumStr(row[dt.RSUMColumn.ColumnName] == DBNull.Value ? 0.0 : row.RSUM, 2);
                ulChargeDays.Text = ResourceLS.TextDays + "   " + (row[dt.DAYSColumn.ColumnName] == DBNull.Value ? "0" : row.DAYS.ToString());
                ulChargeHours.Text = ResourceLS.TextHours + "   " + _ReestrEnv.Utils.FrmSumStr(row[dt.HOURSColumn.ColumnName] == DBNull.Value ? 0.0 : row.HOURS, 2);

                // An untouched row, marked 0, is marked 2 on its first change; other marks are
                // kept.
                if (row.ISCHANGE == 0)
                {
                    row.ISCHANGE = 2;
                }
            }

            // A row with ISCALCALL set, or with it clear but AUTOADD set, ends with ISCALCALL
            // false and its cell recoloured; any other row ends with it true and its colour
            // cleared. Example: a constant row with ISCALCALL true gets ISCHANGE 1 and then
            // ISCALCALL false; one with both flags false gets ISCHANGE 3 and then ISCALCALL true.
            if (row.ISCALCALL || (!row.ISCALCALL && row.AUTOADD))
            {
                PayEnv.Env.Instance().Unit.SetColorSystemNodeEnable(ultra.ActiveCell.Row);
                ulCalcCharge.Text = ResourceLS.TextCalculate + " Ні";
                row.ISCALCALL = false;

                if (row.CDVO_STR.ToString() == "ВОЗ")
                {
                    isChangeVOZvo = true;
                }
            }
            else
            {
                ultra.ActiveCell.Row.Appearance.ForeColor = Color.Empty;
                ulCalcCharge.Text = ResourceLS.TextCalculate + " Так";
                row.ISCALCALL = true;
            }

            // Row states are accepted at once, so the grid and ISCHANGE keep the change without
            // pending row versions.
            row.Table.AcceptChanges();

            SetChange(4, true);
        }

        /// <summary>
        /// A double click edits only when the edit button is enabled, so rows where editing is not
        /// allowed are not opened.
        /// </summary>
        private void ugCharge_DoubleClick(object sender, EventArgs e)
        {
            if (tsbChargeEdit.Enabled) tsbChargeEdit_Click(null, null);
        }
        #endregion
    }
}
