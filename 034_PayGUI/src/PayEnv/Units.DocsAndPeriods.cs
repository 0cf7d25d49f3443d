/*
 * Builds the table behind the payroll register view and supplies the period, scheme and holiday
 * helpers that the register's toolbar combos use. The private GetDoc loads calculation documents,
 * opening balances and PDF records for one period from the environment's service provider. It then
 * walks the personal accounts and merges each account's matching rows into one table whose columns
 * ToolReestrView sets from the chosen view scheme. The period helpers fill a value list with one
 * item per month, from the earliest stored period up to the current calculation period, and read
 * the selected month back. GetDocStatus and IsCalcPeriod compare a month with the calculation
 * period to choose edit or view, and the holiday checks scan a holiday table row by row, treating
 * fixed and recurring rows differently.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using PayInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using PayData;
using static PayData.Calculate;
using static PayData.LicSchet;
using PayGUI.PayReestr;
using PayGUI.PayTools.Params;

namespace PayGUI.PayEnv
{
    /// <summary>
    /// Подрограммы
    /// </summary>
    public partial class Units
    {
        /// <summary>
        /// Формування даних для перегляду реєстру
        /// </summary>
        /// <param name="depart">Код підрозділу</param>
        /// <param name="idpers">Код особового рахунку</param>
        /// <param name="dt_rp">Період перегляду реєстру</param>
        /// <param name="scview">Схема перегляду реєстру</param>
        /// <returns>Список документів для перегляду реєстру</returns>
        private DataTable GetDoc(int depart, long idpers, DateTime dt_rp, PayInterface.Envr.ScViewItem scview)
        {
            #region [   Declarations   ]

            // Kind code read from the current calculation or balance row; it is compared with
            // cd_ss_all and cd_pp_all to pick the split columns.
            int vo_;
            // Both split codes stay 0 unless they are loaded from the vo list further down; a zero
            // value switches off the _PP and _SS branches and the tax exclusion in the document
            // pass.
            int cd_ss_all = 0;
            int cd_pp_all = 0;
            long idpers_, code, dpt;
            string col_name;
            double sum, rsumev, rsumpdfo, rsumvzb;
            bool bDoc, bRest, bpdf;
            // Set for vo number 39 and for grouped kinds; when true, rows whose kind equals
            // cd_ss_all get no tax columns.
            bool isCodeInvalid = false;
            PayInterface.Envr.VoItem vo;
            DataRow dr;
            // Starts with no columns; ToolReestrView gives it the scheme's columns. Every copy
            // from a source row checks dt_doc.Columns.Contains, so source fields the scheme does
            // not show are dropped.
            DataTable dt_doc = new DataTable();
            CALCPAPEREXTDataTable dt_calc = new CALCPAPEREXTDataTable();
            RESTDataTable dt_rest = new RESTDataTable();
            DataTable dt_pdf = new DataTable();
            #endregion
            // An exception here, outside the per-account try, shows one message and still returns
            // dt_doc with whatever rows were added before the failure.
            try
            {
                EnvCalcTax Tax;
                // Scheme vo number 54 builds the tax calculator with DateTime.MinValue and mode 2,
                // and every other scheme uses the viewed period with mode 0. GetSumTax is called
                // on it once for each document row below.
                if (scview.vo_num == 54)
                {
                    Tax = new EnvCalcTax(DateTime.MinValue, 2);
                }
                else
                {
                    Tax = new EnvCalcTax(dt_rp, 0);
                }

                // These three flags decide which sources are merged for each account. A source
                // whose flag is false is never read in the account loop, even if it was loaded.
                bDoc = scview.HasFieldDoc();
                bRest = scview.HasFieldRest();
                bpdf = scview.HasFieldPDF();

                // PDF records are fetched once for the whole firm and period, then filtered by
                // IDPERS inside the account loop.
                if (bpdf)
                    dt_pdf = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetCalcPaperPDF(Globals.CurrentFirm, dt_rp);

                PayInterface.IPayEnvr envr = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr);
                PayInterface.Envr.VoList VoLists = envr.GetEnvr(Globals.CurrentFirm)._Vo;

                // GetVoByNum can return null; dt_calc then stays the empty table created above,
                // and the document pass adds nothing.
                vo = VoLists.GetVoByNum(scview.vo_num);
                PayInterface.IPayUni iUni = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni);

                if (vo != null)
                {
                    // An empty list from GetGroupedVoCd means the kind stands alone, so the branch
                    // below picks a loader by its number. A non-empty list means several grouped
                    // codes are loaded together.
                    List<long> lstVo = GetGroupedVoCd(vo.Code);
                    if (lstVo.Count == 0)
                    {
                        if (vo.Num == 54)
                        {
                            // Only this branch and the grouped branch load the split codes, so
                            // only their rows can fill the _PP and _SS columns.
                            cd_ss_all = VoLists.GetLicCD(false);
                            cd_pp_all = VoLists.GetLicCD(true);
                            dt_calc = iUni.GetNotPay(Globals.CurrentFirm, 0, dt_rp);//в данном случае второй параметр пустой
                        }
                        else if (IsRestNum(vo.Num))
                        {
                            // Balance-type kinds load their documents through GetDocRest, with the
                            // single code in the list.
                            lstVo.Add(vo.Code);
                            dt_calc = iUni.GetDocRest(Globals.CurrentFirm, 0, dt_rp, lstVo);
                        }
                        else
                        {
                            lstVo.Add(vo.Code);
                            // Any other stand-alone kind loads extended documents for its own code
                            // only.
                            dt_calc = iUni.GetDocExt(Globals.CurrentFirm, dt_rp, lstVo);
                            if (vo.Num == 39)//матеріальна допомога
                            {
                                isCodeInvalid = true;//нужно ли проверять на валидный код
                            }
                        }
                    }
                    else
                    {
                        // Only grouped codes that GetVoInTE(1, 7, cdvo) finds in the table entries
                        // are kept. If none remain, dt_calc stays empty.
                        lstVo = lstVo.Where(cdvo => envr.GetEnvr(Globals.CurrentFirm)._TableEntriece.GetVoInTE(1, 7, cdvo) != null).ToList();
                        if (lstVo.Count > 0)
                        {
                            isCodeInvalid = true;
                            cd_ss_all = VoLists.GetLicCD(false);
                            cd_pp_all = VoLists.GetLicCD(true);
                            dt_calc = iUni.GetDocExt(Globals.CurrentFirm, dt_rp, lstVo);
                        }
                    }
                }
                // Opening balances are loaded for the firm and period even when the scheme has no
                // balance fields.
                dt_rest = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReestr)) as IPayReestr).GetCalcRest(Globals.CurrentFirm, 0, 0, dt_rp);//сальдо на начало
                // The cached account table is reused only when it was loaded for this same period;
                // otherwise the accounts are fetched for dt_rp. The column lists used to copy
                // account fields are always taken from zrpLicSchet.
                LICSCHETDataTable dt_licschet = zrpLicSchet;
                if (zrpLicSchet == null || showPeriod != dt_rp)
                {
                    dt_licschet = GetLicSchets(0, 0, dt_rp);
                }
                // Must run before any row is built, because every NewRow and Contains check below
                // depends on the columns it creates.
                ToolReestrView(scview, dt_doc);

                foreach (LICSCHETRow drLic in dt_licschet.Rows)
                {
                    // An idpers of 0 selects every account. Otherwise only the one account whose
                    // CODE matches is processed.
                    if (idpers == 0 || drLic.CODE == idpers)
                    {
                        // A null DEPID counts as department 0, so such accounts pass only when
                        // depart is 0.
                        dpt = drLic[dt_licschet.DEPIDColumn.ColumnName] == DBNull.Value ? 0 : drLic.DEPID;
                        if (depart == 0 || dpt == depart)
                        {
                            // Accounts without a personnel number or last name are skipped
                            // entirely and get no document, balance or PDF rows.
                            if (drLic[dt_licschet.TNColumn.ColumnName] != DBNull.Value && drLic[dt_licschet.LASTNAMEColumn.ColumnName] != DBNull.Value)
                            {
                                // A failure inside one account shows a message and moves on to the
                                // next account; the rows already added for it stay in dt_doc.
                                try
                                {
                                    dr = null;
                                    if (bDoc)
                                    {
                                        // Maps an ASSOCIATED code to the first row added for it,
                                        // so later rows with the same code are summed into that
                                        // row instead of being added. It is rebuilt for each
                                        // account, so merging never crosses accounts.
                                        Dictionary<long, DataRow> assoc = new Dictionary<long, DataRow>();
                                        // Scans every remaining calculation row for each account.
                                        // Matched rows are deleted and dropped by AcceptChanges
                                        // after the scan, so later accounts scan fewer rows and
                                        // each row is taken by at most one account.
                                        foreach (CALCPAPEREXTRow dr_calc in dt_calc.Rows)
                                        {
                                            // A null IDPERS counts as 0, which matches no account
                                            // with a non-zero code.
                                            if ((dr_calc[dt_calc.IDPERSColumn.ColumnName] == DBNull.Value ? 0 : dr_calc.IDPERS) == drLic.CODE)
                                            {
                                                dr = null;
                                                code = 0;
                                                int cnt_day = 0;
                                                double sum_hour = 0;
                                                double rsum_sum = 0;

                                                vo_ = (dr_calc[dt_calc.CDVOColumn.ColumnName] == DBNull.Value ? 0 : dr_calc.CDVO);

                                                // Walks the columns of one calculation row. Each
                                                // column name appears once, so cnt_day, sum_hour and
                                                // rsum_sum end up holding this row's DAYS, HOURS and
                                                // RSUM, with nulls read as 0.
                                                foreach (DataColumn col in dt_calc.Columns)
                                                {
                                                    if (col.ColumnName == "CODE")
                                                    {
                                                        code = dr_calc[col.ColumnName] == DBNull.Value ? 0 : dr_calc.CODE;
                                                    }
                                                    if (col.ColumnName == "RSUM1")
                                                    {
                                                        if (dr_calc[col.ColumnName] != DBNull.Value)
                                                        {
                                                            sum = dr_calc.RSUM1;
                                                        }
                                                    }
                                                    if (col.ColumnName == "DAYS")
                                                    {
                                                        cnt_day += dr_calc[col.ColumnName] == DBNull.Value ? 0 : dr_calc.DAYS;
                                                    }
                                                    if (col.ColumnName == "HOURS")
                                                    {
                                                        sum_hour += dr_calc[col.ColumnName] == DBNull.Value ? 0 : dr_calc.HOURS;
                                                    }
                                                    if (col.ColumnName == "RSUM")
                                                    {
                                                        rsum_sum += dr_calc[col.ColumnName] == DBNull.Value ? 0 : dr_calc.RSUM;
                                                    }

                                                    // NAME is excluded here because the account's short
                                                    // name fills that column. The first column that
                                                    // dt_doc also has creates the output row.
                                                    if (col.ColumnName != dt_calc.NAMEColumn.ColumnName && dt_doc.Columns.Contains(col.ColumnName))
                                                    {
                                                        if (dr == null)
                                                        {
                                                            dr = dt_doc.NewRow();
                                                            // Copies the account fields into the new row. The
                                                            // account's CODE goes to IDPERS because the CODE
                                                            // column carries the document code from the
                                                            // calculation row, NAME gets the short name, and
                                                            // ISCHANGE is never copied.
                                                            foreach (DataColumn col_lic in zrpLicSchet.Columns)
                                                            {
                                                                if (dt_doc.Columns.Contains(col_lic.ColumnName) && col_lic.ColumnName != zrpLicSchet.ISCHANGEColumn.ColumnName)
                                                                {
                                                                    if (col_lic.ColumnName == "CODE")
                                                                    {
                                                                        dr["IDPERS"] = drLic.CODE;
                                                                    }
                                                                    else if (col_lic.ColumnName == zrpLicSchet.NAMEColumn.ColumnName)
                                                                    {
                                                                        dr[col_lic.ColumnName] = Env.Instance().Utils.GetShortName(drLic);
                                                                    }
                                                                    else
                                                                    {
                                                                        dr[col_lic.ColumnName] = drLic[col_lic.ColumnName];
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // Runs after the account fields are copied, so for
                                                        // the CODE column the document code overwrites
                                                        // nothing from the account.
                                                        dr[col.ColumnName] = dr_calc[col.ColumnName];
                                                    }
                                                }
                                                //определяем это наша организация или внутреннее совместительство
                                                if (cd_ss_all != 0 && cd_ss_all == vo_)//по нечетным
                                                {
                                                    if (dr.Table.Columns.Contains("DAYS_PP"))
                                                    {
                                                        dr["DAYS_PP"] = cnt_day;
                                                    }
                                                    if (dr.Table.Columns.Contains("HOURS_PP"))
                                                    {
                                                        dr["HOURS_PP"] = sum_hour;
                                                    }
                                                    if (dr.Table.Columns.Contains("RSUM_PP"))
                                                    {
                                                        dr["RSUM_PP"] = rsum_sum;
                                                    }
                                                }
                                                //определяем это внешнее сосместительство или нет
                                                if (cd_pp_all != 0 && cd_pp_all == vo_)//по четным
                                                {
                                                    if (dr.Table.Columns.Contains("DAYS_SS"))
                                                    {
                                                        dr["DAYS_SS"] = cnt_day;
                                                    }
                                                    if (dr.Table.Columns.Contains("HOURS_SS"))
                                                    {
                                                        dr["HOURS_SS"] = sum_hour;
                                                    }
                                                    if (dr.Table.Columns.Contains("RSUM_SS"))
                                                    {
                                                        dr["RSUM_SS"] = rsum_sum;
                                                    }
                                                }

                                                //Проведем расчет для тех у кого наша компания является основным местом работы
                                                if (!isCodeInvalid || cd_ss_all == 0 || cd_ss_all != vo_)
                                                {
                                                    // Taxes are looked up by the document code. The net
                                                    // column is RSUM minus the three taxes; for example,
                                                    // RSUM 1000 with taxes of 220, 180 and 15 gives
                                                    // RSUMPAY_SS 585.
                                                    Tax.GetSumTax(code, out rsumev, out rsumpdfo, out rsumvzb);
                                                    if (dr.Table.Columns.Contains("RSUMEV_SS"))
                                                    {
                                                        dr["RSUMEV_SS"] = rsumev;
                                                    }
                                                    if (dr.Table.Columns.Contains("RSUMPDFO_SS"))
                                                    {
                                                        dr["RSUMPDFO_SS"] = rsumpdfo;
                                                    }
                                                    if (dr.Table.Columns.Contains("RSUMVZB_SS"))
                                                    {
                                                        dr["RSUMVZB_SS"] = rsumvzb;
                                                    }
                                                    if (dr.Table.Columns.Contains("RSUMPAY_SS"))
                                                    {
                                                        dr["RSUMPAY_SS"] = rsum_sum - rsumev - rsumpdfo - rsumvzb;
                                                    }
                                                }

                                                if (dr.Table.Columns.Contains("GROUPPAY") && dr_calc.Table.Columns.Contains("GROUPPAY"))
                                                {
                                                    dr["GROUPPAY"] = dr_calc["GROUPPAY"];
                                                }
                                                // Marks the source row as consumed so that no later
                                                // account picks it up; the deletion takes effect at
                                                // AcceptChanges after the scan.
                                                dr_calc.Delete();
                                                if (dr != null)
                                                {
                                                    // Rows with a non-zero ASSOCIATED code and no storno
                                                    // mark are merged by that code. Storno rows and rows
                                                    // without an association are always added as
                                                    // separate rows.
                                                    long as_code = dr["ASSOCIATED"] == DBNull.Value ? 0 : Int64.Parse(dr["ASSOCIATED"].ToString());
                                                    int str_code = dr["STORNOREC"] == DBNull.Value ? 0 : Int32.Parse(dr["STORNOREC"].ToString());
                                                    if (as_code != 0 && str_code == 0)
                                                    {
                                                        // The first row seen for a code is added and
                                                        // remembered; each later row with that code is
                                                        // folded into it column by column, with nulls read
                                                        // as 0.
                                                        if (assoc.ContainsKey(as_code))
                                                        {
                                                            foreach (DataColumn col in assoc[as_code].Table.Columns)
                                                            {
                                                                // Amount columns (any column GetColVo maps to a
                                                                // kind, plus RSUM, PAYMENT and HOURS) are added as
                                                                // doubles. For example, rows with RSUM 300 and 200
                                                                // leave one row with RSUM 500.
                                                                if (GetColVo(col.ColumnName) != 0 || col.ColumnName == "RSUM" || col.ColumnName == "PAYMENT" || col.ColumnName == "HOURS")
                                                                    assoc[as_code][col.ColumnName] = (assoc[as_code][col.ColumnName] == DBNull.Value ? 0 : Double.Parse(assoc[as_code][col.ColumnName].ToString())) +
                                                                        (dr[col.ColumnName] == DBNull.Value ? 0 : Double.Parse(dr[col.ColumnName].ToString()));
                                                                if (col.ColumnName == "DAYS")
                                                                    assoc[as_code][col.ColumnName] = (assoc[as_code][col.ColumnName] == DBNull.Value ? 0 : Int32.Parse(assoc[as_code][col.ColumnName].ToString())) +
                                                                        (dr[col.ColumnName] == DBNull.Value ? 0 : Int32.Parse(dr[col.ColumnName].ToString()));
                                                                // The merged row keeps the latest end date. A null
                                                                // end on the kept row counts as DateTime.MinValue,
                                                                // so any real date replaces it.
                                                                if (col.ColumnName == "DT_END")
                                                                {
                                                                    DateTime dt_end = assoc[as_code][col.ColumnName] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(assoc[as_code][col.ColumnName].ToString());
                                                                    if ((dr[col.ColumnName] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(dr[col.ColumnName].ToString())) > dt_end)
                                                                    {
                                                                        assoc[as_code][col.ColumnName] = dr[col.ColumnName];
                                                                    }
                                                                }
                                                                // The merged row keeps the earliest start date. A
                                                                // null start counts as DateTime.MaxValue, so any
                                                                // real date wins over it.
                                                                if (col.ColumnName == "DT_BEG")
                                                                {
                                                                    DateTime dt_beg = assoc[as_code][col.ColumnName] == DBNull.Value ? DateTime.MaxValue : DateTime.Parse(assoc[as_code][col.ColumnName].ToString());
                                                                    DateTime dt_beg_n = dr[col.ColumnName] == DBNull.Value ? DateTime.MaxValue : DateTime.Parse(dr[col.ColumnName].ToString());
                                                                    if (dt_beg > dt_beg_n)
                                                                    {
                                                                        assoc[as_code][col.ColumnName] = dr[col.ColumnName];
                                                                    }
                                                                }
                                                                // Split columns are added only when the incoming
                                                                // row's own kind matches the split code, which
                                                                // mirrors how they were filled above.
                                                                if (cd_ss_all != 0 && cd_ss_all == vo_)
                                                                {
                                                                    if (col.ColumnName == "DAYS_PP")
                                                                        assoc[as_code][col.ColumnName] = (assoc[as_code][col.ColumnName] == DBNull.Value ? 0 : Int32.Parse(assoc[as_code][col.ColumnName].ToString())) +
                                                                         (dr[col.ColumnName] == DBNull.Value ? 0 : Int32.Parse(dr[col.ColumnName].ToString()));
                                                                    if (col.ColumnName == "HOURS_PP" || col.ColumnName == "RSUM_PP")
                                                                        assoc[as_code][col.ColumnName] = (assoc[as_code][col.ColumnName] == DBNull.Value ? 0 : Double.Parse(assoc[as_code][col.ColumnName].ToString())) +
                                                                         (dr[col.ColumnName] == DBNull.Value ? 0 : Double.Parse(dr[col.ColumnName].ToString()));
                                                                }
                                                                if (cd_pp_all != 0 && cd_pp_all == vo_)
                                                                {
                                                                    if (col.ColumnName == "DAYS_SS")
                                                                        assoc[as_code][col.ColumnName] = (assoc[as_code][col.ColumnName] == DBNull.Value ? 0 : Int32.Parse(assoc[as_code][col.ColumnName].ToString())) +
                                                                         (dr[col.ColumnName] == DBNull.Value ? 0 : Int32.Parse(dr[col.ColumnName].ToString()));
                                                                    if (col.ColumnName == "HOURS_SS" || col.ColumnName == "RSUM_SS")
                                                                        assoc[as_code][col.ColumnName] = (assoc[as_code][col.ColumnName] == DBNull.Value ? 0 : Double.Parse(assoc[as_code][col.ColumnName].ToString())) +
                                                                         (dr[col.ColumnName] == DBNull.Value ? 0 : Double.Parse(dr[col.ColumnName].ToString()));
                                                                }
                                                                // Tax and net columns are always summed, so the
                                                                // merged row carries the combined net pay.
                                                                if (col.ColumnName == "RSUMEV_SS" || col.ColumnName == "RSUMVZB_SS" || col.ColumnName == "RSUMPDFO_SS" || col.ColumnName == "RSUMPAY_SS")
                                                                    assoc[as_code][col.ColumnName] = (assoc[as_code][col.ColumnName] == DBNull.Value ? 0 : Double.Parse(assoc[as_code][col.ColumnName].ToString())) +
                                                                         (dr[col.ColumnName] == DBNull.Value ? 0 : Double.Parse(dr[col.ColumnName].ToString()));
                                                            }
                                                            // The folded row is discarded, and only the
                                                            // remembered row stays in dt_doc.
                                                            continue;
                                                        }
                                                        dr.Table.Rows.Add(dr);
                                                        // Each row is committed as soon as it is added, so
                                                        // dt_doc never holds pending changes.
                                                        dr.Table.AcceptChanges();
                                                        assoc.Add(as_code, dr);
                                                    }
                                                    else
                                                    {
                                                        dr.Table.Rows.Add(dr);
                                                        dr.Table.AcceptChanges();
                                                    }
                                                }
                                            }
                                        }
                                        dt_calc.AcceptChanges();
                                    }

                                    if (bRest)
                                    {
                                        // All balance rows of one account go into a single output
                                        // row, one column per kind.
                                        dr = null;
                                        foreach (RESTRow dr_rg in dt_rest.Rows)
                                        {
                                            // The RSUM, CODE and CDVO names of the calculation
                                            // table are used to index balance rows, so both tables
                                            // must use the same column names.
                                            if (dr_rg[dt_calc.RSUMColumn.ColumnName] != DBNull.Value)//чтобы не было сальдо начала
                                            {
                                                if ((dr_rg[dt_calc.CODEColumn.ColumnName] == DBNull.Value ? 0 : dr_rg.CODE) == drLic.CODE)
                                                {
                                                    vo_ = (dr_rg[dt_calc.CDVOColumn.ColumnName] == DBNull.Value ? 0 : dr_rg.CDVO);
                                                    // This reuses vo for the balance row's kind; kinds
                                                    // missing from the vo list are ignored.
                                                    vo = VoLists.GetVo(vo_);
                                                    if (vo != null)
                                                    {
                                                        // GetColName maps the kind to a column name.
                                                        // Balances whose column the scheme lacks are left
                                                        // undeleted and are not shown.
                                                        col_name = GetColName(vo_);
                                                        if (dt_doc.Columns.Contains(col_name))
                                                        {
                                                            if (dr == null)
                                                            {
                                                                dr = dt_doc.NewRow();
                                                                foreach (DataColumn col_lic in zrpLicSchet.Columns)
                                                                {
                                                                    if (dt_doc.Columns.Contains(col_lic.ColumnName) && col_lic.ColumnName != zrpLicSchet.ISCHANGEColumn.ColumnName)
                                                                    {
                                                                        if (col_lic.ColumnName == "CODE")
                                                                        {
                                                                            dr["IDPERS"] = drLic.CODE;
                                                                        }
                                                                        else if (col_lic.ColumnName == zrpLicSchet.NAMEColumn.ColumnName)
                                                                        {
                                                                            dr[col_lic.ColumnName] = Env.Instance().Utils.GetShortName(drLic);
                                                                        }
                                                                        else
                                                                        {
                                                                            dr[col_lic.ColumnName] = drLic[col_lic.ColumnName];
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // Adds to any amount already in the column. For
                                                            // example, two balance rows of one kind with 100 and
                                                            // 50 leave 150.
                                                            if (dr[col_name] == DBNull.Value || string.IsNullOrEmpty(dr[col_name].ToString()))
                                                            {
                                                                sum = 0;
                                                            }
                                                            else
                                                            {
                                                                sum = Convert.ToDouble(dr[col_name]);
                                                            }
                                                            dr[col_name] = sum + dr_rg.RSUM;
                                                            dr_rg.Delete();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Drops the consumed balance rows so that no later account
                                        // sees them.
                                        dt_rest.AcceptChanges();

                                        if (dr != null)//в реестре отображаются все ЛС а не только найденные в расчетах а rest вставляется в реестр только в Save.ins
                                        {
                                            // The row is added only if at least one balance
                                            // reached a dt_doc column.
                                            dr.Table.Rows.Add(dr);
                                            dr.Table.AcceptChanges();
                                        }
                                    }
                                    if (bpdf)
                                    {
                                        // Each PDF record of the account becomes a separate row,
                                        // which is never merged with document or balance rows.
                                        foreach (DataRow dr_pdf in dt_pdf.Rows)
                                        {
                                            idpers_ = dr_pdf["IDPERS"] == DBNull.Value ? 0 : Convert.ToInt64(dr_pdf["IDPERS"]);
                                            if (idpers_ == drLic.CODE)
                                            {
                                                dr = dt_doc.NewRow();
                                                foreach (DataColumn col_lic in zrpLicSchet.Columns)
                                                {
                                                    if (dt_doc.Columns.Contains(col_lic.ColumnName) && col_lic.ColumnName != zrpLicSchet.ISCHANGEColumn.ColumnName)
                                                    {
                                                        if (col_lic.ColumnName == "CODE")
                                                        {
                                                            dr["IDPERS"] = drLic.CODE;
                                                        }
                                                        else if (col_lic.ColumnName == zrpLicSchet.NAMEColumn.ColumnName)
                                                        {
                                                            dr[col_lic.ColumnName] = Env.Instance().Utils.GetShortName(drLic);
                                                        }
                                                        else
                                                        {
                                                            dr[col_lic.ColumnName] = drLic[col_lic.ColumnName];
                                                        }
                                                    }
                                                }
                                                // These five columns are written without a Contains
                                                // check, so a scheme with PDF fields must include
                                                // all of them.
                                                dr["CODE"] = dr_pdf["CODE"];
                                                dr["ISPDF"] = true;
                                                dr["PDF"] = dr_pdf["PDF"];
                                                dr["EMAIL"] = dr_pdf["EMAIL"];
                                                dr["DATE_SEND"] = dr_pdf["DATE_SEND"];

                                                dr.Table.Rows.Add(dr);
                                                dr.Table.AcceptChanges();
                                            }
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    MsgBox.Show(ResourceReestr.ErrorDocLoad + ":\n" + exc.Message,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MsgBox.Show(ResourceReestr.ErrorDocLoad + ":\n" + exc.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return dt_doc;
        }

        /// <summary>
        /// Отримання документа або групи документів
        /// </summary>
        /// <param name="code">Код документа</param>
        /// <returns>Об'єкт документа</returns>
        public PayInterface.Units.LicVoItem GetDoc(long code)
        {
            // Code 0 returns an empty item without calling the service.
            if (code == 0)
            {
                return new PayInterface.Units.LicVoItem();
            }
            PayInterface.IPayEnvr iEnv = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr);
            // The service receives the document code together with the firm's GetLicDivCD value
            // from the vo list.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni)) as PayInterface.IPayUni).GetDoc(code, iEnv.GetEnvr(Globals.CurrentFirm)._Vo.GetLicDivCD());
        }

        /// <summary>
        /// Отримання статуса вибраного періоду
        /// </summary>
        /// <param name="cbTool">Об'єкт з датою</param>
        /// <returns>Перелік статусів</returns>
        public DOC_STATUS GetTypePeriod(ComboBoxTool cbTool)
        {
            DOC_STATUS doc_type = DOC_STATUS.VIEW;
            // No selection, a missing item or an item without data all give VIEW.
            if (cbTool.SelectedIndex == -1)
            {
                return doc_type;
            }
            ValueListItem lv = cbTool.ValueList.ValueListItems[cbTool.SelectedIndex];
            if (lv == null)
            {
                return doc_type;
            }
            if (lv.DataValue == null)
            {
                return doc_type;
            }
            // The cast expects a DateTime value, as FillListPeriod stores.
            DateTime period = (DateTime)lv.DataValue;
            return GetDocStatus(period);
        }

        /// <summary>
        /// Отримання статусу операції з періодом
        /// </summary>
        /// <param name="period">Дата</param>
        /// <returns>Статус</returns>
        public DOC_STATUS GetDocStatus(DateTime period)
        {
            // The comparison is exact, so only a date equal to CalcPeriod, time included, gives
            // EDIT; every other date, earlier or later, gives VIEW.
            if (period == PayGUI.PayTools.Params.Params.Param.CalcPeriod)
            {
                return DOC_STATUS.EDIT;
            }
            return DOC_STATUS.VIEW;
        }

        /// <summary>
        /// Перевірка періода на відповідність періоду розрахунку
        /// </summary>
        /// <param name="period">Період перевірки</param>
        /// <returns>Результат перевірки</returns>
        public bool IsCalcPeriod(DateTime period)
        {
            // Uses the same exact comparison as GetDocStatus but returns a bool.
            if (period == PayGUI.PayTools.Params.Params.Param.CalcPeriod)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Отримання списку свят
        /// </summary>
        /// <returns>Таблиця з важеливими датами</returns>
        public DataTable GetHoliday()
        {
            // This one also loads DT_END, which IsHolidayDate reads.
            List<string> cols = new List<string>() { "CODE", "DT_BEG", "DT_END", "NAME", "HOLIDAYCONST" };
            // Passes an empty filter dictionary and returns the table in the form the two-argument
            // IsHolidayDate reads.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit).GetHB("ZRPHBHOLIDAY", cols, new Dictionary<string, string>());
        }

        /// <summary>
        /// Проверка даты на принадлежность к выходным/праздничным дням
        /// </summary>
        /// <param name="dt_holiday">Т-ца с праздничными/выходными днями</param>
        /// <param name="dt_beg">Проверяемая дата</param>
        /// <returns>true - принадлежит</returns>
        public bool IsHolidayDate(DataTable dt_holiday, DateTime dt_beg)
        {
            // Returns on the first matching row, so row order does not change the result.
            foreach (DataRow dr in dt_holiday.Rows)
            {
                DateTime dt = dr["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(dr["DT_BEG"].ToString());
                // A null or 0 HOLIDAYCONST marks a fixed date, which matches only the exact same
                // DateTime, time included.
                if ((dr["HOLIDAYCONST"] == DBNull.Value ? 0 : Int32.Parse(dr["HOLIDAYCONST"].ToString())) == 0)//фиксировано
                {
                    if (dt_beg == dt)
                        return true;
                    continue;
                }
                // A recurring row with an end date stops matching after that date; without one it
                // recurs with no limit.
                if (dr["DT_END"] != DBNull.Value)
                {
                    DateTime dt_end = DateTime.Parse(dr["DT_END"].ToString());
                    if (dt_beg > dt_end)
                        continue;
                }

                // A recurring row matches the same day and month in the start year or any later
                // year. A date with that day and month in an earlier year does not match.
                if (dt_beg >= dt && dt_beg.Day == dt.Day && dt_beg.Month == dt.Month)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fetches the holiday reference on every call, then applies the same per-row rules as the
        /// overload above. To check many dates, GetHoliday plus that overload loads the table once.
        /// </summary>
        public bool IsHolidayDate(DateTime dt_beg)
        {
            List<string> cols = new List<string>() { "CODE", "DT_BEG", "DT_END", "NAME", "HOLIDAYCONST" };
            DataTable dt_holiday = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit).GetHB("ZRPHBHOLIDAY", cols, new Dictionary<string, string>());

            foreach (DataRow dr in dt_holiday.Rows)
            {
                DateTime dt = dr["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(dr["DT_BEG"].ToString());
                if ((dr["HOLIDAYCONST"] == DBNull.Value ? 0 : Int32.Parse(dr["HOLIDAYCONST"].ToString())) == 0)//фиксировано
                {
                    if (dt_beg == dt)
                        return true;
                    continue;
                }
                if (dr["DT_END"] != DBNull.Value)
                {
                    DateTime dt_end = DateTime.Parse(dr["DT_END"].ToString());
                    if (dt_beg > dt_end)
                        continue;
                }

                if (dt_beg >= dt && dt_beg.Day == dt.Day && dt_beg.Month == dt.Month)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Возвращает выбранный период из ComboBox
        /// </summary>
        /// <param name="cbTool">Контрол над которым производятся действия</param>
        /// <returns>Выбранный период</returns>
        public DateTime GetPeriod(ComboBoxTool cbTool)
        {
            // Returns DateTime.MinValue when nothing is selected or the item has no data;
            // FillListPeriod treats that value as "no period".
            DateTime ret_date = DateTime.MinValue;
            if (cbTool.SelectedIndex == -1)
            {
                return ret_date;
            }
            ValueListItem lv = cbTool.ValueList.ValueListItems[cbTool.SelectedIndex];
            if (lv == null)
            {
                return ret_date;
            }
            if (lv.DataValue == null)
            {
                return ret_date;
            }
            ret_date = (DateTime)lv.DataValue;
            return ret_date;
        }

        /// <summary>
        /// Заполнить список значениями доступными для просмотра по схемам итогов
        /// </summary>
        /// <param name="list">Список значений</param>        
        /// <param name="period">Дата документа который необходимо установить</param>
        /// <returns>Номер пункта меню</returns>
        public int FillListPeriod(ValueList list, DateTime period)
        {
            int curr_index = -1;
            int index = 0;
            list.ValueListItems.Clear();
            // Reads MinPer from the first row of the query result, so the query must return at
            // least one row.
            DataTable dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayService)) as IPayService).ExecQuery(SQLCommandTxt.GetSQLText(SQLTXT.SQLGetPeriod), null);
            // A null MinPer starts the list at the calculation period. A MinPer later than that
            // period is clamped to it, so the loop always adds at least one item.
            DateTime dt_beg = dt.Rows[0]["MinPer"] == DBNull.Value ? PayGUI.PayTools.Params.Params.Param.CalcPeriod : DateTime.Parse(dt.Rows[0]["MinPer"].ToString());
            if (dt_beg > PayTools.Params.Params.Param.CalcPeriod)
            {
                dt_beg = PayTools.Params.Params.Param.CalcPeriod;
            }
            DateTime dt_end = PayTools.Params.Params.Param.CalcPeriod;
            // Both ends are moved to the first of their month, so every item's value is a
            // first-of-month date.
            dt_end = new DateTime(dt_end.Year, dt_end.Month, 1);
            dt_beg = new DateTime(dt_beg.Year, dt_beg.Month, 1);
            string arh = " (" + ResourceReestr.PeriodArh.ToLower() + ")";
            while (dt_beg <= dt_end)
            {
                // Only the calculation month drops the archive suffix, and all earlier months
                // carry it. For example, a MinPer in month 10 with the calculation period in month
                // 1 of the next year gives four items, the first three marked as archive.
                if (dt_beg == dt_end)
                {
                    arh = string.Empty;
                }
                ValueListItem lvi = list.ValueListItems.Add(Env.Instance().Utils.GetPeriodName(dt_beg) + arh);
                lvi.DataValue = new DateTime(dt_beg.Year, dt_beg.Month, 1);
                if (period != DateTime.MinValue && (DateTime)lvi.DataValue == period)
                {
                    curr_index = index;
                }
                dt_beg = dt_beg.AddMonths(1);
                index++;
            }
            // With no requested period, or one not in the list, the last item (the calculation
            // month) is selected. In the example above that returns index 3.
            if (period == DateTime.MinValue || curr_index == -1)
                curr_index = list.ValueListItems.Count - 1;
            return curr_index;
        }

        /// <summary>
        /// Заполнить список значениями доступными для просмотра по схемам итогов
        /// </summary>
        /// <param name="list">Список значений</param>
        /// <returns>Номер пункта меню</returns>
        public int FillListPeriod(ValueList list)
        {
            // Passing DateTime.MinValue always selects the calculation month.
            return FillListPeriod(list, DateTime.MinValue);
        }

        /// <summary>
        /// Получить объект даты по отбору
        /// </summary>
        /// <param name="list">Список значений</param>        
        /// <param name="period">Дата значения</param>
        /// <returns>Объект даты элемента</returns>
        public ValueListItem GetPeriodItem(ValueList list, DateTime period)
        {
            foreach (ValueListItem vli in list.ValueListItems)
            {
                // Items whose value is not a DateTime are skipped; the first exact match is
                // returned, or null if there is none.
                if (vli.DataValue != null && (vli.DataValue is DateTime) && (DateTime)vli.DataValue == period)
                {
                    return vli;
                }
            }
            return null;
        }

        /// <summary>
        /// Заполнить список значениями доступными для просмотра по схемам итогов
        /// </summary>
        /// <param name="list">Список значений</param>
        /// <param name="grp">Вложенность схемы просмотра</param>
        /// <param name="sc_code">Код схемы просмотра</param>
        /// <param name="rewrite">Признак перезаписи списка</param>
        /// <returns>Номер пункта меню</returns>
        public int FillSchemeView(ValueList list, PayInterface.Envr.SchemeGroups grp, int sc_code, bool rewrite)
        {
            int index = 0;
            int curr_index = -1;
            if (rewrite)
            {
                // With rewrite false the names are appended after the existing items.
                list.ValueListItems.Clear();
            }
            foreach (KeyValuePair<int, string> sc in Env.Instance().EnvIni.GetSchemeNames(grp))
            {
                list.ValueListItems.Add(sc.Key, sc.Value);
                // The returned index counts only the items added in this call, starting at 0. It
                // is -1 when sc_code is absent, and the last match wins for duplicate keys.
                if (sc.Key == sc_code)
                {
                    curr_index = index;
                }
                index++;
            }
            return curr_index;
        }

        /// <summary>
        /// Отримати код схеми перегляду реєстру
        /// </summary>
        /// <param name="cbTool">Об'єкт с кодом схеми</param>
        /// <returns>Код схеми</returns>
        public int GetSchemeView(ComboBoxTool cbTool)
        {
            int sc_code = 0;
            if (cbTool.SelectedIndex == -1)
            {
                return sc_code;
            }
            ValueListItem lv = cbTool.ValueList.ValueListItems[cbTool.SelectedIndex];
            // Returns 0 when nothing is selected or the item has no data; otherwise the value is
            // cast to int, as FillSchemeView stores scheme keys.
            if (lv != null && lv.DataValue != null)
            {
                sc_code = (int)lv.DataValue;
            }
            return sc_code;
        }
    }
}
