/*
 * Builds the column set of a payroll statement DataTable from a view scheme, lists the scheme
 * parts, and loads monthly statements. ToolReestrView first adds a row-selection column, then
 * columns for each scheme entry in sort order, then (when automatic selection is on) one column
 * per accrual type and fund read from the directory, and finally a fixed set of service columns,
 * each only if missing. AfterDataToolView runs after data is loaded and drops "$CALC"/"$FUND"
 * columns that are not in a supplied list. GetSchemeParts reads part names from the pay service
 * and falls back to a fixed list. LoadBoard replaces zrpBoard and rebinds bindSrcBoard to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;

using ZvitClientInterface.Client;
using MELVILIA.Config;
using PayGUI.PayTools;

/// <summary>
/// Інформаційне забезпечення методів клієнта Розрахунку заробітної плати
/// </summary>
namespace PayGUI.PayEnv
{
    public partial class Units
    {
        #region [—————  Методи налаштування схем перегляду  —————]

        /// <summary>
        /// Формування схеми для перегляду відомості
        /// </summary>
        /// <param name="scview">Схема перегляду</param>
        /// <param name="tab">Таблиця відомості</param>
        public void ToolReestrView(PayInterface.Envr.ScViewItem scview, DataTable tab)
        {
            // A null table means nothing is built; the method returns without touching any state.
            if (tab == null)
                return;

            // With a null scheme the table is left unchanged, including the fixed service columns
            // at the end, because they are added inside this block too.
            if (scview != null)
            {
                // The pay environment supplies the accrual-type and fund lists of the current
                // firm, used to map scheme field numbers to items.
                var ienv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;

                // uViewEdit, dtVo and dtFonds are only assigned in the automatic-selection branch
                // further down.
                PayGUI.PayTools.View.ViewEdit uViewEdit = null;
                DataTable dtVo, dtFonds;
                PayInterface.Envr.VoItem vo;
                PayInterface.Envr.FundItem fund;
                PayInterface.Envr.FieldItem field;
                String colname = String.Empty;
                
                // Both lists come from the same firm's environment and are only read here, to
                // resolve scheme entries of the NARUX, UTRUM, SUMARNO and FOND parts.
                PayInterface.Envr.VoList lstVo = ienv.GetEnvr(Globals.CurrentFirm)._Vo;
                PayInterface.Envr.FundList lstFund = ienv.GetEnvr(Globals.CurrentFirm)._Funds;

                // додаємо ознаку вибору рядка відомості
                AddColumn(tab, "CHECK", Type.GetType("System.Boolean"), String.Empty, false, false, false, false, false);

                // додаємо стовпці, що обрані в схемі
                foreach (var pair in scview.scSort)
                {
                    // Columns are added in the order of scSort, so the scheme's sort order decides
                    // the column order. Entries whose column is not found in the scheme are
                    // skipped.
                    if ((field = scview.GetColumn(pair.Value)) != null)
                    {
                        // Parts without a case here, such as PERERAH, add no columns.
                        switch ((PayInterface.Envr.SchemeParts)field.Part_sort)
                        {
                            case PayInterface.Envr.SchemeParts.OSOBRAXUNOK:
                                // Only source columns that exist in zrpLicSchet are added, and
                                // each takes that column's data type. NAME gets an extra true
                                // argument that the other personal-account columns do not.
                                if(zrpLicSchet.Columns.Contains(field.Col_src))
                                {
                                    if (field.Col_src == "NAME")
                                        AddColumn(tab, field.Col_src, zrpLicSchet.Columns[field.Col_src].DataType, null, field, true);
                                    else
                                        AddColumn(tab, field.Col_src, zrpLicSchet.Columns[field.Col_src].DataType, null, field);
                                }
                                break;
                            case PayInterface.Envr.SchemeParts.TABELRABOCHOGOHASU:
                                // Day counts are Int32 and hour counts Double, both defaulting to
                                // 0. The last argument is true for the PLAN columns and false for
                                // the FACT columns. Other time-sheet sources add nothing.
                                if (field.Col_src == "PLANDAYS" || field.Col_src == "FACTDAYS")
                                    AddColumn(tab, field.Col_src, Type.GetType("System.Int32"), 0, field, true, field.Col_src != "FACTDAYS");
                                else if (field.Col_src == "PLANHOURS" || field.Col_src == "FACTHOURS")
                                    AddColumn(tab, field.Col_src, Type.GetType("System.Double"), 0, field, true, field.Col_src != "FACTHOURS");
                                break;
                            case PayInterface.Envr.SchemeParts.NARUX:
                            case PayInterface.Envr.SchemeParts.UTRUM:
                                // With automatic selection on, accrual and deduction entries are
                                // skipped here, because the later branch adds columns for every
                                // directory accrual type. The continue moves on to the next scheme
                                // entry.
                                if (scview.autovo)
                                    continue;

                                // просто сумарний показник
                                if (field.Col_src == "EVD")
                                {
                                    // EVD is a plain total: it becomes a Double column under its
                                    // source name, with no accrual-type lookup.
                                    AddColumn(tab, field.Col_src, Type.GetType("System.Double"), null, field, true);
                                    continue;
                                }

                                // The field number is converted from system numbering to an
                                // accrual-type number before lookup. An entry whose type is not in
                                // the firm's list is skipped.
                                if ((vo = lstVo.GetVoByNum(Env.Instance().EnvIni.VoSysToNum(field.Num))) == null)
                                    continue;

                                // стовпець з сумою по воце
                                if (!tab.Columns.Contains((colname = GetColName(vo.Code))))
                                {
                                    // The Contains check prevents a second column when two scheme
                                    // entries resolve to the same accrual code. The listed methods
                                    // and VO types get an extra false argument; all others use the
                                    // shorter call.
                                    if (vo.Method == 5 || vo.Method == 36 || 
                                        vo.Method == 37 || vo.Method == 39 ||
                                        vo.Method == 49 || vo.Vo_type == (PayInterface.Envr.VO_TYPE)51 ||
                                        vo.Vo_type == (PayInterface.Envr.VO_TYPE)52)
                                        AddColumn(tab, colname, Type.GetType("System.Double"), null, field, true, false);
                                    else
                                        AddColumn(tab, colname, Type.GetType("System.Double"), null, field, true);
                                }

                                // стовпець "ручне перерахування"
                                if (!tab.Columns.Contains(GetColNameHand(vo.Code)))
                                {
                                    // The Boolean "manual recalculation" flag is paired with each
                                    // accrual sum column. It is checked separately, so it is still
                                    // added when the sum column was already present.
                                    AddColumn(tab, GetColNameHand(vo.Code), Type.GetType("System.Boolean"), String.Empty, false, true, true, false, false);
                                }
                                break;

                            case PayInterface.Envr.SchemeParts.FOND:
                                // Funds are resolved like accrual types, but through FundSysToNum
                                // and the fund list. No manual-recalculation column is added for
                                // funds.
                                if ((fund = lstFund.GetFundByNum(Env.Instance().EnvIni.FundSysToNum(field.Num))) == null)
                                    continue;

                                // стовпець з сумою по фонду
                                if (!tab.Columns.Contains((colname = GetColFundName(fund.Code))))
                                    AddColumn(tab, colname, Type.GetType("System.Double"), null, field, true);
                                // A fund already present under the same generated name is not
                                // added again.
                                break;

                            case PayInterface.Envr.SchemeParts.SUMARNO:
                                // Totals entries are also skipped under automatic selection.
                                if (scview.autovo)
                                    continue;

                                if ((vo = lstVo.GetVoByNum(Env.Instance().EnvIni.VoSysToNum(field.Num))) == null)
                                    continue;

                                // стовпець з сумою по воце
                                if (!tab.Columns.Contains((colname = GetColName(vo.Code))))
                                {
                                    // Same accrual sum column as in the accrual/deduction case,
                                    // but without the special methods that pass false.
                                    AddColumn(tab, colname, Type.GetType("System.Double"), null, field, true);
                                }

                                // стовпець "ручне перерахування"
                                if (!tab.Columns.Contains(GetColNameHand(vo.Code)))
                                {
                                    // Unlike the accrual/deduction case, the flag column here is
                                    // added with all flags false, the same arguments used for
                                    // CHECK.
                                    AddColumn(tab, GetColNameHand(vo.Code), Type.GetType("System.Boolean"), String.Empty, false, false, false, false, false);
                                }
                                break;

                            case PayInterface.Envr.SchemeParts.RAZDATOCHNYJ:
                                // A PDF entry expands into four columns (ISPDF flag, PDF byte
                                // array, EMAIL and DATE_SEND). Each is added only if missing, so
                                // repeating the entry adds nothing. EMAIL is the only one given
                                // the extra argument 20.
                                if (field.Col_src == "PDF")
                                {
                                    if (!tab.Columns.Contains("ISPDF"))
                                        AddColumn(tab, "ISPDF", Type.GetType("System.Boolean"), "PDF", false, true, false, false, false, Infragistics.Win.HAlign.Center);

                                    if (!tab.Columns.Contains("PDF"))
                                        AddColumn(tab, "PDF", new byte[0].GetType(), "PDF", null, true, true, false, false, Infragistics.Win.HAlign.Center);

                                    if (!tab.Columns.Contains("EMAIL"))
                                        AddColumn(tab, "EMAIL", Type.GetType("System.String"), "E-mail співробітника", String.Empty, true, false, false, false, Infragistics.Win.HAlign.Center, 20);

                                    if (!tab.Columns.Contains("DATE_SEND"))
                                        AddColumn(tab, "DATE_SEND", Type.GetType("System.DateTime"), "Дата відправки", null, true, false, false, false, Infragistics.Win.HAlign.Center);
                                }
                                else
                                    AddColumn(tab, field.Col_src, null, field, true);
                                // Any other payslip source is added under its own name through the
                                // overload that takes no explicit type.
                                break;
                        }
                    }
                }

                // якщо включено автопідбір колонок з КА
                if (scview.autovo)
                {
                    // ViewEdit is used only to obtain the system schema fields, keyed by system
                    // field number.
                    uViewEdit = new PayGUI.PayTools.View.ViewEdit();
                    int code, num;
                    
                    // A directory accrual type or fund gets a column only if this dictionary has a
                    // field for its system number.
                    Dictionary<int, PayInterface.Envr.FieldItem> dctSysField = uViewEdit.GetSysFields();
                    var uni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni)) as PayInterface.IPayUni;

                    // видобуваємо фонди та ВЦО з КА
                    dtVo = uni.GetVoBySortcode(Globals.CurrentFirm);
                    // Accrual types come ordered by sort code, so their columns are appended in
                    // that order after the scheme columns.
                    dtFonds = uni.GetFunds(Globals.CurrentFirm);

                    // в цьому циклі додаємо ВЦО до таблиці оновлення
                    foreach (DataRow row in dtVo.Rows)
                    {
                        // Rows with a null CODE or NUM are skipped. A non-integer value makes
                        // int.Parse throw FormatException, which ends the column building at that
                        // point.
                        if (row["CODE"] != DBNull.Value && row["NUM"] != DBNull.Value)
                        {
                            code = int.Parse(row["CODE"].ToString());
                            num = int.Parse(row["NUM"].ToString());

                            // якщо в системі є поле схеми
                            if (dctSysField.ContainsKey(Env.Instance().EnvIni.VoNumToSys(num)))
                            {
                                // Col_group is set to 0 on the FieldItem taken from the dictionary
                                // before it is passed to AddColumn.
                                field = dctSysField[Env.Instance().EnvIni.VoNumToSys(num)];

                                // виправляємо його розташування на схемі перегляду
                                field.Col_group = 0;

                                // стовпець з сумою по воце
                                if (!tab.Columns.Contains((colname = GetColName(code))))
                                {
                                    // The column name is built from the directory CODE, not from a
                                    // scheme entry. A code already added by the scheme loop is not
                                    // added twice.
                                    AddColumn(tab, colname, Type.GetType("System.Double"), null, field, true);
                                }

                                // стовпець "ручне перерахування"
                                if (!tab.Columns.Contains(GetColNameHand(code)))
                                {
                                    // Same manual-recalculation flags as in the accrual/deduction
                                    // scheme case.
                                    AddColumn(tab, GetColNameHand(code), Type.GetType("System.Boolean"), String.Empty, false, true, true, false, false);
                                }
                            }
                        }
                    }

                    // в цьому циклі додаємо Фонди до таблиці оновлення
                    foreach (DataRow row in dtFonds.Rows)
                    {
                        // Convert.ToInt32 on the string behaves like int.Parse here: a non-numeric
                        // value throws.
                        if (row["CODE"] != DBNull.Value && row["NUM"] != DBNull.Value)
                        {
                            code = Convert.ToInt32(row["CODE"].ToString());
                            num = Convert.ToInt32(row["NUM"].ToString());

                            // якщо в системі є поле схеми
                            if (dctSysField.ContainsKey(Env.Instance().EnvIni.FundNumToSys(num)))
                            {
                                // Fund fields are located through FundNumToSys, the fund
                                // counterpart of the accrual conversion above.
                                field = dctSysField[Env.Instance().EnvIni.FundNumToSys(num)];

                                // виправляємо його розташування на схемі перегляду
                                field.Col_group = 0;

                                // стовпець з сумою по фонду
                                if (!tab.Columns.Contains((colname = GetColFundName(code))))
                                {
                                    // Only a sum column is added for funds; there is no manual
                                    // flag.
                                    AddColumn(tab, colname, Type.GetType("System.Double"), null, field, true);
                                }
                            }
                        }
                    }
                }

                // The service columns come after all scheme columns and are added only when
                // absent. A column the scheme already supplied keeps its own settings; for
                // example, if the personal-account part included TN, the TN check below is
                // skipped.
                if (!tab.Columns.Contains("CODE"))
                    AddColumn(tab, "CODE", Type.GetType("System.Int64"), "Код табеля", 0, true, true, false, false);

                if (!tab.Columns.Contains("IDPERS"))
                    AddColumn(tab, "IDPERS", Type.GetType("System.Int64"), "Код", 0, true, true, false, false);

                // The name and type come from zrpLicSchet. The later "ISCHANGE" check adds an
                // Int32 column only when this name differs from "ISCHANGE".
                if (!tab.Columns.Contains(zrpLicSchet.ISCHANGEColumn.ColumnName))
                    AddColumn(tab, zrpLicSchet.ISCHANGEColumn.ColumnName, zrpLicSchet.ISCHANGEColumn.DataType, string.Empty, 0, true, true, false, false);

                if (!tab.Columns.Contains(zrpLicSchet.TNColumn.ColumnName))
                    AddColumn(tab, zrpLicSchet.TNColumn.ColumnName, zrpLicSchet.TNColumn.DataType, "Тн", null, true, true, false, false, Infragistics.Win.HAlign.Center);

                if (!tab.Columns.Contains(zrpLicSchet.NAMEColumn.ColumnName))
                    AddColumn(tab, zrpLicSchet.NAMEColumn.ColumnName, zrpLicSchet.NAMEColumn.DataType, "ПІБ", null, true, true, false, false);

                if (!tab.Columns.Contains(zrpLicSchet.POSTNAMEColumn.ColumnName))
                    AddColumn(tab, zrpLicSchet.POSTNAMEColumn.ColumnName, zrpLicSchet.POSTNAMEColumn.DataType, "Посада", null, true, true, false, false);

                // Salary is the only service column with the last two flags true and right
                // alignment.
                if (!tab.Columns.Contains(zrpLicSchet.SALARYColumn.ColumnName))
                    AddColumn(tab, zrpLicSchet.SALARYColumn.ColumnName, zrpLicSchet.SALARYColumn.DataType, "Оклад", 0, true, true, true, true, Infragistics.Win.HAlign.Right);

                if (!tab.Columns.Contains(zrpLicSchet.GRAPHICColumn.ColumnName))
                    AddColumn(tab, zrpLicSchet.GRAPHICColumn.ColumnName, zrpLicSchet.GRAPHICColumn.DataType, "Графік", 0, true, true, false, false);

                if (!tab.Columns.Contains(zrpLicSchet.DATEADDColumn.ColumnName))
                    AddColumn(tab, zrpLicSchet.DATEADDColumn.ColumnName, zrpLicSchet.DATEADDColumn.DataType, "Дата початку", null, true, true, false, false);

                if (!tab.Columns.Contains(zrpLicSchet.DATEENDColumn.ColumnName))
                    AddColumn(tab, zrpLicSchet.DATEENDColumn.ColumnName, zrpLicSchet.DATEENDColumn.DataType, "Дата звільнення", null, true, true, false, false);

                if (!tab.Columns.Contains(zrpLicSchet.CDVOColumn.ColumnName))
                    AddColumn(tab, zrpLicSchet.CDVOColumn.ColumnName, zrpLicSchet.CDVOColumn.DataType, "Система оплати", 0, true, true, false, false);

                if (!tab.Columns.Contains(zrpLicSchet.DEPIDColumn.ColumnName))
                    AddColumn(tab, zrpLicSchet.DEPIDColumn.ColumnName, zrpLicSchet.DEPIDColumn.DataType, "Підрозділ", 0, true, true, false, false);

                // робочі дні
                if (!tab.Columns.Contains("PLANDAYS"))
                    AddColumn(tab, "PLANDAYS", Type.GetType("System.Int32"), 0, scview.GetColumn("PLANDAYS"), true);

                // Work-time columns are ensured even when the scheme lacks them. In that case
                // GetColumn may yield no field, and that result is passed on as is.
                if (!tab.Columns.Contains("PLANHOURS"))
                    AddColumn(tab, "PLANHOURS", Type.GetType("System.Double"), 0, scview.GetColumn("PLANHOURS"), true);

                if (!tab.Columns.Contains("FACTDAYS"))
                    AddColumn(tab, "FACTDAYS", Type.GetType("System.Int32"), 0, scview.GetColumn("FACTDAYS"), true);

                if (!tab.Columns.Contains("FACTHOURS"))
                    AddColumn(tab, "FACTHOURS", Type.GetType("System.Double"), 0, scview.GetColumn("FACTHOURS"), true);

                // доп коди
                if (!tab.Columns.Contains("ASSOCIATED"))
                    AddColumn(tab, "ASSOCIATED", Type.GetType("System.Int64"), "Асоційований запис", 0, true, true, false, false);

                // Group and association codes are Int64 with default 0, using the same flag
                // pattern as CODE and IDPERS.
                if (!tab.Columns.Contains("CODEGROUP"))
                    AddColumn(tab, "CODEGROUP", Type.GetType("System.Int64"), "Груповий запис", 0, true, true, false, false);

                if (!tab.Columns.Contains("GROUPPAY"))
                    AddColumn(tab, "GROUPPAY", Type.GetType("System.Int64"), "Груповий запис виплати", 0, true, true, false, false);

                // Skipped whenever a column with this exact name was added earlier, for example
                // from zrpLicSchet.
                if (!tab.Columns.Contains("ISCHANGE"))
                    AddColumn(tab, "ISCHANGE", Type.GetType("System.Int32"), "Ознака коригування", 0, true, true, false, false);

                // Reversal marker, Int32 with default 0.
                if (!tab.Columns.Contains("STORNOREC"))
                    AddColumn(tab, "STORNOREC", Type.GetType("System.Int32"), "Сторнування", 0, true, true, false, false);
            }
        }

        /// <summary>
        /// Runs after the statement is filled. lstCol holds the names of the calculated/fund
        /// columns to keep. It returns early on a null table, when there is no active scheme for
        /// the group, when neither automatic selection nor the hide-empty-columns setting is on, or
        /// when lstCol is empty, so an empty list keeps every column rather than removing all of
        /// them.
        /// </summary>
        public void AfterDataToolView(PayInterface.Envr.SchemeGroups grp, DataTable tab, List<String> lstCol)
        {
            if (tab == null)
                return;

            PayInterface.Envr.ScViewItem scview = Env.Instance().EnvIni.GetActiveScheme(grp);
            if (scview == null)
                return;

            if (!scview.autovo && !Env.Instance().EnvIni.GetHideEmptyCol())
                return;

            if (lstCol.Count == 0)
                return;

            // Names are collected into a list first, because removing columns from tab.Columns
            // while enumerating it would break the enumeration. Only names starting with "$CALC"
            // or "$FUND" are candidates. Example: columns CHECK, $CALC101 and $FUND5 with lstCol =
            // {$CALC101} leave CHECK and $CALC101 and remove $FUND5.
            List<String> lstRemoveCol = (from name in tab.Columns.Cast<DataColumn>().Select(item => item.ColumnName).ToList()
                                         where !lstCol.Contains(name) && tab.Columns.Contains(name)
                                         && (name.StartsWith("$CALC") || name.StartsWith("$FUND"))
                                         select name).ToList();


            // Each name comes from the current column set, so removal finds every one.
            foreach (String name in lstRemoveCol)
                tab.Columns.Remove(name);

        }


        /// <summary>
        /// Отримати перелік частин схеми
        /// </summary>
        /// <returns>Перелік частин схеми</returns>
        public Dictionary<PayInterface.Envr.SchemeParts, String> GetSchemeParts()
        {
            // Maps each scheme part to its display name, taken from the pay service when possible.
            Dictionary<PayInterface.Envr.SchemeParts, String> dicParts = new Dictionary<PayInterface.Envr.SchemeParts, String>();

            var uni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni)) as PayInterface.IPayUni;
            DataTable dtParts = uni.GetSchemeParts();

            // Fewer than two rows, including an empty table, uses the fixed list below instead of
            // the service data.
            if (dtParts.Rows.Count > 1)
            {
                try
                {
                    int num;
                    foreach (DataRow row in dtParts.Rows)
                    {
                        // A null NUM becomes 0, which is added only if 0 is a defined SchemeParts
                        // value.
                        num = row["NUM"] == DBNull.Value ? 0 : int.Parse(row["NUM"].ToString());

                        // Якщо нумерація частин схем співпадає з тою що в системі
                        if (Enum.IsDefined(typeof(PayInterface.Envr.SchemeParts), num))
                        {
                            // Numbers outside the enum are ignored, and a null NAME becomes an
                            // empty string. A duplicate NUM makes Add throw, which sends control
                            // to the fallback.
                            dicParts.Add((PayInterface.Envr.SchemeParts)num, row["NAME"] == DBNull.Value ? String.Empty : row["NAME"].ToString());
                        }
                    }
                }
                catch
                {
                    // Any parse or duplicate failure discards the partly filled dictionary and
                    // replaces it with the same fixed eight parts as the else branch.
                    dicParts.Clear();

                    dicParts.Add(PayInterface.Envr.SchemeParts.OSOBRAXUNOK, "Дані особового рахунку");
                    dicParts.Add(PayInterface.Envr.SchemeParts.TABELRABOCHOGOHASU, "Показники робочого часу");
                    dicParts.Add(PayInterface.Envr.SchemeParts.NARUX, "Нарахування");
                    dicParts.Add(PayInterface.Envr.SchemeParts.UTRUM, "Утримання");
                    dicParts.Add(PayInterface.Envr.SchemeParts.SUMARNO, "Підсумки");
                    dicParts.Add(PayInterface.Envr.SchemeParts.RAZDATOCHNYJ, "Розрахунковий лист");
                    dicParts.Add(PayInterface.Envr.SchemeParts.PERERAH, "Перерахування");
                    dicParts.Add(PayInterface.Envr.SchemeParts.FOND, "Фонди");
                }
            }
            else
            {
                // Same fixed list as the catch branch; Clear is a no-op here because nothing has
                // been added yet.
                dicParts.Clear();

                dicParts.Add(PayInterface.Envr.SchemeParts.OSOBRAXUNOK, "Дані особового рахунку");
                dicParts.Add(PayInterface.Envr.SchemeParts.TABELRABOCHOGOHASU, "Показники робочого часу");
                dicParts.Add(PayInterface.Envr.SchemeParts.NARUX, "Нарахування");
                dicParts.Add(PayInterface.Envr.SchemeParts.UTRUM, "Утримання");
                dicParts.Add(PayInterface.Envr.SchemeParts.SUMARNO, "Підсумки");
                dicParts.Add(PayInterface.Envr.SchemeParts.RAZDATOCHNYJ, "Розрахунковий лист");
                dicParts.Add(PayInterface.Envr.SchemeParts.PERERAH, "Перерахування");
                dicParts.Add(PayInterface.Envr.SchemeParts.FOND, "Фонди");
            }

            // The result always has at least one entry: either parts from the service, or the
            // eight fixed parts.
            return dicParts;
        }
        #endregion

        #region [—————  Методи для відомості сотрудников на табель часу  —————]

        /// <summary>
        /// Завантажити зведені відомості за місяць
        /// </summary>
        /// <param name="dt_rp">Місяць і рік даних</param>
        public void LoadBoard(DateTime dt_rp)
        {
            // Loads the summary statements for the month with department 0 and person 0. zrpBoard
            // is replaced first and then bound, so controls on bindSrcBoard show the new table.
            zrpBoard = GetBoards(0, 0L, dt_rp, true);
            bindSrcBoard.DataSource = zrpBoard;
        }

        /// <summary>
        /// Завантажити відомості за місяць
        /// </summary>
        /// <param name="dt_rp">За місяць і рік</param>
        /// <param name="issumbrd">Зведена відомість</param>
        public void LoadBoard(DateTime dt_rp, bool issumbrd)
        {
            // Same as the summary overload, but the caller chooses between summary and ordinary
            // statements.
            zrpBoard = GetBoards(0, 0L, dt_rp, issumbrd);
            bindSrcBoard.DataSource = zrpBoard;
        }

        /// <summary>
        /// Отримати відомості по підрозділу
        /// </summary>
        /// <param name="depart">Відділ</param>
        /// <param name="idpers">Код співробітника</param>
        /// <param name="dt_rp">Місяць і рік даних</param>
        /// <param name="issumbrd">Зведена відомість</param>
        /// <returns>Заповнена таблиця відомості</returns>
        public DataTable GetBoards(int depart, long idpers, DateTime dt_rp, bool issumbrd)
        {
            // Delegates to the five-argument overload, always passing true as the last argument.
            return GetBoards(depart, idpers, dt_rp, issumbrd, true);
        }
        #endregion
    }
}
