/*
 * Builds and holds the tables behind the payroll views: personal accounts, statement rows, boards,
 * calculation sheets and documents, each bound to its own BindingSource in the constructor.
 * GetCalculation fills a statement table with one row per personal account. It draws on
 * calculation results, person funds, planned and actual hours and arrears amounts, applies the
 * active filter at several stages, and collects the sum columns that received values. The
 * AddColumn overloads create columns and tag them with extended-property markers such as readonly,
 * invisible, summary and allign. ReestrToRow copies recalculated values into an existing statement
 * row, and GetCalcLeavesCoeff loads a person's coefficient records into a display table.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using PayGUI.PayTools;
using PayGUI.PayReestr;
using PayInterface.Envr;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using System.Drawing;
using PayInterface;
using MELVILIA.Config;
using FastReport;
using static PayData.Vos;

namespace PayGUI.PayEnv
{
    public partial class Units
    {
        public int LSMenuPos = 0;

        //Лицевые счета
        private DateTime showPeriod;
        /// <summary>
        /// Period the cached account table is taken to belong to; GetCalculation reuses zrpLicSchet
        /// only while this equals the requested period, otherwise it reloads accounts for that
        /// period.
        /// </summary>
        public DateTime ShowPeriod
        {
            get { return showPeriod; }
            set { showPeriod = value; }
        }

        private BindingSource bindSrcLS;
        public BindingSource BindSrcLS
        {
            get { return bindSrcLS; }
            set { bindSrcLS = value; }
        }

        /// <summary>
        /// Cached account table. Besides feeding BindSrcLS, its column set is the template
        /// GetCalculation copies from when it fills each statement row.
        /// </summary>
        private PayData.LicSchet.LICSCHETDataTable zrpLicSchet;		//Таблица лицевых счетов
        public PayData.LicSchet.LICSCHETDataTable ZrpLicSchet
        {
            get { return zrpLicSchet; }
            private set { zrpLicSchet = value; }
        }

        //Ведомости
        private BindingSource _bindSrcRs;
        public BindingSource BindSrcRS
        {
            get { return _bindSrcRs; }
            set { _bindSrcRs = value; }
        }

        private DataTable zrpReestrStat;
        public DataTable ZrpReestrStat	//Таблица ведомостей
        {
            get { return zrpReestrStat; }
            private set { zrpReestrStat = value; }
        }

        private BindingSource bindSrcBoard;
        public BindingSource BindSrcBoard
        {
            get { return bindSrcBoard; }
            set { bindSrcBoard = value; }
        }

        private DataTable zrpBoard;
        public DataTable ZrpBoard
        {
            get { return zrpBoard; }
            private set { zrpBoard = value; }
        }

        //Расчётные листки
        private BindingSource bindSrcCP;
        public BindingSource BindSrcCP
        {
            get { return bindSrcCP; }
            set { bindSrcCP = value; }
        }

        private DataTable zrpCalcPaper;
        public DataTable ZrpCalcPaper
        {
            get { return zrpCalcPaper; }
            private set { zrpCalcPaper = value; }
        }

        // Таблица документов
        private BindingSource bindSrcDoc;
        public BindingSource BindSrcDoc
        {
            get { return bindSrcDoc; }
            set { bindSrcDoc = value; }
        }

        private DataTable zrpDoc;
        public DataTable ZrpDoc
        {
            get { return zrpDoc; }
            private set { zrpDoc = value; }
        }

        // Таблица для данных FR
        public DataTable TableFromFR { get; set; } = null;

        /// <summary>
        /// Sets the global init flag, takes the calculation period as the shown period, loads and
        /// binds the account table, then gives every other view an empty table with its own
        /// BindingSource, so no BindSrc property is null after construction.
        /// </summary>
        public Units()
        {
            Client.Globals.IsZrpInit = true;

            LSMenuPos = 0;
            showPeriod = PayTools.Params.Params.Param.CalcPeriod;

            zrpLicSchet = new PayData.LicSchet.LICSCHETDataTable();
            zrpLicSchet.PrimaryKey = new System.Data.DataColumn[] { zrpLicSchet.Columns[zrpLicSchet.CODEColumn.ColumnName] };
            // The table returned here becomes the cached account list that GetCalculation reuses
            // when no single person is requested.
            zrpLicSchet = GetLicSchets(0, 0);

            bindSrcLS = new BindingSource();
            bindSrcLS.DataSource = zrpLicSchet;

            _bindSrcRs = new BindingSource();
            zrpReestrStat = new DataTable();
            _bindSrcRs.DataSource = zrpReestrStat;

            bindSrcBoard = new BindingSource();
            zrpBoard = new DataTable();
            bindSrcBoard.DataSource = zrpBoard;

            bindSrcCP = new BindingSource();
            zrpCalcPaper = new DataTable();
            bindSrcCP.DataSource = zrpCalcPaper;

            bindSrcDoc = new BindingSource();
            zrpDoc = new DataTable();
            bindSrcDoc.DataSource = zrpDoc;
        }

        #region Расчет массивов для Ведомостей
        /// <summary>
        /// Returns a statement table for the given period and scheme group. Columns come from the
        /// active scheme; each personal account that passes all filter stages adds one row. A
        /// person other than 0 limits the result to that person, and a department other than 0
        /// limits it to that department. Errors for one person are reported and that person is
        /// skipped; an error outside the loop is reported and the table built so far is returned.
        /// </summary>
        private DataTable GetCalculation(int depart, long idpers, DateTime dt_rp, SchemeGroups grp)
        {
            // Names of value columns that received at least one amount. It is filled only when the
            // scheme has autovo set or empty columns are to be hidden, and is handed to
            // AfterDataToolView at the end.
            List<string> sumColName = new List<string>();
            DataRow r1 = null;

            //Таблица сформированного массива ведомости
            DataTable tab = new DataTable();

            // Settings are read once here, so changes made while the loop runs do not affect this
            // call.
            bool hide_empty_col = Env.Instance().EnvIni.GetHideEmptyCol();
            FilterItem filter = Env.Instance().EnvIni.GetActiveFilter(grp);
            bool valscheme = Env.Instance().EnvIni.GetActiveScheme(grp).autovo;
            string user_name = Env.Instance().EnvUAcc._UserID;

            try
            {
                VoList zrpVO = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Client.Globals.CurrentFirm)._Vo;
                IPayReestr _reestr = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReestr)) as IPayReestr);
                PayData.Calculate.RESTDataTable calc = _reestr.GetCalculation(Client.Globals.CurrentFirm, 0, 0, dt_rp);

                IPayVBApplication app = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication);
                PayData.Vos.VOSDataTable vosTable = app.GetArrearsFssVO(Client.Globals.CurrentFirm);

                // Both codes stay 0 when no row carries the matching CHARCODE marker.
                int vo_FSS_Arr_P = 0;
                int vo_FSS_Arr_C = 0;
                foreach (VOSRow r in vosTable.Rows)
                {
                    switch (r.CHARCODE)
                    {
                        case "БФП":
                            vo_FSS_Arr_P = r.CODE;
                            break;
                        case "БФК":
                            vo_FSS_Arr_C = r.CODE;
                            break;
                    }
                }

                //Фонды физлица
                PayData.Funds.CALCFUNDDataTable calc_fnd = _reestr.GetCalcFunds(Client.Globals.CurrentFirm, dt_rp);
                // Rows of this table are deleted as their amounts are summed below, so it is kept
                // separate from calc.
                PayData.Calculate.RESTDataTable calc_cus = _reestr.GetCalcRest(Client.Globals.CurrentFirm, 0, 0, dt_rp);

                PayData.LicSchet.LICSCHETDataTable ls;
                // With no person given, the cached accounts are used unless they are missing or
                // belong to another period than dt_rp; a single person always gets a fresh load
                // for dt_rp.
                if (idpers == 0)
                {
                    ls = zrpLicSchet;
                    if (ls == null || showPeriod != dt_rp)
                        ls = GetLicSchets(0, 0, dt_rp);
                }
                else
                    ls = GetLicSchets(0, idpers, dt_rp);

                //Словарь графиков и часов по плану
                Dictionary<int, PlanItem> plntimes = _reestr.GetPlanTimes(Client.Globals.CurrentFirm, dt_rp, user_name);
                //Словарь графиков и часов по факту
                Dictionary<long, FactItem> facttimes = new Dictionary<long, FactItem>();
                // Maps a person code to the list of schedules that person works on boards; when
                // present, it overrides the schedule on the account row for planned hours.
                Dictionary<long, List<int>> boards = _reestr.GetBoardGraphicsList(Client.Globals.CurrentFirm, depart, idpers, dt_rp);

                // Called with the empty table before any row exists. Every later write is guarded
                // by tab.Columns.Contains, so the columns created here decide which values end up
                // in the result.
                ToolReestrView(Env.Instance().EnvIni.GetActiveScheme(grp), tab);

                Application.DoEvents();
                var p = new Wizards.Progress2();
                // The progress bar is shown only for more than one account, but SetProgress and
                // CloseProgress are called in either case.
                if (ls.Rows.Count > 1)
                {
                    //Показывает полоску прогресса
                    p.ShowProgress(2);
                }
                int work_num = 1;

                // One-row scratch table, reused for every person to ask GetFactTimes about that
                // person alone.
                PayData.LicSchet.LICSCHETDataTable ls1 = new PayData.LicSchet.LICSCHETDataTable();

                // Filter stages run in order: person code, account row, row with hours, row with
                // calculation sums, then each remaining calculation row. A failure at any stage
                // drops the person before the row is added.
                foreach (PayData.LicSchet.LICSCHETRow r in ls.Rows)
                {
                    Application.DoEvents();
                    p.SetProgress(ls.Rows.Count, work_num++, r[ls.TNColumn.ColumnName]?.ToString() + " - " + r[ls.LASTNAMEColumn.ColumnName]?.ToString());

                    //Проверим что запись соответствует фильтру
                    if (idpers != 0 && r.CODE != idpers)
                        continue;

                    // A missing department counts as 0, so with a department filter such accounts
                    // are skipped, while depart 0 keeps every department.
                    long depid = r[ls.DEPIDColumn.ColumnName] == System.DBNull.Value ? 0 : r.DEPID;
                    if (depart != 0 && depid != depart)
                        continue;

                    // Accounts without a personnel number or last name never appear in the
                    // statement.
                    if (r[ls.TNColumn.ColumnName] == System.DBNull.Value || r[ls.LASTNAMEColumn.ColumnName] == System.DBNull.Value)
                        continue;

                    try
                    {
                        // First filter stage, checked by person code before any row is built.
                        if (filter != null && !IsFilteredEx(filter, r.CODE, dt_rp, zrpVO))
                            continue;

                        // The new row is attached to tab only at the end, so any continue before
                        // that discards it.
                        r1 = tab.NewRow();

                        //заполняем поля
                        foreach (DataColumn col in zrpLicSchet.Columns)
                        {
                            // Only columns that exist in both the account template and tab are
                            // copied; ISCHANGE is never copied.
                            if (!tab.Columns.Contains(col.ColumnName) || col.ColumnName == zrpLicSchet.ISCHANGEColumn.ColumnName)
                                continue;

                            // The account key goes to IDPERS, not to a CODE column.
                            if (col.ColumnName == "CODE")
                            {
                                r1["IDPERS"] = r.CODE;
                                continue;
                            }

                            if (col.ColumnName == zrpLicSchet.NAMEColumn.ColumnName)
                                r1[col.ColumnName] = Env.Instance().Utils.GetShortName(r);
                            else
                                r1[col.ColumnName] = r[col.ColumnName];
                        }

                        // Second filter stage, stage argument 0, checked against the source
                        // account row.
                        if (filter != null && !IsFiltered(r, filter, 0, dt_rp))
                            continue;

                        //Определяем часы по плану
                        int grap = (r[zrpLicSchet.GRAPHICColumn.ColumnName] == System.DBNull.Value) ? 0 : r.GRAPHIC;
                        // Without board schedules, the account's own schedule gives planned days
                        // and hours. With them, the plan items of all listed schedules are summed.
                        // For example, schedules 1 and 2 with 20 days/160 hours and 2 days/16
                        // hours give 22 and 176. Schedules absent from plntimes are skipped, and
                        // if none match the values stay 0.
                        if (!boards.ContainsKey(r.CODE))
                        {
                            if (plntimes.ContainsKey(grap))
                            {
                                r1["PLANDAYS"] = plntimes[grap].Days;
                                r1["PLANHOURS"] = plntimes[grap].Hours;
                            }
                        }
                        else
                        {
                            short pdays = 0;
                            double phours = 0.0;
                            foreach (int b in boards[r.CODE])
                            {
                                if (plntimes.ContainsKey(b))
                                {
                                    pdays += plntimes[b].Days;
                                    phours += plntimes[b].Hours;
                                }
                            }

                            r1["PLANDAYS"] = pdays;
                            r1["PLANHOURS"] = phours;
                        }

                        // Clearing first keeps exactly the current person in ls1; AcceptChanges
                        // leaves the imported row unchanged before it is passed on.
                        ls1.Clear();
                        ls1.ImportRow(r);
                        ls1.AcceptChanges();

                        //Определяем часы по факту
                        facttimes = _reestr.GetFactTimes(Client.Globals.CurrentFirm, ls1, dt_rp, user_name, true);
                        // Fact days and hours stay unset when GetFactTimes returns nothing for
                        // this person.
                        if (facttimes.ContainsKey(r.CODE))
                        {
                            r1["FACTDAYS"] = facttimes[r.CODE].Days;
                            r1["FACTHOURS"] = facttimes[r.CODE].Hours;
                        }

                        //ЕСВ
                        if (tab.Columns.Contains("EVD"))
                        {
                            double w;
                            // The value written to EVD is whatever GetFund returns in w for fund
                            // code 13.
                            _reestr.GetFund(Client.Globals.CurrentFirm, r.CODE, dt_rp, 13, out w);
                            r1["EVD"] = w;
                        }

                        // Third filter stage, stage argument 1, checked on the built row, which
                        // now holds planned and fact hours.
                        if (filter != null && !IsFiltered(r1, filter, 1, dt_rp))
                            continue;

                        // Sums every calculation row of this person into the column named by
                        // GetColName for its code. Codes unknown to zrpVO and codes without a
                        // column in tab are ignored, and a missing code counts as 0.
                        foreach (PayData.Calculate.RESTRow drrow in calc.Rows)
                        {
                            if ((drrow[calc.CODEColumn.ColumnName] == System.DBNull.Value ? 0 : drrow.CODE) == r.CODE)
                            {
                                bool h = false;
                                int vocode = (drrow[calc.CDVOColumn.ColumnName] == System.DBNull.Value ? 0 : drrow.CDVO);
                                h = drrow[calc.HANDColumn.ColumnName] != System.DBNull.Value ? drrow.HAND : false;
                                VoItem v1 = zrpVO.GetVo(vocode);
                                if (v1 != null)
                                {
                                    string nfld = GetColName(vocode);
                                    string hfld = GetColNameHand(vocode);
                                    if (tab.Columns.Contains(nfld))
                                    {
                                        double sum;
                                        // An empty or DBNull cell counts as 0. For example, an
                                        // empty cell plus RSUM 50 gives 50, and a following row
                                        // with 30 gives 80.
                                        if (r1[nfld] == System.DBNull.Value || string.IsNullOrEmpty(r1[nfld].ToString()))
                                            sum = 0;
                                        else
                                            sum = double.Parse(r1[nfld].ToString());

                                        r1[nfld] = sum + drrow.RSUM;
                                        // The hand flag is overwritten with this row's HAND only
                                        // while the cell is non-null and false, so once it is true
                                        // it stays true for later rows.
                                        if (r1[hfld] != System.DBNull.Value && !bool.Parse(r1[hfld].ToString()))
                                            r1[hfld] = h;

                                        if ((valscheme || hide_empty_col) && !sumColName.Contains(nfld))
                                            sumColName.Add(nfld);
                                    }
                                }
                            }
                        }
                        var iscontinue = true;

                        if (filter != null)
                        {
                            // Fourth filter stage, checked against the row with its calculation
                            // sums.
                            iscontinue = IsFiltered(r1, filter, zrpVO, dt_rp);
                        }
                        if (!iscontinue)
                            continue;

                        //добавляем фонды физлица
                        var rows = calc_fnd.Where(x => x.IDPERS == r.CODE);
                        // Adds each of this person's fund amounts into the column named by
                        // GetColFundName, starting from 0 when the cell is empty.
                        foreach (PayData.Funds.CALCFUNDRow rw in rows)
                        {
                            string name = GetColFundName(rw.CDFD);
                            if (tab.Columns.Contains(name))
                            {
                                if (r1[name] == DBNull.Value)
                                    r1[name] = 0;

                                double s = Convert.ToDouble(r1[name]);
                                s += rw.RSUM;
                                r1[name] = s;
                                if ((valscheme || hide_empty_col) && !sumColName.Contains(name))
                                    sumColName.Add(name);
                            }
                        }

                        iscontinue = true;

                        //Высчитываем начисления и удержания и платежи
                        foreach (PayData.Calculate.RESTRow drrow in calc_cus.Rows)
                        {
                            // Second pass over this person's rest rows. Only VO items of type ZVO
                            // are summed into their columns here.
                            if ((drrow[calc_cus.CODEColumn.ColumnName] == System.DBNull.Value ? 0 : drrow.CODE) == r.CODE)
                            {
                                //обрабатываем оклада из расчета, оклад только берется, не суммируется
                                VoItem v1 = null;
                                // Fifth filter stage, stage argument 2, applied per calculation
                                // row. It may resolve the VO item into v1. A failure marks the
                                // person as excluded and stops the pass, but the arrears lookups
                                // below still run before the row is dropped.
                                if (filter != null && !IsFiltered(drrow, filter, 2, dt_rp, zrpVO, out v1))
                                {
                                    iscontinue = false;
                                    break;
                                }

                                //обрабатываем оклада из расчета
                                if (drrow[calc_cus.RSUMColumn.ColumnName] != System.DBNull.Value)
                                {
                                    int vc;
                                    // When the filter did not supply the VO item, it is looked up
                                    // by the row's CDVO, with a missing code treated as 0.
                                    if (v1 == null)
                                    {
                                        vc = drrow[calc_cus.CDVOColumn.ColumnName] == System.DBNull.Value ? 0 : drrow.CDVO;
                                        v1 = zrpVO.GetVo(vc);
                                    }
                                    else
                                        vc = v1.Code;

                                    // Only items of type ZVO are taken over from this table; all
                                    // other rows are left in place.
                                    if (v1 != null && v1.Vo_type == VO_TYPE.ZVO)
                                    {
                                        string nfld = GetColName(vc);

                                        if (tab.Columns.Contains(nfld))
                                        {
                                            double sum;
                                            if (r1[nfld] == System.DBNull.Value || string.IsNullOrEmpty(r1[nfld].ToString()))
                                                sum = 0;
                                            else
                                                sum = double.Parse(r1[nfld].ToString());

                                            r1[nfld] = sum + drrow.RSUM;

                                            //добавляем колонку в суммирование
                                            if ((valscheme || hide_empty_col) && !sumColName.Contains(nfld))
                                                sumColName.Add(nfld);

                                            // The summed row is only marked deleted, so it stays
                                            // in Rows during this foreach; the AcceptChanges after
                                            // the loop removes it.
                                            drrow.Delete();
                                        }
                                    }
                                }
                            }
                        }
                        calc_cus.AcceptChanges();

                        // The first arrears column is filled only when nothing has been written to
                        // it yet. It uses the first row returned for the previous month, for
                        // example May when dt_rp is in June.
                        string name_ = GetColName(vo_FSS_Arr_P);
                        if (tab.Columns.Contains(name_) && r1[name_] == System.DBNull.Value)
                        {
                            DataTable dt1 = app.CalcArrearsFssPerson(r.CODE, dt_rp.AddMonths(-1));
                            if (dt1.Rows.Count > 0)
                            {
                                r1[name_] = dt1.Rows[0]["RSUM"];
                                if ((valscheme || hide_empty_col) && !sumColName.Contains(name_))
                                    sumColName.Add(name_);
                            }
                        }

                        // The second arrears column works the same way but asks for dt_rp itself.
                        name_ = GetColName(vo_FSS_Arr_C);
                        if (tab.Columns.Contains(name_) && r1[name_] == System.DBNull.Value)
                        {
                            DataTable dt1 = app.CalcArrearsFssPerson(r.CODE, dt_rp);
                            if (dt1.Rows.Count > 0)
                            {
                                r1[name_] = dt1.Rows[0]["RSUM"];
                                if ((valscheme || hide_empty_col) && !sumColName.Contains(name_))
                                    sumColName.Add(name_);
                            }
                        }

                        // A person excluded by the per-row filter is dropped here, after the
                        // arrears lookups.
                        if (!iscontinue)
                            continue;

                        // The row joins the result only after all stages pass; AcceptChanges
                        // leaves the table with no pending changes.
                        r1.Table.Rows.Add(r1);
                        r1.Table.AcceptChanges();
                    }
                    catch (Exception exc)
                    {
                        // Reports the failure for this person and continues with the next account.
                        MsgBox.Show(ResourceReestr.ErrorCalcPaperLoad + ":\n" + exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                p.CloseProgress();

                // Receives the collected sum column names, which stay empty unless autovo or
                // hide-empty is set.
                AfterDataToolView(grp, tab, sumColName);
            }
            catch (Exception exc)
            {
                // On failure the table is returned as built up to that point, possibly without
                // rows.
                MsgBox.Show(ResourceReestr.ErrorReestrLoad + ":\n" + exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return tab;
        }
        #endregion

        /// <summary>
        /// Base overload: adds the column, sets its caption and element mapping, and records flags
        /// as extended properties with value 1. allign is stored only when it is not 0, and
        /// addparam 1 adds formatdouble4. The other caption-based overloads end here with allign 0
        /// and addparam 0.
        /// </summary>
        public DataColumn AddColumn(DataTable tab, string name, Type type, string caption, object def_val, bool rd_only, bool invisible, bool summary, bool formatdouble2, HAlign allign, int addparam)
        {
            DataColumn col = tab.Columns.Add(name, type);
            col.Caption = caption;
            col.ColumnMapping = MappingType.Element;
            if (def_val != null) col.DefaultValue = def_val;
            if (rd_only) col.ExtendedProperties.Add("readonly", 1);
            if (invisible) col.ExtendedProperties.Add("invisible", 1);
            if (summary) col.ExtendedProperties.Add("summary", 1);
            if (formatdouble2) col.ExtendedProperties.Add("formatdouble2", 1);
            if (allign != 0) col.ExtendedProperties.Add("allign", allign);
            if (addparam == 1) col.ExtendedProperties.Add("formatdouble4", 1);
            return col;
        }

        public DataColumn AddColumn(DataTable tab, string name, Type type, string caption, object def_val, bool rd_only, bool invisible, bool summary, bool formatdouble2, HAlign allign)
        {
            return AddColumn(tab, name, type, caption, def_val, rd_only, invisible, summary, formatdouble2, allign, 0);
        }

        /// <summary>
        /// Plain column: no default value and no flags, reached through the chain of shorter
        /// overloads.
        /// </summary>
        public DataColumn AddColumn(DataTable tab, string name, Type type, string caption)
        {
            return AddColumn(tab, name, type, caption, null, false, false, false, false);
        }

        public DataColumn AddColumn(DataTable tab, string name, Type type, string caption, object def_val, bool rd_only, bool invisible, bool summary)
        {
            return AddColumn(tab, name, type, caption, def_val, rd_only, invisible, summary, false);
        }

        public DataColumn AddColumn(DataTable tab, string name, Type type, string caption, object def_val, bool rd_only, bool invisible, bool summary, bool formatdouble2)
        {
            return AddColumn(tab, name, type, caption, def_val, rd_only, invisible, summary, formatdouble2, 0);
        }

        /// <summary>
        /// Sets no column mapping. Any non-null def_val makes the default 0 whatever its value, and
        /// forecolor is always stored.
        /// </summary>
        public DataColumn AddColumn(DataTable tab, string name, Type type, string caption, object def_val, bool rd_only, bool invisible, bool summary, bool formatdouble2, HAlign allign, Color forecolor)
        {
            DataColumn col = tab.Columns.Add(name, type);
            col.Caption = caption;
            if (def_val != null) col.DefaultValue = 0;
            if (rd_only) col.ExtendedProperties.Add("readonly", 1);
            if (invisible) col.ExtendedProperties.Add("invisible", 1);
            if (summary) col.ExtendedProperties.Add("summary", 1);
            if (formatdouble2) col.ExtendedProperties.Add("formatdouble2", 1);
            if (allign != 0) col.ExtendedProperties.Add("allign", allign);
            col.ExtendedProperties.Add("forecolor", forecolor);
            return col;
        }

        /// <summary>
        /// Column marked read-only; the settings come from the field item.
        /// </summary>
        public DataColumn AddColumn(DataTable tab, string name, Type type, object def_val, FieldItem item, bool summary)
        {
            return AddColumn(tab, name, type, def_val, item, summary, true);
        }

        /// <summary>
        /// With no field item, the column is only hidden, with no caption or default. Otherwise any
        /// non-null def_val gives default 0, Col_type 2 gives two-decimal format, and spaces in
        /// ShortName become line breaks in the caption, so "Total sum" shows on two lines.
        /// </summary>
        public DataColumn AddColumn(DataTable tab, string name, Type type, object def_val, FieldItem item, bool summary, bool rd_only)
        {
            DataColumn col = tab.Columns.Add(name, type);

            if (rd_only) col.ExtendedProperties.Add("readonly", 1);

            if (item == null)
            {
                col.ExtendedProperties.Add("invisible", 1);
                return col;
            }
            if (def_val != null) col.DefaultValue = 0;
            if (!item.Col_show) col.ExtendedProperties.Add("invisible", 1);
            if (item.Col_width != 0) col.ExtendedProperties.Add("col_width", item.Col_width);
            if (item.Col_type == 2) col.ExtendedProperties.Add("formatdouble2", 1);
            if (summary) col.ExtendedProperties.Add("summary", 1);
            if (!string.IsNullOrEmpty(item.ShortName)) col.Caption = item.ShortName.Replace(' ', '\n');
            // Columns.Count already includes the new column, so with 5 columns a Col_group of 3 is
            // stored as ordinal while 0 or 5 is not.
            if (item.Col_group > 0 && item.Col_group < tab.Columns.Count) col.ExtendedProperties.Add("ordinal", (int)item.Col_group);
            // The alignment is stored only when it is non-zero and names a defined HAlign value.
            if (item.Col_allign != 0 && Enum.IsDefined(typeof(HAlign), (int)item.Col_allign)) col.ExtendedProperties.Add("allign", (HAlign)item.Col_allign);
            return col;
        }

        /// <summary>
        /// The type comes from the field item, so item must be non-null here. The column is always
        /// marked read-only; the other settings follow the same rules as the overload above.
        /// </summary>
        public DataColumn AddColumn(DataTable tab, string name, object def_val, FieldItem item, bool summary)
        {
            DataColumn col = tab.Columns.Add(name, item.GetFldType());

            col.ExtendedProperties.Add("readonly", 1);

            if (def_val != null) col.DefaultValue = 0;
            if (!item.Col_show) col.ExtendedProperties.Add("invisible", 1);
            if (item.Col_width != 0) col.ExtendedProperties.Add("col_width", item.Col_width);
            if (item.Col_type == 2) col.ExtendedProperties.Add("formatdouble2", 1);
            if (summary) col.ExtendedProperties.Add("summary", 1);
            if (!string.IsNullOrEmpty(item.ShortName)) col.Caption = item.ShortName.Replace(' ', '\n');
            if (item.Col_group > 0 && item.Col_group < tab.Columns.Count) col.ExtendedProperties.Add("ordinal", (int)item.Col_group);
            if (item.Col_allign != 0 && Enum.IsDefined(typeof(HAlign), (int)item.Col_allign)) col.ExtendedProperties.Add("allign", (HAlign)item.Col_allign);
            return col;
        }

        /// <summary>
        /// Field-item column without the summary marker, read-only through the overload it calls.
        /// </summary>
        public DataColumn AddColumn(DataTable tab, string name, Type type, object def_val, FieldItem item)
        {
            return AddColumn(tab, name, type, def_val, item, false);
        }

        public DataColumn AddColumn(DataTable tab, string name, Type type, string caption, object def_val, int maxlength)
        {
            DataColumn col = tab.Columns.Add(name, type);
            col.Caption = caption;
            if (def_val != null) col.DefaultValue = def_val;
            // A length limit applies only to string columns; 0 leaves MaxLength unchanged.
            if (maxlength != 0 && type == Type.GetType("System.String")) col.MaxLength = maxlength;
            return col;
        }

        /// <summary>
        /// Recalculates the statement for the given department, person and period, then writes the
        /// result into the matching row of zrpReestrStat.
        /// </summary>
        public void ReestrToRow(int iddep, long idpers, DateTime period)
        {
            DataTable calc = GetCalcReestr(iddep, idpers, period);
            foreach (DataRow row in zrpReestrStat.Rows)
            {
                // IDPERS is parsed as int; a DBNull value counts as 0, so with idpers 0 the first
                // row of the table matches.
                int code = row["IDPERS"] == System.DBNull.Value ? 0 : int.Parse(row["IDPERS"].ToString());
                if (idpers != 0 && code != idpers)
                    continue;

                // Each calculation row overwrites the whole target row in turn, so the last one's
                // values remain. Columns that calc lacks are set to DBNull. When calc is empty the
                // row is left unchanged.
                foreach (DataRow calcRow in calc.Rows)
                {
                    foreach (DataColumn col in zrpReestrStat.Columns)
                    {
                        if (calc.Columns.Contains(col.ColumnName))
                            row[col.ColumnName] = calcRow[col.ColumnName];
                        else
                            row[col.ColumnName] = System.DBNull.Value;
                    }
                }
                // Only the first matching row is updated before the method returns.
                return;
            }
        }

        /// <summary>
        /// Builds a read-only table named ZRPMIDDLEZPCOEFF with hidden key, person and hand
        /// columns. It then copies the person's records, fetched through IZrpInit.GetHB with an
        /// IDPERS filter, into it row by row.
        /// </summary>
        public DataTable GetCalcLeavesCoeff(long idpers)
        {
            DataTable dt = new DataTable();
            dt.TableName = "ZRPMIDDLEZPCOEFF";
            AddColumn(dt, "CODE", Type.GetType("System.Int64"), "Код", 0, true, true, false, false);
            AddColumn(dt, "IDPERS", Type.GetType("System.Int32"), "Код співробітника", 0, true, true, false, false);
            AddColumn(dt, "DT_BEG", Type.GetType("System.DateTime"), "Місяць підвищення зарплати", DateTime.Today, true, false, false, false);
            // addparam 1 gives the coefficient four-decimal formatting, right-aligned.
            AddColumn(dt, "RSUM", Type.GetType("System.Double"), "Коефіцієнт підвищення", 0, true, false, false, false, HAlign.Right, 1);
            AddColumn(dt, "HAND", Type.GetType("System.Int32"), "Ручний запис", 0, true, true, false, false);

            // The dictionary limits the loaded records to this person; the list names the columns
            // read below.
            DataTable tb = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IZrpInit)) as PayInterface.IZrpInit).GetHB("ZRPMIDDLEZPCOEFF", new List<string>() { "CODE", "IDPERS", "DT_BEG", "RSUM", "HAND" },
                new Dictionary<string, string>() { { "IDPERS", idpers.ToString() } });
            foreach (DataRow dr in tb.Rows)
            {
                DataRow ndr = dt.NewRow();
                ndr["CODE"] = dr["CODE"];
                ndr["IDPERS"] = dr["IDPERS"];
                ndr["DT_BEG"] = dr["DT_BEG"];
                ndr["RSUM"] = dr["RSUM"];
                ndr["HAND"] = dr["HAND"];
                ndr.Table.Rows.Add(ndr);
            }
            // The copied rows are accepted, so the returned table starts with no pending changes.
            tb.AcceptChanges();
            dt.AcceptChanges();
            return dt;            
        }	
	
        public int SaveNewLeavesCoeff(long idpers)
        {
            return 0;
        }
    }
}
