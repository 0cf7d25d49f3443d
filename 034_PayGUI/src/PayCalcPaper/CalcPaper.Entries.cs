/*
 * Builds and edits the calculation-paper view for one person and one period. GetCalcPaper loads
 * charge and deduction entries through Env.Instance().Unit, groups each kind into a two-table
 * DataSet linked on DT_UP, and binds it to ugCharge or ugDeducate. It then calls FillRest, which
 * sets the balance labels from the person's rest rows and the not-paid sums. The person id comes
 * from rowCalc["IDPERS"]; the period, window, account row and boards come from _CalcPaperMng cast
 * to CalcPaperMng. AddVo and DelVo open dialogs, change data, recalculate and refresh the other
 * views, using the shared field _ActiveCdVo, which they reset to 0 before returning.
 */
using EvreTix;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using PayGUI.PayEnv;
using static PayData.Calculate;
using ZvitClientInterface;
using PayGUI.PayDoc;
using MELVILIA.Config;

namespace PayGUI.PayCalcPaper
{
    public partial class CalcPaper : UserControl, ITabUserControl2
    {

        #region Методы
        /// <summary>
        /// Fills the charge grid, then the deduction grid, then the balance labels; cdvo and column
        /// are passed unchanged to SetGrid for both grids.
        /// </summary>
        private void GetCalcPaper(int cdvo, int column)
        {
            FillData(VO_TYPE.CHARGE, dtbindCharge, cdvo, column);
            FillData(VO_TYPE.DEDUCATE, dtbindDeduc, cdvo, column);

            FillRest();
        }
        /// <summary>
        /// Builds one grid's data: a parent table with one row per distinct DT_UP date and the
        /// loaded entry table as its child, joined by a DataRelation on DT_UP. The result is bound
        /// through bind, and the matching grid's bands are then configured.
        /// </summary>
        private void FillData(VO_TYPE type, BindingSource bind, int cdvo, int column)
        {
            CALCPAPEREXTDataTable extTable;
            if (type == VO_TYPE.CHARGE)
            {
                // A DBNull IDPERS becomes 0, otherwise the value is parsed from its string form;
                // the two branches differ only in the VO_TYPE passed to LoadCalcPaperExt.
                extTable = Env.Instance().Unit.LoadCalcPaperExt(rowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(rowCalc["IDPERS"].ToString()),
                                                                (_CalcPaperMng as CalcPaperMng)._Period, VO_TYPE.CHARGE);
            }
            else
            {
                extTable = Env.Instance().Unit.LoadCalcPaperExt(rowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(rowCalc["IDPERS"].ToString()),
                                                                (_CalcPaperMng as CalcPaperMng)._Period, VO_TYPE.DEDUCATE);
            }

            // Collects distinct non-null DT_UP values in order of first appearance, so entries
            // dated A, A, B give two parent rows, A then B; entries with a null DT_UP get no
            // parent row.
            List<DateTime> dlist = new List<DateTime>();
            foreach (CALCPAPEREXTRow rowextTable in extTable.Rows)
            {
                if (rowextTable[extTable.DT_UPColumn.ColumnName] != DBNull.Value)
                {
                    if (!dlist.Contains(rowextTable.DT_UP))
                        dlist.Add(rowextTable.DT_UP);
                }
            }
            // создание главной таблицы
            DataTable mainTable = new DataTable(getMainName(type));
            // The parent key column copies the child column's name and data type, which the
            // relation on DT_UP needs on both sides.
            Env.Instance().Unit.AddColumn(mainTable, extTable.DT_UPColumn.ColumnName, extTable.DT_UPColumn.DataType, "", null, true, true, false);
            Env.Instance().Unit.AddColumn(mainTable, extTable.NAMEColumn.ColumnName, extTable.NAMEColumn.DataType, "", null);
            foreach (DateTime d in dlist)
            {
                DataRow row = mainTable.NewRow();
                row[extTable.DT_UPColumn.ColumnName] = d;
                // Each parent row shows the label GetPeriodName returns for its date in the NAME
                // column.
                row[extTable.NAMEColumn.ColumnName] = Env.Instance().Utils.GetPeriodName(d);
                row.Table.Rows.Add(row);
                // AcceptChanges after each add leaves every parent row in the Unchanged state.
                row.Table.AcceptChanges();
            }

            // создание под-таблицы
            extTable.TableName = getRelName(type);
            DataSet ds = new DataSet();
            ds.Tables.Add(mainTable);
            ds.Tables.Add(extTable);
            DataColumn pc = ds.Tables[getMainName(type)].Columns[extTable.DT_UPColumn.ColumnName];
            DataColumn cc = ds.Tables[getRelName(type)].Columns[extTable.DT_UPColumn.ColumnName];
            // Including the type in the relation name gives each grid's DataSet its own relation,
            // for example "relMAINCHARGE"; the relation is what gives the grid its second band of
            // entry rows under each date row.
            ds.Relations.Add("relMAIN" + type.ToString(), new DataColumn[] { pc }, new DataColumn[] { cc });

            // установка источника данных
            bind.DataSource = ds;

            UltraGrid grid;
            if (type == VO_TYPE.CHARGE)
            {
                grid = ugCharge;
            }
            else
            {
                grid = ugDeducate;
            }

            // Rows are expanded right after binding, before band 0 is made non-expandable, so the
            // entry rows under every date are already visible.
            grid.Rows.ExpandAll(true);

            // скрытие разворотки группы
            grid.DisplayLayout.Bands[0].Expandable = false;
            grid.DisplayLayout.Bands[0].ColHeadersVisible = false;
            grid.DisplayLayout.Bands[0].Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Default;
            // скрытие ненужной информации в сетке группы и детали
            Env.Instance().EnvView.SetViewGrid(grid, mainTable, 0);
            Env.Instance().EnvView.SetViewGrid(grid, extTable, 1);

            SetGrid(grid, cdvo, column);
        }

        /// <summary>
        /// Sets the balance labels from the rest rows of the person and period; only a row whose
        /// DT_RP equals the period is used. If several rows match, the last one wins; if none
        /// match, the rest labels keep their previous values. The not-paid sums from data_calc are
        /// always applied afterwards.
        /// </summary>
        private void FillRest()
        {
            // Holds the SALDO of the matching row first and is then reused for the outgoing
            // not-paid sum.
            double saldoall;
            double prev_in = 0;

            long idper = rowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(rowCalc["IDPERS"].ToString());
            DateTime dtc = (_CalcPaperMng as CalcPaperMng)._Period;
            REST_ALLDataTable table = Env.Instance().Unit.GetPersonRest(idper, dtc);
            foreach (REST_ALLRow row in table.Rows)
            {
                if (row.DT_RP == (_CalcPaperMng as CalcPaperMng)._Period)
                {
                    // A zero or positive REST_IN goes to the firm label; a negative one goes to
                    // the person label as its absolute value, so -150.5 shows as "150.50".
                    if (row.REST_IN >= 0)
                    {   //любого цвета
                        ulRestFirmIn.Visible = true;
                        ulRestFirmInSum.Visible = true;
                        ulRestFirmInSum.Text = string.Format("{0:0.00}", row.REST_IN);
                        ulRestPersonIn.Visible = false;
                        ulRestPersonInSum.Visible = false;
                    }
                    else
                    {
                        ulRestFirmIn.Visible = false;
                        ulRestFirmInSum.Visible = false;
                        ulRestPersonIn.Visible = true;
                        ulRestPersonInSum.Visible = true;
                        ulRestPersonInSum.Text = string.Format("{0:0.00}", Math.Abs(row.REST_IN));
                    }

                    // The charge and deduction totals are shown as they are, with two decimals.
                    ulChargeAllSum.Text = string.Format("{0:0.00}", row.ALL_CHARGE);
                    ulDeducAllSum.Text = string.Format("{0:0.00}", row.ALL_DEDUCATE);

                    saldoall = row.SALDO;
                    // Same split as the opening balance: zero or above goes to the firm label,
                    // below zero goes to the person label without its sign.
                    if (saldoall >= 0)
                    {   //любого цвета
                        ulRestFirmOut.Visible = true;
                        ulRestFirmOutSum.Visible = true;
                        ulRestFirmOutSum.Text = string.Format("{0:0.00}", saldoall);
                        ulRestPersonOut.Visible = false;
                        ulRestPersonOutSum.Visible = false;
                    }
                    else
                    {
                        ulRestFirmOut.Visible = false;
                        ulRestFirmOutSum.Visible = false;
                        ulRestPersonOut.Visible = true;
                        ulRestPersonOutSum.Visible = true;
                        ulRestPersonOutSum.Text = string.Format("{0:0.00}", Math.Abs(saldoall));
                    }
                }
            }
            // The sum for true goes to the incoming not-paid labels and the sum for false to the
            // outgoing ones. Each pair is shown only when its value is non-zero and keeps its
            // sign, since Math.Abs is not applied here.
            prev_in = data_calc.GetNotPaySumNew(idper, dtc, true);
            saldoall = data_calc.GetNotPaySumNew(idper, dtc, false);
            if (prev_in != 0)
            {
                ulRestFirmIn_NotPay.Visible = true;
                ulRestFirmInSum_NotPay.Visible = true;
                ulRestFirmInSum_NotPay.Text = string.Format("{0:0.00}", prev_in);
            }
            else
            {
                ulRestFirmIn_NotPay.Visible = false;
                ulRestFirmInSum_NotPay.Visible = false;
            }

            if (saldoall != 0)
            {
                ulRestFirmOut_NotPay.Visible = true;
                ulRestFirmOutSum_NotPay.Visible = true;
                ulRestFirmOutSum_NotPay.Text = string.Format("{0:0.00}", saldoall);
            }
            else
            {
                ulRestFirmOut_NotPay.Visible = false;
                ulRestFirmOutSum_NotPay.Visible = false;
            }
        }
        /// <summary>
        /// Returns the CODE of an entry row (band 1) and 0 for a null cell or a date row (band 0);
        /// the direct cast needs the cell to hold a boxed Int64.
        /// </summary>
        private long getCodeFromCell(Infragistics.Win.UltraWinGrid.UltraGridCell cell)
        {
            long code = 0;
            if (cell == null)
                return code;
            if (cell.Row.Band.Index == 1)
            {
                code = (Int64)cell.Row.Cells["CODE"].Value;
            }
            return code;
        }
        /// <summary>
        /// For VO_TYPE.CHARGE this gives "MAINCHARGE", since the enum's ToString returns the member
        /// name.
        /// </summary>
        private String getMainName(VO_TYPE type)
        {
            return "MAIN" + type.ToString();
        }
        /// <summary>
        /// For VO_TYPE.CHARGE this gives "RELCHARGE", the name the child table takes in FillData.
        /// </summary>
        private String getRelName(VO_TYPE type)
        {
            return "REL" + type.ToString();
        }

        /// <summary>
        /// Only the focused grid counts, with ugCharge checked first; returns null when neither
        /// grid has focus or the focused grid has no active row.
        /// </summary>
        private UltraGridRow getActiveRow()
        {
            UltraGridRow row = null;
            if (ugCharge.Focused)
            {
                if (ugCharge.ActiveRow != null)
                {
                    row = ugCharge.ActiveRow;
                }
            }
            else if (ugDeducate.Focused)
            {
                if (ugDeducate.ActiveRow != null)
                {
                    row = ugDeducate.ActiveRow;
                }
            }
            return row;
        }
        /// <summary>
        /// Reports the focused grid's kind through type, and the active cell's column index through
        /// column, and returns the active row's CDVO. The defaults are VO_TYPE.NULL, 0 and 0. Date
        /// rows of band 0 have no CDVO cell, so they also return 0.
        /// </summary>
        private int getActiveVo(out VO_TYPE type, out int column)
        {
            int Cdvo = 0;
            column = 0;
            type = VO_TYPE.NULL;
            UltraGridRow row = null;
            if (ugCharge.Focused)
            {
                if (ugCharge.ActiveRow != null)
                {
                    type = VO_TYPE.CHARGE;
                    row = ugCharge.ActiveRow;
                    if (ugCharge.ActiveCell != null)
                        column = ugCharge.ActiveCell.Column.Index;
                }
            }
            else if (ugDeducate.Focused)
            {
                if (ugDeducate.ActiveRow != null)
                {
                    type = VO_TYPE.DEDUCATE;
                    row = ugDeducate.ActiveRow;
                    if (ugDeducate.ActiveCell != null)
                        column = ugDeducate.ActiveCell.Column.Index;
                }
            }
            if (row != null)
            {
                if (row.Cells.Exists("CDVO"))
                {
                    if (row.Cells["CDVO"].Value != null && row.Cells["CDVO"].Value != DBNull.Value)
                    {
                        // The value is parsed through its string form, so any integral cell type
                        // is accepted as long as its text is numeric.
                        Cdvo = int.Parse(row.Cells["CDVO"].Value.ToString());
                    }
                }
            }
            return Cdvo;
        }

        /// <summary>
        /// Управление меню
        /// </summary>
        /// <param name="visible"></param>
        private void setMainMenu(bool visible)
        {
            // In a calculation period, delete and edit follow visible and add is always on;
            // outside it, all three are off. The flags take effect only through the setViewCM
            // calls for both context menus.
            if (Env.Instance().Unit.IsCalcPeriod((_CalcPaperMng as CalcPaperMng)._Period))
            {
                isVisibleDel = visible;
                isVisibleEdit = visible;
                isVisibleAdd = true;
            }
            else
            {
                isVisibleDel = false;
                isVisibleEdit = false;
                isVisibleAdd = false;
            }
            setViewCM(ugCharge.ContextMenuStrip);
            setViewCM(ugDeducate.ContextMenuStrip);
        }
        #endregion

        #region Правка расчетного листа
        public void AddVo()
        {

            // The charge and deduction items are built with a null argument before the dialog
            // opens. _ActiveCdVo and the dialog's starting kind both follow which grid has focus,
            // with charge as the default.
            VoChoice vc = new VoChoice();
            LicChargeItem lcharge = FillLicCharge(null);
            LicDeducateItem ldeducate = FillLicDeducate(null);
            _ActiveCdVo = ugDeducate.Focused ? ldeducate.Cdvo : lcharge.Cdvo;
            vc.Init(this, (_CalcPaperMng as CalcPaperMng)._Period, lcharge, ldeducate, ugDeducate.Focused ? VO_TYPE.DEDUCATE : VO_TYPE.CHARGE, VoChoice.ChoiceItem.ALL);
            // On OK the paper, register and document views are refreshed, the document refresh
            // using _ActiveCdVo, which is why it must run before the reset at the end. Boards are
            // refreshed only when the dialog reports isRefreshBrd.
            if (vc.ShowDialog() == DialogResult.OK)
            {
                Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
                Env.Instance().Unit.RefreshReestr((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
                Env.Instance().Unit.RefreshDoc((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._Period, _ActiveCdVo);
                if (vc.isRefreshBrd)
                {
                    foreach (BoardItem item in (_CalcPaperMng as CalcPaperMng)._Boards)
                    {
                        Env.Instance().Unit.RefreshBoardAll((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, item, (_CalcPaperMng as CalcPaperMng)._Period);
                    }
                }
            }
            // Runs whatever the dialog result, so the paper is refreshed even after Cancel.
            Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
            _ActiveCdVo = 0;
        }

        public void DelVo()
        {
            // Uses the focused grid's active row; with no focused row, or a row without a usable
            // CODE, DelVo returns before any prompt or change.
            UltraGridRow row = getActiveRow();
            if (row == null) return;

            // Each id stays 0 when its cell is missing, null or DBNull, and 0 later means "not
            // set" in every branch below.
            long Code = 0, associated = 0, board = 0, grp = 0, grppay = 0;
            bool isChngTbl = false;
            string caption = PayGUI.Properties.Resources.AskDelVo;
            List<NORM_HOUR> nh = new List<NORM_HOUR>();
            DateTime dt = (_CalcPaperMng as CalcPaperMng)._Period;

            //Обработка Code
            if (row.Cells.Exists("CODE") && row.Cells["CODE"].Value != null && row.Cells["CODE"].Value != System.DBNull.Value)
            {
                Code = long.Parse(row.Cells["CODE"].Value.ToString());
            }
            // Date rows of band 0 have no CODE cell, so selecting one exits here without a prompt.
            if (Code == 0) return;
            //Обработка CDVO
            if (row.Cells.Exists("CDVO") && row.Cells["CDVO"].Value != null && row.Cells["CDVO"].Value != System.DBNull.Value)
            {
                // If CDVO is missing, _ActiveCdVo keeps the value it already had.
                _ActiveCdVo = int.Parse(row.Cells["CDVO"].Value.ToString());
            }
            //Обработка ASSOCIATED
            if (row.Cells.Exists("ASSOCIATED") && row.Cells["ASSOCIATED"].Value != null && row.Cells["ASSOCIATED"].Value != System.DBNull.Value)
            {
                associated = long.Parse(row.Cells["ASSOCIATED"].Value.ToString());
            }
            //Обработка BOARD
            if (row.Cells.Exists("BOARD") && row.Cells["BOARD"].Value != null && row.Cells["BOARD"].Value != System.DBNull.Value)
            {
                board = long.Parse(row.Cells["BOARD"].Value.ToString());
            }
            //Обработка CODEGROUP
            if (row.Cells.Exists("CODEGROUP") && row.Cells["CODEGROUP"].Value != null && row.Cells["CODEGROUP"].Value != System.DBNull.Value)
            {
                grp = long.Parse(row.Cells["CODEGROUP"].Value.ToString());
            }
            //Обработка GROUPPAY
            if (row.Cells.Exists("GROUPPAY") && row.Cells["GROUPPAY"].Value != null && row.Cells["GROUPPAY"].Value != System.DBNull.Value)
            {
                grppay = long.Parse(row.Cells["GROUPPAY"].Value.ToString());
            }

            //Обработка вида оплат нч нвч
            //Обработка вида с фиксированой суммой=Нет
            //читаем норм часы период
            if (row.Cells.Exists("HAND") && row.Cells["HAND"].Value != null && row.Cells["HAND"].Value != System.DBNull.Value && !(bool)row.Cells["HAND"].Value)
            {
                // GetVoOvertime is queried only when HAND exists and is false; a non-empty result
                // selects a caption by CHARCODE, marks the board for clearing and may take the
                // row's DT_UP date.
                nh = GetVoOvertime(_ActiveCdVo);
            }
            if (nh.Count > 0)
            {
                //КОСТИЛЬ НВЧ
                if (row.Cells["CHARCODE"].Value.ToString().Trim() == "НВЧ")
                {
                    caption = "  Поточний вид оплати буде вилучено. Продовжити?";
                }
                else if (row.Cells["CHARCODE"].Value.ToString().Trim() == "НЧ")
                {
                    caption = "  При видаленні даного виду оплати  також  будуть  видалені показники надурочного\n" +
                              "часу (в табелі працівника) та перераховано табель відповідно до графіка. \n" +
                              "Продовжити видалення?";
                }
                else if (row.Cells["CHARCODE"].Value.ToString().Trim() == "НЧГ")
                {
                    caption = "  Поточний вид оплати буде вилучено. Продовжити?";
                }
                else
                {
                    caption = "  При видаленні даного виду оплати  також  будуть  видалені показники надурочного\n" +
                        "часу (в табелі працівника), від яких він розраховувався.\n" +
                        "Продовжити видалення?";
                }
                // isChngTbl later triggers the board clearing and the board refresh after
                // deletion.
                isChngTbl = true;
                //Обработка DT_UP
                if (row.Cells.Exists("DT_UP") && row.Cells["DT_UP"].Value != null && row.Cells["DT_UP"].Value != System.DBNull.Value)
                {
                    // dt defaults to the period and is replaced by the row's DT_UP when present;
                    // it is the day passed to ClearBoardByDay.
                    dt = DateTime.Parse(row.Cells["DT_UP"].Value.ToString());
                }
            }

            //Вывод сообщения
            if (MsgBox.Show(caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                //Вывод сообщения про виплату міжрозрахункового періоду
                if (grppay != 0)
                {
                    PayDocEdit docedit = new PayDocEdit();
                    VoItem vopayment = docedit.GetVoPayment(VO_NUM.M_RP);
                    if (vopayment != null)
                    {
                        if (vopayment.Code != _ActiveCdVo)
                        {
                            List<long> payments = docedit.GetGroupPay(grppay, vopayment.Code, (_CalcPaperMng as CalcPaperMng)._Period);
                            if (payments.Count > 0)
                            {
                                caption = "По даному виду оплати вже було виконано виплату в міжрозрахунковому\n" +
                                          "періоді.  Зазначену виплату буде скасовано.  Продовжити видалення?";
                                if (MsgBox.Show(caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    _ActiveCdVo = 0;
                                    return;
                                }
                                //удаление документов выплат
                                Env.Instance().Unit.DeleteVo(payments);
                            }
                        }

                        //пометка документов RP и CP как подлежит пересчету
                        (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).
                            UpdGroupPayCDs(rowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(rowCalc["IDPERS"].ToString()), grppay, 0);
                    }
                }

                //очистка табеля для норм часов
                if (isChngTbl && board != 0)
                {
                    // NORM_HOUR.NULL is appended to the norm-hour list before the board's day is
                    // cleared; clearing happens only when a board id is present.
                    nh.Add(NORM_HOUR.NULL);
                    Env.Instance().Unit.ClearBoardByDay(board, dt, nh);
                }

                //удаление в лицевом счету
                if (associated == 0)
                {
                    Env.Instance().Unit.DeleteVo(Code);
                }
                else
                {
                    Env.Instance().Unit.DeleteVo(rowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(rowCalc["IDPERS"].ToString()), associated, Code);
                }

                //удаление в группе если ручной расчет группы
                if (grp != 0 && Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.CALC_METHOD_GROUP, _ActiveCdVo))
                {
                    (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).DelGroup(rowCalc["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(rowCalc["IDPERS"].ToString()), grp);
                }

                // Periodical kinds reload the GRAPHIC boards before the recalculation below.
                if (Env.Instance().Unit.GetEnvr()._Vo.IsVoPeriodical(_ActiveCdVo))
                {
                    ((CalcPaperMng)_CalcPaperMng).GetBoards(RB_TYPE.GRAPHIC);
                }

                //пересчет личного счета
                Env.Instance().EnvCalc.CalculateUnit((_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);

                Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
                Env.Instance().Unit.RefreshReestr((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
                Env.Instance().Unit.RefreshDoc((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._Period, _ActiveCdVo);
                // Boards are refreshed when the timesheet was cleared or the kind is periodical.
                if (isChngTbl || Env.Instance().Unit.GetEnvr()._Vo.IsVoPeriodical(_ActiveCdVo))
                {
                    foreach (BoardItem item in (_CalcPaperMng as CalcPaperMng)._Boards)
                    {
                        Env.Instance().Unit.RefreshBoardAll((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, item, (_CalcPaperMng as CalcPaperMng)._Period);
                    }
                }

                SetViewItem();
                UpdateMenu();
                Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);
            }

            // Every return after CDVO is read, on both the Yes and No paths, leaves _ActiveCdVo at
            // 0.
            _ActiveCdVo = 0;
        }

        #endregion
    }
}
