/*
 * Builds payment data for pay documents and shows document reports. PayDocEdit asks the
 * calculation and environment services for group-payment sums, unpaid accrual rows and remaining
 * sums, and it fetches each service from the environment provider again on every call. AddGroupSum
 * writes group sums into a PAYMENT column. GetDoc makes two passes, over the month before the
 * given date and then over that date, subtracting taxes from each row's RSUM and merging rows that
 * share an ASSOCIATED key. PayDocRep is a dialog whose static Run builds the form, adds one report
 * tab through AttachControl, shows it modally and then disposes it.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinMaskedEdit;
using PayInterface;
using PayInterface.Envr;

using PayData;
using PayGUI.PayEnv;
using PayGUI.PayReport;

using MELVILIA.Config;

using DevExpress.XtraEditors;

using EvreTix;
using ZvitClientInterface;
using ZvitClientInterface.Client;

using MELVILIA.Report;

using NOTPAYDataTable = PayData.Calculate.NOTPAYDataTable;
using NOTPAYRow = PayData.Calculate.NOTPAYRow;
using CALCPAPEREXTDataTable = PayData.Calculate.CALCPAPEREXTDataTable;
using CALCPAPEREXTRow = PayData.Calculate.CALCPAPEREXTRow;

namespace PayGUI.PayDoc
{
    /// <summary>
    /// Исполнение документов "Выплаты"
    /// </summary>
    public partial class PayDoc : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Переопределение ресурсов контроллов в зависимости от платформы
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>
        {
            {"btPay", "zrp_pay"},
            {"btPayExec", "zrp_payexec"},
            {"btPayCancel", "zrp_paycancel"},
            {"btPayBind", "zrp_paybind"},
            {"btViewTools", "settings"},
            {"btnCreatePDF", "create_pdf"},
            {"tbnSendToEmail", "send"}
        };

        /// <summary>
        /// Static, so every PayDoc instance shares it; it starts at DateTime.MinValue.
        /// </summary>
        private static DateTime _showper = DateTime.MinValue;
    }

    /// <summary>
    /// Редактирование документов "Выплаты"
    /// </summary>
    public class PayDocEdit
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public PayDocEdit()
        {
        }

        /// <summary>
        /// Проверка наличия колонки PAYMENT и ее добавление с установкой сумм
        /// </summary>
        /// <param name="tab">Под таблица данных</param>
        /// <param name="idpers">Идентификатор сотрудника</param>
        /// <param name="period">Период рассчета</param>
        /// <param name="num">Идентификатор типа начисления</param>
        /// <returns>Результат добавления</returns>
        public bool AddGroupSum(DataTable tab, Int64 idpers, DateTime period, VO_NUM num)
        {
            // Set to true only when this call creates the PAYMENT column; writing sums into a
            // column that already exists still returns false.
            Boolean result = false;
            // Without GROUPPAY the rows cannot be matched to group sums, so the table is left
            // untouched.
            if (!tab.Columns.Contains("GROUPPAY"))
            {
                return result;
            }
            Int64 v_idpers, v_groupid;
            Double v_rsum;

            IPayEnvr payenv = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr);

            // The payment-type codes selected by num through the firm's method list, the same
            // lookup GetVoPayments does; they limit which sums the service returns.
            List<int> typepays = payenv.GetEnvr(Globals.CurrentFirm)._Vo.GetVoByMethod(num, payenv.GetEnvr(Globals.CurrentFirm)._Methods.GetVOMethods(num));
            // Maps person id to a map of group-payment id to sum.
            Dictionary<Int64, Dictionary<Int64, Double>> groupsum = new Dictionary<Int64, Dictionary<Int64, Double>>();
            // The shorter overloads pass 0 as idpers; the service decides what 0 selects.
            foreach (DataRow row in (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).GetGroupPaySum(Globals.CurrentFirm, idpers, period, typepays).Rows)
            {
                // Values are parsed from their string form, so non-numeric text throws
                // FormatException; null becomes 0 and the row is skipped.
                v_idpers = row["IDPERS"] == System.DBNull.Value ? 0 : Int64.Parse(row["IDPERS"].ToString());
                if (v_idpers != 0)
                {
                    Int64 codecd = row["CODE"] == System.DBNull.Value ? 0 : Int64.Parse(row["CODE"].ToString());
                    v_groupid = row["GROUPPAY"] == System.DBNull.Value ? 0 : Int64.Parse(row["GROUPPAY"].ToString());
                    // Both the document code and the group id must be nonzero, so 0 never becomes
                    // a key and unmatched rows later map to nothing.
                    if (codecd != 0 && v_groupid != 0)
                    {
                        v_rsum = row["RSUM"] == System.DBNull.Value ? 0 : Double.Parse(row["RSUM"].ToString());
                        // Only the first RSUM for a person and group is kept; duplicates are
                        // ignored, not added: rows (5, 12, 100.0) then (5, 12, 40.0) leave
                        // groupsum[5][12] at 100.0.
                        if (groupsum.ContainsKey(v_idpers))
                        {
                            if (!groupsum[v_idpers].ContainsKey(v_groupid))
                            {
                                groupsum[v_idpers].Add(v_groupid, v_rsum);
                            }
                        }
                        else
                        {
                            Dictionary<Int64, Double> tmp = new Dictionary<Int64, Double>();
                            tmp.Add(v_groupid, v_rsum);
                            groupsum.Add(v_idpers, tmp);
                        }
                    }
                }
            }
            // With no sums the table keeps its row states, because AcceptChanges is not called.
            if (groupsum.Count > 0)
            {
                foreach (DataRow row in tab.Rows)
                {
                    // Null ids become 0, which is never a key, so such rows get no PAYMENT value.
                    v_idpers = row["IDPERS"] == System.DBNull.Value ? 0 : Int64.Parse(row["IDPERS"].ToString());
                    v_groupid = row["GROUPPAY"] == System.DBNull.Value ? 0 : Int64.Parse(row["GROUPPAY"].ToString());
                    if (groupsum.ContainsKey(v_idpers))
                    {
                        if (groupsum[v_idpers].ContainsKey(v_groupid))
                        {
                            // The column is added lazily on the first matching row, so a table
                            // with no match gets no PAYMENT column.
                            if (!tab.Columns.Contains("PAYMENT"))
                            {
                                Env.Instance().Unit.AddColumn(tab, "PAYMENT", System.Type.GetType("System.Double"), "Виплата", 0, true, false, true, true, Infragistics.Win.HAlign.Right);
                                result = true;
                            }
                            // Rows without a matching person and group keep whatever PAYMENT
                            // already holds.
                            row["PAYMENT"] = groupsum[v_idpers][v_groupid];
                        }
                    }
                }
                // Marks the written PAYMENT values as unchanged, so GetChanges and row states do
                // not report them as edits.
                tab.AcceptChanges();
            }
            return result;
        }

        /// <summary>
        /// Проверка наличия колонки PAYMENT и ее добавление с установкой сумм
        /// </summary>
        /// <param name="idpers">Идентификатор сотрудника</param>
        /// <param name="period">Период рассчета</param>
        /// <param name="num">Идентификатор типа начисления</param>
        /// <returns>Результат добавления</returns>
        public bool AddGroupSum(Int64 idpers, DateTime period, VO_NUM num)
        {
          // Works on the unit's shared ZrpDoc table rather than a caller's table.
          return AddGroupSum(Env.Instance().Unit.ZrpDoc, idpers, period, num);
        }

        /// <summary>
        /// Проверка наличия колонки PAYMENT и ее добавление с установкой сумм
        /// </summary>
        /// <param name="period">Период рассчета</param>
        /// <param name="num">Идентификатор типа начисления</param>
        /// <returns>Результат добавления</returns>
        public bool AddGroupSum(DateTime period, VO_NUM num)
        {
            // Passes 0 as idpers.
            return AddGroupSum(Env.Instance().Unit.ZrpDoc, 0, period, num);
        }

        /// <summary>
        /// Проверка наличия колонки PAYMENT и ее добавление с установкой сумм
        /// </summary>
        /// <param name="period">Период рассчета</param>
        /// <returns>Результат добавления</returns>
        public bool AddGroupSum(DateTime period)
        {
            // Uses the V_PTLIST payment types by default.
            return AddGroupSum(Env.Instance().Unit.ZrpDoc, 0, period, VO_NUM.V_PTLIST);
        }

        /// <summary>
        /// Получение следующего кода групповой выплаты
        /// </summary>
        /// <returns>Следующий код групповой выплаты</returns>
        public long GetGroupPayNext()
        {
            // The service result is cast to long.
            return (long) (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).GetGroupPayNext(Globals.CurrentFirm);
        }

        /// <summary>
        /// Получение кода групповой выплаты из рассчетного документа
        /// </summary>
        /// <param name="code">Код рассчетного документа</param>
        /// <returns>Код групповой выплаты</returns>
        public long GetGroupPayCD(long code)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).GetGroupPayCD(code);
        }

        /// <summary>
        /// Записать код групповой выплаты в рассчетный документ
        /// </summary>
        /// <param name="code">Код рассчетного документа</param>
        /// <param name="grouppay">Код групповой выплаты</param>
        public void SetGroupPayCD(long code, long grouppay)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).SetGroupPayCDs(code, grouppay);
        }

        /// <summary>
        /// Записать код групповой выплаты в рассчетный документ
        /// </summary>
        /// <param name="codes">Коды рассчетного документа</param>
        /// <param name="grouppay">Код групповой выплаты</param>
        public void SetGroupPayCD(List<long> codes, long grouppay)
        {
            // Resolved once for the whole list; each code gets its own call, so an exception stops
            // the rest while earlier codes stay written.
            IPayCalculate client = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;
            foreach (long code in codes)
            {
                client.SetGroupPayCD(code, grouppay);
            }
         }

        /// <summary>
        /// Получение кодов рассчетных документов для групповой выплаты
        /// </summary>
        /// <param name="grouppay">Код групповой выплаты</param>
        /// <param name="cdvo">Идентификатор документа рассчетных документов</param>
        /// <param name="dt_rp">Дата регистрации/выплаты рассчетного документа</param>
        /// <returns>Список кодов</returns>
        public List<long> GetGroupPay(long grouppay, long cdvo, DateTime dt_rp)
        {
            List<long> result = new List<long>();
            // The service returns document code mapped to its CDVO; only codes whose CDVO equals
            // cdvo are kept.
            Dictionary<Int64, Int64> groups = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).GetGroupPay(Globals.CurrentFirm, grouppay, dt_rp);
            // An empty map gives an empty list, which GetDoc reads as "no document of this type
            // yet".
            if (groups.Count > 0)
            {
                foreach (KeyValuePair<Int64, Int64> kvp in groups)
                {
                    if(kvp.Value == cdvo)
                    {
                        result.Add(kvp.Key);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Исправить групповую принадлежность к групповой выплате
        /// </summary>
        /// <param name="idpers">Идентификатор сотрудника</param>
        /// <param name="old_grouppay">Код изменяемой групповой выплаты</param>
        /// <param name="new_grouppay">Код объединяющей групповой выплаты</param>
        public void UpdGroupPay(long idpers, long old_grouppay, long new_grouppay)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).UpdGroupPayCDs(idpers, old_grouppay, new_grouppay);
        }

        /// <summary>
        /// Получить идентификаторы типов платежа для таблиц вывода
        /// </summary>
        /// <param name="num">Выбор типов начислений</param>
        /// <returns>Переченень идентификаторов типов платежа</returns>
        public List<int> GetVoPayments(VO_NUM num)
        {
            IPayEnvr payenv = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr);
            // Same lookup as the one AddGroupSum uses for its filter.
            return payenv.GetEnvr(Globals.CurrentFirm)._Vo.GetVoByMethod(num, payenv.GetEnvr(Globals.CurrentFirm)._Methods.GetVOMethods(num));
        }

        /// <summary>
        /// Получить тип платежа для таблиц вывода
        /// </summary>
        /// <param name="num">Выбор типа платежа</param>
        /// <returns>Экземпляр типа платежа</returns>
        public VoItem GetVoPayment(VO_NUM num)
        {
            IPayEnvr payenv = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr);
            VoList unit = payenv.GetEnvr(Globals.CurrentFirm)._Vo;
            List<int> typepays = unit.GetVoByMethod(num, payenv.GetEnvr(Globals.CurrentFirm)._Methods.GetVOMethods(num));
            // Null when no type matches; GetDoc then keeps cdvowrite at 0.
            if (typepays.Count == 0)
            {
                return null;
            }
            // Only the first matching type is returned, even if several match.
            return unit.GetVo(typepays[0]);
        }

        /// <summary>
        /// Добавить колонку для суммы выплаты
        /// </summary>
        /// <param name="tab">Таблица назначений</param>
        public void AddColumnPay(DataTable tab)
        {
            // Does nothing if the column exists; unlike AddGroupSum it writes no values.
            if (!tab.Columns.Contains("PAYMENT"))
            {
                Env.Instance().Unit.AddColumn(tab, "PAYMENT", System.Type.GetType("System.Double"), "Виплата", 0, true, false, true, true, Infragistics.Win.HAlign.Right);
            }
        }

        /// <summary>
        /// Отображение колонки для суммы выплаты
        /// </summary>
        /// <param name="grid">Грид</param>
        public void AddCellPay(UltraGrid grid)
        {
            // Only band 0 is touched; without a PAYMENT column nothing changes.
            if (grid.DisplayLayout.Bands[0].Columns.Exists("PAYMENT"))
            {
                grid.DisplayLayout.Bands[0].Columns["PAYMENT"].Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                grid.DisplayLayout.Bands[0].Columns["PAYMENT"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                grid.DisplayLayout.Bands[0].Columns["PAYMENT"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                // Shows 1234.5 as 1,234.50, with separators taken from the current culture.
                grid.DisplayLayout.Bands[0].Columns["PAYMENT"].Format = "#,##0.00";
                // The column joins the LIC_SS group only when that group exists and lacks it; the
                // style, format and alignment are then set again after the move.
                if (grid.DisplayLayout.Bands[0].Groups.Exists("LIC_SS") && !grid.DisplayLayout.Bands[0].Groups["LIC_SS"].Columns.Exists("PAYMENT"))
                {
                    grid.DisplayLayout.Bands[0].Groups["LIC_SS"].Columns.Add(grid.DisplayLayout.Bands[0].Columns["PAYMENT"]);
                    grid.DisplayLayout.Bands[0].Columns["PAYMENT"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                    grid.DisplayLayout.Bands[0].Columns["PAYMENT"].Format = "#,##0.00";
                    grid.DisplayLayout.Bands[0].Columns["PAYMENT"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    grid.DisplayLayout.Bands[0].Columns["PAYMENT"].Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                }
           }           
        }

        /// <summary>
        /// Получить не выплаченное начисления 
        /// </summary>
        /// <param name="idpers">Ключ сотрудника</param>
        /// <param name="dt_up">Дата назначения</param>
        /// <param name="groupindoc">Группировать одинаковые начисления между назначениями</param>
        /// <returns>Не выплаченное начисления </returns>
        public NOTPAYDataTable GetDoc(long idpers, DateTime dt_up, bool groupindoc)
        {
            int codevotype;
            int cdvowrite = 0;
            long code, togroup, codegroup;
            double esv, pdfo, vzb;
            DateTime prdate, dt_pay;
            // Used only in the second pass: 0 keeps only rows with no DT_PAY, any other value also
            // keeps rows that already have a payment date.
            short opt = PayGUI.PayTools.Params.Params.GetParams().PeriodPayment;
            NOTPAYRow ins_row;
            Dictionary<long, NOTPAYRow> ins_rows = new Dictionary<long, NOTPAYRow>();
            NOTPAYDataTable result = new NOTPAYDataTable();
            EnvCalcTax ClassTaxes;
            IPayUni iplan = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;

            // cdvowrite is the code of the first V_PTLIST type and stays 0 when none exists;
            // GetGroupPay then matches documents whose CDVO is 0.
            VoItem vo_notpay = this.GetVoPayment(VO_NUM.V_PTLIST);
            if (vo_notpay != null)
            {
                cdvowrite = vo_notpay.Code;
            }
            // The first pass reads the month before dt_up; AddMonths clamps the day, so the 31st
            // of a month that follows a 30-day month becomes the 30th.
            prdate = dt_up.AddMonths(-1);
            // Tax amounts for the first pass are computed for that earlier period.
            ClassTaxes = new EnvCalcTax(prdate, 0);
            CALCPAPEREXTDataTable tmp = iplan.GetNotPay(Globals.CurrentFirm, idpers, prdate);
            foreach (CALCPAPEREXTRow row in tmp.Rows)
            {
                codegroup = row[tmp.GROUPPAYColumn.ColumnName] == System.DBNull.Value ? 0 : row.GROUPPAY;
                // Rows with null or zero RSUM are skipped; the test runs before taxes are
                // subtracted, so a row whose net becomes 0 or negative is still kept.
                if ((row[tmp.RSUMColumn.ColumnName] == System.DBNull.Value ? 0: row.RSUM) != 0)
                {
                    // A row is kept when it has no group payment, or its group payment has no
                    // document of type cdvowrite; this pass passes DateTime.MinValue as the date,
                    // while the second pass passes prdate.
                    if (codegroup == 0 || this.GetGroupPay(codegroup, cdvowrite, DateTime.MinValue).Count == 0)
                    {
                        code = row[tmp.CODEColumn.ColumnName] == System.DBNull.Value ? 0 : row.CODE;
                        // The three tax amounts for this code are subtracted from RSUM in the
                        // source row itself: RSUM 1000 with taxes 220, 180 and 15 becomes 585.
                        ClassTaxes.GetSumTax(code, out esv, out pdfo, out vzb);
                        correctSum(row, esv, pdfo, vzb);
                        // With groupindoc set, ASSOCIATED is the merge key; otherwise every row
                        // stands alone.
                        if (groupindoc)
                        {
                            togroup = row[tmp.ASSOCIATEDColumn.ColumnName] == System.DBNull.Value ? 0 : row.ASSOCIATED;
                        }
                        else
                        {
                            togroup = 0;
                        }
                        if (togroup == 0)
                        {
                            ins_row = result.NewRow() as NOTPAYRow;
                            // Copy mode: every column that both tables share is copied from the
                            // source row.
                            fillRowNP(ins_row, row, false);
                            ins_row.Table.Rows.Add(ins_row);
                        }
                        else
                        {
                            // The first row with a key makes the output row; later rows add their
                            // DAYS, HOURS and RSUM to it, and all other columns keep the first
                            // row's values.
                            if (ins_rows.ContainsKey(togroup))
                            {
                                fillRowNP(ins_rows[togroup], row, true);
                            }
                            else
                            {
                                ins_row = result.NewRow() as NOTPAYRow;
                                fillRowNP(ins_row, row, false);
                                ins_row.Table.Rows.Add(ins_row);
                                ins_rows.Add(togroup, ins_row);
                            }
                        }
                    }
                }
            }
            result.AcceptChanges();
            // Clearing the keys means second-pass rows never merge into first-pass rows, even when
            // their ASSOCIATED values are equal.
            ins_rows.Clear();
            prdate = dt_up;
            ClassTaxes = new EnvCalcTax(prdate, 0);
            // The second pass reads TYPE_RD calculation rows for dt_up itself, with taxes computed
            // for that period.
            tmp = iplan.GetCalcPaperExt(Globals.CurrentFirm, idpers, prdate, VO_TYPE.TYPE_RD);
            foreach (CALCPAPEREXTRow row in tmp.Rows)
            {
                code = row[tmp.CODEColumn.ColumnName] == System.DBNull.Value ? 0 : row.CODE;
                codevotype = row[tmp.CDVOColumn.ColumnName] == System.DBNull.Value ? 0 : row.CDVO;
                // A null payment date becomes DateTime.MinValue, which the opt test treats as
                // unpaid.
                dt_pay = row[tmp.DT_PAYColumn.ColumnName] == System.DBNull.Value ? DateTime.MinValue : row.DT_PAY;
                codegroup = row[tmp.GROUPPAYColumn.ColumnName] == System.DBNull.Value ? 0 : row.GROUPPAY;
                if ((row[tmp.RSUMColumn.ColumnName] == System.DBNull.Value ? 0 : row.RSUM) != 0)
                {
                    if (opt != 0 || dt_pay == DateTime.MinValue)
                    {
                        // Here the group-payment lookup is limited by the current period date.
                        if (codegroup == 0 || this.GetGroupPay(codegroup, cdvowrite, prdate).Count == 0)
                        {
                            ClassTaxes.GetSumTax(code, out esv, out pdfo, out vzb);
                            correctSum(row, esv, pdfo, vzb);
                            if (groupindoc)
                            {
                                togroup = row[tmp.ASSOCIATEDColumn.ColumnName] == System.DBNull.Value ? 0 : row.ASSOCIATED;
                            }
                            else
                            {
                                togroup = 0;
                            }
                            if (togroup == 0)
                            {
                                ins_row = result.NewRow() as NOTPAYRow;
                                fillRowNP(ins_row, row, false);
                                ins_row.Table.Rows.Add(ins_row);
                            }
                            else
                            {
                                // In this pass a row merges only when the stored row for its key
                                // has a nonzero CDVO equal to its own. With key 7 and CDVO values
                                // 3, 4, 3, the first and third rows merge and the second stays
                                // separate.
                                bool to_up = false;
                                if (ins_rows.ContainsKey(togroup))
                                {
                                    NOTPAYRow notpayrow = ins_rows[togroup];
                                    // The stored output row's CDVO is read by the source table's
                                    // column name.
                                    int cdvonotpay = notpayrow[tmp.CDVOColumn.ColumnName] == System.DBNull.Value ? 0 : notpayrow.CDVO;
                                    if (cdvonotpay != 0 && cdvonotpay == codevotype)
                                    {
                                        to_up = true;
                                    }
                                }
                                if (to_up)
                                {
                                    fillRowNP(ins_rows[togroup], row, true);
                                }
                                else
                                {
                                    ins_row = result.NewRow() as NOTPAYRow;
                                    fillRowNP(ins_row, row, false);
                                    ins_row.Table.Rows.Add(ins_row);
                                    // The map keeps the first row made for a key, so later rows
                                    // are always compared with that first row.
                                    if (!ins_rows.ContainsKey(togroup))
                                    {
                                        ins_rows.Add(togroup, ins_row);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The result comes back with no pending changes.
            result.AcceptChanges();
            return result;
        }

        /// <summary>
        /// Получить не выплаченное начисления 
        /// </summary>
        /// <param name="idpers">Ключ сотрудника</param>
        /// <param name="dt_beg">Дата начала</param>
        /// <param name="dt_end">Дата окончания</param>
        /// <returns>Не выплаченное начисления </returns>
        public NOTPAYDataTable GetDoc(long idpers, DateTime dt_beg, DateTime dt_end)
        {
            // The date-range overload gets free payments from the service for the V_PTLIST types,
            // with no tax subtraction and no merging.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).GetFreePay(idpers, dt_beg, dt_end, this.GetVoPayments(VO_NUM.V_PTLIST));
        }

        /// <summary>
        /// With rewrite false, copies every same-named column; with rewrite true, adds only DAYS,
        /// HOURS and RSUM, treating null as 0: an output RSUM of 585 plus an input of 300 gives
        /// 885.
        /// </summary>
        private void fillRowNP(NOTPAYRow row_out, CALCPAPEREXTRow row_in, bool rewrite)
        {
            if (rewrite)
            {
                // The cast to DataRow reaches Table, which is then cast to the typed NOTPAY table
                // to get its column names.
                NOTPAYDataTable notpayTable = ((DataRow)row_out).Table as NOTPAYDataTable;
                // Each sum is added only when the source table has that column, so a source
                // without HOURS leaves the output's HOURS as it is.
                if (row_in.Table.Columns.Contains(notpayTable.DAYSColumn.ColumnName))
                {
                    row_out[notpayTable.DAYSColumn.ColumnName] = (row_out[notpayTable.DAYSColumn.ColumnName] == System.DBNull.Value ? 0 : row_out.DAYS) + (row_in[notpayTable.DAYSColumn.ColumnName] == System.DBNull.Value ? 0 : row_in.DAYS);
                }
                if (row_in.Table.Columns.Contains(notpayTable.HOURSColumn.ColumnName))
                {
                    row_out[notpayTable.HOURSColumn.ColumnName] = (row_out[notpayTable.HOURSColumn.ColumnName] == System.DBNull.Value ? 0 : row_out.HOURS) + (row_in[notpayTable.HOURSColumn.ColumnName] == System.DBNull.Value ? 0 : row_in.HOURS);
                }
                if (row_in.Table.Columns.Contains(notpayTable.RSUMColumn.ColumnName))
                {
                    row_out[notpayTable.RSUMColumn.ColumnName] = (row_out[notpayTable.RSUMColumn.ColumnName] == System.DBNull.Value ? 0 : row_out.RSUM) + (row_in[notpayTable.RSUMColumn.ColumnName] == System.DBNull.Value ? 0 : row_in.RSUM);
                }
            }
            else
            {
                foreach (DataColumn col in row_out.Table.Columns)
                {
                    if (row_in.Table.Columns.Contains(col.ColumnName))
                    {
                        row_out[col.ColumnName] = row_in[col.ColumnName];
                    }
                }
            }
        }

        /// <summary>
        /// Changes the source row in place; a null RSUM counts as 0, so the result is the negative
        /// sum of the taxes.
        /// </summary>
        private void correctSum(CALCPAPEREXTRow row_in, double esv, double pdfo, double vzb)
        {
            if (row_in.Table.Columns.Contains("RSUM"))
            {
                row_in["RSUM"] = (row_in["RSUM"] == System.DBNull.Value ? 0 : row_in.RSUM) - esv - pdfo - vzb;
            }
        }

        /// <summary>
        /// Passes the code, sum and hand flag through to the application service unchanged.
        /// </summary>
        public void UpdRest(long code, double rsum, bool hand)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).UpdateRest(code, rsum, hand);
        }

        /// <summary>
        /// Reads the remaining sum for a code from the service.
        /// </summary>
        public double GetRest(long code)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni).GetRestSum(code);
        }
    }

    /// <summary>
    /// Класс отображения отчетов по документам
    /// </summary>
    public class PayDocRep : FormZBase
    {
        /// <summary>
        /// Ресурсы
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the report tabs; each AttachControl call appends one.
        /// </summary>
        private UltraTabControl utcDocReports;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;

        /// <summary>
        /// Создание формы 
        /// </summary>
        public PayDocRep()
        {
            // Replaces the designer's caption with the title set in the next line.
            InitializeComponent();
            Text = "Звіти";
        }

        /// <summary>
        /// Создание и запуск формы
        /// </summary>
        public static void Run()
        {
            // ShowDialog blocks until the form closes, then using disposes the form.
            using (PayDocRep tasks = new PayDocRep())
            {
                // The tab must be attached before ShowDialog, or the dialog opens empty.
                tasks.AttachControl();
                tasks.ShowDialog();
            }
        }

        /// <summary>
        /// Создание и запуск формы для заданной подсистемы
        /// </summary>
        /// <param name="subsystem">Список подсистем</param>
        public static void Run(PayGUI.PayTools.ReportSet.RepSubSystem subsystem)
        {
            using (PayDocRep tasks = new PayDocRep())
            {
                tasks.AttachControl(subsystem);
                tasks.ShowDialog();
            }
        }

        /// <summary>
        /// Исполняемый код
        /// </summary>
        public void AttachControl()
        {
            // Gives the same result as the other overload called with DOC.
            UserControl myReportUC = PayReports.RunDoc(PayGUI.PayTools.ReportSet.RepSubSystem.DOC);
            // Inserting at Count appends the tab after any existing ones.
            UltraTab tab = utcDocReports.Tabs.Insert(utcDocReports.Tabs.Count);
            ITabUserControl element = myReportUC as ITabUserControl;
            // A control that is not an ITabUserControl is still docked in the tab, but the tab
            // gets no text, tooltip or close button.
            if (element != null)
            {
                tab.Text = element.Caption;
                tab.ToolTipText = element.Caption;
                tab.AllowClosing = DefaultableBoolean.True;
                myReportUC.Tag = element.Caption;
            }
            // Putting the control on the tab page with Dock Fill makes it resize with the tab.
            myReportUC.Parent = tab.TabPage;
            myReportUC.Dock = DockStyle.Fill;
            myReportUC.Visible = true;
        }

        /// <summary>
        /// Исполняемый код для задейстрованной подсистемы
        /// </summary>
        /// <param name="subsystem">Список подсистем</param>
        public void AttachControl(PayGUI.PayTools.ReportSet.RepSubSystem subsystem)
        {
            UserControl myReportUC = PayReports.RunDoc(subsystem);
            UltraTab tab = utcDocReports.Tabs.Insert(utcDocReports.Tabs.Count);
            ITabUserControl element = myReportUC as ITabUserControl;
            if (element != null)
            {
                tab.Text = element.Caption;
                tab.ToolTipText = element.Caption;
                tab.AllowClosing = DefaultableBoolean.True;
                myReportUC.Tag = element.Caption;
            }
            myReportUC.Parent = tab.TabPage;
            myReportUC.Dock = DockStyle.Fill;
            myReportUC.Visible = true;
        }

        /// <summary>
        /// Очистка ресурсов
        /// </summary>
        /// <param name="disposing">истина, если управляемый ресурс должен быть удален; иначе ложь.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose; the base class then releases the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.utcDocReports = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.utcDocReports.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.utcDocReports)).BeginInit();
            this.utcDocReports.SuspendLayout();
            this.SuspendLayout();
            // 
            // utcDocReports
            // 
            appearance1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.utcDocReports.Appearance = appearance1;
            this.utcDocReports.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcDocReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcDocReports.Location = new System.Drawing.Point(0, 0);
            this.utcDocReports.Name = "utcDocReports";
            this.utcDocReports.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcDocReports.Size = new System.Drawing.Size(821, 385);
            this.utcDocReports.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.PropertyPageFlat;
            appearance2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.utcDocReports.TabHeaderAreaAppearance = appearance2;
            this.utcDocReports.TabIndex = 2;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(821, 385);
            // 
            // PayDocRep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(821, 385);
            this.Controls.Add(this.utcDocReports);
            this.Name = "PayDocRep";
            this.Text = "PayDocRep";
            ((System.ComponentModel.ISupportInitialize)(this.utcDocReports)).EndInit();
            this.utcDocReports.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
