/*
 * Evaluates stored filter rows against data rows and IDPERS records, and keeps the zrpReestrStat
 * table bound to _bindSrcRs up to date. Each IsFiltered overload works the same way. It walks the
 * filter field table, converts the row's VAL to the runtime type of the matching DataColumn and
 * hands the single comparison to FilterItem.IsFiltered. It then folds the per-row results left to
 * right, with each row's COND flag choosing OR or AND. IsFilteredEx instead pulls account data and
 * periodical item date ranges through services from the environment provider. The remaining
 * methods load calculation results into zrpReestrStat, refresh one row, drop empty $CALC columns
 * and copy checked or current rows into new tables.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using PayInterface;
using PayData;
using MELVILIA.Config;
using ZvitClientInterface;


namespace PayGUI.PayEnv
{
	public partial class Units
	{
		/// <summary>
		/// Checks row_add against filter rows whose COL_GROUP lies strictly between 1000 and 2000.
		/// For each such row, NUM minus 1000 picks an item from vos, and that item's code gives the
		/// column to test. The scan stops with false as soon as a referenced column is absent, or
		/// holds null for an operation other than 76 or 77. Otherwise the left-to-right fold of the
		/// per-row results decides. dt_rp supplies the month for day-only date values.
		/// </summary>
		public bool IsFiltered(DataRow row_add, PayInterface.Envr.FilterItem filter, PayInterface.Envr.VoList vos, DateTime dt_rp)
		{
			int cv;
			string col;
			bool ret_val = true;
			object val_filter, val_row;
			int col_num = 0;
			int col_idx = 0;
			short op = 0;
			short cond, type;
            int cc = filter._TabFld.Rows.Count;
            // res[0, i] holds the pass result of the i-th evaluated filter row and res[1, i]
            // whether its COND was non-zero; only the first col_idx entries are read by the fold.
            bool[,] res = new bool[2, cc];
            bool ign;
            bool parent = true;
            foreach (PayData.View.FILTERFLDRow row in filter._TabFld)
            {
                ign = false;
                col_num = row.NUM;
                // Filter rows outside this COL_GROUP range are skipped and take no slot in res.
                if (row.COL_GROUP > 1000 && row.COL_GROUP < 2000)
                {
                    // An item that GetVoByNum cannot find yields code 0 and an empty column name.
                    PayInterface.Envr.VoItem vo_num = vos.GetVoByNum(col_num - 1000);
                    cv = (vo_num == null) ? 0 : vo_num.Code;
                    col = (vo_num == null) ? string.Empty : GetColName(cv);
                    if(row_add.Table.Columns.Contains(col))
                    {
                        // ign records that the column exists; it stays false, and ends the scan
                        // below, when the column is absent.
                        ign = true;
                        op = (row[filter._TabFld.OPERATIONColumn.ColumnName] == DBNull.Value) ? (short)0 : (short)row.OPERATION;
                        // Operation 0 means the filter row is not evaluated and takes no slot in
                        // res.
                        if(op == 0)
                            continue;
                        short t;
                        if (row[filter._TabFld.CONDColumn.ColumnName] != DBNull.Value) { t = row.COND; } else { t = 0; }
                        cond = t;
                        short t1;
                        if (row[filter._TabFld.COL_TYPEColumn.ColumnName] != DBNull.Value) { t1 = row.COL_TYPE; } else { t1 = 0; }
                        type = t1;
                        // The column's runtime type decides how VAL is converted: Int32 to 1,
                        // Int16 to 5, Boolean to 6, Double to 2, DateTime to 4, String and any
                        // other type to 3.
                        switch (row_add.Table.Columns[col].DataType.Name) 
                        {
                            case "Int32":
                                type = 1;
                                break;
                            case "Int16":
                                type = 5;
                                break;
                            case "Boolean":
                                type = 6;
                                break;
                            case "Double":
                                type = 2;
                                break;
                            case "String":
                                type = 3;
                                break;
                            case "DateTime":
                                type = 4;
                                break;
                            default:
                                type = 3;
                                break;
                        }
                        val_row = row_add[col];
                        // For operations other than 76 and 77, a null or DBNull cell clears ign.
                        // The row is still evaluated, but the scan then stops with false.
                        if (op != 76 && op != 77)
                        {
                            if (val_row == null || val_row == DBNull.Value)
                                ign = false;
                        }
                        // For date columns with operation 76 or 77, only the day of VAL is used.
                        // It is placed in dt_rp's month and clamped to that month's length, so VAL
                        // day 31 with dt_rp in a 30-day month gives day 30. A DBNull VAL passes
                        // through unchanged.
                        if (type == 4 && (op == 76 || op == 77))
                        {
                            val_filter = (row[filter._TabFld.VALColumn.ColumnName] == DBNull.Value) ? row[filter._TabFld.VALColumn.ColumnName] : new DateTime(dt_rp.Year, dt_rp.Month, Math.Min(DateTime.Parse(row.VAL).Day, DateTime.DaysInMonth(dt_rp.Year, dt_rp.Month)));
                        }
                        else
                        {
                            // A conversion failure falls back to the raw VAL cell, so the
                            // comparison still runs with the unconverted value.
                            try
                            {
                                val_filter = row[filter._TabFld.VALColumn.ColumnName];
                                switch(type)
                                {
                                    case 1:
                                        val_filter = Convert.ToInt32(val_filter);
                                        break;
                                    case 5:
                                        val_filter = Convert.ToInt16(val_filter);
                                        break;
                                    case 6:
                                        val_filter = Convert.ToBoolean(val_filter);
                                        break;
                                    case 2:
                                        val_filter = Convert.ToDouble(val_filter);
                                        break;
                                    case 3:
                                        val_filter = row[filter._TabFld.VALColumn.ColumnName].ToString();
                                        break;
                                    case 4:
                                        // An empty VAL for a date column compares against dt_rp
                                        // itself.
                                        if(!string.IsNullOrEmpty(val_filter.ToString()))
                                            val_filter = Convert.ToDateTime(val_filter);
                                        else
                                            val_filter = dt_rp;
                                        break;
                                    default:
                                        val_filter = row[filter._TabFld.VALColumn.ColumnName].ToString();
                                        break;
                                }
                            }
                            catch
                            {
                                val_filter = row[filter._TabFld.VALColumn.ColumnName];
                            }
                        }
                        // COND 0 makes this result ANDed into the running outcome; any other value
                        // makes it ORed.
                        if (cond == 0)
                            res[1, col_idx] = false;
                        else
                            res[1, col_idx] = true;
                        // This overload always passes group 2 to FilterItem.IsFiltered. When the
                        // comparison fails, a COL_SRC that converts to integer 43 or 497 still
                        // records a pass.
                        if (!filter.IsFiltered(col_num, 2, op, val_row, val_filter))
                        {
                            res[0, col_idx] = false;
                            if (Type1(row.COL_SRC) &&
                                (Convert.ToInt32(row.COL_SRC) == 43 ||
                                Convert.ToInt32(row.COL_SRC) == 497))
                                res[0, col_idx] = true;
                        }
                        else
                            res[0, col_idx] = true;
                        col_idx++;
                    }
                    // Absent column, or a null cell for other operations: the scan stops, and
                    // ret_val becomes false, or true when op holds 77.
                    if (!ign)
                    {
                        ret_val = false;
                        if (op == 77)
                        {
                            res[0, col_idx] = true;
                            ret_val = true;
                        }
                        break;
                    }
                }
            }
            parent = true;
            // The first result seeds parent, and later ones are ORed or ANDed by their own COND
            // flag, strictly left to right. For example, results true, false, true with COND 0
            // then 1 on the second and third give true AND false = false, then false OR true =
            // true. The first row's COND is not used.
            if (col_idx > 0)
            {
                int filled = col_idx;
                col_idx = 0;
                for (; col_idx < filled; col_idx++)
                {
                    if (col_idx == 0)
                        parent = res[0, col_idx];
                    else
                    {
                        if (res[1, col_idx])
                            parent |= res[0, col_idx];
                        else
                            parent &= res[0, col_idx];
                    }
                }
            }
            // ret_val stays true only if the scan did not stop early and the fold passed.
            if (!parent) 
                ret_val = false;
			return ret_val;
		}
        /// <summary>
        /// Reports whether the value converts to Int32 without throwing; used to test COL_SRC
        /// before comparing it with 43 and 497.
        /// </summary>
        private bool Type1(object t)
        {
            try
            {
                Convert.ToInt32(t);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Groups 2 and 3 always report false here. Other groups delegate with vos null, which the
        /// full overload dereferences only for groups 2 and 3.
        /// </summary>
        public bool IsFiltered(DataRow row_in, PayInterface.Envr.FilterItem filter, int group, DateTime period)
        {
            if (group == 2 || group == 3)
                return false;
	        PayInterface.Envr.VoItem vo;
	        return this.IsFiltered(row_in, filter, group, period, null, out vo);
        }
        /// <summary>
        /// Tests row_in against the filter rows of one group and folds their results like the
        /// overload above. Groups 0 and 1 read the column named by COL_SRC. Group 2 and higher read
        /// RSUM, but only when the item for the row's CDVO matches NUM (less 1000 for group 2). vo
        /// returns that item; it is looked up once and reused for later filter rows. A null field
        /// table passes everything.
        /// </summary>
        public bool IsFiltered(DataRow row_in, PayInterface.Envr.FilterItem filter, int group, DateTime period, PayInterface.Envr.VoList vos, out PayInterface.Envr.VoItem vo)
		{
            vo = null;
            if (filter._TabFld == null) return true;
            object val_filter;
            object val_row;
            short op;
            int col_num;
            string col;
            short type;
            short cond;
            int col_num1 = 0;
            int col_count = filter._TabFld.Rows.Count;
            bool[,] res = new bool[2, col_count];
            // Each filter row is guarded: an exception skips it without advancing col_num1.
            foreach (PayData.View.FILTERFLDRow row in filter._TabFld)
            {
                try
                {
                    col_num = (row[filter._TabFld.NUMColumn.ColumnName] == DBNull.Value) ? 0 : row.NUM;
                    // GroupByNum classifies the filter row by NUM; rows of other groups take no
                    // part.
                    if (filter.GroupByNum(col_num) != group)
                        continue;
                    if (group == 0 || group == 1)
                    {
                        col = (row[filter._TabFld.COL_SRCColumn.ColumnName] == DBNull.Value) ? string.Empty : row.COL_SRC;
                        // A COL_SRC column absent from row_in counts as a pass, with its COND
                        // flag, rather than as a failure.
                        if(!row_in.Table.Columns.Contains(col))
                        {
                            int t4;
                            if (row[filter._TabFld.CONDColumn.ColumnName] != DBNull.Value) { t4 = row.COND; } else { t4 = 0; }
                            res[1, col_num1] = (t4 == 0) ? false : true;
                            res[0, col_num1] = true;
                            col_num1++;
                            continue;
                        }
                    }
                    else if (group == 2)
                    {
                        // CDVO DBNull gives 0; while no item is found, vo stays null and every
                        // filter row of this group is skipped.
                        if (vo == null)
                        {
                            int ld = (row_in["CDVO"] == DBNull.Value) ? 0 : int.Parse(row_in["CDVO"].ToString());
                            vo = vos.GetVo(ld);
                        }
                        if (vo == null)
                            continue;
                        // Group 2 filter numbers are offset by 1000 from the item's Num, while
                        // group 3 and above compare Num directly below.
                        if (vo.Num == (col_num - 1000))
                            col = "RSUM";
                        else
                            continue;
                    }
                    else
                    {
                        if (vo == null)
                        {
                            int ord4 = (row_in["CDVO"] == DBNull.Value) ? 0 : int.Parse(row_in["CDVO"].ToString());
                            vo = vos.GetVo(ord4);
                        }
                        if (vo == null)
                            continue;
                        if (vo.Num == col_num)
                            col = "RSUM";
                        else
                            continue;
                    }
                    op = (row[filter._TabFld.OPERATIONColumn.ColumnName] == DBNull.Value) ? (short)0 : (short)row.OPERATION;
                    // Operation 0 leaves the filter row out of the fold entirely.
                    if (op == 0)
                        continue;
                    short t5;
                    if (row[filter._TabFld.CONDColumn.ColumnName] != DBNull.Value) { t5 = row.COND; } else { t5 = 0; }
                    cond = t5;
                    short t6;
                    if (row[filter._TabFld.COL_TYPEColumn.ColumnName] != DBNull.Value) { t6 = row.COL_TYPE; } else { t6 = 0; }
                    type = t6;
                    switch (row_in.Table.Columns[col].DataType.Name) 
                    {
                        case "Int32":
                            type = 1;
                            break;
                        case "Int16":
                            type = 5;
                            break;
                        case "Boolean":
                            type = 6;
                            break;
                        case "Double":
                            type = 2;
                            break;
                        case "String":
                            type = 3;
                            break;
                        case "DateTime":
                            type = 4;
                            break;
                        default:
                            type = 3;
                            break;
                    }
                    // For group 0, the name column is compared using the short name built from
                    // row_in as a LICSCHET row instead of the stored value.
                    if(col == zrpLicSchet.NAMEColumn.ColumnName && group == 0)
                        val_row = Env.Instance().Utils.GetShortName(row_in as PayData.LicSchet.LICSCHETRow);
                    else
                        val_row = row_in[col];
                    // Same day-in-month clamping as the first overload, using period.
                    if (type == 4 && (op == 76 || op == 77))
                    {
                        val_filter = (row[filter._TabFld.VALColumn.ColumnName] == DBNull.Value) ? row[filter._TabFld.VALColumn.ColumnName] : new DateTime(period.Year, period.Month, Math.Min(DateTime.Parse(row.VAL).Day, DateTime.DaysInMonth(period.Year, period.Month)));
                    }
                    else
                    {
                        try
                        {
                            val_filter = row[filter._TabFld.VALColumn.ColumnName];
                            switch(type)
                            {
                                case 1:
                                    val_filter=Convert.ToInt32(val_filter);
                                    break;
                                case 5:
                                    val_filter=Convert.ToInt16(val_filter);
                                    break;
                                case 6:
                                    val_filter=Convert.ToBoolean(val_filter);
                                    break;
                                case 2:
                                    val_filter=Convert.ToDouble(val_filter);
                                    break;
                                case 3:
                                    val_filter = row[filter._TabFld.VALColumn.ColumnName].ToString();
                                    break;
                                case 4:
                                    if (!string.IsNullOrEmpty(val_filter.ToString()))
                                        val_filter = Convert.ToDateTime(val_filter);
                                    else
                                        val_filter = period;
                                    break;
                                default:
                                    val_filter = row[filter._TabFld.VALColumn.ColumnName].ToString();
                                    break;
                            }
                        }
                        catch
                        {
                            val_filter = row[filter._TabFld.VALColumn.ColumnName];
                        }
                    }
                    if (cond == 0)
                        res[1, col_num1] = false;
                    else
                        res[1, col_num1] = true;
                    // The same 43/497 COL_SRC rule turns a failed comparison into a pass.
                    if (!filter.IsFiltered(col_num, group, op, val_row, val_filter))
                    {
                        res[0, col_num1] = false;
                        if (Type1(row.COL_SRC) &&
                            (Convert.ToInt32(row.COL_SRC) == 43 ||
                            Convert.ToInt32(row.COL_SRC) == 497))
                            res[0, col_num1] = true;
                    }
                    else
                        res[0, col_num1] = true;
                    col_num1++;
                }
                catch
                {
                }
            }
            // Folded as in the first overload; with no evaluated filter rows the result is true.
            bool parent = true;
            if (col_num1 > 0)
            {
                int filled = col_num1;
                col_num1 = 0;
                for (; col_num1 < filled; col_num1++)
                {
                    if (col_num1 == 0)
                        parent = res[0, col_num1];
                    else
                    {
                        if (res[1, col_num1])
                            parent |= res[0, col_num1];
                        else
                            parent &= res[0, col_num1];
                    }
                }
            }
            return parent;
		}
		
		/// <summary>
		/// Evaluates filter rows that need data beyond a single row. Group 0 rows with COL_SRC
		/// ACCOUNT or ACCOUNTPER use the account table of idpers. Group 2 rows with operation 76 or
		/// 77 use the date ranges of a periodical item in period. A false result on a COND 0 row
		/// returns false at once. When the last filter row has COND 1, the method returns whether
		/// any collected result was true. A null field table passes everything.
		/// </summary>
		public bool IsFilteredEx(PayInterface.Envr.FilterItem filter, long idpers, DateTime period, PayInterface.Envr.VoList vos)
		{
            if (filter._TabFld == null) return true;
			List<bool> lst_res = new List<bool>();

			bool rez;
			int val_int, col_num;
			int wasi = 0;
			int wasr = 0;
			short op;
							
			DateTime dt_val_beg, dt_val_end, val_date;
			PayData.LicSchet.ACCOUNTDataTable tab_acc;
			PayInterface.Envr.VoItem vo;
			DataTable tab;

			PayInterface.IPayUni unit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni)) as PayInterface.IPayUni;
			PayInterface.IPayLicSchets interface_provider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            // wasi counts every filter row, including those skipped by continue, so the COND 1
            // check below fires only when the last filter row itself reaches it.
            foreach (PayData.View.FILTERFLDRow row in filter._TabFld)
			{
				wasi++;
				try
				{
					rez = true;
					op = (row[filter._TabFld.OPERATIONColumn.ColumnName] == DBNull.Value) ? (short)0 : (short)row.OPERATION;
					short t1;
					if (row[filter._TabFld.CONDColumn.ColumnName] != DBNull.Value) { t1 = row.COND; } else { t1 = 0; }
					short cond = t1;
					
					col_num = (row[filter._TabFld.NUMColumn.ColumnName] == DBNull.Value) ? 0 : row.NUM;
					// Only ACCOUNT and ACCOUNTPER sources are handled; other group 0 rows add no
					// result.
					if(filter.GroupByNum(col_num) == 0)
					{
                        string col_src = (row[filter._TabFld.COL_SRCColumn.ColumnName] == DBNull.Value) ? string.Empty : row.COL_SRC;
						if(col_src != "ACCOUNT" && col_src != "ACCOUNTPER")
							continue;

						// Accounts are fetched for the current firm with DateTime.MinValue as the
						// date, once per matching filter row.
						tab_acc = interface_provider.GetAccount(ZvitClientInterface.Client.Globals.CurrentFirm, DateTime.MinValue, idpers);
						if(col_src == "ACCOUNT")
						{
							// With no accounts, operations 70 to 76 and 0 fail; any other
							// operation, 77 included, keeps true.
							if(tab_acc.Rows.Count == 0)
							{
								if (op == 76 ||
									op == 72 ||
									op == 73 ||
									op == 70 ||
									op == 74 ||
									op == 75 ||
									op == 71 ||
									op == 0)
									rez = false;
							}
							else
							{
								// With accounts, operation 77 fails. Operations 70 to 75 pass when
								// at least one account number, parsed as long, passes the
								// comparison with VAL. Other operations keep true.
								if(op == 77)
									rez = false;
								else if (op == 72 ||
									op == 73 ||
									op == 70 ||
									op == 74 ||
									op == 75 ||
									op == 71)
								{
									try
									{
										// rez starts false, so a parse error in VAL or in an
										// ACCOUNT value, caught below, leaves the row failed.
										rez = false;
										long val_acc, val_val = (row[filter._TabFld.VALColumn.ColumnName] == DBNull.Value) ? 0 : long.Parse(row.VAL);
										foreach (PayData.LicSchet.ACCOUNTRow row_acc in tab_acc.Rows)
										{
											val_acc = (row_acc[tab_acc.ACCOUNTColumn.ColumnName] == DBNull.Value) ? 0 : long.Parse(row_acc.ACCOUNT);
											if(filter.IsFiltered(col_num, filter.GroupByNum(col_num), op, val_acc, val_val))
											{
												rez = true;
												break;
											}
										}
									}
									catch
									{
									}
								}
							}
						}
						else
						{
							// ACCOUNTPER with no accounts: operation 76 fails, and every other
							// operation compares a sum of 0 with VAL.
							if(tab_acc.Rows.Count == 0)
							{
								if (op == 76)
									rez = false;
								else
								{
									rez = false;
									double val_acc_sum = 0;
                                    double val_val = (row[filter._TabFld.VALColumn.ColumnName] == DBNull.Value) ? 0 : double.Parse(row.VAL);
									if(filter.IsFiltered(col_num, filter.GroupByNum(col_num), op, val_acc_sum, val_val))
										rez = true;
								}
							}else
							{
								// With accounts, operation 77 fails. Operations 70 to 75 compare
								// the total RPERCENT of all accounts with VAL, counting DBNull as
								// 0, so rows of 40 and 60 give 100. Other operations keep true.
								if(op == 77)
									rez = false;
								else if (op == 72 ||
									op == 73 ||
									op == 70 ||
									op == 74 ||
									op == 75 ||
									op == 71)
								{
									try
									{
										rez = false;
                                        double val_val = (row[filter._TabFld.VALColumn.ColumnName] == DBNull.Value) ? 0 : double.Parse(row.VAL);
                                        double percent = tab_acc.Rows.Cast<PayData.LicSchet.ACCOUNTRow>().Sum(rowAcc => (rowAcc[tab_acc.RPERCENTColumn.ColumnName] == DBNull.Value) ? 0d : rowAcc.RPERCENT);
										if(filter.IsFiltered(col_num, filter.GroupByNum(col_num), op, percent, val_val))
											rez = true;
									}
									catch
									{
									}
								}
							}
						}
					}
					else if(filter.GroupByNum(col_num) == 2)
					{
						// Group 2 rows are checked only for operations 76 and 77 and only for
						// periodical items. An unknown or non-periodical item adds no result,
						// while other operations add true.
						if (op == 76 ||
							op == 77)
						{
							vo = vos.GetVoByNum(Env.Instance().EnvIni.VoSysToNum(col_num));
							if(vo == null)
								continue;
							if(!vos.IsVoPeriodical(vo.Code))
								continue;

							val_int = 0;
							try
							{
                                // VAL is parsed as double and truncated to a day number; a parse
                                // failure leaves 0.
                                val_int = (int)((row[filter._TabFld.VALColumn.ColumnName] == DBNull.Value) ? 0 : double.Parse(row.VAL));
							}
							catch
							{
							}

							// A day that Period.IsValidDay rejects for period's month leaves
							// val_date as DateTime.MinValue, which the loop below handles
							// separately.
							val_date = PayInterface.Period.IsValidDay(period, val_int) ? new DateTime(period.Year, period.Month, val_int) : DateTime.MinValue;
							tab = unit.GetDtVo(idpers, period, vo.Code);
							// With no date ranges, operation 76 fails and 77 keeps true.
							if(tab.Rows.Count == 0)
							{
								if(op == 76)
									rez = false;
							}else foreach(DataRow row1 in tab.Rows)
								{
									dt_val_beg = (row1["DT_BEG"] == DBNull.Value) ? DateTime.MinValue : DateTime.Parse(row1["DT_BEG"].ToString());
									dt_val_end = (row1["DT_END"] == DBNull.Value) ? DateTime.MinValue : DateTime.Parse(row1["DT_END"].ToString());

									// Ranges lacking either date are ignored. With no usable day,
									// 77 fails on the first complete range and 76 skips it.
									// Otherwise 76 fails when the day lies outside a complete
									// range and 77 fails when it lies inside one; both bounds are
									// inclusive.
									if(dt_val_beg != DateTime.MinValue && dt_val_end != DateTime.MinValue)
									{
										if(val_date == DateTime.MinValue)
										{
											if (op == 77)
											{
												rez = false;
												break;
											}
											continue;
										}
										if(op == 76 && (val_date < dt_val_beg || val_date > dt_val_end))
										{
											rez = false;
											break;
										}
										if(op == 77 && (val_date >= dt_val_beg && val_date <= dt_val_end))
										{
											rez = false;
											break;
										}
									}
								}
						}
					}
					// Rows of groups other than 0 and 2, and group 2 rows with other operations,
					// record true here.
					lst_res.Add(rez);

                    // Returns only when there is more than one filter row, this is the last one
                    // and its COND is 1. The result is true if any collected result is true, so
                    // one passing row outweighs earlier failures.
                    if (filter._TabFld.Rows.Count > 1 && cond == 1 && wasi == filter._TabFld.Rows.Count)
					{
						foreach(bool ret in lst_res)
							if(ret)
								wasr++;

						if(wasr > 0)
							return true;
						
						return false;
					}

					// Otherwise a failure on a COND 0 row ends the check, while a failing COND 1
					// row that is not last never returns false.
					if(!rez && cond == 0)
						return false;
				}
				catch
				{
				}
			}
			// Reached when no COND 0 row failed and the final-row OR did not apply.
			return true;
		}
		
		/// <summary>
		/// Replaces zrpReestrStat with the RS calculation for dt_rp, with depart and idpers 0, and
		/// rebinds _bindSrcRs to it.
		/// </summary>
		public void LoadReestrStat(DateTime dt_rp)
		{
			zrpReestrStat = this.GetCalcReestr(dt_rp);
			_bindSrcRs.DataSource = zrpReestrStat;
		}
		
		/// <summary>
		/// Both overloads ask GetCalculation for the RS scheme group; the dtRp-only form passes 0
		/// for depart and idpers.
		/// </summary>
		public System.Data.DataTable GetCalcReestr(int depart, long idpers, DateTime dt_rp)
		{
			return this.GetCalculation(depart, idpers, dt_rp, PayInterface.Envr.SchemeGroups.RS);
		}

		public System.Data.DataTable GetCalcReestr(DateTime dtRp)
		{
			return this.GetCalculation(0, 0, dtRp, PayInterface.Envr.SchemeGroups.RS);
		}
		
		/// <summary>
		/// Returns the IDPERS of the current _bindSrcRs row. It returns 0 for no binding, no
		/// current row, a source that is not a DataTable, no IDPERS column, or DBNull.
		/// </summary>
		public long GetCurrentRS()
		{
			if(_bindSrcRs == null) 
				return 0;
			if(_bindSrcRs.Current == null)
				return 0;
			if(!(_bindSrcRs.DataSource is DataTable))
				return 0;
			DataRow row = (_bindSrcRs.Current as DataRowView).Row;
			if(!(_bindSrcRs.DataSource as DataTable).Columns.Contains("IDPERS"))
				return 0;
			if(row["IDPERS"] != DBNull.Value)
				return long.Parse(row["IDPERS"].ToString());

			return 0;
		}
		
		/// <summary>
		/// Refreshes the zrpReestrStat row whose TN equals LsCurr.TN, and only when showPeriod is
		/// the calculation period and the table is loaded. Fact time, the short name and matching
		/// LICSCHET columns are copied, $CALC columns are reset to 0, and RSUM values are summed
		/// into per-code columns. Only the first matching row is handled, and any exception ends
		/// the method.
		/// </summary>
		public void SetReestrStat(PayData.LicSchet.LICSCHETRow LsCurr, DateTime dt_rp)
		{
			int code;
			string val;
			double val_rslt;
            // vo is fetched for the current firm before the table is searched, even when no row
            // matches.
            PayInterface.Envr.VoList vo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr).GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo;
			if(showPeriod == PayTools.Params.Params.Param.CalcPeriod && zrpReestrStat != null)
			{
				foreach(DataRow row in zrpReestrStat.Rows)
				{
					if((row["TN"] == DBNull.Value ? 0 : int.Parse(row["TN"].ToString())) == LsCurr.TN)
					{
						try
						{
							int dep;
							PayInterface.IPayReestr unit_srv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayReestr)) as PayInterface.IPayReestr;
                            PayData.Calculate.RESTDataTable tab_calc = unit_srv.GetCalculation(ZvitClientInterface.Client.Globals.CurrentFirm, 0, LsCurr.CODE, dt_rp);
							PayData.LicSchet.LICSCHETDataTable licSchetDataTable = ((DataRow)LsCurr).Table as PayData.LicSchet.LICSCHETDataTable;
							// The GRAPHIC value, 0 when DBNull, goes to GetFactTime in the dep
							// position.
							dep = (LsCurr[licSchetDataTable.GRAPHICColumn.ColumnName] == DBNull.Value) ? 0 : LsCurr.GRAPHIC;
							PayInterface.Envr.FactItem fact_tm = unit_srv.GetFactTime(new PayInterface.Units.LicSchetItem(LsCurr), 0, dep, dt_rp, ZvitClientInterface.Client.Globals.CurrentFirm, Env.Instance().EnvUAcc._UserID);
							foreach(DataColumn col in zrpReestrStat.Columns)
							{
								// Columns with the $CALC prefix and at least one more character
								// are zeroed, so the sums below start from 0; a column named
								// exactly $CALC is left as it is.
								if(col.ColumnName.Length > "$CALC".Length && col.ColumnName.Substring(0, "$CALC".Length) == "$CALC")
									row[col.ColumnName] = 0;
								else if(col.ColumnName == "FACTDAYS")
									row[col.ColumnName] = fact_tm.Days;
								else if(col.ColumnName == "FACTHOURS")
									row[col.ColumnName] = fact_tm.Hours;
								else if(col.ColumnName == licSchetDataTable.NAMEColumn.ColumnName)
									row[col.ColumnName] = Env.Instance().Utils.GetShortName(LsCurr);
								else if((LsCurr as DataRow).Table.Columns.Contains(col.ColumnName))
									row[col.ColumnName] = LsCurr[col.ColumnName];
							}
							// Rows with DBNull RSUM, or a code unknown to vo, are skipped. A
							// missing result column is added as Double, captioned with the item's
							// Charcode. A DBNull or empty cell counts as 0, so two rows of one
							// code with RSUM 100 and 50 leave 150 when starting from 0.
							foreach(PayData.Calculate.RESTRow calc_row in tab_calc.Rows)
							{
								if(calc_row[tab_calc.RSUMColumn.ColumnName] != DBNull.Value)
								{
									code = (calc_row[tab_calc.CDVOColumn.ColumnName] == DBNull.Value) ? 0 : calc_row.CDVO;
									PayInterface.Envr.VoItem voModel = vo.GetVo(code);
									if(voModel != null)
									{
										val = GetColName(code);
										if(!zrpReestrStat.Columns.Contains(val))
										{
											DataColumn col_n = zrpReestrStat.Columns.Add(val, Type.GetType("System.Double"));
											col_n.Caption = voModel.Charcode;
											col_n.DefaultValue = 0;
										}
										if(row[val] == DBNull.Value || string.IsNullOrEmpty(row[val].ToString()))
											val_rslt = 0;
										else
											val_rslt = double.Parse(row[val].ToString());
										row[val] = val_rslt + calc_row.RSUM;
									}
								}
							}
							// AcceptChanges on the whole table marks every row unchanged, not only
							// this one.
							row.Table.AcceptChanges();
							return;
						}
						catch
						{
							return;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Removes each column whose name starts with $CALC when no row holds a non-zero value in
		/// it, counting DBNull and empty cells as zero. Names are collected first because the
		/// Columns collection cannot change while it is enumerated. A value that double.Parse
		/// rejects jumps to the catch before any removal, leaving all columns in place.
		/// </summary>
		public void SetReestrStatView()
		{
			try
			{
				int sum_col;
				string val;
				List<string> lcol = new List<string>();
				foreach(DataColumn col in zrpReestrStat.Columns)
				{
					sum_col = 0;
					if(col.ColumnName.Length >= "$CALC".Length)
						if(col.ColumnName.Substring(0, "$CALC".Length) == "$CALC")
						{
							foreach(DataRow row in zrpReestrStat.Rows)
							{
								if(row[col.ColumnName] != DBNull.Value)
								{
									val = row[col.ColumnName].ToString();
									if(!string.IsNullOrEmpty(val))
										if(double.Parse(val) != 0)
									{
										sum_col = 1;
										break;
									}
								}
							}
							if(sum_col == 0)
								lcol.Add(col.ColumnName);
						}
				}
				foreach(string col_name in lcol)
					zrpReestrStat.Columns.Remove(col_name);
			}
			catch {
			}
		}
		
		/// <summary>
		/// Builds a new LICSCHET table from tabLS, loaded by GetLicSchets(0, 0) when null. filter 0
		/// or 2 copies the row matching the IDPERS of the current BindSrcRS row. filter 1 or 2 adds
		/// rows whose CODE matches a checked IDPERS in ZrpReestrStat, excluding the current one, so
		/// filter 2 does not copy it twice.
		/// </summary>
		public PayData.LicSchet.LICSCHETDataTable GetListCheck(PayData.LicSchet.LICSCHETDataTable tabLS, int filter)
		{
			int idpers = 0;
			List<long> cdLS = new List<long>();
			int pers;
			PayData.LicSchet.LICSCHETDataTable tab = new PayData.LicSchet.LICSCHETDataTable();
			if(tabLS == null)
				tabLS = GetLicSchets(0, 0);
			try
			{
				DataRow row = (BindSrcRS.Current as DataRowView).Row;
				if(row != null)
				{
					if(filter == 0 || filter == 2)
					{
						if(row.Table.Columns.Contains("IDPERS"))
							idpers = int.Parse(row["IDPERS"].ToString());
	
						// Find searches tabLS by primary key with idpers, which stays 0 when the
						// current row has no IDPERS column.
						Env.Instance().Unit.CopyLicShet(tab, tabLS.Rows.Find(idpers) as PayData.LicSchet.LICSCHETRow);
					}
				}
			}
			catch(Exception)
			{
				// Any exception in the first step shows an error message and returns the table as
				// built so far.
				MsgBox.Show("Не можливо відкрити!\nВ даному підрозділі відсутні працівники!",
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return tab;
			}
			if(filter == 1 || filter == 2)
			{
				foreach(DataRow dr in ZrpReestrStat.Rows)
				{
					// CHECK DBNull counts as unchecked, and IDPERS DBNull gives 0.
					bool check = dr["CHECK"] != DBNull.Value && bool.Parse(dr["CHECK"].ToString());
					pers = dr["IDPERS"] == DBNull.Value ? 0 : int.Parse(dr["IDPERS"].ToString());
					if(check && pers != idpers)
						cdLS.Add(pers);
				}
				foreach(PayData.LicSchet.LICSCHETRow row in tabLS.Rows.Cast<PayData.LicSchet.LICSCHETRow>().Where(row => cdLS.Contains(row.CODE)))
				{
					Env.Instance().Unit.CopyLicShet(tab, row);
				}
			}
			return tab;
		}
		
		/// <summary>
		/// Copies rows from the _bindSrcRs source (type_reestr 0) or the bindSrcCP source (1) into
		/// a table with the same schema, named ds plus the scheme group. Any other type_reestr, or
		/// a missing or non-DataTable source, returns an empty table.
		/// </summary>
		public DataTable GetListUsers(int type_reestr, int type_select)
		{
			DataTable tab = new DataTable();
			DataTable dataSource;
			switch (type_reestr)
			{
				case 0:
					if(_bindSrcRs.DataSource == null)
						return tab;
					if(!(_bindSrcRs.DataSource is DataTable))
						return tab;
					dataSource = _bindSrcRs.DataSource as DataTable;
					tab = dataSource.Clone();
					tab.TableName = "ds" + PayInterface.Envr.SchemeGroups.RS.ToString();
					break;
				case 1:
					if(bindSrcCP.DataSource == null)
						return tab;
					if(!(bindSrcCP.DataSource is DataTable))
						return tab;
					dataSource = bindSrcCP.DataSource as DataTable;
					tab = dataSource.Clone();
					tab.TableName = "ds" + PayInterface.Envr.SchemeGroups.SVS.ToString();
					break;
				default:
					return tab;
			}
			
			// type_select 0 copies every row. Any other value copies rows whose CHECK is true plus
			// the row whose IDPERS matches the current BindSrcRS row; with no CHECK column nothing
			// is copied.
			if(type_select == 0)
			{
				foreach(DataRow row in dataSource.Rows)
					Env.Instance().Utils.AddRow(tab, row);
			}else
			{
				long inIdpers = 0;

				long rsIdpers;
				DataRowView drv_pers = BindSrcRS.Current as DataRowView;
				DataRow dr_pers = (drv_pers == null) ? null : drv_pers.Row;
				if(dr_pers != null)
					if(dr_pers.Table.Columns.Contains("IDPERS"))
						inIdpers = long.Parse(dr_pers["IDPERS"].ToString());

				if(dataSource.Columns.Contains("CHECK"))
				{
					foreach(DataRow row in dataSource.Rows)
					{
						rsIdpers = long.Parse(row["IDPERS"].ToString());

						// && binds tighter than ||, so a row is added when CHECK is true, or when
						// its IDPERS equals a non-zero inIdpers.
						if((bool.Parse(row["CHECK"].ToString())) || rsIdpers == inIdpers && inIdpers != 0) 
							Env.Instance().Utils.AddRow(tab, row);
					}
				}
			}

			// Columns marked with an invisible extended property in the source are dropped from
			// the copy after the rows are added.
			var columns = dataSource.Columns.Cast<DataColumn>()
				.Where( col => col.ExtendedProperties.Contains("invisible"))
				.Select( col => col.ColumnName).ToList();
			foreach( var col in columns)
				tab.Columns.Remove(col);

			// AcceptChanges leaves the copied rows in the unchanged state.
			tab.AcceptChanges();
			
			return tab;			
		}
	}
}
