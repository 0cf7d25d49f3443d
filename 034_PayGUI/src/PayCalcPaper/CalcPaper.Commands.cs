/*
 * Backs the calculation paper control's commands: the public getters read cells of the active grid
 * row (privilege code, sums, board, DT_UP) and pass board queries to the manager held in
 * _CalcPaperMng, which each call casts to CalcPaperMng. Context menu items and toolbar Execute
 * handlers both go through the same tsb*_Click handlers. Those handlers call AddVo, EditVo, DelVo,
 * DelHandVo, ViewExplan, CalcReturn and ReCalc. CalcReturn and ReCalc refresh the paper through
 * Env.Instance().Unit only after their run reports success. RefreshCP holds the refreshed flag
 * while it reloads the unit and clears it in a finally block.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Data.SqlClient;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using static PayData.Calculate;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using Common.UI;
using PayGUI.PayEnv;
using static PayData.LicSchet;

namespace PayGUI.PayCalcPaper
{
    public partial class CalcPaper : UserControl, EvreTix.ITabUserControl2
    {
        #region public

        /// <summary>
        /// Get person row
        /// </summary>
        /// <returns>current row</returns>
        public LICSCHETRow GetPerson()
        {
            // The account row comes from the manager, not from the grid, so it is the person the
            // paper was loaded for whatever row is active.
            return (_CalcPaperMng as CalcPaperMng)._RowLS;
        }

        /// <summary>
        /// Get board from current SP
        /// </summary>
        /// <returns></returns>
        public BoardItem GetBoard()
        {
            // This overload lets the manager choose the board by its own current SP; the overload
            // below widens cdvo to long and asks for that SP's board.
            return (_CalcPaperMng as CalcPaperMng).GetBoardBySP();
        }

        /// <summary>
        /// Get board by SP
        /// </summary>
        /// <param name="cdvo">CD_VO</param>
        /// <returns>BoardItem</returns>
        public BoardItem GetBoard(int cdvo)
        {
            return (_CalcPaperMng as CalcPaperMng).GetBoardBySP((long)cdvo);
        }

        /// <summary>
        /// Load boards
        /// </summary>
        public void SetBoards()
        {
            (_CalcPaperMng as CalcPaperMng).GetBoards(RB_TYPE.RB_RESULT);
        }

        /// <summary>
        /// Rebuild boards for period dtBeg - dtEnd
        /// </summary>
        public void RebuildBoardsByPeriod(DateTime dtBeg, DateTime dtEnd)
        {
            (_CalcPaperMng as CalcPaperMng).RebuildBoardsByPeriod(RB_TYPE.RB_PERIOD_ALL, dtBeg, dtEnd);
        }

        /// <summary>
        /// Get PRIVILAGE code
        /// </summary>
        /// <returns>PRIVILAGE code</returns>
        public int GetPrivCD()
        {
            // Stays 0 when there is no active row, no PRIVILAGE column, or the cell holds null or
            // DBNull.
            int res = 0;

            UltraGridRow row = this.getActiveRow();
            // The value is parsed from its string form, so text that is not an integer throws
            // FormatException rather than giving 0.
            if (row != null && row.Cells.Exists("PRIVILAGE") && row.Cells["PRIVILAGE"].Value != null && row.Cells["PRIVILAGE"].Value != DBNull.Value)
                res = int.Parse(row.Cells["PRIVILAGE"].Value.ToString());

            return res;
        }

        /// <summary>
        /// Get PRIVILAGE sum
        /// </summary>
        /// <returns>PRIVILAGE sum</returns>
        public double GetPrivSum()
        {
            // Stays 0 for the same missing-row, missing-column, null or DBNull cases as GetPrivCD.
            double res = 0;

            UltraGridRow row = this.getActiveRow();
            // double.Parse uses the current culture, so under a comma-decimal culture the text
            // "12,5" gives 12.5.
            if (row != null && row.Cells.Exists("RSUMPRIVILAGE") && row.Cells["RSUMPRIVILAGE"].Value != null && row.Cells["RSUMPRIVILAGE"].Value != DBNull.Value)
                res = double.Parse(row.Cells["RSUMPRIVILAGE"].Value.ToString());

            return res;
        }

        /// <summary>
        /// Get charge sum
        /// </summary>
        /// <returns>charge sum</returns>
        public double GetCalcSum()
        {
            // Defaults to 0 under the same conditions as the other sum getters.
            double res = 0;

            UltraGridRow row = this.getActiveRow();
            if (row != null && row.Cells.Exists("RSUMCALC") && row.Cells["RSUMCALC"].Value != null && row.Cells["RSUMCALC"].Value != DBNull.Value)
                res = double.Parse(row.Cells["RSUMCALC"].Value.ToString());

            return res;
        }

        /// <summary>
        /// Same read-and-parse pattern as the sum getters above, with the column name kept in
        /// field_name.
        /// </summary>
        public double GetRSum1()
        {
            string field_name = "RSUM1";
            double res = 0;

            UltraGridRow row = this.getActiveRow();
            if (row != null && row.Cells.Exists(field_name) && row.Cells[field_name].Value != null && row.Cells[field_name].Value != DBNull.Value)
                res = double.Parse(row.Cells[field_name].Value.ToString());

            return res;
        }


        /// <summary>
        /// Get norm hour types for overtime
        /// </summary>
        /// <param name="cdvo">CD_VO</param>
        /// <returns>norm hour types</returns>
        public List<NORM_HOUR> GetVoOvertime(int cdvo)
        {
            // Returned empty when cdvo belongs to none of the number types checked below.
            List<NORM_HOUR> result = new List<NORM_HOUR>();

            // The order of this list decides the result when cdvo belongs to several types,
            // because the first match returns. VO_NO_RATE is not listed, so its case in
            // getNormByNum is never reached from here.
            List<VO_NUM> listNo = new List<VO_NUM>();
            listNo.Add(VO_NUM.VO_NO_INITIALS);
            listNo.Add(VO_NUM.VO_NO_DIVISION);
            listNo.Add(VO_NUM.VO_NO_TABEL);
            listNo.Add(VO_NUM.VO_NO_STAFF);
            listNo.Add(VO_NUM.VO_NO_TURN);

            // The pay environment for the current firm is taken from the service provider and
            // holds the VO and method tables used below.
            EnvrObjItem ePay = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm);
            foreach (var item in listNo)
            {
                // For each number type, the VO codes are those the environment links to that
                // type's methods; a match is looked up as the norm list for that type.
                List<int> vos = ePay._Vo.GetVoByMethod(item, ePay._Methods.GetVOMethods(item));
                if (vos.Contains(cdvo))
                    return getNormByNum(item);
            }

            return result;
        }

        /// <summary>
        /// Get Norm by num
        /// </summary>
        /// <param name="num">number type</param>
        /// <returns>Norm type</returns>
        private List<NORM_HOUR> getNormByNum(VO_NUM num)
        {
            // Empty for VO_NO_RATE and for any value the switch does not name.
            List<NORM_HOUR> result = new List<NORM_HOUR>();

            switch (num)
            {
                // VO_NO_INITIALS is the only type that maps to two norm kinds, day-night and
                // evening-night; every other listed type maps to one.
                case VO_NUM.VO_NO_INITIALS: result.Add(NORM_HOUR.N_HOUR_DAY_NIGHT); result.Add(NORM_HOUR.N_HOUR_EVENING_NIGHT); break;
                case VO_NUM.VO_NO_DIVISION: result.Add(NORM_HOUR.N_HOUR_NORM); break;
                case VO_NUM.VO_NO_TABEL: result.Add(NORM_HOUR.N_HOUR_ZERO); break;
                case VO_NUM.VO_NO_STAFF: result.Add(NORM_HOUR.N_HOUR_SHORT); break;
                case VO_NUM.VO_NO_TURN: result.Add(NORM_HOUR.N_HOUR_TB); break;
                case VO_NUM.VO_NO_RATE: break;
            }

            return result;
        }

        /// <summary>
        /// Get current SP
        /// </summary>
        /// <returns>CD_VO</returns>
        public int GetCurrSP()
        {
            // Gives 0 when there is no active row, the BOARD cell is missing or empty or 0, or the
            // manager has no board with that id; otherwise it gives the board's CdVo.
            int result = 0;
            int idBoard = 0;

            UltraGridRow row = this.getActiveRow();
            if (row != null)
            {
                if (row.Cells.Exists("BOARD") && row.Cells["BOARD"].Value != null && row.Cells["BOARD"].Value != DBNull.Value)
                    idBoard = int.Parse(row.Cells["BOARD"].Value.ToString());

                if (idBoard != 0)
                {
                    // The grid keeps only the board id, so the board is looked up through the
                    // manager to reach its CdVo.
                    BoardItem bItem = (_CalcPaperMng as CalcPaperMng).GetBoard((long)idBoard);
                    if (bItem != null)
                        result = bItem.CdVo;
                }
            }

            return result;
        }

        /// <summary>
        /// Get current graphic
        /// </summary>
        /// <returns>graphic</returns>
        public int GetCurrGraphic()
        {
            // Same lookup path as GetCurrSP, but it gives the board's Graphic, with 0 in the same
            // missing cases.
            int result = 0;
            int idBoard = 0;

            UltraGridRow row = this.getActiveRow();
            if (row != null)
            {
                if (row.Cells.Exists("BOARD") && row.Cells["BOARD"].Value != null && row.Cells["BOARD"].Value != DBNull.Value)
                    idBoard = int.Parse(row.Cells["BOARD"].Value.ToString());

                if (idBoard != 0)
                {
                    BoardItem bItem = (_CalcPaperMng as CalcPaperMng).GetBoard((long)idBoard);
                    if (bItem != null)
                        result = bItem.Graphic;
                }
            }

            return result;
        }

        /// <summary>
        /// Get current DT_UP
        /// </summary>
        /// <returns>DT_UP</returns>
        public DateTime GetCurrUP()
        {
            // DateTime.MinValue means no DT_UP was found; otherwise the cell is parsed from its
            // string form.
            DateTime res = DateTime.MinValue;

            UltraGridRow row = this.getActiveRow();
            if (row != null && row.Cells.Exists("DT_UP") && row.Cells["DT_UP"].Value != null && row.Cells["DT_UP"].Value != DBNull.Value)
                res = DateTime.Parse(row.Cells["DT_UP"].Value.ToString());

            return res;
        }

        /// <summary>
        /// View explan topic
        /// </summary>
        public void ViewExplan()
        {
            // Codes stay 0 when neither grid is focused nor has a selected cell, and 0 is passed
            // to the dialog.
            long codeCharge = 0;
            long codeDeduc = 0;
            // Starts on charges, so the dialog opens on the charge group unless the deduction grid
            // has focus.
            VO_TYPE active = VO_TYPE.VO_CHARGE;

            // Both tables are taken from the DataSets behind the binding sources by relation name,
            // and the dialog gets the full charge and deduction tables.
            CALCPAPEREXTDataTable tabCharge = (this.dtbindCharge.DataSource as DataSet).Tables[getRelName(VO_TYPE.VO_CHARGE)] as CALCPAPEREXTDataTable;
            CALCPAPEREXTDataTable tabDeduc = (this.dtbindDeduc.DataSource as DataSet).Tables[getRelName(VO_TYPE.VO_DEDUCATE)] as CALCPAPEREXTDataTable;

            // A focused grid uses its active cell; an unfocused grid falls back to its first
            // selected cell, so a code is still found after focus has moved to a toolbar.
            if (this.ugCharge.Focused)
            {
                active = VO_TYPE.VO_CHARGE;
                codeCharge = this.getCodeFromCell(this.ugCharge.ActiveCell);
            }
            else if (this.ugCharge.Selected.Cells.Count > 0)
            {
                codeCharge = this.getCodeFromCell(this.ugCharge.Selected.Cells[0]);
            }

            // Checked after the charge grid, so focus on the deduction grid sets the active group
            // to deductions.
            if (this.ugDeducate.Focused)
            {
                active = VO_TYPE.VO_DEDUCATE;
                codeDeduc = this.getCodeFromCell(this.ugDeducate.ActiveCell);
            }
            else if (this.ugDeducate.Selected.Cells.Count > 0)
            {
                codeDeduc = this.getCodeFromCell(this.ugDeducate.Selected.Cells[0]);
            }

            // The long codes are narrowed to int for the dialog. Period name, person name and TN
            // come from the manager's period and the NAME and TN columns of the account table.
            ViewExplan view = new ViewExplan()
                {
                    _ActiveCh = (int)codeCharge,
                    _ActiveDed = (int)codeDeduc,
                    _ActiveGrp = active,

                    _Period = Env.Instance().Utils.GetPeriodName((_CalcPaperMng as CalcPaperMng)._Period),
                    _PersonName = this.GetValue(Env.Instance().Unit.ZrpLicSchet.NAMEColumn.ColumnName),
                    _Tn = this.GetValue(Env.Instance().Unit.ZrpLicSchet.TNColumn.ColumnName),
                    tab_charge = tabCharge,
                    tab_deducate = tabDeduc
                };

            // ShowDialog blocks until the user closes the window; a form shown modally is not
            // disposed on close, so it is disposed here.
            view.ShowDialog();
            view.Dispose();
        }

        /// <summary>
        /// Calc return
        /// </summary>
        public void CalcReturn()
        {
            // Nothing is refreshed if RunCalcReturn returns false. On success the paper and the
            // register are refreshed with the same window, account row and period.
            if (PayGUI.PayCalcPaper.CalcReturn.RunCalcReturn(this))
            {
                Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
                Env.Instance().Unit.RefreshReestr((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
            }
        }

        /// <summary>
        /// Recalc deducates
        /// </summary>
        public void ReCalc()
        {
            // The current person is copied into a new LICSCHETDataTable because Recalc.Run takes a
            // table of accounts; RcDed runs it for deductions.
            LICSCHETDataTable tab = new LICSCHETDataTable();
            Env.Instance().Unit.CopyLicShet(tab, GetPerson());

            if (!Recalc.Run(RecalcMode.RcDed, tab))
                return;

            CalcPaperMng _calc = _CalcPaperMng as CalcPaperMng;
            // Refresh only happens after a successful run and only when the manager cast succeeds.
            if (_calc != null) Env.Instance().Unit.RefreshCP(_calc._MainWindow, _calc._RowLS, _calc._Period);
        }


        /// <summary>
        /// Each item binds a label, icon, click handler and shortcut, for example Keys.F2 for edit
        /// and Keys.F3 for the explanation. setViewCM later finds the items by their text, so the
        /// resource texts identify them.
        /// </summary>
        private ContextMenuStrip GetContextMenu()
        {
            // The explanation item uses a literal label that setViewCM does not compare, so that
            // method never changes its visibility.
            ContextMenuStrip cmStrip = Env.Instance().EnvView.CreateContextMenu();
            cmStrip.Items.AddRange(new[] 
            {  
                Env.Instance().EnvView.InitContextMenuItem(Properties.Resources.VoAdd, ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36), this.tsbAdd_Click, Keys.Control|Keys.I),
                Env.Instance().EnvView.InitContextMenuItem(Properties.Resources.VoEdit, ImageHelper.GetBitmapFromSvg("ToolBar", "edit_item", 36), this.tsbUpdate_Click, Keys.F2),
                Env.Instance().EnvView.InitContextMenuItem(Properties.Resources.VoDel, ImageHelper.GetBitmapFromSvg("ToolBar", "delete_item", 36), this.tsbDelete_Click, Keys.Control|Keys.Y),
                Env.Instance().EnvView.InitContextMenuItem(Properties.Resources.VoDelHand, Properties.Resources.delete3, this.tsbDeleteHandVo_Click, Keys.Control|Keys.D),
                Env.Instance().EnvView.InitContextMenuItem("Роз'яснення розрахунку", ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_viewexplan", 36), this.tsbViewExplan_Click, Keys.F3),
                Env.Instance().EnvView.InitContextMenuItem(Properties.Resources.VoCalcReturn, ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_vocalcreturn", 36), this.tsbCalcReturn_Click, Keys.Control|Keys.S),
                Env.Instance().EnvView.InitContextMenuItem(Properties.Resources.VoRecalcDed, ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_recalcded", 36), this.tsbRecalc_Click, Keys.Control|Keys.U)
            });
            
            return cmStrip;
        }

        #endregion public

        #region private

        /// <summary>
        /// Fill deducate item from grid row
        /// </summary>
        private LicDeducateItem FillLicDeducate(UltraGridRow row)
        {
            // Idpers comes from rowCalc every time, 0 when it is DBNull. Every early return below
            // gives an item with only Idpers set.
            int CdVo = 0;
            LicDeducateItem item = new LicDeducateItem(){Idpers = this.rowCalc["IDPERS"] == DBNull.Value ? 0 : long.Parse(this.rowCalc["IDPERS"].ToString()) };
            if (row == null) return item;

            // Without the deduction table the column names are unknown, so the item is returned
            // with only Idpers.
            CALCPAPEREXTDataTable tab = (this.dtbindDeduc.DataSource as DataSet).Tables[getRelName(VO_TYPE.VO_DEDUCATE)] as CALCPAPEREXTDataTable;
            if (tab == null) return item;

            // CDVO, CODE, DAYS, HOURS, RSUM, RPERCENT, the dates and CLASSVO are unboxed directly,
            // so each cell must hold exactly int, long, short, double, DateTime or short as
            // written. Only CODEPOSTVO is parsed from text.
            if (row.Cells.Exists(tab.CDVOColumn.ColumnName) && row.Cells[tab.CDVOColumn.ColumnName].Value != null && row.Cells[tab.CDVOColumn.ColumnName].Value != DBNull.Value)
                CdVo = (int)row.Cells[tab.CDVOColumn.ColumnName].Value;

            // A row with no CDVO, or a row that is not the active deduction row, gives only the
            // person id, so callers get nothing from an unrelated row.
            if (CdVo == 0 || this.ugDeducate.ActiveRow != row) return item;

            item.Cdvo = CdVo;

            if (row.Cells.Exists(tab.CODEPOSTVOColumn.ColumnName) && row.Cells[tab.CODEPOSTVOColumn.ColumnName].Value != null && row.Cells[tab.CODEPOSTVOColumn.ColumnName].Value != DBNull.Value)
                item.Code = long.Parse(row.Cells[tab.CODEPOSTVOColumn.ColumnName].Value.ToString());

            if (row.Cells.Exists(tab.CODEColumn.ColumnName) && row.Cells[tab.CODEColumn.ColumnName].Value != null && row.Cells[tab.CODEColumn.ColumnName].Value != DBNull.Value)
                item.CodeRec = (long)row.Cells[tab.CODEColumn.ColumnName].Value;

            if (row.Cells.Exists(tab.DAYSColumn.ColumnName) && row.Cells[tab.DAYSColumn.ColumnName].Value != null && row.Cells[tab.DAYSColumn.ColumnName].Value != DBNull.Value)
                item.Days = (short)row.Cells[tab.DAYSColumn.ColumnName].Value;

            if (row.Cells.Exists(tab.HOURSColumn.ColumnName) && row.Cells[tab.HOURSColumn.ColumnName].Value != null && row.Cells[tab.HOURSColumn.ColumnName].Value != DBNull.Value)
                item.Hours = (double)row.Cells[tab.HOURSColumn.ColumnName].Value;

            if (row.Cells.Exists(tab.RSUMColumn.ColumnName) && row.Cells[tab.RSUMColumn.ColumnName].Value != null && row.Cells[tab.RSUMColumn.ColumnName].Value != DBNull.Value)
                item.Rsum = (double)row.Cells[tab.RSUMColumn.ColumnName].Value;

            if (row.Cells.Exists(tab.RPERCENTColumn.ColumnName) && row.Cells[tab.RPERCENTColumn.ColumnName].Value != null && row.Cells[tab.RPERCENTColumn.ColumnName].Value != DBNull.Value)
                item.Percent = (double)row.Cells[tab.RPERCENTColumn.ColumnName].Value;

            if (row.Cells.Exists(tab.DT_BEGColumn.ColumnName) && row.Cells[tab.DT_BEGColumn.ColumnName].Value != null && row.Cells[tab.DT_BEGColumn.ColumnName].Value != DBNull.Value)
                item.Dt_beg = (DateTime)row.Cells[tab.DT_BEGColumn.ColumnName].Value;

            if (row.Cells.Exists(tab.DT_ENDColumn.ColumnName) && row.Cells[tab.DT_ENDColumn.ColumnName].Value != null && row.Cells[tab.DT_ENDColumn.ColumnName].Value != DBNull.Value)
                item.Dt_end = (DateTime)row.Cells[tab.DT_ENDColumn.ColumnName].Value;

            if (row.Cells.Exists(tab.CLASSVOColumn.ColumnName) && row.Cells[tab.CLASSVOColumn.ColumnName].Value != null && row.Cells[tab.CLASSVOColumn.ColumnName].Value != DBNull.Value)
                item.Class_vo = (short)row.Cells[tab.CLASSVOColumn.ColumnName].Value;

            // A CodeRec of 0 means no stored document, so the grid values are kept as read.
            if (item.CodeRec == 0) return item;

            // With a stored document, Cdvo, Days, Hours and Rsum are replaced by the document's
            // values, while Code, Percent, dates and Class_vo stay as read from the grid.
            LicVoItem flt = Env.Instance().Unit.GetDoc(item.CodeRec);
            item.Cdvo = flt.Cdvo;
            item.Days = flt.Days;
            item.Hours = flt.Hours;
            item.Rsum = flt.Rsum;

            return item;
        }


        /// <summary>
        /// Items are matched by their text against the resource strings, so a label change in the
        /// resources must stay in step with GetContextMenu.
        /// </summary>
        private void setViewCM(ContextMenuStrip cms)
        {
            if (cms == null) return;

            foreach (ToolStripMenuItem cm in cms.Items)
            {
                // Add, calc return and deduction recalc follow the add permission; delete and
                // hand-delete follow the delete permission; edit follows the edit permission.
                if (cm.Text == Properties.Resources.VoAdd || cm.Text == Properties.Resources.VoCalcReturn || cm.Text == Properties.Resources.VoRecalcDed)
                    cm.Visible = this.isVisibleAdd;

                if (cm.Text == Properties.Resources.VoDel || cm.Text == Properties.Resources.VoDelHand)
                    cm.Visible = this.isVisibleDel;

                if (cm.Text == Properties.Resources.VoEdit)
                    cm.Visible = this.isVisibleEdit;
            }
        }

        /// <summary>
        /// These click handlers are thin wrappers so menu items and toolbar tools reach the same
        /// command methods.
        /// </summary>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            this.AddVo();
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            this.EditVo();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            this.DelVo();
        }

        private void tsbDeleteHandVo_Click(object sender, EventArgs e)
        {
            this.DelHandVo();
        }

        private void tsbViewExplan_Click(object sender, EventArgs e)
        {
            this.ViewExplan();
        }

        private void tsbCalcReturn_Click(object sender, EventArgs e)
        {
            this.CalcReturn();
        }

        private void tsbRecalc_Click(object sender, EventArgs e)
        {
            ReCalc();
        }

        /// <summary>
        /// Toolbar tools pass null sender and arguments, which the handlers never read.
        /// </summary>
        public void add_rec_Execute(ToolBase tool)
        {
            tsbAdd_Click(null, null);
        }

        public void edit_rec_Execute(ToolBase tool)
        {
            tsbUpdate_Click(null, null);
        }

        public void del_rec_Execute(ToolBase tool)
        {
            tsbDelete_Click(null, null);
        }

        /// <summary>
        /// The explanation, calc return and recalc tool handlers are private, unlike the add, edit
        /// and delete ones.
        /// </summary>
        private void zrp_viewexplan_Execute(ToolBase tool)
        {
            tsbViewExplan_Click(null, null);
        }

        private void zrp_calcreturn_Execute(ToolBase tool)
        {
            tsbCalcReturn_Click(null, null);
        }

        private void zrp_recalcded_Execute(ToolBase tool)
        {
            tsbRecalc_Click(null, null);
        }

        public void RefreshCP()
        {
            // The flag is set for the whole reload, and the finally block clears it even when
            // SetUnit throws or a branch returns early.
            this.refreshed = true;

            try
            {
                VO_TYPE active;
                int row_index;

                // Records which grid and row were active before the reload so SetUnit can restore
                // the position.
                int cdvo = this.getActiveVo(out active, out row_index);
                // When no VO is active, the last remembered _ActiveCdVo is used, so the unit is
                // reloaded on the previous item.
                if (cdvo == 0) cdvo = this._ActiveCdVo;

                this.SetUnit(cdvo, row_index);

                // Focus goes back to the grid that was active before; if neither was, no grid is
                // focused.
                if (active == VO_TYPE.VO_CHARGE)
                {
                    this.ugCharge.Focus();
                    return;
                }

                if (active == VO_TYPE.VO_DEDUCATE)
                {
                    this.ugDeducate.Focus();
                    return;
                }
            }
            finally
            {
                this.refreshed = false;
            }
        }
        #endregion private
    }
}
