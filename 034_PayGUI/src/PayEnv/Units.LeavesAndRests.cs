/*
 * Builds display tables of one person's calculated leave records and balance totals for a pay
 * period, and checks whether a new absence-type accrual continues an earlier record. Each method
 * gets IPayEnvr for the current firm's VO list and method list and IPayReestr for stored
 * calculation rows from the environment provider, then folds those rows into a new DataTable whose
 * columns are declared through AddColumn. GetCalcLeaves and GetCalcRest catch errors, show them in
 * a message box and still return the table built so far. IsContinueVo asks the user through
 * dialogs and may write a group code onto the matched earlier records.
 */
using System;
using System.Data;

using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;
using PayInterface;
using PayInterface.Envr;
using Common.UI;
using System.Collections.Generic;
using static PayData.Calculate;
using System.Linq;
using Infragistics.Win;
using System.Windows.Forms;
using PayGUI.PayReestr;

namespace PayGUI.PayEnv
{
    public partial class Units
    {
        #region DataReader 

        /// <summary>
        /// Merges the person's leave rows for dt_rp into one display row per group. Rows sharing a
        /// non-zero ASSOCIATED value become one row that keeps the earliest DT_BEG and the latest
        /// DT_END and sums DAYS and RSUM. Rows with ASSOCIATED 0 or null each get their own row,
        /// and rows with a null DT_RP are dropped. Example: two rows with ASSOCIATED=7, DT_BEG
        /// 01.03 and 06.03, DAYS 5 and 3, RSUM 100 and 60 give one row with DT_BEG 01.03, DAYS 8
        /// and RSUM 160.
        /// </summary>
        public DataTable GetCalcLeaves(long idpers, DateTime dt_rp)
        {
            DateTime _dt = DateTime.MinValue;
            DataRow _rowparent = null;
            DataTable _tbl = new DataTable();
            // Collects VO codes whose calculation method belongs to any of the four leave kinds,
            // and passes them to GetCalcVo as the filter.
            List<int> _lstmethods = new List<int>();
            // The outer try covers service lookup and the data fetch, and reports through
            // ErrorReestrLoad. The inner try covers only the merge loop and reports through
            // ErrorCalcPaperLoad.
            try
            {
                IPayEnvr _payenv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                PayInterface.Envr.VoList _vo = _payenv.GetEnvr(Globals.CurrentFirm)._Vo;
                PayInterface.Envr.MethodList _mthds = _payenv.GetEnvr(Globals.CurrentFirm)._Methods;
                // Each call pairs a VO_NUM kind with the methods configured for that kind, and
                // returns the codes of the VO entries using those methods.
                _lstmethods.AddRange(_vo.GetVoByMethod(PayInterface.Envr.VO_NUM.PAPERLEAVES, _mthds.GetVOMethods(PayInterface.Envr.VO_NUM.PAPERLEAVES)));
                _lstmethods.AddRange(_vo.GetVoByMethod(PayInterface.Envr.VO_NUM.STUDYLEAVES, _mthds.GetVOMethods(PayInterface.Envr.VO_NUM.STUDYLEAVES)));
                _lstmethods.AddRange(_vo.GetVoByMethod(PayInterface.Envr.VO_NUM.NOTPAYLEAVES, _mthds.GetVOMethods(PayInterface.Envr.VO_NUM.NOTPAYLEAVES)));
                _lstmethods.AddRange(_vo.GetVoByMethod(PayInterface.Envr.VO_NUM.CHERNOBYLLEAVES, _mthds.GetVOMethods(PayInterface.Envr.VO_NUM.CHERNOBYLLEAVES)));

                IPayReestr _reest = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReestr)) as IPayReestr;
                DataTable _dtVo = _reest.GetCalcVo(idpers, dt_rp, _lstmethods);


                // Column order here is the column order of the returned table. The table gets its
                // columns even when no rows follow.
                AddColumn(_tbl, "NAME", Type.GetType("System.String"), "Вид відпустки", "", true, false, false, false);
                AddColumn(_tbl, "NUMMEDCERTIF", Type.GetType("System.String"), "Наказ", "", true, false, false, false);
                AddColumn(_tbl, "DT_RP", Type.GetType("System.DateTime"), "Період", DateTime.MinValue, true, true, false, false);
                AddColumn(_tbl, "CDVO", Type.GetType("System.Int32"), "ВО", 0, true, true, false, false);
                AddColumn(_tbl, "ASSOCIATED", Type.GetType("System.Int32"), "ГРУПА", 0, true, true, false, false);
                AddColumn(_tbl, "YEARNAME", Type.GetType("System.String"), "Період", "", true, false, false, false);
                AddColumn(_tbl, "DT_BEG", Type.GetType("System.DateTime"), "Дата початку", DateTime.MinValue, true, false, false, false);
                AddColumn(_tbl, "DT_END", Type.GetType("System.DateTime"), "Дата закінчення", DateTime.MinValue, true, false, false, false);
                AddColumn(_tbl, "DAYS", Type.GetType("System.Int32"), "Днів", 0, true, false, false, false, HAlign.Right);
                AddColumn(_tbl, "RSUM", Type.GetType("System.Double"), "Сума", 0, true, false, false, true, HAlign.Right);

                try
                {

                    // With no fetched rows the method returns the empty table with its columns
                    // defined.
                    if (_dtVo.Rows.Count > 0)
                    {
                        foreach (DataRow _dr in _dtVo.Rows)
                        {
                            if (_dr["DT_RP"] != DBNull.Value)
                            {
                                // A missing ASSOCIATED counts as 0, and ungrouped rows are
                                // listed apart instead of being folded into one row.
                                int _iassoc = (_dr["ASSOCIATED"] == DBNull.Value ? 0 : Convert.ToInt32(_dr["ASSOCIATED"]));

                                // Searches only rows already added to the output table, so the
                                // first fetched row of each group becomes the row that later
                                // members are merged into. The Select result is not used when
                                // _iassoc is 0.
                                DataRow[] rows = _tbl.Select("ASSOCIATED=" + _iassoc.ToString());
                                if (_iassoc == 0 || rows == null || rows.Length == 0)
                                {
                                    _rowparent = _tbl.NewRow();
                                    // YEARNAME holds the period text that Env's PeriodByDate
                                    // produces for DT_RP. The numeric DT_RP is stored alongside
                                    // it.
                                    _rowparent["YEARNAME"] = Env.Instance().Utils.PeriodByDate(Convert.ToDateTime(_dr["DT_RP"]));
                                    _rowparent["DT_RP"] = Convert.ToDateTime(_dr["DT_RP"]);
                                    // Every null source field is replaced by a typed default (0,
                                    // empty string or DateTime.MinValue). The merge branch can
                                    // then convert rows[0] values without DBNull checks.
                                    _rowparent["CDVO"] = _dr["CDVO"] == DBNull.Value ? 0 : Convert.ToInt32(_dr["CDVO"]);
                                    _rowparent["ASSOCIATED"] = _dr["ASSOCIATED"] == DBNull.Value ? 0 : Convert.ToInt32(_dr["ASSOCIATED"]);
                                    _rowparent["NAME"] = _dr["NAME"] == DBNull.Value ? "" : _dr["NAME"].ToString();
                                    _rowparent["NUMMEDCERTIF"] = _dr["NUMMEDCERTIF"] == DBNull.Value ? "" : _dr["NUMMEDCERTIF"].ToString();
                                    _rowparent["DT_BEG"] = _dr["DT_BEG"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(_dr["DT_BEG"]);
                                    _rowparent["DT_END"] = _dr["DT_END"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(_dr["DT_END"]);
                                    _rowparent["DAYS"] = _dr["DAYS"] == DBNull.Value ? 0 : Convert.ToInt32(_dr["DAYS"]);
                                    _rowparent["RSUM"] = _dr["RSUM"] == DBNull.Value ? 0 : Convert.ToDouble(_dr["RSUM"]);

                                    _rowparent.Table.Rows.Add(_rowparent);

                                    _dt = Convert.ToDateTime(_dr["DT_RP"]);
                                }
                                else
                                {
                                    // A null DT_BEG in a later row becomes DateTime.MinValue,
                                    // which is earlier than any stored date, so it replaces the
                                    // group's begin date. A null DT_END becomes MinValue and so
                                    // never replaces the stored end date.
                                    DateTime _dtbeg = (_dr["DT_BEG"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(_dr["DT_BEG"]));
                                    if (_dtbeg < Convert.ToDateTime(rows[0]["DT_BEG"]))
                                        rows[0]["DT_BEG"] = _dtbeg;

                                    DateTime _dtend = (_dr["DT_END"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(_dr["DT_END"]));
                                    if (_dtend > Convert.ToDateTime(rows[0]["DT_END"]))
                                        rows[0]["DT_END"] = _dtend;

                                    // DAYS and RSUM are accumulated into the first row of the
                                    // group. The group's NAME, NUMMEDCERTIF, CDVO and DT_RP stay
                                    // as taken from that first row.
                                    int _days = (rows[0]["DAYS"] == DBNull.Value ? 0 : Convert.ToInt32(rows[0]["DAYS"]));
                                    rows[0]["DAYS"] = (_days + (_dr["DAYS"] == DBNull.Value ? 0 : Convert.ToInt32(_dr["DAYS"])));
                                    double _valrsum = (rows[0]["RSUM"] == DBNull.Value ? 0 : Convert.ToDouble(rows[0]["RSUM"]));
                                    rows[0]["RSUM"] = _valrsum + (_dr["RSUM"] == DBNull.Value ? 0 : Convert.ToDouble(_dr["RSUM"]));
                                    // AcceptChanges on the table commits every pending row change,
                                    // not only this row's.
                                    rows[0].Table.AcceptChanges();
                                }
                            }
                        }

                        // Commits rows added since the last merge so the returned table holds no
                        // pending changes.
                        if (_rowparent != null)
                            _rowparent.Table.AcceptChanges();
                    }
                }
                catch (Exception e)
                {
                    // A failure here leaves the rows merged before it in the returned table.
                    MsgBox.Show(ResourceReestr.ErrorCalcPaperLoad + ":\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception e)
            {
                MsgBox.Show(ResourceReestr.ErrorReestrLoad + ":\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return _tbl;
        }
        /// <summary>
        /// Pivots the person's balance rows into one row per period and one Double column per VO
        /// code. Each cell sums RSUM over that code's rows in the period. A new period row starts
        /// only when DT_RP differs from the previous row's, so grouping depends on the fetched rows
        /// arriving ordered by period. Example: (Jan, code A, 100), (Jan, code A, 20), (Feb, code
        /// A, 30) give a Jan row with 120 and a Feb row with 30 in A's column.
        /// </summary>
        public DataTable GetCalcRest(long idpers, DateTime dt_rp)
        {
            int iCDVO = 0;
            string colname = "", headercaption = "";
            double doldvalue;
            DateTime dt = DateTime.MinValue;
            DataRow _rowparent = null;
            DataTable _tbl = new DataTable();
            try
            {
                // Only the VO list is needed here, to turn codes into VO items for the column
                // headers.
                VoList _vo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Vo;

                IPayReestr _reest = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReestr)) as IPayReestr;
                RESTDataTable _dtRest = _reest.GetCalcRest(Globals.CurrentFirm, 0, idpers, dt_rp);

                AddColumn(_tbl, "DT_RP", Type.GetType("System.DateTime"), "Період", DateTime.MinValue, true, true, false, false);
                AddColumn(_tbl, "YEAR", Type.GetType("System.Int32"), "Рік", 0, true, true, false, false);
                AddColumn(_tbl, "YEARNAME", Type.GetType("System.String"), "Період", 0, true, false, false, false);

                try
                {
                    if (_dtRest.Rows.Count > 0)
                    {
                        foreach (RESTRow _dr in _dtRest.Rows)
                        {
                            if (_dr[_dtRest.DT_RPColumn.ColumnName] != DBNull.Value)
                            {
                                // dt holds the period of the current output row. Rows with a null
                                // DT_RP are skipped before this test and do not break a run.
                                if (dt != _dr.DT_RP)
                                {
                                    _rowparent = _tbl.NewRow();
                                    _rowparent["DT_RP"] = _dr.DT_RP;
                                    _rowparent["YEAR"] = _dr.DT_RP.Year;
                                    _rowparent["YEARNAME"] = Env.Instance().Utils.PeriodByDate(_dr.DT_RP);
                                    _rowparent.Table.Rows.Add(_rowparent);
                                    dt = _dr.DT_RP;
                                }
                                // A null CDVO becomes 0 and is kept only if the VO list resolves
                                // code 0 to an item. Codes the list does not resolve are skipped
                                // entirely.
                                iCDVO = (_dr[_dtRest.CDVOColumn.ColumnName] == DBNull.Value ? 0 : _dr.CDVO);
                                PayInterface.Envr.VoItem _vorow = _vo.GetVo(iCDVO);
                                if (_vorow != null)
                                {
                                    // Each column is created on the first row that carries its
                                    // code, so column order follows the order in which codes first
                                    // appear. The header is a fixed caption for the listed VO
                                    // numbers and the VO's Charcode for any other number.
                                    colname = GetColName(iCDVO);
                                    if (!_tbl.Columns.Contains(colname))
                                    {
                                        switch (_vorow.Num)
                                        {
                                            // 1 | Вхідний залишок
                                            case 1:
                                                headercaption = "Вхідний \nзалишок";
                                                break;
                                            // 2 | Сальдо на кінець періоду
                                            case 2:
                                                headercaption = "Сальдо на \nкінець періоду";
                                                break;
                                            // 3 | Всього нараховано
                                            case 3:
                                                headercaption = "Всього \nнараховано";
                                                break;
                                            // 4 | Всього утримано
                                            case 4:
                                                headercaption = "Всього \nутримано";
                                                break;
                                            // 55 | Вихідний залишок
                                            case 55:
                                                headercaption = "Вихідний \nзалишок";
                                                break;
                                            // 56 | До сплати
                                            case 56:
                                                headercaption = "До сплати";
                                                break;
                                            // 401 | Утримано без виплати
                                            case 401:
                                                headercaption = "Утримано \nбез виплати";
                                                break;
                                            // 402 | Заробіток за місяць
                                            case 402:
                                                headercaption = "Заробіток \nза місяць";
                                                break;
                                            default:
                                                headercaption = _vorow.Charcode;
                                                break;
                                        }
                                        AddColumn(_tbl, colname, Type.GetType("System.Double"), headercaption, 0, true, false, true, true, HAlign.Right);

                                    }
                                    // A period row created before this column existed, or one with
                                    // no value yet for this code, starts the sum at 0. Otherwise
                                    // the stored value is parsed back from its string form.
                                    if (_rowparent[colname] == DBNull.Value || string.IsNullOrEmpty(_rowparent[colname].ToString()))
                                    {
                                        doldvalue = 0;
                                    }
                                    else
                                    {
                                        doldvalue = double.Parse(_rowparent[colname].ToString());
                                    }
                                    // Adds this row's RSUM into the cell of the current period
                                    // row.
                                    _rowparent[colname] = doldvalue + _dr.RSUM;

                                }
                            }
                        }

                        // Commits all rows and column values added above in one step.
                        if (_rowparent != null)
                            _rowparent.Table.AcceptChanges();
                    }
                }
                catch (Exception e)
                {
                    // On a failure inside the loop, the rows and columns built so far are still
                    // returned.
                    MsgBox.Show(ResourceReestr.ErrorCalcPaperLoad + ":\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception e)
            {
                MsgBox.Show(ResourceReestr.ErrorReestrLoad + ":\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return _tbl;
        }
        /// <summary>
        /// Returns a one-row table for dt_rp holding six balance figures: incoming rest, outgoing
        /// rest, total charged, total deducted, saldo and to-pay. Each starts at 0 and receives the
        /// RSUM of each fetched row whose code appears in that figure's VO list. Lists are tested
        /// in that order and the first match wins, so a code found in several lists counts only
        /// once. Codes in no list are ignored. This method has no try/catch, so fetch or lookup
        /// errors reach the caller.
        /// </summary>
        public REST_ALLDataTable GetPersonRest(long idpers, DateTime dt_rp)
        {
            int iCDVO = 0;
            double dcolvalue;
            REST_ALLDataTable _dt = new REST_ALLDataTable();
            REST_ALLRow _newrow = _dt.NewRow() as REST_ALLRow;
            _newrow[_dt.DT_RPColumn.ColumnName] = dt_rp;
            _newrow[_dt.REST_INColumn.ColumnName] = 0;
            _newrow[_dt.REST_OUTColumn.ColumnName] = 0;
            _newrow[_dt.ALL_CHARGEColumn.ColumnName] = 0;
            _newrow[_dt.ALL_DEDUCATEColumn.ColumnName] = 0;
            _newrow[_dt.SALDOColumn.ColumnName] = 0;
            _newrow[_dt.TO_PAYColumn.ColumnName] = 0;
            _newrow.Table.Rows.Add(_newrow);
            // Commits the zero-filled row so it stays the table's single row while the loop below
            // updates it in place.
            _newrow.Table.AcceptChanges();

            IPayReestr _reest = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReestr)) as IPayReestr;
            RESTDataTable _dtRest = _reest.GetCalcRest(Globals.CurrentFirm, 0, idpers, dt_rp);

            IPayEnvr _payenv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            PayInterface.Envr.VoList _vo = _payenv.GetEnvr(Globals.CurrentFirm)._Vo;
            PayInterface.Envr.MethodList _mthds = _payenv.GetEnvr(Globals.CurrentFirm)._Methods;
            List<int> _icdvoCHARGE = new List<int>();
            List<int> _icdvoIN = _vo.GetVoByMethod(PayInterface.Envr.VO_NUM.STARTSALDO, _mthds.GetVOMethods(PayInterface.Envr.VO_NUM.STARTSALDO));
            List<int> _icdvoOUT = _vo.GetVoByMethod(PayInterface.Envr.VO_NUM.ENDSALDO, _mthds.GetVOMethods(PayInterface.Envr.VO_NUM.ENDSALDO));
            List<int> _icdvoALLCHARGE = _vo.GetVoByMethod(PayInterface.Envr.VO_NUM.ALLCHARGE, _mthds.GetVOMethods(PayInterface.Envr.VO_NUM.ALLCHARGE));
            // Only the first code configured for ALLCHARGE feeds ALL_CHARGE. Rows with other
            // ALLCHARGE codes match no list and are ignored.
            if (_icdvoALLCHARGE.Any())
            {
                _icdvoCHARGE.Add(_icdvoALLCHARGE[0]);
            }
            List<int> _icdvoDEDUCATE = _vo.GetVoByMethod(PayInterface.Envr.VO_NUM.ALLDEDUCATE, _mthds.GetVOMethods(PayInterface.Envr.VO_NUM.ALLDEDUCATE));
            List<int> _icdvoSALDO = _vo.GetVoByMethod(PayInterface.Envr.VO_NUM.CALC, _mthds.GetVOMethods(PayInterface.Envr.VO_NUM.CALC));
            List<int> _icdvoTOPAY = _vo.GetVoByMethod(PayInterface.Envr.VO_NUM.PAY, _mthds.GetVOMethods(PayInterface.Envr.VO_NUM.PAY));
            foreach (RESTRow _dr in _dtRest.Rows)
            {
                dcolvalue = (_dr[_dtRest.RSUMColumn.ColumnName] == DBNull.Value ? 0 : _dr.RSUM);
                // Rows with a null or zero RSUM leave every figure unchanged, so their code is not
                // looked up.
                if (dcolvalue != 0)
                {
                    iCDVO = (_dr[_dtRest.CDVOColumn.ColumnName] == DBNull.Value ? 0 : _dr.CDVO);
                    if (_icdvoIN.Contains(iCDVO))
                    {
                        _newrow[_dt.REST_INColumn.ColumnName] = _newrow.REST_IN + dcolvalue;
                    }
                    else if (_icdvoOUT.Contains(iCDVO))
                    {
                        _newrow[_dt.REST_OUTColumn.ColumnName] = _newrow.REST_OUT + dcolvalue;
                    }
                    else if (_icdvoCHARGE.Contains(iCDVO))
                    {
                        _newrow[_dt.ALL_CHARGEColumn.ColumnName] = _newrow.ALL_CHARGE + dcolvalue;
                    }
                    else if (_icdvoDEDUCATE.Contains(iCDVO))
                    {
                        _newrow[_dt.ALL_DEDUCATEColumn.ColumnName] = _newrow.ALL_DEDUCATE + dcolvalue;
                    }

                    else if (_icdvoSALDO.Contains(iCDVO))
                    {
                        _newrow[_dt.SALDOColumn.ColumnName] = _newrow.SALDO + dcolvalue;
                    }
                    else if (_icdvoTOPAY.Contains(iCDVO))
                    {
                        _newrow[_dt.TO_PAYColumn.ColumnName] = _newrow.TO_PAY + dcolvalue;
                    }
                }
            }
            // Commits the accumulated figures before the table is returned.
            _dt.AcceptChanges();

            return _dt;
        }


        #endregion

        /// <summary>
        /// Returns the environment item for Globals.CurrentFirm, which holds the same VO and method
        /// lists the other methods read.
        /// </summary>
        public EnvrObjItem GetEnvr()
        {
            IPayEnvr _payenv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            return _payenv.GetEnvr(Globals.CurrentFirm);
        }
        /// <summary>
        /// Returns the group code that links the accrual with code cdvo to an earlier record for
        /// the person ending the day before period_in, or 0 when none is linked. cdvo must belong
        /// to one of the listed absence kinds. The method then gathers related VO codes, fetches
        /// matching records and asks the user whether the current item continues the found one.
        /// When the user agrees and the record has no group yet, it creates a new group code and
        /// stores it on that record or its associated records.
        /// </summary>
        public long IsContinueVo(long person, int cdvo, DateTime period_in)
        {
            long lret = 0;
            // DateTime.MinValue is rejected here also because AddDays(-1) on it would throw
            // ArgumentOutOfRangeException.
            if (period_in == DateTime.MinValue)
                return lret;

            DateTime db = period_in.AddDays(-1);
            EnvrObjItem env = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm);
            VO_NUM vo_num = VO_NUM.SICKLIST;
            bool findvo = false;
            // The kinds are tested in this order and the first whose codes contain cdvo decides
            // vo_num, which later selects the message. Codes of no listed kind return 0.
            foreach (VO_NUM num_to_check in new List<VO_NUM>
                {
                    VO_NUM.SICKLIST, 
                    VO_NUM.PAPERLEAVES, 
                    VO_NUM.PREGNANCYSICKLIST,
                    VO_NUM.STUDYLEAVES,
                    VO_NUM.BUSINESSTRIP, 
                    VO_NUM.AFTERBIRTHLEAVES,
                    VO_NUM.NOTPAYLEAVES, 
                    VO_NUM.CHERNOBYLLEAVES,
                    VO_NUM.MEDICALREF, 
                    VO_NUM.AFTERBIRTHNOTPAYLEAVES
                })
            {
                if (env._Vo.GetVoByMethod(num_to_check, env._Methods.GetVOMethods(num_to_check)).Contains(cdvo))
                {
                    vo_num = num_to_check;
                    findvo = true;
                    break;
                }
            }
            if (!findvo)
                return lret;

            string msg = string.Empty;

            // Each of these parameter numbers on cdvo is read as a VO number and resolved with
            // GetVoByNum. Each resolved code, plus the codes GetGroupedVoCd returns for it, is
            // added to lstVo once. Parameters that resolve to no VO item are skipped.
            int[] voMethodParamsCheckGroup = new int[] { 301, 302, 303, 304, 305 };
            List<int> lstVo = new List<int>();
            foreach (int voMethodParam in voMethodParamsCheckGroup)
            {
                int vo = env._Vo.GetParamAsInt(cdvo, (short)voMethodParam);
                VoItem voItem = env._Vo.GetVoByNum(vo);

                if (voItem != null && !lstVo.Contains(voItem.Code))
                {

                    lstVo.Add(voItem.Code);

                    // Если дополнительные параметры есть - то собираем их в список ВО
                    foreach (long _vo in GetGroupedVoCd(voItem.Code).Where(cd => !lstVo.Contains((int)cd)))
                        lstVo.Add((int)_vo);
                }
            }

            // добавляем в список vo
            if (!lstVo.Contains(cdvo))
            {
                lstVo.Add(cdvo);

                // Если дополнительные параметры есть - то собираем их в список ВО
                foreach (long _vo in GetGroupedVoCd(cdvo).Where(cd => !lstVo.Contains((int)cd)))
                    lstVo.Add((int)_vo);
            }

            // Fetches the person's records with any code in lstVo that end on db, the day before
            // period_in.
            DataTable dtr = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).GetRecVoOnEndDate(person, lstVo, db);
            // Every branch of this loop body ends with break, so only the first returned row is
            // shown or acted on. With no rows the method returns 0.
            foreach (DataRow r in dtr.Rows)
            {
                DateTime _beg = r["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(r["DT_BEG"].ToString());
                DateTime end = r["DT_END"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(r["DT_END"].ToString());
                bool ismsg = false;
                double rsum;
                switch (vo_num)
                {
                    case VO_NUM.SICKLIST:
                        // For sick lists the follow-on dates DT_BEGNEXT and DT_ENDNEXT replace
                        // DT_BEG and DT_END when present, and RSUM1 is shown in the question. Null
                        // RSUM1 shows as 0.
                        _beg = r["DT_BEGNEXT"] == DBNull.Value ? _beg : DateTime.Parse(r["DT_BEGNEXT"].ToString());
                        end = r["DT_ENDNEXT"] == DBNull.Value ? end : DateTime.Parse(r["DT_ENDNEXT"].ToString());
                        rsum = r["RSUM1"] == DBNull.Value ? 0 : double.Parse(r["RSUM1"].ToString());
                        msg = string.Format(
                            "Знайдено лікарняний, нарахований з {0} по {1}.\nЯкщо поточний  лікарняний є його продовженням, то період\nзбору заробітку попереднього лікарняного буде використано\nдля розрахунку поточного ({2}).\n\nПоточний лікарняний є продовженням знайденого?", _beg.ToShortDateString(), end.ToShortDateString(), rsum);
                        break;
                    case VO_NUM.PAPERLEAVES:
                        msg = "Знайдено відпустку, нараховану з " + _beg.ToShortDateString() + " по " + end.ToShortDateString() + ".\nЯкщо поточна відпустка є її продовженням, то період збору\nзаробітку попередньої відпустки буде використано\nдля розрахунку поточної.\n\nПоточна відпустка є продовженням знайденої?";
                        break;
                    case VO_NUM.PREGNANCYSICKLIST:
                        msg = "Знайдено лікарняний, нарахований з " + _beg.ToShortDateString() + " по " + end.ToShortDateString() + ".\nЯкщо поточний  лікарняний є його продовженням, то період\nзбору заробітку попереднього лікарняного буде використано\nдля розрахунку поточного.\n\nПоточний лікарняний по вагітності є продовженням знайденого?";
                        break;
                    case VO_NUM.STUDYLEAVES:
                        msg = "Знайдено учбову відпустку, нараховану з " + _beg.ToShortDateString() + " по " + end.ToShortDateString() + ".\nЯкщо поточна учбова відпустка є її продовженням, то період\nзбору заробітку попередньої відпустки буде використано\nдля розрахунку поточної.\n\nПоточна учбова відпустка є продовженням знайденої?";
                        break;
                    case VO_NUM.BUSINESSTRIP:
                        msg = "Знайдено відрядження, нараховане з " + _beg.ToShortDateString() + " по " + end.ToShortDateString() + ".\nЯкщо поточне відрядження є його продовженням, то період\nзбору заробітку попереднього відрядження буде використано\nдля розрахунку поточного.\n\nПоточне відрядження є продовженням знайденого?";
                        break;
                    case VO_NUM.AFTERBIRTHLEAVES:
                        msg = "Знайдено оплачувану післяпологову відпустку,\nнараховану з " + _beg.ToShortDateString() + " по " + end.ToShortDateString() + ".\nЯкщо поточна відпустка є її продовженням, то період\nзбору заробітку попередньої відпустки буде використано\nдля розрахунку поточної.\n\nПоточна відпустка є продовженням знайденого?";
                        break;
                    case VO_NUM.NOTPAYLEAVES:
                        msg = "Знайдено відпустку без збереження заробітної плати, \nнараховану з " + _beg.ToShortDateString() + " по " + end.ToShortDateString() + ".\nЯкщо поточна відпустка є її продовженням, то період\nзбору заробітку попередньої відпустки буде використано\nдля розрахунку поточної.\n\nПоточна відпустка є продовженням знайденого?";
                        break;
                    case VO_NUM.CHERNOBYLLEAVES:
                        msg = "Знайдено Чорнобильську відпустку, нараховану з " + _beg.ToShortDateString() + " по " + end.ToShortDateString() + ".\nЯкщо поточна відпустка є її продовженням, то період\nзбору заробітку попередньої відпустки буде використано\nдля розрахунку поточної.\n\nПоточна відпустка є продовженням знайденого?";
                        break;
                    case VO_NUM.MEDICALREF:
                        // Medical certificates and unpaid post-birth leave only inform the user.
                        // Through the ismsg branch below they never link a group, so the method
                        // returns 0.
                        msg = "Знайдено лікарняну довідку, нараховану з " + _beg.ToShortDateString() + " по " + end.ToShortDateString() + ".\n";
                        ismsg = true;
                        break;
                    case VO_NUM.AFTERBIRTHNOTPAYLEAVES:
                        msg = "Знайдено неоплачувану післяпологову відпустку,\nнараховану з " + _beg.ToShortDateString() + " по " + end.ToShortDateString() + ".\n";
                        ismsg = true;
                        break;
                }
                if (ismsg)
                {
                    MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }
                // Answering No returns 0. Answering Yes returns the record's existing CODEGROUP
                // when it is non-zero.
                if (MsgBox.Show(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    lret = r["CODEGROUP"] == DBNull.Value ? 0 : long.Parse(r["CODEGROUP"].ToString());

                    // An ungrouped record gets a fresh code from GetGroupCDNext. When the record's
                    // CODE is null or 0, that fresh code is returned without being stored
                    // anywhere.
                    if (lret == 0)
                    {
                        IPayCalculate _calc = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;
                        lret = _calc.GetGroupCDNext(Globals.CurrentFirm);
                        long cdcurr = r["CODE"] == DBNull.Value ? 0 : long.Parse(r["CODE"].ToString());
                        if (cdcurr == 0)
                            break;

                        // A record with no ASSOCIATED value gets the group code on itself.
                        // Otherwise each associated entry whose Value is one of the lstVo codes
                        // gets the code through its Key.
                        long asscurr = r["ASSOCIATED"] == DBNull.Value ? 0 : long.Parse(r["ASSOCIATED"].ToString());
                        if (asscurr == 0)
                            _calc.SetGroupCD(cdcurr, lret);
                        else
                        {
                            foreach (var item in _calc.GetAssociated(Globals.CurrentFirm, asscurr, DateTime.MinValue).Where(item => lstVo.Contains((int)item.Value)))
                            {
                                _calc.SetGroupCD(item.Key, lret);
                            }
                        }
                    }
                    break;
                }
                else
                    break;
            }
            return lret;
        }
    }
}
