using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using EvreTix;
using Infragistics.Win.UltraWinGrid;
using static PayData.Calculate;
using PayInterface;
using ZvitClientInterface;
using MELVILIA.Config;
using MELVILIA.Document;
using PayInterface.Units;
using PayInterface.Envr;
using PayData;
using DevExpress.XtraEditors;
using PayGUI.Properties;
using PayGUI.PayEnv;
using PayGUI.PayDoc;
using MELVILIA.Common;

using System.Linq;

namespace PayGUI.PayCalcPaper
{
    public partial class CalcPaper : System.Windows.Forms.UserControl, ITabUserControl2
    {
       #region Взаимодействие с ActionManager-ом...
       /// <summary>
       /// Deletes every manually entered line in the focused grid (charges or deductions), not only
       /// the active row; the active row only has to exist for the delete to start. If neither grid
       /// has focus, or the focused grid has no active row, nothing is deleted.
       /// </summary>
       public void DelHandVo()
        {
            UltraGrid _ugGrid = null;
            if(ugCharge.Focused)
            {
                if(ugCharge.ActiveRow != null)
                    _ugGrid = ugCharge;
                else
                    return;
            }
            else
                if(ugDeducate.Focused)
            {
                if(ugDeducate.ActiveRow != null)
                    _ugGrid = ugDeducate;
                else
                    return;
            }
            else 
                return;
           
           // The manager is cast to CalcPaperMng throughout; the method assumes that cast succeeds
           // and that a personal account row is loaded.
           PayData.LicSchet.LICSCHETRow rowLS = (_CalcPaperMng as CalcPaperMng)._RowLS;
            long curCode = rowLS.CODE;
            List<long> lstAssDel = new List<long>();
            List<long> lstBrDel = new List<long>();
            List<long> groupPays = new List<long>();
            // Band 0 rows are either group headers with child rows or plain lines when the grid is
            // flat, so both shapes are handled below with the same per-line rules.
            foreach (UltraGridRow rowGroup in _ugGrid.Rows)
            {
                if(rowGroup.Band.Index == 0)
                {
                    // Group headers are expanded and bolded as a side effect so the user sees
                    // every line that the pass visits.
                    rowGroup.Expanded = true;
                    rowGroup.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    if (rowGroup.ChildBands.HasChildRows)
                    {
                        foreach (UltraGridRow row in rowGroup.ChildBands[0].Rows)
                        {
                            // Each child line starts from zero values, so a field missing from one
                            // line never carries over from the previous line.
                            long codePay = 0;
                            long codeAss = 0;
                            long codeBr = 0;
                            long groupPay = 0;
                            if (row.Cells.Exists("CODE") && row.Cells["CODE"].Value != null &&
                                row.Cells["CODE"].Value != System.DBNull.Value)
                                codePay = long.Parse(row.Cells["CODE"].Value.ToString());
                            // A line without a record code has nothing stored to delete, so it is
                            // skipped.
                            if (codePay == 0)
                                continue;
                            // _ActiveCdVo is overwritten by every line read, so after the loop it
                            // holds the type of the last line visited. RefreshDoc later uses that
                            // value before it is reset to 0.
                            if (row.Cells.Exists("CDVO") && row.Cells["CDVO"].Value != null &&
                                row.Cells["CDVO"].Value != System.DBNull.Value)
                                _ActiveCdVo = int.Parse(row.Cells["CDVO"].Value.ToString());
                            if (row.Cells.Exists("ASSOCIATED") && row.Cells["ASSOCIATED"].Value != null &&
                                row.Cells["ASSOCIATED"].Value != System.DBNull.Value)
                                codeAss = long.Parse(row.Cells["ASSOCIATED"].Value.ToString());
                            if (row.Cells.Exists("BOARD") && row.Cells["BOARD"].Value != null &&
                                row.Cells["BOARD"].Value != System.DBNull.Value)
                                codeBr = long.Parse(row.Cells["BOARD"].Value.ToString());
                            // The group code is parsed but not kept; a non-numeric value would
                            // still throw here.
                            if (row.Cells.Exists("CODEGROUP") && row.Cells["CODEGROUP"].Value != null &&
                                row.Cells["CODEGROUP"].Value != System.DBNull.Value)
                                long.Parse(row.Cells["CODEGROUP"].Value.ToString());
                            if (row.Cells.Exists("GROUPPAY") && row.Cells["GROUPPAY"].Value != null &&
                                row.Cells["GROUPPAY"].Value != System.DBNull.Value)
                                groupPay = long.Parse(row.Cells["GROUPPAY"].Value.ToString());

                            bool isVoBr = false;
                            bool isHand = false;

                            string message = Resources.AskDelVo;
                            List<NORM_HOUR> hours = new List<NORM_HOUR>();
                            DateTime preDate = (_CalcPaperMng as CalcPaperMng)._Period;
                            // HAND decides whether a line is deleted. When HAND is null or DBNull
                            // the line counts as not manual and is kept.
                            if (row.Cells.Exists("HAND") && row.Cells["HAND"].Value != null &&
                                row.Cells["HAND"].Value != System.DBNull.Value)
                            {
                                // The overtime hour kinds are only looked up for manual lines, the
                                // only ones deleted here.
                                isHand = (bool)row.Cells["HAND"].Value;
                                if (isHand)
                                    hours = GetVoOvertime(_ActiveCdVo);
                            }

                            if (isHand == true)
                            {
                                // Manual lines go into one list and are deleted together after the
                                // loop, so the grid is never changed while it is still being
                                // enumerated.
                                lstAssDel.Add(codePay);
                                // Linked records and group payments are collected only once each,
                                // so a code shared by several lines leads to one delete or update.
                                if (codeAss != 0 && !lstBrDel.Contains(codeAss))
                                    lstBrDel.Add(codeAss);

                                if (groupPay != 0 && !groupPays.Contains(groupPay))
                                    groupPays.Add(groupPay);

                                // A manual line of an overtime type clears its hours from the
                                // timesheet it is tied to.
                                if(hours.Count > 0)
                                {
                                    isVoBr = true;
                                    // Timesheet day clearing uses the group row's DT_UP when
                                    // present and otherwise falls back to the calculation period.
                                    if (rowGroup.Cells.Exists("DT_UP") && rowGroup.Cells["DT_UP"].Value != null &&
                                        rowGroup.Cells["DT_UP"].Value != System.DBNull.Value)
                                        preDate = DateTime.Parse(rowGroup.Cells["DT_UP"].Value.ToString());
                                     
                                }
                                if (isVoBr && codeBr != 0)// удаляем табель
                                {
                                    // Overtime is always appended to the hour kinds cleared,
                                    // together with those returned for the line's type.
                                    hours.Add(NORM_HOUR.NT_Overtime);
                                    Env.Instance().Unit.ClearBoardByDay(codeBr, preDate, hours);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Flat-grid line: same field reads and deletion rules as the child-line branch
                    // above.
                    long codePay = 0;
                    long codeAss = 0;
                    long codeBr = 0;
                    long groupPay = 0;
                    if (rowGroup.Cells.Exists("CODE") && rowGroup.Cells["CODE"].Value != null &&
                                rowGroup.Cells["CODE"].Value != System.DBNull.Value)
                        codePay = long.Parse(rowGroup.Cells["CODE"].Value.ToString());
                    if (codePay == 0)
                        continue;
                    if (rowGroup.Cells.Exists("CDVO") && rowGroup.Cells["CDVO"].Value != null &&
                        rowGroup.Cells["CDVO"].Value != System.DBNull.Value)
                        _ActiveCdVo = int.Parse(rowGroup.Cells["CDVO"].Value.ToString());
                    if (rowGroup.Cells.Exists("ASSOCIATED") && rowGroup.Cells["ASSOCIATED"].Value != null &&
                        rowGroup.Cells["ASSOCIATED"].Value != System.DBNull.Value)
                        codeAss = long.Parse(rowGroup.Cells["ASSOCIATED"].Value.ToString());
                    if (rowGroup.Cells.Exists("BOARD") && rowGroup.Cells["BOARD"].Value != null &&
                        rowGroup.Cells["BOARD"].Value != System.DBNull.Value)
                        codeBr = long.Parse(rowGroup.Cells["BOARD"].Value.ToString());
                    if (rowGroup.Cells.Exists("CODEGROUP") && rowGroup.Cells["CODEGROUP"].Value != null &&
                        rowGroup.Cells["CODEGROUP"].Value != System.DBNull.Value)
                        long.Parse(rowGroup.Cells["CODEGROUP"].Value.ToString());
                    if (rowGroup.Cells.Exists("GROUPPAY") && rowGroup.Cells["GROUPPAY"].Value != null &&
                        rowGroup.Cells["GROUPPAY"].Value != System.DBNull.Value)
                        groupPay = long.Parse(rowGroup.Cells["GROUPPAY"].Value.ToString());

                    bool isVoBr = false;
                    bool isHand = false;

                    string message = Resources.AskDelVo;
                    List<NORM_HOUR> hours = new List<NORM_HOUR>();
                    DateTime preDate = (_CalcPaperMng as CalcPaperMng)._Period;
                    if (rowGroup.Cells.Exists("HAND") && rowGroup.Cells["HAND"].Value != null &&
                        rowGroup.Cells["HAND"].Value != System.DBNull.Value)
                    {
                        isHand = (bool)rowGroup.Cells["HAND"].Value;
                        if (isHand)
                            hours = GetVoOvertime(_ActiveCdVo);
                    }

                    if (isHand == true)
                    {
                        lstAssDel.Add(codePay);
                        if (codeAss != 0 && !lstBrDel.Contains(codeAss))
                            lstBrDel.Add(codeAss);

                        if (groupPay != 0 && !groupPays.Contains(groupPay))
                            groupPays.Add(groupPay);

                        if (hours.Count > 0)
                        {
                            isVoBr = true;
                            if (rowGroup.Cells.Exists("DT_UP") && rowGroup.Cells["DT_UP"].Value != null &&
                                rowGroup.Cells["DT_UP"].Value != System.DBNull.Value)
                                preDate = DateTime.Parse(rowGroup.Cells["DT_UP"].Value.ToString());

                        }
                        if (isVoBr && codeBr != 0)// удаляем табель
                        {
                            hours.Add(NORM_HOUR.NT_Overtime);
                            Env.Instance().Unit.ClearBoardByDay(codeBr, preDate, hours);
                        }
                    }
                }
            }

            // All deletes and the group-payment cleanup below run only when at least one manual
            // line was found. The recalculation and refresh steps after this block run in every
            // case.
            if (lstAssDel.Count != 0)
            {
            // Bulk delete of the collected manual lines comes first; the linked records are
            // removed afterwards, one call per code, scoped to this account.
            Env.Instance().Unit.DeleteVo(lstAssDel);
            if (lstBrDel.Count != 0)
            {
                foreach (long code  in lstBrDel)
                {
                    Env.Instance().Unit.DeleteVo(curCode, code, 0);
                }
            }
            if(groupPays.Count != 0)
            {
                // For each affected group payment, the payment documents recorded against it in
                // this period are deleted first, and then the group's link for this account is
                // reset to 0.
                PayDocEdit docEdit = new PayDocEdit();
                VoItem payPayment = docEdit.GetVoPayment(VO_NUM.VO_NUM_PAYMENT);
                foreach(long code in groupPays)
                {
                    // If no payment type is configured, group payments are left untouched.
                    if(payPayment != null)
                    {
                        List<long> refPayDocs = docEdit.GetGroupPay(code, payPayment.Code, (_CalcPaperMng as CalcPaperMng)._Period);
                        if (refPayDocs.Count > 0)
                            Env.Instance().Unit.DeleteVo(refPayDocs);
                        (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).UpdGroupPayCDs(curCode, code, 0  );
                    }
                }
            }
            (_CalcPaperMng as CalcPaperMng).GetBoards(RB_TYPE.Time); // обновлем табеля т.к. удалили начисления которые изменяли табель

            // These reads store nothing; they only guard the typed getters against DBNull.
            if(rowLS[Env.Instance().Unit.ZrpLicSchet.GRAPHICColumn.ColumnName] != DBNull.Value)
            {
                int graph = (_CalcPaperMng as CalcPaperMng)._RowLS.GRAPHIC;
            }
            if (rowLS[Env.Instance().Unit.ZrpLicSchet.CDVOColumn.ColumnName] != DBNull.Value)
            {
                int cdvo = (_CalcPaperMng as CalcPaperMng)._RowLS.CDVO;
            }
            }

            // Recalculation must finish before the views refresh, otherwise the views would show
            // totals that still include the deleted lines.
            Env.Instance().EnvCalc.CalculateUnit(rowLS, (_CalcPaperMng as CalcPaperMng)._Period);

            // The calculation sheet is refreshed both before and after the timesheet refreshes, so
            // it also reflects any changes those refreshes make.
            Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
            Env.Instance().Unit.RefreshReestr((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
            Env.Instance().Unit.RefreshDoc((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._Period, _ActiveCdVo);
           
            foreach(BoardItem board in (_CalcPaperMng as CalcPaperMng)._Boards)
            {
                Env.Instance().Unit.RefreshBoardAll((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, board, (_CalcPaperMng as CalcPaperMng)._Period);
            }

            Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
            // Reset so a later action does not pick up the type left over from this pass.
            _ActiveCdVo = 0;
        }


        /// <summary>
        /// Opens the edit dialog for the active line of the focused grid; does nothing when no row
        /// is active.
        /// </summary>
        public void EditVo()
        {
            UltraGridRow row = getActiveRow();
            if (row != null)
                EditRow(row);
        }

        /// <summary>
        /// Editing is blocked when the line belongs to a group payment that already has a payment
        /// document in this period. The payment line itself is exempt, so it can still be edited.
        /// </summary>
        private void EditRow(UltraGridRow row)
        {
            int cdVoRow = 0;
            long groupPay = 0;
            if (row.Cells.Exists("CDVO") && row.Cells["CDVO"].Value != null &&
                row.Cells["CDVO"].Value != System.DBNull.Value)
                cdVoRow = int.Parse(row.Cells["CDVO"].Value.ToString());
           
            // Parsed and discarded, as in DelHandVo; a non-numeric value still throws.
            if (row.Cells.Exists("CODEGROUP") && row.Cells["CODEGROUP"].Value != null &&
                row.Cells["CODEGROUP"].Value != System.DBNull.Value)
                long.Parse(row.Cells["CODEGROUP"].Value.ToString());
            if (row.Cells.Exists("GROUPPAY") && row.Cells["GROUPPAY"].Value != null &&
                row.Cells["GROUPPAY"].Value != System.DBNull.Value)
                groupPay = long.Parse(row.Cells["GROUPPAY"].Value.ToString());
            if(groupPay != 0)
            {
                 PayDocEdit docEdit = new PayDocEdit();
                 VoItem payPayment = docEdit.GetVoPayment(VO_NUM.VO_NUM_PAYMENT);
                 if (payPayment != null && cdVoRow != payPayment.Code)
                 {
                    List<long> refPayDocs = docEdit.GetGroupPay(groupPay, payPayment.Code, (_CalcPaperMng as CalcPaperMng)._Period);
                    if (refPayDocs.Count > 0)
                    {
                        MsgBox.Show("Редагування заборонено - по даному виду оплати вже було виконано виплату в" + "\n"
                                        + "міжрозрахунковому періоді. Скасуйте виплату а потім виконайте редагування...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return;
                    }
                 }

                
            }
            VoChoice choice = new VoChoice();

            // Both items are always built; each one is filled only when the row is that grid's
            // active row, so the other stays mostly empty.
            LicChargeItem itemCharge = FillLicCharge(row);
            LicDeducateItem itemDeducate = FillLicDeducate(row);

                // Which grid has focus chooses the dialog's starting type, deductions or charges.
                choice.Init(this, (_CalcPaperMng as CalcPaperMng)._Period, itemCharge, itemDeducate, ugDeducate.Focused ? VO_TYPE.DEDUCATIONS : VO_TYPE.CHARGES,
                    VoChoice.ChoiceItem.ALL);

            if (choice.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
                Env.Instance().Unit.RefreshReestr((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
                
                // Timesheets are refreshed only when the dialog reports that it changed them.
                if (choice.isRefreshBrd == true)
                {
                    foreach(BoardItem board in (_CalcPaperMng as CalcPaperMng)._Boards)
                    {
                        Env.Instance().Unit.RefreshBoardAll((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, board, (_CalcPaperMng as CalcPaperMng)._Period);
                    }
                }

                Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
            }

        }


        /// <summary>
        /// Builds a charge item from a grid row. IDPERS is always filled from rowCalc, even when
        /// the row is null, is not in the charge table, or is not the active charge row; all other
        /// fields stay at their defaults in those cases.
        /// </summary>
        private LicChargeItem FillLicCharge(UltraGridRow row)
        {
            int cdVo = 0;
            LicChargeItem item = new LicChargeItem();
            item.Idpers = (rowCalc["IDPERS"] == DBNull.Value) ? 0 : long.Parse(rowCalc["IDPERS"].ToString());
           
            if (row == null)
                return item;

            // The charge table is found through the relation name for CHARGES in the bound
            // DataSet; a missing table returns the item with only IDPERS set.
            CALCPAPEREXTDataTable tbl = (dtbindCharge.DataSource as DataSet).Tables[
                getRelName(VO_TYPE.CHARGES)] as CALCPAPEREXTDataTable;

            if (tbl == null)
                return item;

            // Direct casts here assume the cell types match the typed table: int for CDVO, short
            // for DAYS, double for HOURS, and so on. A different boxed type would throw.
            if (row.Cells.Exists(tbl.CDVOColumn.ColumnName) && row.Cells[tbl.CDVOColumn.ColumnName].Value != null &&
                row.Cells[tbl.CDVOColumn.ColumnName].Value != System.DBNull.Value)
                cdVo = (int)row.Cells[tbl.CDVOColumn.ColumnName].Value;

            // Rows from the deductions grid never match ugCharge.ActiveRow, so for them this
            // returns the near-empty item.
            if (cdVo == 0 || ugCharge.ActiveRow != row)
                return item;

            item.Cdvo = cdVo;

            if (row.Cells.Exists(tbl.CODEPOSTVOColumn.ColumnName) && row.Cells[tbl.CODEPOSTVOColumn.ColumnName].Value != null &&
                row.Cells[tbl.CODEPOSTVOColumn.ColumnName].Value != System.DBNull.Value)
            {
                item.Code = long.Parse(row.Cells[tbl.CODEPOSTVOColumn.ColumnName].Value.ToString());
                if (item.Code != 0)
                {
                    // Filltn comes from the person's charge list, matched by the posting code. If
                    // several entries match, the last one wins; if none match, the default is
                    // kept.
                    Dictionary<int, LicChargeItem> lstPersCharge = 
                        (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetPersonCharge(Client.Globals.CurrentFirm, item.Idpers, 0);
                    foreach(KeyValuePair<int, LicChargeItem> kvp in lstPersCharge)
                    {
                        if(kvp.Value.Code == item.Code)
                            item.Filltn = kvp.Value.Filltn;
                    }
                }
            }


            if (row.Cells.Exists(tbl.BOARDColumn.ColumnName) && row.Cells[tbl.BOARDColumn.ColumnName].Value != null &&
                row.Cells[tbl.BOARDColumn.ColumnName].Value != System.DBNull.Value)
                item.Board = (long)row.Cells[tbl.BOARDColumn.ColumnName].Value;

            if (row.Cells.Exists(tbl.CODEColumn.ColumnName) && row.Cells[tbl.CODEColumn.ColumnName].Value != null &&
                row.Cells[tbl.CODEColumn.ColumnName].Value != System.DBNull.Value)
                item.CodeRec = (long)row.Cells[tbl.CODEColumn.ColumnName].Value;

            if (row.Cells.Exists(tbl.DAYSColumn.ColumnName) && row.Cells[tbl.DAYSColumn.ColumnName].Value != null &&
                row.Cells[tbl.DAYSColumn.ColumnName].Value != System.DBNull.Value)
                item.Days = (short)row.Cells[tbl.DAYSColumn.ColumnName].Value;

            if (row.Cells.Exists(tbl.HOURSColumn.ColumnName) && row.Cells[tbl.HOURSColumn.ColumnName].Value != null &&
                row.Cells[tbl.HOURSColumn.ColumnName].Value != System.DBNull.Value)
                item.Hours = (double)row.Cells[tbl.HOURSColumn.ColumnName].Value;

            if (row.Cells.Exists(tbl.RSUMColumn.ColumnName) && row.Cells[tbl.RSUMColumn.ColumnName].Value != null &&
                row.Cells[tbl.RSUMColumn.ColumnName].Value != System.DBNull.Value)
                item.Rsum = (double)row.Cells[tbl.RSUMColumn.ColumnName].Value;

            if (row.Cells.Exists(tbl.RPERCENTColumn.ColumnName) && row.Cells[tbl.RPERCENTColumn.ColumnName].Value != null &&
                row.Cells[tbl.RPERCENTColumn.ColumnName].Value != System.DBNull.Value)
                item.Percent = (double)row.Cells[tbl.RPERCENTColumn.ColumnName].Value;

            if (row.Cells.Exists(tbl.DT_BEGColumn.ColumnName) && row.Cells[tbl.DT_BEGColumn.ColumnName].Value != null &&
                row.Cells[tbl.DT_BEGColumn.ColumnName].Value != System.DBNull.Value)
                item.Dt_beg = (DateTime)row.Cells[tbl.DT_BEGColumn.ColumnName].Value;

            if (row.Cells.Exists(tbl.DT_ENDColumn.ColumnName) && row.Cells[tbl.DT_ENDColumn.ColumnName].Value != null &&
                row.Cells[tbl.DT_ENDColumn.ColumnName].Value != System.DBNull.Value)
                item.Dt_end = (DateTime)row.Cells[tbl.DT_ENDColumn.ColumnName].Value;

            if (row.Cells.Exists(tbl.DT_BEGNEXTColumn.ColumnName) && row.Cells[tbl.DT_BEGNEXTColumn.ColumnName].Value != null &&
                row.Cells[tbl.DT_BEGNEXTColumn.ColumnName].Value != System.DBNull.Value)
                item.Dt_begnext = (DateTime)row.Cells[tbl.DT_BEGNEXTColumn.ColumnName].Value;

            if (row.Cells.Exists(tbl.DT_ENDNEXTColumn.ColumnName) && row.Cells[tbl.DT_ENDNEXTColumn.ColumnName].Value != null &&
                row.Cells[tbl.DT_ENDNEXTColumn.ColumnName].Value != System.DBNull.Value)
                item.Dt_endnext = (DateTime)row.Cells[tbl.DT_ENDNEXTColumn.ColumnName].Value;

            if (row.Cells.Exists(tbl.CLASSVOColumn.ColumnName) && row.Cells[tbl.CLASSVOColumn.ColumnName].Value != null &&
                row.Cells[tbl.CLASSVOColumn.ColumnName].Value != System.DBNull.Value)
                item.Class_vo = (short)row.Cells[tbl.CLASSVOColumn.ColumnName].Value;

            // The medical certificate number is stored in Account.
            if (row.Cells.Exists(tbl.NUMMEDCERTIFColumn.ColumnName) && row.Cells[tbl.NUMMEDCERTIFColumn.ColumnName].Value != null &&
                row.Cells[tbl.NUMMEDCERTIFColumn.ColumnName].Value != System.DBNull.Value)
                item.Account = row.Cells[tbl.NUMMEDCERTIFColumn.ColumnName].Value.ToString();

            if (row.Cells.Exists(tbl.PRIVILAGEColumn.ColumnName) && row.Cells[tbl.PRIVILAGEColumn.ColumnName].Value != null &&
                row.Cells[tbl.PRIVILAGEColumn.ColumnName].Value != System.DBNull.Value)
                item.Privilage = (short)row.Cells[tbl.PRIVILAGEColumn.ColumnName].Value;

            if (row.Cells.Exists(tbl.INTTColumn.ColumnName) && row.Cells[tbl.INTTColumn.ColumnName].Value != null &&
                row.Cells[tbl.INTTColumn.ColumnName].Value != System.DBNull.Value)
            {
                item.Intt = (int)row.Cells[tbl.INTTColumn.ColumnName].Value;
                // Intt is taken from the person's charge list only when the row holds 0 and a
                // posting code was read; if INTT is DBNull, Intt stays at its default and no
                // lookup happens.
                if (item.Intt == 0 && item.Code != 0)
                {
                    Dictionary<int, LicChargeItem> lstPersCharge =
                    (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetPersonCharge(Client.Globals.CurrentFirm, item.Idpers, 0);
                    foreach (KeyValuePair<int, LicChargeItem> kvp in lstPersCharge)
                    {
                        if (kvp.Value.Code == item.Code)
                            item.Intt = kvp.Value.Intt;
                    }
                }
            }
            return item;
        }

        #endregion

    }
}
