using System;
using System.Collections.Generic;
using PayInterface;
using PayInterface.Envr;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using System.Reflection;

namespace PayPublishedObjects.Envr
{
    public class EnvrService
    {
        public OrgParams LoadParams(long firm)
        {
            OrgParams _param = new OrgParams();

            IZrpInit zpp = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
            PayData.Params.ZRPPARAMSDataTable paramTable = zpp.GetParams(firm);
            if (paramTable == null)
                return null;
            if (paramTable.Rows.Count == 0)
                return null;
            _param.GetParams(paramTable);
            return _param;
        }
        public OrgParams GetParams(long firm, bool isclone, bool reload)
        {
            OrgParams _param = EnvrManager.Instance().GetEnvr(firm)._Params;
            // The cached parameters are reloaded when they are missing, not yet initialised, or a
            // reload is requested. The result of LoadParams may be null, and that null is cached
            // as well.
            if (_param==null || (_param !=null && !_param.ParamInit) || reload)
            {
                _param = LoadParams(firm);
                EnvrObjItem orgns = EnvrManager.Instance().GetEnvr(firm);
                if (orgns != null)
                {
                    orgns._Params = _param;
                }                                                 
            }
            // Callers that want to edit receive a copy, so the shared cached instance is not
            // changed until SaveOrgParams runs.
            if (isclone) _param = CloneOrgParams(_param);
            return _param;
        }
        public OrgParams GetParams(long firm)
        {
            return GetParams(firm, false, false);
        }
        public OrgParams CloneOrgParams(OrgParams prm)
        {
            return new OrgParams()
            {
                CalcPeriod = prm.CalcPeriod,
                StartExp = prm.StartExp,
                PeriodPayment = prm.PeriodPayment,
                ExtSumReports = prm.ExtSumReports,
                RoundWorker = prm.RoundWorker,
                RoundDiscard = prm.RoundDiscard,
                Profil = prm.Profil,
                NotShortName = prm.NotShortName,
                PeriodEnterVo = prm.PeriodEnterVo,
                RecalcBoard = prm.RecalcBoard,
                PeriodAvans = prm.PeriodAvans,
                PercentAvans = prm.PercentAvans
            };
        }
        public void SaveOrgParams(long firm, OrgParams param_in)
        {              
            string newValStr;
            IZrpInit zpp = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
            // The database copy is the baseline for comparison, so only fields that really differ
            // from the stored values are written. The cached copy is updated in the same step so
            // that it stays in sync.
            OrgParams db = LoadParams(firm);
            OrgParams param = EnvrManager.Instance().GetEnvr(firm)._Params;
            if (param == null || (param != null && !param.ParamInit))
            {
                param = db;                
            }
            if (db.CalcPeriod != param_in.CalcPeriod)
            {
                newValStr = param_in.GetParamValue(PARAM_NDX.CALC_PERIOD, false);
                // An empty formatted value is never written. Both the database and the cache keep
                // their old value, and the change is silently dropped.
                if (!string.IsNullOrEmpty(newValStr))
                {
                    zpp.SetParam(firm, OrgParams.GetNameByCode(PARAM_NDX.CALC_PERIOD), newValStr);
                    db.CalcPeriod = param_in.CalcPeriod;
                    param.CalcPeriod = param_in.CalcPeriod;
                }
            }
            if (db.StartExp != param_in.StartExp)
            {
                newValStr = param_in.GetParamValue(PARAM_NDX.START_EXP, false);
                if (!string.IsNullOrEmpty(newValStr))
                {
                    zpp.SetParam(firm, OrgParams.GetNameByCode(PARAM_NDX.START_EXP), newValStr);
                    db.StartExp = param_in.StartExp;
                    param.StartExp = param_in.StartExp;
                }
            }
            if (db.PeriodPayment != param_in.PeriodPayment)
            {
                newValStr = param_in.GetParamValue(PARAM_NDX.PAYMENT_PERIOD, true);
                if (!string.IsNullOrEmpty(newValStr))
                {
                    zpp.SetParam(firm, OrgParams.GetNameByCode(PARAM_NDX.PAYMENT_PERIOD), newValStr);
                    db.PeriodPayment = param_in.PeriodPayment;
                    param.PeriodPayment = param_in.PeriodPayment;
                }
            }
            if (db.ExtSumReports != param_in.ExtSumReports)
            {
                newValStr = param_in.GetParamValue(PARAM_NDX.SUMREPORTSTRING, true);
                if (!string.IsNullOrEmpty(newValStr))
                {
                    zpp.SetParam(firm, OrgParams.GetNameByCode(PARAM_NDX.SUMREPORTSTRING), newValStr);
                    db.ExtSumReports = param_in.ExtSumReports;
                    param.ExtSumReports = param_in.ExtSumReports;
                }
            }            
            if (db.RoundWorker != param_in.RoundWorker)
            {
                newValStr = param_in.GetParamValue(PARAM_NDX.WORKERROUND, true);
                if (!string.IsNullOrEmpty(newValStr))
                {
                    zpp.SetParam(firm, OrgParams.GetNameByCode(PARAM_NDX.WORKERROUND), newValStr);
                    db.RoundWorker = param_in.RoundWorker;
                    param.RoundWorker = param_in.RoundWorker;
                }
            }
            if (db.RoundDiscard != param_in.RoundDiscard)
            {
                newValStr = param_in.GetParamValue(PARAM_NDX.CUT_OFF_ROUND, true);
                if (!string.IsNullOrEmpty(newValStr))
                {
                    zpp.SetParam(firm, OrgParams.GetNameByCode(PARAM_NDX.CUT_OFF_ROUND), newValStr);
                    db.RoundDiscard = param_in.RoundDiscard;
                    param.RoundDiscard = param_in.RoundDiscard;
                }
            }
            if (db.Profil != param_in.Profil)
            {
                newValStr = param_in.GetParamValue(PARAM_NDX.PROFILE, true);
                if (!string.IsNullOrEmpty(newValStr))
                {
                    zpp.SetParam(firm, OrgParams.GetNameByCode(PARAM_NDX.PROFILE), newValStr);
                    db.Profil = param_in.Profil;
                    param.Profil = param_in.Profil;
                }
            }            
            if (db.NotShortName != param_in.NotShortName)
            {
                newValStr = param_in.GetParamValue(PARAM_NDX.FIRMACHAR, true);
                if (!string.IsNullOrEmpty(newValStr))
                {
                    zpp.SetParam(firm, OrgParams.GetNameByCode(PARAM_NDX.FIRMACHAR), newValStr);
                    db.NotShortName = param_in.NotShortName;
                    param.NotShortName = param_in.NotShortName;
                }
            }
            if (db.PeriodEnterVo != param_in.PeriodEnterVo)
            {
                newValStr = param_in.GetParamValue(PARAM_NDX.LIMIT_INPUT, true);
                if (!string.IsNullOrEmpty(newValStr))
                {
                    zpp.SetParam(firm, OrgParams.GetNameByCode(PARAM_NDX.LIMIT_INPUT), newValStr);
                    db.PeriodEnterVo = param_in.PeriodEnterVo;
                    param.PeriodEnterVo = param_in.PeriodEnterVo;
                }
            }
            if (db.PeriodAvans != param_in.PeriodAvans)
            {
                newValStr = param_in.GetParamValue(PARAM_NDX.AVANS_DAY, true);
                if (!string.IsNullOrEmpty(newValStr))
                {
                    zpp.SetParam(firm, OrgParams.GetNameByCode(PARAM_NDX.AVANS_DAY), newValStr);
                    db.PeriodAvans = param_in.PeriodAvans;
                    param.PeriodAvans = param_in.PeriodAvans;
                }
            }
            if (db.PercentAvans != param_in.PercentAvans)
            {
                newValStr = param_in.GetParamValue(PARAM_NDX.AVANS_PERCENT, true);
                if (!string.IsNullOrEmpty(newValStr))
                {
                    zpp.SetParam(firm, OrgParams.GetNameByCode(PARAM_NDX.AVANS_PERCENT), newValStr);
                    db.PercentAvans = param_in.PercentAvans;
                    param.PercentAvans = param_in.PercentAvans;
                }
            }
            if (db.RecalcBoard != param_in.RecalcBoard)
            {
                newValStr = param_in.GetParamValue(PARAM_NDX.IS_RECALC_BOARD, true);
                if (!string.IsNullOrEmpty(newValStr))
                {
                    zpp.SetParam(firm, OrgParams.GetNameByCode(PARAM_NDX.IS_RECALC_BOARD), newValStr);
                    db.RecalcBoard = param_in.RecalcBoard;
                    param.RecalcBoard = param_in.RecalcBoard;
                }
            }
        }
        public MethodList LoadMethods(long firm)
        {
            IPayMethods mt = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayMethods)) as IPayMethods;
            PayData.Methods.METHODSDataTable tb = mt.GetMethods(firm);
            MethodList methodList = new MethodList();
            foreach (PayData.Methods.METHODSRow row in tb.Rows)
            {
                methodList.AddItem(row);
            }
            return methodList;
        }
        public MethodList CloneMethods(MethodList mt)
        {
            MethodList methodList = new MethodList();
            foreach (KeyValuePair<int, MethodItem> item in mt.ZrpMethods)
            {
                methodList.AddItem(item.Value);
            }
            return methodList;
        }
        public MethodList SaveMethods(long firm, MethodList method_in)
        {
            MethodItem method = null; 
            MethodList methodList = null;
            IPayMethods mt = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayMethods)) as IPayMethods;
            try
            {                
                methodList = EnvrManager.Instance().GetEnvr(firm)._Methods;
                foreach (KeyValuePair<int, MethodItem> item in method_in.ZrpMethods)
                {
                    // Ischange codes: 0 means unchanged, 1 new, 2 changed, 3 deleted.
                    if (item.Value.Ischange != 0)
                    {
                        method = methodList.GetItem(item.Value.Num, item.Value.Cm_type);                        
                        switch (item.Value.Ischange)
                        {
                            // A "new" method that already exists with the same Num and Cm_type is
                            // turned into an update instead of a duplicate insert.
                            case 1://нова
                                if (method == null)
                                {
                                    int id = mt.AddMethod(firm, item.Value.Name, item.Value.Cm_sys, item.Value.Cm_type, item.Value.Prg, item.Value.Explan, item.Value.Postprg);
                                    if (id != -1)
                                    {
                                        item.Value.Code = id;
                                        // A newly added method takes its database id both as Code
                                        // and as Cm_sys.
                                        item.Value.Cm_sys = id;
                                        item.Value.Ischange = 0;
                                        methodList.AddItem(item.Value);
                                    }
                                }
                                else
                                {
                                    mt.UpdMethod(method.Code, item.Value.Name, item.Value.Cm_sys, item.Value.Cm_type, item.Value.Prg, item.Value.Explan, item.Value.Postprg);
                                    method.Name = item.Value.Name;
                                    method.Cm_sys = item.Value.Cm_sys;
                                    method.Cm_type = item.Value.Cm_type;
                                    method.Prg = item.Value.Prg;
                                    method.Explan = item.Value.Explan;
                                    method.Postprg = item.Value.Postprg;                                    
                                }
                                break;
                            case 2://змінена
                                if (method != null)
                                {
                                    // Only the stored program gets an edit stamp line in front of
                                    // it. The cached Prg keeps the unstamped text until the reload
                                    // below.
                                    string comment = $"'М-{item.Value.Num.ToString()} Останнє редагування: {System.DateTime.Now.ToString()}\r\n";
                                    mt.UpdMethod(method.Code, item.Value.Name, item.Value.Cm_sys, item.Value.Cm_type, comment + item.Value.Prg, item.Value.Explan, item.Value.Postprg);

                                    method.Name = item.Value.Name;
                                    method.Cm_sys = item.Value.Cm_sys;
                                    method.Cm_type = item.Value.Cm_type;
                                    method.Prg = item.Value.Prg;
                                    method.Explan = item.Value.Explan;
                                    method.Postprg = item.Value.Postprg;                                    
                                }
                                break;
                            case 3://видалена
                                if (method != null)
                                {
                                    mt.DelMethod(method.Code);
                                    methodList.ZrpMethods.Remove(method.Code);
                                }
                                break;
                        }
                        // The list is cloned after every changed item, so methodList stops being
                        // the cached instance after the first change. Later cache edits land on
                        // the clone.
                        methodList = CloneMethods(methodList);       
                    }
                }
            }
            catch
            {

            }
            // Whatever happened above, including errors that were swallowed, the result is always
            // reloaded from the database.
            methodList = EnvrManager.Instance()._EnvrService.LoadMethods(firm);
            return methodList;
        }
        public PostingList LoadPostings(long firm)
        {
            PostingList postingList = new PostingList();

            IPayPosting mt = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayPosting)) as IPayPosting;
            postingList.TabVoPostings = mt.GetPostings(firm, false);
            postingList.TabFundPostings = mt.GetPostings(firm, true);
            DataTable tb = mt.GetPostings(firm);
            foreach (PayData.Posting.ZRPHBPOSTINGRow row in tb.Rows)
            {
                postingList.AddItem(row);
            }
            return postingList;
        }
        public PostingList ClonePostings(PostingList pst)
        {
            PostingList postingList = new PostingList();
            foreach (KeyValuePair<int, PostingItem> item in pst.TabPosting)
            {
                postingList.AddItem(item.Value);
            }
            foreach (PayData.Posting.POSTINGRow row in pst.TabVoPostings)
            {
                postingList.AddPostingRec(postingList.TabVoPostings, row.CODE, row.CDPOSTING, row.ISCHANGE);
            }
            foreach (PayData.Posting.POSTINGRow row in pst.TabFundPostings)
            {
                postingList.AddPostingRec(postingList.TabFundPostings, row.CODE, row.CDPOSTING, row.ISCHANGE);
            }
            return postingList;
        }
        public PostingList SavePostings(long firm, PostingList posting_in)
        {
            // Payment-type postings (false) are saved first, then fund postings (true).
            bool[] arrTab = { false, true };
            for (int i = 0; i < arrTab.Length; i++)
            {
                SavePosting(firm, posting_in, arrTab[i]);
            }
            return ClonePostings(EnvrManager.Instance().GetEnvr(firm)._Postings);
        }
        public void SavePosting(long firm, PostingList posting_in, bool flag)
        {
            if (flag)
            {
                // A table is skipped entirely unless its own change flag is set, and the flag is
                // cleared again after a pass.
                if (!posting_in.IsChangeFundPosting)
                {
                    return;
                }
            }
            else
            {
                if (!posting_in.IsChangeVoPosting)
                {
                    return;
                }
            }

            PostingList postingList = null;
            IPayPosting ps = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayPosting)) as IPayPosting;
            try
            {
                postingList = EnvrManager.Instance().GetEnvr(firm)._Postings;
                PayData.Posting.POSTINGDataTable tab = flag ? postingList.TabFundPostings : postingList.TabVoPostings;

                foreach (PayData.Posting.POSTINGRow row in flag ? posting_in.TabFundPostings : posting_in.TabVoPostings)
                {
                    if (row.ISCHANGE != 0)
                    {
                        PayData.Posting.POSTINGRow post = postingList.GetPosting(row.CODE, row.CDPOSTING, flag);
                        switch (row.ISCHANGE)
                        {
                            case 1://нова
                                if (post == null)
                                {
                                    ps.AddPosting(firm, row.CODE, row.CDPOSTING, flag);
                                    postingList.AddPostingRec(tab, row.CODE, row.CDPOSTING, 0);
                                }
                                break;
                            case 3://видалена
                                if (post != null)
                                {
                                    ps.DelPosting(firm, row.CODE, row.CDPOSTING, flag);
                                    // The row is removed from the cached table without leaving a
                                    // pending deletion.
                                    post.Delete();
                                    post.AcceptChanges();
                                }
                                break;
                        }
                    }
                }
                if (flag)
                {
                    posting_in.IsChangeFundPosting = postingList.IsChangeFundPosting = false;
                }
                else
                {
                    posting_in.IsChangeVoPosting = postingList.IsChangeVoPosting = false;
                }
            }
            catch
            {

            }

        }

        public VoList LoadVos(long firm)
        {
            VoList voList = new VoList();
            IPayVos vs = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as IPayVos;

            PayData.Vos.VOGROUPDataTable vogrTable = vs.GetVosGroup(firm);
            foreach (PayData.Vos.VOGROUPRow row in vogrTable.Rows)
            {
                voList.AddGroup(row);
            }

            PayData.Vos.VOSDataTable tbVo = vs.GetVos(firm);
            foreach (PayData.Vos.VOSRow row in tbVo.Rows)
            {
                voList.AddItem(row);
            }

            PayData.Vos.VOPARAMDataTable tbParam = vs.GetVosParam(firm);
            List<PayData.Vos.VOPARAMRow> delList = new List<PayData.Vos.VOPARAMRow>();
            // Parameters whose VO code no longer exists among the payment types are deleted from
            // the database while loading, so the cache never holds orphan parameters.
            foreach (PayData.Vos.VOPARAMRow row in tbParam.Rows)
            {
                if (tbVo.Select("CODE =" + row.CDVO.ToString()).Length == 0)
                {
                    delList.Add(row);
                    continue;
                }
                voList.SetParam(row.CDVO, row.CD_PARAM, row.VAL_PARAM);
            }
            foreach (PayData.Vos.VOPARAMRow row in delList)
            {
                vs.DelVoParam(firm, row.CDVO, row.CD_PARAM);
                tbParam.RemoveVOPARAMRow(row);
            }
            tbParam.AcceptChanges();

            PayData.Vos.VOPARAMTYPEDataTable tbParamType = vs.GetVosParamType();
            foreach (PayData.Vos.VOPARAMTYPERow row in tbParamType.Rows)
            {
                voList.TabParamType.Add(row.CODE, row.PTYPE);
            }

            return voList;
        }
        public VoList CloneVos(VoList vo)
        {
            VoList voList = new VoList();
            foreach (KeyValuePair<int, VoItem> item in vo.TabVos)
            {
                voList.AddItem(item.Value);
            }
            foreach (KeyValuePair<int, VoGroup> item in vo.TabGroup)
            {
                voList.AddGroup(item.Key, item.Value);
            }
            foreach (KeyValuePair<int, Dictionary<short, double>> item in vo.TabParam)
            {
                voList.SetParams(item.Key, item.Value);
            }
            return voList;
        }
        public PayData.Vos.VOSDataTable GetVosTable(VoList vo)
        {
            return GetVosTable(vo, DateTime.MinValue);
        }
        public PayData.Vos.VOSDataTable GetVosTable(VoList vo, System.DateTime period)
        {
            PayData.Vos.VOSDataTable voTable = new PayData.Vos.VOSDataTable();
            foreach (KeyValuePair<int, VoItem> item in vo.TabVos)
            {
                // A period of MinValue means no filter. Otherwise only types whose
                // Datebeg..Dateend range contains the period are kept.
                if (period != System.DateTime.MinValue)
                {
                    if ((item.Value.Datebeg > period) || (item.Value.Dateend < period))
                    {
                        continue;
                    }
                }
                PayData.Vos.VOSRow record = voTable.NewRow() as PayData.Vos.VOSRow;
                record.CODE = item.Value.Code;
                record.NUM = item.Value.Num;
                record.CHARCODE = item.Value.Charcode;
                record.NAME = item.Value.Name;
                record.METHOD = item.Value.Method;
                record.VO_TYPE = (short)item.Value.Vo_type;
                record.CD_GROUP = item.Value.Cd_group;
                record.SORTCODE = item.Value.Sortcode;
                record.CM_SYS = item.Value.Cm_sys;
                record.PARAM1 = item.Value.Param1;
                record.PARAM2 = item.Value.Param2;
                record.PARAM3 = item.Value.Param3;
                record.PARAM4 = item.Value.Param4;
                record.TYPEPOSTING = item.Value.Typepost;
                record.MAKEFUTURE = item.Value.Makefuture;
                record.USECLASS8 = item.Value.Useclass8;
                // MinValue marks an unset date, so the column is left DBNull rather than storing
                // MinValue.
                if (item.Value.Datebeg != System.DateTime.MinValue)
                    record.DT_BEG = item.Value.Datebeg;
                if (item.Value.Dateend != System.DateTime.MinValue)
                    record.DT_END = item.Value.Dateend;
                record.ISCHANGE = item.Value.Ischange;
                record.EXPLAIN = item.Value.Explain;
                record.Table.Rows.Add(record);
                record.Table.AcceptChanges();
            }
            return voTable;
        }
        public PayData.Vos.VOGROUPDataTable GetVoGroupsTable(VoList vo)
        {
            PayData.Vos.VOGROUPDataTable tbGroup = new PayData.Vos.VOGROUPDataTable();
            foreach (KeyValuePair<int, VoGroup> item in vo.TabGroup)
            {
                PayData.Vos.VOGROUPRow record = tbGroup.NewRow() as PayData.Vos.VOGROUPRow;
                record.CODE = item.Key;
                record.NUM = item.Value.Num;
                record.NAME = item.Value.Name;
                record.VO_TYPE = item.Value.Vo_type;
                record.Table.Rows.Add(record);
                record.Table.AcceptChanges();
            }
            return tbGroup;

        }
        public PayData.Vos.VOPARAMDataTable GetVoParamsTable(VoList vo)
        {
            PayData.Vos.VOPARAMDataTable tbParam = new PayData.Vos.VOPARAMDataTable();
            foreach (KeyValuePair<int, Dictionary<short, double>> item in vo.TabParam)
            {
                foreach (KeyValuePair<short, double> vitem in item.Value)
                {
                    PayData.Vos.VOPARAMRow record = tbParam.NewRow() as PayData.Vos.VOPARAMRow;
                    record.CDVO = item.Key;
                    record.CD_PARAM = vitem.Key;
                    record.VAL_PARAM = vitem.Value;
                    record.Table.Rows.Add(record);
                    record.Table.AcceptChanges();
                }
            }
            return tbParam;

        }
        public PayData.Vos.VOSDataTable SaveVos(long firm, PayData.Vos.VOSDataTable vo_in, PayData.Posting.POSTINGDataTable posting_in, PayData.Vos.VOPARAMDataTable param_in, List<TabEntrVo> tabentr_in, string _UserID)
        {
            VoItem voitem = null;
            VoList voList = null;
            PayData.Vos.VOSDataTable tbVo = new PayData.Vos.VOSDataTable();
            IPayVos vs = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as IPayVos;
            try
            {
                voList = EnvrManager.Instance().GetEnvr(firm)._Vo;
                foreach (PayData.Vos.VOSRow row in vo_in)
                {

                    // All deletions are applied before any add or update. A new type can then
                    // reuse the character code of a type that is being removed in the same batch.
                    if (row.ISCHANGE == 3)
                    {
                        voitem = voList.GetVo(row.CHARCODE);
                        if (voitem != null)
                        {
                            vs.DelVo(voitem.Code);
                            voList.TabVos.Remove(voitem.Code);
                        }
                        continue;
                    }
                }
                vo_in.AcceptChanges();
                foreach (PayData.Vos.VOSRow row in vo_in)
                {

                    if (row.ISCHANGE != 0)
                    {
                        voitem = voList.GetVo(row.CHARCODE);
                        switch (row.ISCHANGE)
                        {
                            case 1://нова
                                if (voitem == null)
                                {
                                    int id = vs.AddVo(firm, row.CHARCODE, row.NAME, row.METHOD, row.CM_SYS, row.VO_TYPE, row.CD_GROUP, row.SORTCODE,
                                        row.PARAM1, row.PARAM2, row.PARAM3, row.PARAM4, row.MAKEFUTURE, row.TYPEPOSTING, row.USECLASS8,
                                        row[vo_in.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG,
                                        row[vo_in.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END);

                                    if (id == -1) continue;
                                    short number = row.NUM;
                                    PayData.Vos.VOSDataTable tbx = vs.GetVos(firm, id);
                                    // The server may assign a number; the last row read back for
                                    // the new id overrides the number sent by the client.
                                    foreach (PayData.Vos.VOSRow rowx in tbx.Rows)
                                    {
                                        number = rowx.NUM;
                                    }

                                    if (posting_in != null)
                                    {
                                        // The temporary client CODE of the new type is swapped for
                                        // the database id in postings, parameters and timesheet
                                        // links. This must happen before row.CODE is overwritten
                                        // at 610, or those references can no longer be matched.
                                        foreach (PayData.Posting.POSTINGRow rowp in posting_in.Rows)
                                        {
                                            if (rowp.CODE == row.CODE)
                                                rowp.CODE = id;
                                        }
                                        posting_in.AcceptChanges();

                                    }
                                    if (param_in != null)
                                    {
                                        foreach (PayData.Vos.VOPARAMRow rowp in param_in.Rows)
                                        {
                                            if (rowp.CDVO == row.CODE)
                                                rowp.CDVO = id;
                                        }
                                        param_in.AcceptChanges();
                                    }
                                    if (tabentr_in != null)
                                    {
                                        foreach (TabEntrVo item in tabentr_in)
                                        {
                                            if (item.CdVo == row.CODE)
                                                item.SetVo(id);
                                        }
                                    }

                                    row.CODE = id;
                                    row.NUM = number;
                                    row.ISCHANGE = 0;
                                    row.Table.AcceptChanges();
                                    voList.AddItem(row);
                                }
                                else
                                {
                                    vs.UpdVo(voitem.Code, row.CHARCODE, row.NAME, row.METHOD, row.CM_SYS, row.VO_TYPE, row.CD_GROUP, row.SORTCODE,
                                        row.PARAM1, row.PARAM2, row.PARAM3, row.PARAM4, row.MAKEFUTURE, row.TYPEPOSTING, row.USECLASS8,
                                        row[vo_in.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG,
                                        row[vo_in.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END
                                        );

                                    voitem.Charcode = row.CHARCODE;
                                    voitem.Name = row.NAME;
                                    voitem.Method = row.METHOD;
                                    voitem.Cm_sys = row.CM_SYS;
                                    voitem.Vo_type = (PayInterface.Envr.VO_TYPE)row.VO_TYPE;
                                    voitem.Cd_group = row.CD_GROUP;
                                    voitem.Param1 = row.PARAM1;
                                    voitem.Sortcode = row.SORTCODE;
                                    voitem.Param2 = row.PARAM2;
                                    voitem.Param3 = row.PARAM3;
                                    voitem.Param4 = row.PARAM4;
                                    voitem.Typepost = row.TYPEPOSTING;
                                    voitem.Makefuture = row.MAKEFUTURE;
                                    voitem.Useclass8 = row.USECLASS8;
                                    voitem.Datebeg = row[vo_in.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                    voitem.Dateend = row[vo_in.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;

                                }
                                break;
                            case 2://змінена
                                if (voitem != null)
                                {
                                    vs.UpdVo(voitem.Code, row.CHARCODE, row.NAME, row.METHOD, row.CM_SYS, (int)row.VO_TYPE, row.CD_GROUP, row.SORTCODE,
                                            (int)row.PARAM1, (int)row.PARAM2, (int)row.PARAM3, (int)row.PARAM4, (int)row.MAKEFUTURE, (int)row.TYPEPOSTING, (int)row.USECLASS8,
                                        row[vo_in.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG,
                                        row[vo_in.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END
                                        );

                                    voitem.Charcode = row.CHARCODE;
                                    voitem.Name = row.NAME;
                                    voitem.Method = row.METHOD;
                                    voitem.Cm_sys = row.CM_SYS;
                                    voitem.Vo_type = (PayInterface.Envr.VO_TYPE)row.VO_TYPE;
                                    voitem.Cd_group = row.CD_GROUP;
                                    voitem.Param1 = row.PARAM1;
                                    voitem.Sortcode = row.SORTCODE;
                                    voitem.Param2 = row.PARAM2;
                                    voitem.Param3 = row.PARAM3;
                                    voitem.Param4 = row.PARAM4;
                                    voitem.Typepost = row.TYPEPOSTING;
                                    voitem.Makefuture = row.MAKEFUTURE;
                                    voitem.Useclass8 = row.USECLASS8;
                                    voitem.Datebeg = row[vo_in.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                    voitem.Dateend = row[vo_in.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;

                                }
                                break;
                            case 3://видалена
                                if (voitem != null)
                                {
                                    vs.DelVo(voitem.Code);
                                    voList.TabVos.Remove(voitem.Code);
                                }
                                break;
                        }
                    }
                }
                tbVo = GetVosTable(voList);
            }
            catch (Exception e1)
            {
                // Errors saving the types are reported to the user. The parameters are still saved
                // afterwards, and an empty table is returned.
                EnvrManager.Instance().GetEnvr(firm)._UserAccount.SendMsg(_UserID, PayPublishedObjects.Properties.ResourcesPablObj.ErrorSaveVo + ":\n" + e1.Message);
            }
            try
            {
                SaveVosParam(firm, param_in);
            }
            catch (Exception e2)
            {
                EnvrManager.Instance().GetEnvr(firm)._UserAccount.SendMsg(_UserID, PayPublishedObjects.Properties.ResourcesPablObj.ErrorSaveVoPrm + ":\n" + e2.Message);
            }

            return tbVo;
        }
        public void SaveVosParam(long firm, PayData.Vos.VOPARAMDataTable param_in)
        {
            VoList voList = null;
            IPayVos vs = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as IPayVos;
            try
            {
                voList = EnvrManager.Instance().GetEnvr(firm)._Vo;

                foreach (PayData.Vos.VOPARAMRow row in param_in)
                {

                    if (row.ISCHANGE != 0)
                    {
                        bool exist = voList.ExistParam(row.CDVO, row.CD_PARAM);
                        switch (row.ISCHANGE)
                        {
                            // In this method code 1 means new or changed, so an existing parameter
                            // is updated instead of inserted.
                            case 1://нова або змінена                                                                        
                                if (exist)
                                {
                                    vs.UpdVoParam(firm, row.CDVO, row.CD_PARAM, row.VAL_PARAM);
                                }
                                else
                                {
                                    vs.AddVoParam(firm, row.CDVO, row.CD_PARAM, row.VAL_PARAM);
                                }
                                // Parameter 313 also updates stored sums for the current
                                // calculation period.
                                if (row.CD_PARAM == 313)
                                {
                                    System.DateTime dt = EnvrManager.Instance().GetEnvr(firm)._Params.CalcPeriod;
                                    vs.UpdateRSUM20(row.CDVO, firm, dt, row.VAL_PARAM);
                                }                                
                                row.ISCHANGE = 0;
                                row.Table.AcceptChanges();
                                voList.SetParam(row.CDVO, row.CD_PARAM, row.VAL_PARAM);
                                break;
                            case 2://змінена                                
                                if (exist)
                                {
                                    vs.UpdVoParam(firm, row.CDVO, row.CD_PARAM, row.VAL_PARAM);
                                    if (row.CD_PARAM == 313)
                                    {
                                        System.DateTime dt = EnvrManager.Instance().GetEnvr(firm)._Params.CalcPeriod;
                                        vs.UpdateRSUM20(row.CDVO, firm, dt, row.VAL_PARAM);
                                    }                                    
                                }
                                // The row is cleared and cached even when the parameter does not
                                // exist and nothing was written to the database.
                                row.ISCHANGE = 0;
                                row.Table.AcceptChanges();
                                voList.SetParam(row.CDVO, row.CD_PARAM, row.VAL_PARAM);
                                break;
                            case 3://видалена
                                if (exist)
                                {
                                    vs.DelVoParam(firm, row.CDVO, row.CD_PARAM);
                                    voList.DelParam(row.CDVO, row.CD_PARAM);
                                }
                                break;
                        }
                    }
                }
            }
            catch
            {

            }
        }
        public bool IsMedVo(long firm, int cdvo)
        {
            EnvrObjItem env = EnvrManager.Instance().GetEnvr(firm);
            List<int> listSystemMethods = env._Methods.GetVOMethods(VO_NUM._08_SYSVO021); //_08_SYSVO021
            if (env._Vo.GetVoByMethod(VO_NUM._08_SYSVO021, listSystemMethods).Contains(cdvo)) return true;

            listSystemMethods = env._Methods.GetVOMethods(VO_NUM._38_SYSVO057);
            if (env._Vo.GetVoByMethod(VO_NUM._38_SYSVO057, listSystemMethods).Contains(cdvo)) return true;

            return false;

        }
        public bool IsVo(long firm, int cdvo, List<VO_NUM> vo_num)
        {
            EnvrObjItem env = EnvrManager.Instance().GetEnvr(firm);
            foreach(var num in vo_num)
            {
                var vos = env._Vo.GetVoByMethod(num, env._Methods.GetVOMethods(num));                
                if (vos.Contains(cdvo)) return true;
            }
            return false;

        }
        public bool IsVo(long firm, int cdvo, VO_NUM vo_num)
        {
           return IsVo(firm, cdvo, new List<VO_NUM>(){vo_num});
        }
        public FundList LoadFunds(long firm)
        {
            PayInterface.Envr.FundList fundList = new PayInterface.Envr.FundList();

            IPayFunds fd = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayFunds)) as IPayFunds;
            PayData.Funds.FUNDSDataTable tb = fd.GetFunds(firm);
            foreach (PayData.Funds.FUNDSRow row in tb.Rows)
            {
                fundList.AddItem(row);
            }
            return fundList;
        }
        public FundList CloneFunds(FundList fund)
        {
            PayInterface.Envr.FundList fundList = new PayInterface.Envr.FundList();
            foreach (KeyValuePair<int, PayInterface.Envr.FundItem> item in fund.TabFunds)
            {
                fundList.AddItem(item.Value);
            }
            return fundList;
        }
        public PayData.Funds.FUNDSDataTable GetFundsTable(PayInterface.Envr.FundList fund)
        {
            PayData.Funds.FUNDSDataTable fundTable = new PayData.Funds.FUNDSDataTable();
            foreach (KeyValuePair<int, PayInterface.Envr.FundItem> item in fund.TabFunds)
            {
                PayData.Funds.FUNDSRow record = fundTable.NewRow() as PayData.Funds.FUNDSRow;
                record.CODE = item.Value.Code;
                record.NUM = item.Value.Num;
                record.CHARCODE = item.Value.Charcode;
                record.NAME = item.Value.Name;
                record.METHOD = item.Value.Method;
                record.CM_SYS = item.Value.Cm_sys;
                record.PARAM1 = item.Value.Param1;
                record.PARAM2 = item.Value.Param2;
                record.TYPEPOSTING = item.Value.Typepost;
                record.USECLASS8 = item.Value.Useclass8;
                if (item.Value.Datebeg != System.DateTime.MinValue)
                    record.DT_BEG = item.Value.Datebeg;
                if (item.Value.Dateend != System.DateTime.MinValue)
                    record.DT_END = item.Value.Dateend;
                record.ISCHANGE = item.Value.Ischange;
                record.Table.Rows.Add(record);
                record.Table.AcceptChanges();
            }
            return fundTable;
        }

        public PayData.Funds.FUNDSDataTable SaveFunds(long firm, PayData.Funds.FUNDSDataTable fund_in, PayData.Posting.POSTINGDataTable posting_in)
        {
            FundItem fund = null;
            FundList fundList = null;
            PayData.Funds.FUNDSDataTable tbFund = new PayData.Funds.FUNDSDataTable();
            IPayFunds fd = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayFunds)) as IPayFunds;
            try
            {
                PostingList postingList = EnvrManager.Instance().GetEnvr(firm)._Postings;
                fundList = EnvrManager.Instance().GetEnvr(firm)._Funds;
                foreach (PayData.Funds.FUNDSRow row in fund_in)
                {
                    if (row.ISCHANGE != 0)
                    {
                        fund = fundList.GetFund(row.CHARCODE);
                        switch (row.ISCHANGE)
                        {
                            case 1://нова
                                if (fund == null)
                                {
                                    int id = fd.AddFund(firm, row.CHARCODE, row.NAME, row.METHOD, row.CM_SYS, row.PARAM1, row.PARAM2, row.TYPEPOSTING, row.USECLASS8,
                                        row[fund_in.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG,
                                        row[fund_in.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END
                                        );
                                    if (id == -1) continue;

                                    // The temporary fund CODE in postings is replaced by the new
                                    // id before the row takes the id.
                                    if (posting_in != null)
                                    {
                                        foreach (PayData.Posting.POSTINGRow rowp in posting_in.Rows)
                                        {
                                            if (rowp.CODE == row.CODE)
                                                rowp.CODE = id;
                                        }
                                        posting_in.AcceptChanges();
                                    }
                                    row.CODE = id;
                                    row.ISCHANGE = 0;
                                    row.AcceptChanges();
                                    fundList.AddItem(row);
                                }
                                else
                                {
                                    fd.UpdFund(fund.Code, row.CHARCODE, row.NAME, row.METHOD, row.CM_SYS, row.PARAM1, row.PARAM2, row.TYPEPOSTING, row.USECLASS8,
                                        row[fund_in.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG,
                                        row[fund_in.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END
                                        );

                                    fund.Charcode = row.CHARCODE;
                                    fund.Name = row.NAME;
                                    fund.Method = row.METHOD;
                                    fund.Cm_sys = row.CM_SYS;
                                    fund.Param1 = row.PARAM1;
                                    fund.Param2 = row.PARAM2;
                                    fund.Typepost = row.TYPEPOSTING;
                                    fund.Useclass8 = row.USECLASS8;
                                    fund.Datebeg = row[fund_in.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                    fund.Dateend = row[fund_in.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                }
                                break;
                            case 2://змінена
                                if (fund != null)
                                {
                                    fd.UpdFund(fund.Code, row.CHARCODE, row.NAME, row.METHOD, row.CM_SYS, row.PARAM1, row.PARAM2, row.TYPEPOSTING, row.USECLASS8,
                                        row[fund_in.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG,
                                        row[fund_in.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END
                                        );

                                    fund.Charcode = row.CHARCODE;
                                    fund.Name = row.NAME;
                                    fund.Method = row.METHOD;
                                    fund.Cm_sys = row.CM_SYS;
                                    fund.Param1 = row.PARAM1;
                                    fund.Param2 = row.PARAM2;
                                    fund.Typepost = row.TYPEPOSTING;
                                    fund.Useclass8 = row.USECLASS8;
                                    fund.Datebeg = row[fund_in.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                    fund.Dateend = row[fund_in.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                }
                                break;
                            case 3://видалена
                                if (fund != null)
                                {
                                    fd.DelFund(fund.Code);
                                    fundList.TabFunds.Remove(fund.Code);
                                }
                                break;
                        }
                    }
                }
                tbFund = GetFundsTable(fundList);
            }
            catch
            {

            }
            return tbFund;
        }
        public PayInterface.Envr.TabEntrList LoadTableEnriece(long firm)
        {
            string part_name;
            int part_num, part_readonly, dox;
            System.DateTime dt_beg, dt_end;
            PayInterface.Envr.TabEntrList tableEntriece = new PayInterface.Envr.TabEntrList();
            IPayTableEntrieces tableEntr = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces;

            PayData.TableEntriece.LISTENTERPARTDataTable dtPart = tableEntr.GetTableEntriecePart(firm);
            PayData.TableEntriece.LISTENTERDataTable dtSubPart = tableEntr.GetTableEntriece(firm);

            foreach (PayData.TableEntriece.LISTENTERPARTRow rowPart in dtPart.Rows)
            {
                part_num = rowPart.NUM;
                part_name = rowPart.NAME;
                part_readonly = rowPart.PREADONLY;
                dox = rowPart.DOX;
                dt_beg = rowPart[dtPart.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : rowPart.DT_BEG;
                // A missing end date becomes MaxValue, meaning open-ended, while a missing start
                // becomes MinValue.
                dt_end = rowPart[dtPart.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MaxValue : rowPart.DT_END;
                PayInterface.Envr.TabEntrPartItem tabPart = new PayInterface.Envr.TabEntrPartItem(
                    part_num,
                    part_name,
                    part_readonly == 0 ? false : true,
                    dt_beg, dt_end, (short)dox);

                Dictionary<int, string> subParts = new Dictionary<int, string>();
                foreach (PayData.TableEntriece.LISTENTERRow rowSubPart in dtSubPart.Rows)
                {
                    if (rowSubPart.ENT_PART == part_num)
                    {
                        subParts.Add(rowSubPart.ENT_SUBPART, rowSubPart.NAME);
                    }
                }
                tabPart.SubParts = subParts;
                tableEntriece.TabEntrPart.Add(tabPart);


            }
            PayData.TableEntriece.LISTENTERVODataTable dtVo = tableEntr.GetTableEntrieceVo(firm);
            int cdvo;
            foreach (PayData.TableEntriece.LISTENTERVORow rowVo in dtVo.Rows)
            {
                part_num = rowVo[dtVo.ENT_PARTColumn.ColumnName] != DBNull.Value ? rowVo.ENT_PART : 0;
                // The variable holds the subpart number despite its name. Links are kept only when
                // part, subpart and VO code are all non-zero.
                part_readonly = rowVo[dtVo.ENT_SUBPARTColumn.ColumnName] != DBNull.Value ? rowVo.ENT_SUBPART : 0;
                cdvo = rowVo[dtVo.CDVOColumn.ColumnName] == DBNull.Value ? 0 : rowVo.CDVO;
                if (part_num != 0 && part_readonly != 0 && cdvo != 0)
                {
                    tableEntriece.TabEntrVo.Add(new PayInterface.Envr.TabEntrVo(part_num, part_readonly, cdvo));
                }
            }
            return tableEntriece;
        }
        public PayInterface.Envr.TabEntrList CloneTableEnriece(PayInterface.Envr.TabEntrList tabentr)
        {
            PayInterface.Envr.TabEntrList tableEntriece = new PayInterface.Envr.TabEntrList();
            foreach (PayInterface.Envr.TabEntrVo item in tabentr.TabEntrVo)
            {
                // Only the VO links are copied, not the parts, and the items themselves are shared
                // rather than duplicated.
                tableEntriece.TabEntrVo.Add(item);
            }
            return tableEntriece;
        }
        public PayInterface.Envr.TabEntrList SaveTableEnriece(long firm, PayInterface.Envr.TabEntrList tabentr_in)
        {
            PayInterface.Envr.TabEntrVo tabVo = null;
            PayInterface.Envr.TabEntrList tabentr = null;

            IPayTableEntrieces tableEntr = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces;
            try
            {
                EnvrObjItem eoi = EnvrManager.Instance().GetEnvr(firm);
                tabentr = eoi._TableEntriece;
                foreach (PayInterface.Envr.TabEntrVo item in tabentr_in.TabEntrVo)
                {
                    if (item.Ischange != 0)
                    {
                        tabVo = tabentr.GetVoInTE(item.Part, item.Subpart, item.CdVo);
                        switch (item.Ischange)
                        {
                            case 1://новая
                                if (tabVo == null)
                                {
                                    tableEntr.SavePartVo(firm, item.Part, item.Subpart, item.CdVo);
                                    item.Ischange = 0;
                                    tabentr.TabEntrVo.Add(item);
                                }
                                break;
                            case 3://удалена
                                if (tabVo != null)
                                {
                                    tableEntr.DelVoFromTE(firm, tabVo.Part, tabVo.Subpart, tabVo.CdVo);
                                    tabentr.TabEntrVo.Remove(tabVo);
                                }
                                break;
                        }
                    }
                }
                // The VO calculation order is rebuilt from the updated timesheet layout.
                eoi._Vo.FillSortCalcVo(tabentr, true);
                tabentr = CloneTableEnriece(tabentr);

            }
            catch
            {

            }
            return tabentr;
        }
        public PayInterface.Envr.GraphicList LoadGraphics(long firm)
        {
            PayInterface.Envr.GraphicList graphicList = LoadGraphicsLogic(firm);
            return graphicList;
        }

        public PayInterface.Envr.GraphicList LoadGraphicsLogic(long firm)
        {
            PayInterface.Envr.GraphicList graphicList = new PayInterface.Envr.GraphicList();
            IPayGraphics mt = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics)) as IPayGraphics;

            graphicList.Firm = firm;
            graphicList.TabGraphics = mt.GetGraphics(firm);
            graphicList.TabCycle = mt.GetCycle(firm);
            graphicList.TabGraphicHand = mt.GetGraphicHand(firm);
            graphicList.TabPlanTime = mt.GetPlanTime(firm, 0, DateTime.MinValue, false);


            return graphicList;
        }
        public PayInterface.Envr.GraphicList CloneGraphics(PayInterface.Envr.GraphicList graphic)
        {
            PayInterface.Envr.GraphicList graphicList = new PayInterface.Envr.GraphicList();

            graphicList.Firm = graphic.Firm;
            foreach (PayData.Graphic.GRAPHICRow row in graphic.TabGraphics.Rows)
            {
                graphicList.AddGraphicRec(graphicList.TabGraphics, row);
            }
            foreach (PayData.Graphic.CYCLERow row in graphic.TabCycle.Rows)
            {
                graphicList.AddCycleRec(graphicList.TabCycle, row);
            }
            foreach (PayData.Graphic.PLANTIMERow row in graphic.TabPlanTime.Rows)
            {
                graphicList.AddPlanTimeRec(graphicList.TabPlanTime, row);
            }
            foreach (PayData.Graphic.GRAPHICHANDRow row in graphic.TabGraphicHand.Rows)
            {
                graphicList.AddGraphicHandRec(graphicList.TabGraphicHand, row);
            }
            return graphicList;
        }
        public PayInterface.Calculate.UserAccount SaveUserAccount(long firm, PayInterface.Calculate.UserAccount UAcc)
        {
            PayInterface.Calculate.UserAccount ua = null;
            try
            {                
                EnvrManager.Instance().GetEnvr(firm)._UserAccount = UAcc;
                ua = UAcc;
            }
            catch
            {

            }
            return ua;
        }
        public PayInterface.Calculate.UserAccount SetBlockUAcc(long firm, string userID, string part, List<string> items)
        {
            PayInterface.Calculate.UserAccount ua = null;
            try
            {
                ua = EnvrManager.Instance().GetEnvr(firm)._UserAccount.SetBlock(userID, part, items);
            }
            catch
            {
                
            }
            return ua;            
        }
        public bool DelBlockUAcc(long firm, string userID, string part, List<string> items)
        {
            try
            {
                return EnvrManager.Instance().GetEnvr(firm)._UserAccount.DelBlock(userID, part, items);
            }
            catch
            {
                return false;
            }            
        }
        public bool IsBlockUAcc(long firm, string userID, string part, List<string> items)
        {
            try
            {
                return EnvrManager.Instance().GetEnvr(firm)._UserAccount.IsBlock(userID, part, items);
            }
            catch
            {
                return false;
            }
        }
        public PayInterface.Envr.GraphicList SaveGraphics(long firm, PayInterface.Envr.GraphicList graphic_in)
        {
            GraphicList graphicList = null;
            IPayGraphics nt = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics)) as IPayGraphics;
            try
            {
                graphicList = EnvrManager.Instance().GetEnvr(firm)._Graphics;
                foreach (PayData.Graphic.GRAPHICRow row in graphic_in.TabGraphics)
                {
                    if (row.ISCHANGE != 0)
                    {
                        int graph = -1;
                        PayData.Graphic.GRAPHICRow db = graphicList.GetGraphic(row.CODE, false);
                        // For a new schedule the client CODE is used as-is and written through
                        // UpdGraphic. Only when no cached record exists is it added to the cache
                        // under that code.
                        if ((row.ISCHANGE == (short)SWITCH_CHANGE.NEW) && (db == null))
                        {
                            graph = row.CODE;
                        }
                        switch (row.ISCHANGE)
                        {
                            case (short)SWITCH_CHANGE.NEW://нова
                                if (db == null)
                                {
                                    nt.UpdGraphic(row.CODE, (int)row.NUM, row.NAME, row.SORTCODE,
                                        row.SHORTENDAY, row.LONGDAY, row.SHORTENLONGDAY, row.HOLISWORKDAY, row.DAYCALCULATION, row.TRANSWEEKEND, row.NOTUSEDPLAN,
                                        row.USETRANSDAYS, row.IsUSEDOPNull() ? (short)1 : row.USEDOP, row.IsUSEDOPINMAINNull() ? (short)0 : row.USEDOPINMAIN,
                                        row[graphic_in.TabGraphics.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG, row.GRAPHICPLAN);

                                    if (graph == -1) continue;
                                    graphicList.AddGraphicRec(graphicList.TabGraphics, graph, row.NUM, row.NAME, row.SORTCODE,
                                        row.SHORTENDAY, row.LONGDAY, row.SHORTENLONGDAY, row.HOLISWORKDAY, row.DAYCALCULATION, row.TRANSWEEKEND, row.NOTUSEDPLAN, 
                                        row.USETRANSDAYS, row.IsUSEDOPNull() ? (short)1 : row.USEDOP, row.IsUSEDOPINMAINNull() ? (short)0 : row.USEDOPINMAIN,
                                        row[graphic_in.TabGraphics.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG, row.GRAPHICPLAN, (short)SWITCH_CHANGE.NONE);
                                }
                                else
                                {
                                    nt.UpdGraphic(db.CODE, (int)row.NUM, row.NAME, row.SORTCODE,
                                        row.SHORTENDAY, row.LONGDAY, row.SHORTENLONGDAY, row.HOLISWORKDAY, row.DAYCALCULATION, row.TRANSWEEKEND, row.NOTUSEDPLAN,
                                        row.USETRANSDAYS, row.IsUSEDOPNull() ? (short)1 : row.USEDOP, row.IsUSEDOPINMAINNull() ? (short)0 : row.USEDOPINMAIN,
                                        row[graphic_in.TabGraphics.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG, row.GRAPHICPLAN);

                                    db.NUM = row.NUM;
                                    db.NAME = row.NAME;
                                    db.SORTCODE = row.SORTCODE;
                                    db.SHORTENDAY = row.SHORTENDAY;
                                    db.LONGDAY = row.LONGDAY;
                                    db.SHORTENLONGDAY = row.SHORTENLONGDAY;
                                    db.HOLISWORKDAY = row.HOLISWORKDAY;
                                    db.DAYCALCULATION = row.DAYCALCULATION;
                                    db.TRANSWEEKEND = row.TRANSWEEKEND;
                                    db.NOTUSEDPLAN = row.NOTUSEDPLAN;
                                    db.USETRANSDAYS = row.USETRANSDAYS;
                                    db.USEDOP = row.IsUSEDOPNull() ? (short)1 : row.USEDOP;
                                    db.USEDOPINMAIN = row.IsUSEDOPINMAINNull() ? (short)0 : row.USEDOPINMAIN;
                                    // A GRAPHICPLAN of 0 falls back to the schedule's own code in
                                    // the cache. The database still receives the raw 0.
                                    db.GRAPHICPLAN = row.GRAPHICPLAN == 0 ? db.CODE : row.GRAPHICPLAN;
                                    db.DT_BEG = row[graphic_in.TabGraphics.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                    db.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                    db.Table.AcceptChanges();
                                }
                                break;
                            case (short)SWITCH_CHANGE.CHANGED://змінена                                                                
                                if (db != null)
                                {
                                    int gp = row.GRAPHICPLAN;
                                    // A schedule that does not use a plan and has no plan
                                    // reference points at itself.
                                    if (row.NOTUSEDPLAN == 1 && row.GRAPHICPLAN == 0)
                                    {
                                        gp = db.CODE;
                                    }

                                    nt.UpdGraphic(db.CODE, (int)row.NUM, row.NAME, row.SORTCODE,
                                        row.SHORTENDAY, row.LONGDAY, row.SHORTENLONGDAY, row.HOLISWORKDAY, row.DAYCALCULATION, row.TRANSWEEKEND, row.NOTUSEDPLAN,
                                        row.USETRANSDAYS, row.IsUSEDOPNull() ? (short)1 : row.USEDOP, row.IsUSEDOPINMAINNull() ? (short)0 : row.USEDOPINMAIN,
                                        row[graphic_in.TabGraphics.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG, gp);

                                    db.NUM = row.NUM;
                                    db.NAME = row.NAME;
                                    db.SORTCODE = row.SORTCODE;
                                    db.SHORTENDAY = row.SHORTENDAY;
                                    db.LONGDAY = row.LONGDAY;
                                    db.SHORTENLONGDAY = row.SHORTENLONGDAY;
                                    db.HOLISWORKDAY = row.HOLISWORKDAY;
                                    db.DAYCALCULATION = row.DAYCALCULATION;
                                    db.TRANSWEEKEND = row.TRANSWEEKEND;
                                    db.NOTUSEDPLAN = row.NOTUSEDPLAN;
                                    db.USETRANSDAYS = row.USETRANSDAYS;
                                    db.USEDOP = row.IsUSEDOPNull() ? (short)1 : row.USEDOP;
                                    db.USEDOPINMAIN = row.IsUSEDOPINMAINNull() ? (short)0 : row.USEDOPINMAIN;
                                    db.GRAPHICPLAN = gp;
                                    db.DT_BEG = row[graphic_in.TabGraphics.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                    db.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                    db.Table.AcceptChanges();
                                }
                                break;
                            case (short)SWITCH_CHANGE.REMOVE://видалена
                                if (db != null)
                                {
                                    nt.DelGraphic(db.CODE);
                                    graphicList.TabGraphics.RemoveGRAPHICRow(db);
                                    graphicList.TabGraphics.AcceptChanges();
                                }
                                break;
                        }
                    }
                }
                foreach (PayData.Graphic.CYCLERow row in graphic_in.TabCycle)
                {
                    if (row.ISCHANGE != 0)
                    {
                        PayData.Graphic.CYCLERow db = graphicList.GetCycleRec(row.GRAPHIC, row.DAYSWEEK);
                        switch (row.ISCHANGE)
                        {
                            case (short)SWITCH_CHANGE.NEW://нова
                                if (db == null)
                                {
                                    int codCyc = nt.AddCycle(firm, row.GRAPHIC, row.DAYSWEEK, row.CNT_HOURS, row.NIGHTBEG, row.DAYLEN, row.EVENING, row.NIGHTEND,
                                        row[graphic_in.TabCycle.TM_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.TM_BEG,
                                        row[graphic_in.TabCycle.TM_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.TM_END
                                        );
                                    if (codCyc == -1) continue;
                                    graphicList.AddCycleRec(graphicList.TabCycle, codCyc, row.GRAPHIC, row.DAYSWEEK, row.CNT_HOURS, row.NIGHTBEG, row.DAYLEN, row.EVENING, row.NIGHTEND,
                                        row[graphic_in.TabCycle.TM_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.TM_BEG,
                                        row[graphic_in.TabCycle.TM_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.TM_END,
                                        (short)SWITCH_CHANGE.NONE
                                        );
                                }
                                else
                                {
                                    nt.UpdCycle(db.CODE, row.DAYSWEEK, row.CNT_HOURS, row.NIGHTBEG, row.DAYLEN, row.EVENING, row.NIGHTEND,
                                        row[graphic_in.TabCycle.TM_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.TM_BEG,
                                        row[graphic_in.TabCycle.TM_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.TM_END
                                        );

                                    db.DAYSWEEK = row.DAYSWEEK;
                                    db.CNT_HOURS = row.CNT_HOURS;
                                    db.NIGHTBEG = row.NIGHTBEG;
                                    db.DAYLEN = row.DAYLEN;
                                    db.EVENING = row.EVENING;
                                    db.NIGHTEND = row.NIGHTEND;
                                    db.TM_BEG = row[graphic_in.TabCycle.TM_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.TM_BEG;
                                    db.TM_END = row[graphic_in.TabCycle.TM_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.TM_END;
                                    db.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                    db.Table.AcceptChanges();
                                }
                                break;
                            case (short)SWITCH_CHANGE.CHANGED://змінена                                                                
                                if (db != null)
                                {
                                    nt.UpdCycle(db.CODE, row.DAYSWEEK, row.CNT_HOURS, row.NIGHTBEG, row.DAYLEN, row.EVENING, row.NIGHTEND,
                                        row[graphic_in.TabCycle.TM_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.TM_BEG,
                                        row[graphic_in.TabCycle.TM_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.TM_END
                                        );

                                    db.DAYSWEEK = row.DAYSWEEK;
                                    db.CNT_HOURS = row.CNT_HOURS;
                                    db.NIGHTBEG = row.NIGHTBEG;
                                    db.DAYLEN = row.DAYLEN;
                                    db.EVENING = row.EVENING;
                                    db.NIGHTEND = row.NIGHTEND;
                                    db.TM_BEG = row[graphic_in.TabCycle.TM_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.TM_BEG;
                                    db.TM_END = row[graphic_in.TabCycle.TM_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.TM_END;
                                    db.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                    db.Table.AcceptChanges();
                                }
                                break;
                            case (short)SWITCH_CHANGE.REMOVE://видалена
                                if (db != null)
                                {
                                    nt.DelCycle(db.CODE);
                                    graphicList.TabCycle.RemoveCYCLERow(db);
                                    graphicList.TabCycle.AcceptChanges();
                                }
                                break;
                        }
                    }
                }
                foreach (PayData.Graphic.GRAPHICHANDRow row in graphic_in.TabGraphicHand)
                {
                    if (row.ISCHANGE != 0)
                    {
                        PayData.Graphic.GRAPHICHANDRow db = graphicList.GetGraphicHandRec(row.GRAPHIC, row.DT_RP);
                        switch (row.ISCHANGE)
                        {
                            case (short)SWITCH_CHANGE.NEW://нова
                                if (db == null)
                                {
                                    int codGra = nt.AddGraphicHand(firm, row.GRAPHIC, row.DT_RP, row.CNT_HOURS, row.NIGHTBEG, row.DAYLEN, row.EVENING, row.NIGHTEND
                                        );
                                    // The new code is written back to the input row before the -1
                                    // check, so a failed insert leaves CODE as -1.
                                    row.CODE = codGra;
                                    if (codGra == -1) continue;
                                    graphicList.AddGraphicHandRec(graphicList.TabGraphicHand, codGra, row.GRAPHIC, row.DT_RP, row.CNT_HOURS, row.NIGHTBEG, row.DAYLEN, row.EVENING, row.NIGHTEND,
                                        (short)SWITCH_CHANGE.NONE
                                        );
                                }
                                else
                                {
                                    nt.UpdGraphicHand(db.CODE, row.DT_RP, row.CNT_HOURS, row.NIGHTBEG, row.DAYLEN, row.EVENING, row.NIGHTEND
                                        );
                                    db.DT_RP = row.DT_RP;
                                    db.CNT_HOURS = row.CNT_HOURS;
                                    db.NIGHTBEG = row.NIGHTBEG;
                                    db.DAYLEN = row.DAYLEN;
                                    db.EVENING = row.EVENING;
                                    db.NIGHTEND = row.NIGHTEND;
                                    db.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                    db.Table.AcceptChanges();
                                }
                                break;
                            case (short)SWITCH_CHANGE.CHANGED://змінена                                                                
                                if (db != null)
                                {
                                    nt.UpdGraphicHand(db.CODE, row.DT_RP, row.CNT_HOURS, row.NIGHTBEG, row.DAYLEN, row.EVENING, row.NIGHTEND
                                        );
                                    db.DT_RP = row.DT_RP;
                                    db.CNT_HOURS = row.CNT_HOURS;
                                    db.NIGHTBEG = row.NIGHTBEG;
                                    db.DAYLEN = row.DAYLEN;
                                    db.EVENING = row.EVENING;
                                    db.NIGHTEND = row.NIGHTEND;
                                    db.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                    db.Table.AcceptChanges();
                                }
                                break;
                            case (short)SWITCH_CHANGE.REMOVE://видалена
                                if (db != null)
                                {
                                    nt.DelGraphicHand(db.CODE);
                                    graphicList.TabGraphicHand.RemoveGRAPHICHANDRow(db);
                                    graphicList.TabGraphicHand.AcceptChanges();
                                }
                                break;
                        }
                    }
                }
                graphicList.setCalendar(graphic_in.Calendar);
                graphicList.UpdPlanTimeRec(graphic_in.TabPlanTime);
                // The returned value is a copy of the input, not of the cache that was just
                // updated.
                graphicList = CloneGraphics(graphic_in);

            }
            catch
            {

            }
            return graphicList;
        }
        public PayInterface.Envr.BoardList LoadBoards(long firm)
        {
            return new PayInterface.Envr.BoardList();
        }
        public PayInterface.Envr.BoardList CloneBoards(PayInterface.Envr.BoardList board)
        {
            return new PayInterface.Envr.BoardList();
        }
        public void SaveBoards(long firm, PayInterface.Envr.BoardList board_in)
        {

        }
        public PayInterface.Units.Units LoadUnits(long firm)
        {
            PayInterface.Units.Units unitList = new PayInterface.Units.Units();
            IPayUnits ut = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits)) as IPayUnits;
            PayData.LicSchet.LICCHARGEDataTable charge = ut.GetCharges(firm, 0, 0);
            unitList.SetTable(charge);

            PayData.LicSchet.LICDEDUCATEDataTable deducate = ut.GetDeducates(firm, 0, 0);
            unitList.SetTable(deducate);

            PayData.LicSchet.LICFUNDDataTable fund = ut.GetFunds(firm, 0, 0);
            unitList.SetTable(fund);

            PayData.LicSchet.LICPILGIDataTable pilgi = ut.GetPilgis(firm, 0, 0);
            unitList.SetTable(pilgi);

            PayData.LicSchet.LICCATZODataTable catzo = ut.GetCatZo(firm, 0, 0);
            unitList.SetTable(catzo);

            PayData.LicSchet.LICSENIORITYDataTable seniority = ut.GetSenioritis(firm, 0, 0);
            unitList.SetTable(seniority);

            PayData.LicSchet.INDPRICESDataTable indPrices = ut.GetIndPrices(firm, 0, 0);
            unitList.SetTable(indPrices);

            return unitList;
        }
        public void ReLoadUnit(long firm, int id)
        {
            PayInterface.Units.Units unitList = EnvrManager.Instance().GetEnvr(firm)._Units;
            IPayUnits ut = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits)) as IPayUnits;
            switch (id)
            {
                case 0:
                    PayData.LicSchet.LICCHARGEDataTable charge = ut.GetCharges(firm, 0, 0);
                    unitList.SetTable(charge);
                    break;
                case 1:
                    PayData.LicSchet.LICDEDUCATEDataTable deducate = ut.GetDeducates(firm, 0, 0);
                    unitList.SetTable(deducate);
                    break;
                case 2:
                    PayData.LicSchet.LICFUNDDataTable fund = ut.GetFunds(firm, 0, 0);
                    unitList.SetTable(fund);
                    break;
                case 5:
                    PayData.LicSchet.LICPILGIDataTable pilgi = ut.GetPilgis(firm, 0, 0);
                    unitList.SetTable(pilgi);
                    break;
                case 3:
                    PayData.LicSchet.LICSENIORITYDataTable seniority = ut.GetSenioritis(firm, 0, 0);
                    unitList.SetTable(seniority);
                    break;
                case 4:
                    PayData.LicSchet.INDPRICESDataTable indPrices = ut.GetIndPrices(firm, 0, 0);
                    unitList.SetTable(indPrices);
                    break;
                case 6:
                    PayData.LicSchet.LICCATZODataTable catzo = ut.GetCatZo(firm, 0, 0);
                    unitList.SetTable(catzo);
                    break;
            }
        }
        public PayInterface.Units.Units CloneUnits(PayInterface.Units.Units unit)
        {
            PayInterface.Units.Units unitList = new PayInterface.Units.Units();

            return unitList;
        }

        /// <summary>
        /// формирует дата-таблицу обратной совместимости с тем, как она формировалась через getlickarge - вместо ускоренных методов
        /// </summary>
        public DataTable GetUnitTable(long firm, long persons, long syspayment, PayInterface.Units.UNITITEM item)
        {
            PayData.LicSchet.LICCHARGEDataTable charges;
            PayData.LicSchet.LICDEDUCATEDataTable d;
            PayData.LicSchet.LICFUNDDataTable f;
            PayData.LicSchet.INDPRICESDataTable pr;
            PayData.LicSchet.LICCATZODataTable cat;
            PayData.LicSchet.LICPILGIDataTable pilg;
            PayData.LicSchet.LICSENIORITYDataTable ser;

            // Categories not handled here, or a reference table without the needed columns, give
            // an empty untyped table.
            DataTable nullTable = new DataTable();
            switch (item)
            {
                case PayInterface.Units.UNITITEM._00_CHARGE:
                    #region charge
                    VoList vl = EnvrManager.Instance().GetEnvr(firm)._Vo;                    
                    charges = new PayData.LicSchet.LICCHARGEDataTable();
                    Dictionary<int, PayInterface.Units.LicChargeItem> credPersonCharge = EnvrManager.Instance()._PersonService.GetPersonCharge(firm, persons, syspayment);
                    
                    foreach (KeyValuePair<int, PayInterface.Units.LicChargeItem> cred in credPersonCharge)
                    {
                        VoItem vitem = vl.GetVo(cred.Value.Cdvo);
                        if (vitem != null)
                        {
                            AddChargeRec(charges, (int)cred.Value.Code, cred.Value.Vo_const, cred.Value.Cdvo, vitem.Charcode, vitem.Name, persons,
                                cred.Value.Dt_beg, cred.Value.Dt_end, cred.Value.Class_vo,
                                cred.Value.Days, cred.Value.Hours, cred.Value.Percent, cred.Value.Rsum,
                                cred.Value.Account, cred.Value.Graphic, cred.Value.Filltn, cred.Value.Intt, cred.Value.Iscalcall, cred.Value.Autoadd, cred.Value.IsUncheck);
                        }
                    }                    
                    nullTable = charges;
                    #endregion
                    break;
                case PayInterface.Units.UNITITEM._01_DEDUCATE:
                    #region dedicate
                    VoList vlt = EnvrManager.Instance().GetEnvr(firm)._Vo;
                    d = new PayData.LicSchet.LICDEDUCATEDataTable();                    
                    Dictionary<int, PayInterface.Units.LicDeducateItem> credPersonDeducate = EnvrManager.Instance()._PersonService.GetPersonDeducate(firm, persons);
                    foreach (KeyValuePair<int, PayInterface.Units.LicDeducateItem> cred in credPersonDeducate)
                    {
                        VoItem vitem = vlt.GetVo(cred.Value.Cdvo);
                        if (vitem != null)
                        {                            
                            PayData.LicSchet.LICDEDUCATERow rec = d.NewRow() as PayData.LicSchet.LICDEDUCATERow;
                            rec.CODE = (int)cred.Value.Code;
                            rec.VO_CONST = cred.Value.Vo_const;
                            rec.CDVO = cred.Value.Cdvo;
                            rec.CDVO_STR = vitem.Charcode;
                            rec.CDVO_NAME = vitem.Name;
                            rec.IDPERS = cred.Value.Idpers;
                            if (cred.Value.Dt_beg != System.DateTime.MinValue) rec.DT_BEG = cred.Value.Dt_beg;
                            if (cred.Value.Dt_end != System.DateTime.MinValue) rec.DT_END = cred.Value.Dt_end;
                            rec.CLASSVO = cred.Value.Class_vo;
                            if (cred.Value.Days != 0) rec.DAYS = cred.Value.Days;
                            if (cred.Value.Hours != 0) rec.HOURS = cred.Value.Hours;
                            if (cred.Value.Percent != 0) rec.RPERCENT = cred.Value.Percent;
                            if (cred.Value.Rsum != 0) rec.RSUM = cred.Value.Rsum;
                            if (!string.IsNullOrEmpty(cred.Value.Account)) rec.ACCOUNT = cred.Value.Account;
                            if (cred.Value.Graphic != 0) rec.GRAPHIC = cred.Value.Graphic;
                            if (!string.IsNullOrEmpty(cred.Value.Tinrecipient)) rec.TINRECIPIENT = cred.Value.Tinrecipient;
                            if (!string.IsNullOrEmpty(cred.Value.Namerecipient)) rec.NAMERECIPIENT = cred.Value.Namerecipient;
                            if (cred.Value.IsUncheck != 0) rec.ISUNCHECK = cred.Value.IsUncheck;
                            rec.ISCALCALL = cred.Value.Iscalcall;
                            rec.Table.Rows.Add(rec);
                            rec.Table.AcceptChanges();
                        }
                    }
                    nullTable = d;
                    #endregion
                    break;
                case PayInterface.Units.UNITITEM._02_FUND:
                    #region fund
                    FundList fundList = EnvrManager.Instance().GetEnvr(firm)._Funds;
                    f = new PayData.LicSchet.LICFUNDDataTable();                    
                    Dictionary<int, PayInterface.Units.LicFundItem> credPersonFund = EnvrManager.Instance()._PersonService.GetPersonFund(firm, persons);
                    foreach (KeyValuePair<int, PayInterface.Units.LicFundItem> cred in credPersonFund)
                    {
                        FundItem fitem = fundList.GetFund(cred.Value.Cdfd);
                        if (fitem != null)
                        {
                            PayData.LicSchet.LICFUNDRow rec = f.NewRow() as PayData.LicSchet.LICFUNDRow;
                            rec.CODE = cred.Value.Code;
                            rec.CDFD = cred.Value.Cdfd;
                            rec.CDFD_STR = fitem.Charcode;
                            rec.CDFD_NAME = fitem.Name;
                            rec.IDPERS = cred.Value.Idpers;
                            rec.ISCALCALL = cred.Value.Iscalcall;
                            rec.Table.Rows.Add(rec);
                            rec.Table.AcceptChanges();
                        }
                    }                                        
                    nullTable = f;
                    #endregion
                    break;                
                case PayInterface.Units.UNITITEM._04_INDPRICES:
                    #region indPrices
                    pr = new PayData.LicSchet.INDPRICESDataTable();                    
                    Dictionary<int, PayInterface.Units.LicIndPricesItem> credPersonIndPrices = EnvrManager.Instance()._PersonService.GetPersonIndPrices(firm, persons);
                    foreach (KeyValuePair<int, PayInterface.Units.LicIndPricesItem> cred in credPersonIndPrices)
                    {
                        PayData.LicSchet.INDPRICESRow rec = pr.NewRow() as PayData.LicSchet.INDPRICESRow;
                        rec.CODE = cred.Value.Code;                        
                        rec.IDPERS = cred.Value.Idpers;
                        if (cred.Value.Dt_beg != System.DateTime.MinValue) rec.DT_BEG = cred.Value.Dt_beg;
                        rec.Table.Rows.Add(rec);
                        rec.Table.AcceptChanges();
                        
                    }
                    nullTable = pr;
                    #endregion
                    break;
                case PayInterface.Units.UNITITEM._06_CATZO:
                    #region catzo
                    System.Data.DataTable dbHBCHEV = GetHBByCode("ZRPHBCHEV", firm, 0);
                    if (dbHBCHEV.Columns.Contains("NAME"))
                    {
                        cat = new PayData.LicSchet.LICCATZODataTable();
                        
                        Dictionary<int, PayInterface.Units.LicCatZoItem> credPersonCatzo = EnvrManager.Instance()._PersonService.GetPersonCatZo(firm, persons);
                        System.Data.DataRow dbRow = null;
                        foreach (KeyValuePair<int, PayInterface.Units.LicCatZoItem> cred in credPersonCatzo)
                        {
                            dbRow = null;
                            foreach (System.Data.DataRow row in dbHBCHEV.Rows)
                            {
                                if (row["NUM"] != DBNull.Value &&
                                    row["DT_BEG"] != DBNull.Value)
                                {
                                    if (int.Parse(row["NUM"].ToString()) == cred.Value.Ststrax)
                                    {
                                        if (dbRow == null)
                                        {
                                            dbRow = row;
                                        }
                                        else if (DateTime.Parse(row["DT_BEG"].ToString()) > DateTime.Parse(dbRow["DT_BEG"].ToString()))
                                        {
                                            dbRow = row;
                                        }
                                    }
                                }
                            }
                            if (dbRow != null)
                            {
                                PayData.LicSchet.LICCATZORow rec = cat.NewRow() as PayData.LicSchet.LICCATZORow;
                                rec.CODE = cred.Value.Code;
                                rec.IDPERS = cred.Value.Idpers;
                                rec.STSTRAX = cred.Value.Ststrax;
                                rec.INVALID = cred.Value.Invalid;
                                if (dbRow["NAME"] != DBNull.Value) rec.NAME = dbRow["NAME"].ToString();
                                if (cred.Value.Dt_beg != System.DateTime.MinValue) rec.DT_BEG = cred.Value.Dt_beg;
                                if (cred.Value.Dt_end != System.DateTime.MinValue) rec.DT_END = cred.Value.Dt_end;
                                rec.Table.Rows.Add(rec);
                                rec.Table.AcceptChanges();

                            }
                        }
                        nullTable = cat;
                    }
                    #endregion
                    break;
                case PayInterface.Units.UNITITEM._05_PILGI:
                    #region pilgi
                    // This benefit-type table is read for all organisations, with no FIRM filter.
                    System.Data.DataTable dbHBFOPRIV = GetHBByCode("ZRPHBFOPRIV", 0, 0);
                    if (dbHBFOPRIV.Columns.Contains("NAME"))
                    {
                        pilg = new PayData.LicSchet.LICPILGIDataTable();
                        Dictionary<int, PayInterface.Units.LicPilgiItem> credPersonPilgi = EnvrManager.Instance()._PersonService.GetPersonPilgi(firm, persons);
                        foreach (KeyValuePair<int, PayInterface.Units.LicPilgiItem> cred in credPersonPilgi)
                        {
                            System.Data.DataRow dbRow = GetRow(dbHBFOPRIV, 0, cred.Value.Cd_priv);

                            if (dbRow != null)
                            {
                                PayData.LicSchet.LICPILGIRow rec = pilg.NewRow() as PayData.LicSchet.LICPILGIRow;
                                rec.CODE = cred.Value.Code;
                                rec.IDPERS = cred.Value.Idpers;
                                rec.CD_PRIV = cred.Value.Cd_priv;
                                if (dbRow["NAME"] != DBNull.Value) rec.NAME = dbRow["NAME"].ToString();
                                if (cred.Value.Dt_beg != System.DateTime.MinValue) rec.DT_BEG = cred.Value.Dt_beg;
                                if (cred.Value.Dt_end != System.DateTime.MinValue) rec.DT_END = cred.Value.Dt_end;
                                rec.Table.Rows.Add(rec);
                                rec.Table.AcceptChanges();

                            }
                        }
                        nullTable = pilg;
                    }
                    #endregion
                    break;
                case PayInterface.Units.UNITITEM._03_SENIORITY:
                    #region seniority
                    ser = new PayData.LicSchet.LICSENIORITYDataTable();
                    System.Data.DataTable dbHB = GetHBByCode("ZRPHBSENIORITY", firm, 0);
                    if (dbHB.Columns.Contains(ser.NAMEColumn.ColumnName) &&
                        dbHB.Columns.Contains(ser.NUMColumn.ColumnName))
                    {

                        Dictionary<int, PayInterface.Units.LicSeniorityItem> credPersonSeniority = EnvrManager.Instance()._PersonService.GetPersonSeniority(firm, persons);
                        foreach (KeyValuePair<int, PayInterface.Units.LicSeniorityItem> cred in credPersonSeniority)
                        {
                            System.Data.DataRow dbRow = GetRow(dbHB, firm, cred.Value.Cd_seniority);
                            
                            if (dbRow != null)
                            {
                                PayData.LicSchet.LICSENIORITYRow rec = ser.NewRow() as PayData.LicSchet.LICSENIORITYRow;
                                rec.CODE = cred.Value.Code;
                                rec.IDPERS = cred.Value.Idpers;
                                rec.CD_SENIORITY = cred.Value.Cd_seniority;
                                if (dbRow[ser.NUMColumn.ColumnName] != DBNull.Value) rec.NUM = int.Parse(dbRow[ser.NUMColumn.ColumnName].ToString());
                                if (dbRow[ser.NAMEColumn.ColumnName] != DBNull.Value) rec.NAME = dbRow[ser.NAMEColumn.ColumnName].ToString();
                                if (cred.Value.Dt_beg != System.DateTime.MinValue) rec.DT_BEG = cred.Value.Dt_beg;
                                rec.YEARS = cred.Value.Years;
                                rec.MONTHS = cred.Value.Months;
                                rec.DAYS = cred.Value.Days;
                                rec.Table.Rows.Add(rec);
                                rec.Table.AcceptChanges();

                            }
                        }
                        nullTable = ser;
                    }
                    #endregion
                    break;
            }
            return nullTable;
        }

        private void AddChargeRec(PayData.LicSchet.LICCHARGEDataTable tab_charge, int pcode, 
                                    Boolean pvo_const, int pcdvo, string pcdvo_str, string pcdvo_name, 
                                    Int64 pidpers, DateTime pdt_beg, DateTime pdt_end, Int16 pclass_vo, 
                                    Int16 pdays, Double phours, Double ppercent, Double prsum, 
                                    String paccount, int pgraphic, int pfilltn, int pintt, 
                                    Boolean piscalcall, Boolean autoadd, Int16 pisuncheck)
        {
            PayData.LicSchet.LICCHARGERow rec = tab_charge.NewRow() as PayData.LicSchet.LICCHARGERow;
            rec.CODE = pcode;
            rec.VO_CONST = pvo_const;
            rec.CDVO = pcdvo;
            rec.CDVO_STR = pcdvo_str;
            rec.CDVO_NAME = pcdvo_name;
            rec.IDPERS = pidpers;
            if (pdt_beg != System.DateTime.MinValue) rec.DT_BEG = pdt_beg;
            if (pdt_end != System.DateTime.MinValue) rec.DT_END = pdt_end;
            rec.CLASSVO = pclass_vo;
            if (pdays != 0) rec.DAYS = pdays;
            if (phours != 0) rec.HOURS = phours;
            if (ppercent != 0) rec.RPERCENT = ppercent;
            if (prsum != 0) rec.RSUM = prsum;
            if (!string.IsNullOrEmpty(paccount)) rec.ACCOUNT = paccount;
            if (pgraphic != 0) rec.GRAPHIC = pgraphic;
            rec.FILLTN = pfilltn;
            rec.INTT = pintt;
            rec.ISCALCALL = piscalcall;
            rec.AUTOADD = autoadd;
            if (pisuncheck != 0) rec.ISUNCHECK = pisuncheck;
            rec.Table.Rows.Add(rec);
            rec.Table.AcceptChanges();

        }
        public void SaveUnits(long firm, System.Data.DataTable table)
        {
            IPayUnits ut = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits)) as IPayUnits;
            try
            {
                PayInterface.Units.Units unitList = EnvrManager.Instance().GetEnvr(firm)._Units;
                if (table is PayData.LicSchet.LICCHARGEDataTable)
                {
                    #region charge
                    PayData.LicSchet.LICCHARGEDataTable tB = table as PayData.LicSchet.LICCHARGEDataTable;

                    // The index must be rebuilt before the rows are looked up by person and code.
                    unitList.BuildNdx(PayInterface.Units.UNITITEM._00_CHARGE);

                    foreach (PayData.LicSchet.LICCHARGERow row in tB.Rows)
                    {
                        if (row.ISCHANGE != 0)
                        {
                            PayInterface.Units.LicChargeItem unitItem = null;
                            if (row.CODE != 0)
                            {
                                unitItem = unitList.GetCharge(row.IDPERS, row.CODE);
                            }
                            if (unitItem == null || (unitItem != null && unitItem.Cdvo != row.CDVO))
                            {
                                // This path is taken only for a VO_CONST row that has no cached
                                // item, or whose cached item has a different CDVO. With ISCALCALL
                                // set, the unchecked duplicates for this person and CDVO are
                                // removed instead of adding a row.
                                if (row.VO_CONST)
                                {
                                    if (row.ISCALCALL)
                                    {//контрольный расчет отменяем дубли

                                        ut.DelUnitChrgDedUnCheck((int)PayInterface.Units.UNITITEM._00_CHARGE, row.IDPERS, row.CDVO);
                                        unitList.RemoveChrgDedUnCheck(PayInterface.Units.UNITITEM._00_CHARGE, row.IDPERS, row.CDVO);
                                        continue;
                                    }

                                    DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                    DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                    Int16 days = row[tB.DAYSColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.DAYS;
                                    double hours = row[tB.HOURSColumn.ColumnName] == DBNull.Value ? 0 : row.HOURS;
                                    double percent = row[tB.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : row.RPERCENT;
                                    double rsum = row[tB.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;
                                    string account = row[tB.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT;
                                    Int32 graphic = row[tB.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;


                                    // The new record is always stored with the CONTROL flag. The
                                    // cache receives a copy marked CONTROL and not VO_CONST. After
                                    // that the input row is switched back to NONE and VO_CONST, so
                                    // it returns to the caller looking like the constant row it
                                    // was.
                                    int code = ut.AddCharge(row.CDVO, row.IDPERS, dtBeg, dtEnd, row.CLASSVO,
                                            days, hours, percent, rsum, account, graphic, row.FILLTN, row.INTT,
                                            row.ISCALCALL, row.AUTOADD, (short)UUSE_CONTROL_RSUM.CONTROL);
                                    if (code == -1) continue;
                                    row.CODE = code;
                                    row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                    row.ISUNCHECK = (short)UUSE_CONTROL_RSUM.CONTROL;
                                    row.VO_CONST = false;
                                    row.AcceptChanges();
                                    //add pers new row
                                    unitList.SetCharge(row);
                                    row.ISUNCHECK = (short)UUSE_CONTROL_RSUM.NONE;
                                    row.VO_CONST = true;
                                    row.AcceptChanges();
                                    continue;

                                }

                            }
                            // Rows flagged VIEW are never written back; they only display what is
                            // stored.
                            if (row.ISUNCHECK != (int)UUSE_CONTROL_RSUM.VIEW)
                            {
                                switch (row.ISCHANGE)
                                {
                                    case (int)SWITCH_CHANGE.NEW:
                                        if (unitItem == null)
                                        {
                                            DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                            DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                            Int16 days = row[tB.DAYSColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.DAYS;
                                            double hours = row[tB.HOURSColumn.ColumnName] == DBNull.Value ? 0 : row.HOURS;
                                            double percent = row[tB.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : row.RPERCENT;
                                            double rsum = row[tB.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;
                                            string account = row[tB.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT;
                                            Int32 graphic = row[tB.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;


                                            int code = ut.AddCharge(row.CDVO, row.IDPERS, dtBeg, dtEnd, row.CLASSVO,
                                                    days, hours, percent, rsum, account, graphic, row.FILLTN, row.INTT,
                                                    row.ISCALCALL, row.AUTOADD, row.ISUNCHECK);
                                            if (code != -1)
                                            {
                                                row.CODE = code;
                                                row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                                row.AcceptChanges();
                                                unitList.SetCharge(row);
                                            }
                                        }
                                        else
                                        {
                                            DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                            DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                            Int16 days = row[tB.DAYSColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.DAYS;
                                            double hours = row[tB.HOURSColumn.ColumnName] == DBNull.Value ? 0 : row.HOURS;
                                            double percent = row[tB.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : row.RPERCENT;
                                            double rsum = row[tB.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;
                                            string account = row[tB.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT;
                                            Int32 graphic = row[tB.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;


                                            ut.UpdCharge((int)unitItem.Code, dtBeg, dtEnd, row.CLASSVO,
                                                    days, hours, percent, rsum, account, graphic, row.FILLTN, row.INTT,
                                                    row.ISCALCALL, row.AUTOADD);
                                            unitItem.Vo_const = row.VO_CONST;
                                            unitItem.Dt_beg = dtBeg;
                                            unitItem.Dt_end = dtEnd;
                                            unitItem.Class_vo = row.CLASSVO;
                                            unitItem.Days = days;
                                            unitItem.Hours = hours;
                                            unitItem.Percent = percent;
                                            unitItem.Rsum = rsum;
                                            unitItem.Account = account;
                                            unitItem.Graphic = graphic;
                                            unitItem.Filltn = row.FILLTN;
                                            unitItem.Intt = row.INTT;
                                            unitItem.Iscalcall = row.ISCALCALL;
                                            row.CODE = (int)unitItem.Code;
                                            row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                            row.AcceptChanges();

                                        }

                                        break;
                                    case (int)SWITCH_CHANGE.CHANGED:
                                        if (unitItem != null)
                                        {
                                            DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                            DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                            Int16 days = row[tB.DAYSColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.DAYS;
                                            double hours = row[tB.HOURSColumn.ColumnName] == DBNull.Value ? 0 : row.HOURS;
                                            double percent = row[tB.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : row.RPERCENT;
                                            double rsum = row[tB.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;
                                            string account = row[tB.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT;
                                            Int32 graphic = row[tB.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
                                            ut.UpdCharge((int)unitItem.Code, dtBeg, dtEnd, row.CLASSVO,
                                                    days, hours, percent, rsum, account, graphic, row.FILLTN, row.INTT,
                                                    row.ISCALCALL, row.AUTOADD);
                                            unitItem.Vo_const = row.VO_CONST;
                                            unitItem.Dt_beg = dtBeg;
                                            unitItem.Dt_end = dtEnd;
                                            unitItem.Class_vo = row.CLASSVO;
                                            unitItem.Days = days;
                                            unitItem.Hours = hours;
                                            unitItem.Percent = percent;
                                            unitItem.Rsum = rsum;
                                            unitItem.Account = account;
                                            unitItem.Graphic = graphic;
                                            unitItem.Filltn = row.FILLTN;
                                            unitItem.Intt = row.INTT;
                                            unitItem.Iscalcall = row.ISCALCALL;
                                            row.CODE = (int)unitItem.Code;
                                            row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                            row.AcceptChanges();

                                        }
                                        break;
                                    case (int)SWITCH_CHANGE.REMOVE:

                                        if (unitItem != null)
                                        {
                                            ut.DelUnitItem((int)PayInterface.Units.UNITITEM._00_CHARGE, (int)unitItem.Code);
                                            unitList.RemoveItem(PayInterface.Units.UNITITEM._00_CHARGE, (int)unitItem.Code);
                                            int intt = row[tB.INTTColumn.ColumnName] == DBNull.Value ? 0 : row.INTT;
                                            // When INTT equals the row's own CDVO, the timesheet
                                            // entries tied to that charge are also deleted. They
                                            // are fetched by DT_END, person, CDVO and graphic, so
                                            // a null DT_END searches with DateTime.MinValue.
                                            if (intt == row.CDVO)
                                            {//также удалить из рабочего календаря
                                                DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                                Int32 graphic = row[tB.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
                                                IPayBoards bd = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;
                                                PayData.Boards.BOARDSDataTable tabBoard = bd.GetBoard(dtEnd, row.IDPERS, row.CDVO, graphic);
                                                foreach (PayData.Boards.BOARDSRow rowBrd in tabBoard.Rows)
                                                {
                                                    bd.DelBoard(rowBrd.CODE);
                                                }
                                            }

                                        }
                                        break;
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                    if (table is PayData.LicSchet.LICDEDUCATEDataTable)
                {
                    #region dedicate
                    PayData.LicSchet.LICDEDUCATEDataTable tB = table as PayData.LicSchet.LICDEDUCATEDataTable;

                    unitList.BuildNdx(PayInterface.Units.UNITITEM._01_DEDUCATE);
                    foreach (PayData.LicSchet.LICDEDUCATERow row in tB.Rows)
                    {
                        if (row.ISCHANGE != 0)
                        {
                            PayInterface.Units.LicDeducateItem unitItem = null;
                            if (row.CODE != 0)
                            {
                                unitItem = unitList.GetDeducate(row.IDPERS, row.CODE);
                            }
                            if (unitItem == null || (unitItem != null && unitItem.Cdvo != row.CDVO))
                            {
                                if (row.VO_CONST)
                                {
                                    if (row.ISCALCALL)
                                    {//контрольный расчет отменяем дубли

                                        ut.DelUnitChrgDedUnCheck((int)PayInterface.Units.UNITITEM._01_DEDUCATE, row.IDPERS, row.CDVO);
                                        unitList.RemoveChrgDedUnCheck(PayInterface.Units.UNITITEM._01_DEDUCATE, row.IDPERS, row.CDVO);
                                        continue;
                                    }

                                    DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                    DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                    Int16 days = row[tB.DAYSColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.DAYS;
                                    double hours = row[tB.HOURSColumn.ColumnName] == DBNull.Value ? 0 : row.HOURS;
                                    double percent = row[tB.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : row.RPERCENT;
                                    double rsum = row[tB.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;
                                    string account = row[tB.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT;
                                    Int32 graphic = row[tB.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
                                    string TinRecipient = row[tB.TINRECIPIENTColumn.ColumnName] == DBNull.Value ? string.Empty : row.TINRECIPIENT;
                                    string NameRecipient = row[tB.NAMERECIPIENTColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAMERECIPIENT;


                                    int code = ut.AddDeducate(row.CDVO, row.IDPERS, dtBeg, dtEnd, row.CLASSVO,
                                            days, hours, percent, rsum, account, graphic, TinRecipient, NameRecipient,
                                            row.ISCALCALL, (short)UUSE_CONTROL_RSUM.CONTROL);
                                    if (code == -1) continue;
                                    row.CODE = code;
                                    row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                    row.ISUNCHECK = (short)UUSE_CONTROL_RSUM.CONTROL;
                                    row.VO_CONST = false;
                                    row.AcceptChanges();
                                    //add pers new row
                                    unitList.SetDeducate(row);
                                    row.ISUNCHECK = (short)UUSE_CONTROL_RSUM.NONE;
                                    row.VO_CONST = true;
                                    row.AcceptChanges();
                                    continue;

                                }

                            }
                            if (row.ISUNCHECK != (int)UUSE_CONTROL_RSUM.VIEW)
                            {
                                switch (row.ISCHANGE)
                                {
                                    case (int)SWITCH_CHANGE.NEW:
                                        if (unitItem == null)
                                        {
                                            DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                            DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                            Int16 days = row[tB.DAYSColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.DAYS;
                                            double hours = row[tB.HOURSColumn.ColumnName] == DBNull.Value ? 0 : row.HOURS;
                                            double percent = row[tB.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : row.RPERCENT;
                                            double rsum = row[tB.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;
                                            string account = row[tB.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT;
                                            Int32 graphic = row[tB.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
                                            string TinRecipient = row[tB.TINRECIPIENTColumn.ColumnName] == DBNull.Value ? string.Empty : row.TINRECIPIENT;
                                            string NameRecipient = row[tB.NAMERECIPIENTColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAMERECIPIENT;


                                            int code = ut.AddDeducate(row.CDVO, row.IDPERS, dtBeg, dtEnd, row.CLASSVO,
                                                    days, hours, percent, rsum, account, graphic,
                                                    TinRecipient, NameRecipient, row.ISCALCALL, (short)UUSE_CONTROL_RSUM.NONE);
                                            if (code != -1)
                                            {
                                                row.CODE = code;
                                                row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                                row.AcceptChanges();
                                                unitList.SetDeducate(row);
                                            }
                                        }
                                        else
                                        {
                                            DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                            DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                            Int16 days = row[tB.DAYSColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.DAYS;
                                            double hours = row[tB.HOURSColumn.ColumnName] == DBNull.Value ? 0 : row.HOURS;
                                            double percent = row[tB.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : row.RPERCENT;
                                            double rsum = row[tB.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;
                                            string account = row[tB.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT;
                                            Int32 graphic = row[tB.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
                                            string TinRecipient = row[tB.TINRECIPIENTColumn.ColumnName] == DBNull.Value ? string.Empty : row.TINRECIPIENT;
                                            string NameRecipient = row[tB.NAMERECIPIENTColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAMERECIPIENT;

                                            ut.UpdDeducate((int)unitItem.Code, dtBeg, dtEnd, row.CLASSVO,
                                                    days, hours, percent, rsum, account, graphic, row.ISCALCALL,
                                                    TinRecipient, NameRecipient);
                                            unitItem.Vo_const = row.VO_CONST;
                                            unitItem.Dt_beg = dtBeg;
                                            unitItem.Dt_end = dtEnd;
                                            unitItem.Class_vo = row.CLASSVO;
                                            unitItem.Days = days;
                                            unitItem.Hours = hours;
                                            unitItem.Percent = percent;
                                            unitItem.Rsum = rsum;
                                            unitItem.Account = account;
                                            unitItem.Graphic = graphic;
                                            unitItem.Tinrecipient = TinRecipient;
                                            unitItem.Namerecipient = NameRecipient;
                                            unitItem.Iscalcall = row.ISCALCALL;
                                            row.CODE = (int)unitItem.Code;
                                            row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                            row.AcceptChanges();

                                        }

                                        break;
                                    case (int)SWITCH_CHANGE.CHANGED:
                                        if (unitItem != null)
                                        {

                                            DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                            DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                            Int16 days = row[tB.DAYSColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.DAYS;
                                            double hours = row[tB.HOURSColumn.ColumnName] == DBNull.Value ? 0 : row.HOURS;
                                            double percent = row[tB.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : row.RPERCENT;
                                            double rsum = row[tB.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;
                                            string account = row[tB.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT;
                                            Int32 graphic = row[tB.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
                                            string TinRecipient = row[tB.TINRECIPIENTColumn.ColumnName] == DBNull.Value ? string.Empty : row.TINRECIPIENT;
                                            string NameRecipient = row[tB.NAMERECIPIENTColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAMERECIPIENT;

                                            ut.UpdDeducate((int)unitItem.Code, dtBeg, dtEnd, row.CLASSVO,
                                                    days, hours, percent, rsum, account, graphic, row.ISCALCALL,
                                                    TinRecipient, NameRecipient);
                                            unitItem.Vo_const = row.VO_CONST;
                                            unitItem.Dt_beg = dtBeg;
                                            unitItem.Dt_end = dtEnd;
                                            unitItem.Class_vo = row.CLASSVO;
                                            unitItem.Days = days;
                                            unitItem.Hours = hours;
                                            unitItem.Percent = percent;
                                            unitItem.Rsum = rsum;
                                            unitItem.Account = account;
                                            unitItem.Graphic = graphic;
                                            unitItem.Tinrecipient = TinRecipient;
                                            unitItem.Namerecipient = NameRecipient;
                                            unitItem.Iscalcall = row.ISCALCALL;
                                            row.CODE = (int)unitItem.Code;
                                            row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                            row.AcceptChanges();
                                        }
                                        break;
                                    case (int)SWITCH_CHANGE.REMOVE:

                                        if (unitItem != null)
                                        {
                                            ut.DelUnitItem((int)PayInterface.Units.UNITITEM._01_DEDUCATE, (int)unitItem.Code);
                                            unitList.RemoveItem(PayInterface.Units.UNITITEM._01_DEDUCATE, (int)unitItem.Code);
                                        }
                                        break;
                                }

                            }
                        }
                    }
                    #endregion
                }
                else
                        if (table is PayData.LicSchet.LICFUNDDataTable)
                {
                    PayData.LicSchet.LICFUNDDataTable tB = table as PayData.LicSchet.LICFUNDDataTable;

                    #region fund
                    foreach (PayData.LicSchet.LICFUNDRow row in tB.Rows)
                    {
                        if (row.ISCHANGE != 0)
                        {
                            PayInterface.Units.LicFundItem unitItem = unitList.GetFund(row.IDPERS, row.CDFD);
                            switch (row.ISCHANGE)
                            {
                                case (int)SWITCH_CHANGE.NEW:
                                    if (unitItem == null)
                                    {
                                        int code = ut.AddFund(row.CDFD, row.IDPERS);
                                        if (code == -1) continue;
                                        row.CODE = code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();
                                        unitList.SetFund(row);
                                    }
                                    else
                                    {
                                        row.CODE = unitItem.Code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();

                                    }

                                    break;
                                case (int)SWITCH_CHANGE.CHANGED:
                                    // The CHANGED flag on a fund link carries no data to update.
                                    // An existing link is deleted, and a missing one just has its
                                    // flag cleared.
                                    if (unitItem == null)
                                    {
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();
                                    }
                                    else
                                    {
                                        ut.DelUnitItem(2, unitItem.Code);
                                        unitList.RemoveItem(PayInterface.Units.UNITITEM._02_FUND, unitItem.Code);
                                    }
                                    break;
                                case (int)SWITCH_CHANGE.REMOVE:

                                    if (unitItem != null)
                                    {
                                        ut.DelUnitItem(2, unitItem.Code);
                                        unitList.RemoveItem(PayInterface.Units.UNITITEM._02_FUND, unitItem.Code);
                                    }
                                    break;
                            }
                        }
                    }
                    #endregion
                }
                else
                            if (table is PayData.LicSchet.LICPILGIDataTable)
                {
                    PayData.LicSchet.LICPILGIDataTable tB = table as PayData.LicSchet.LICPILGIDataTable;

                    #region pilgi
                    foreach (PayData.LicSchet.LICPILGIRow row in tB.Rows)
                    {
                        if (row.ISCHANGE != 0)
                        {
                            PayInterface.Units.LicPilgiItem unitItem = unitList.GetPilgi(row.IDPERS, row.CODE);
                            switch (row.ISCHANGE)
                            {
                                case (int)SWITCH_CHANGE.NEW:
                                    if (unitItem == null)
                                    {
                                        DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                        DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                        int code = ut.AddPilgi(row.CD_PRIV, row.IDPERS, dtBeg, dtEnd);
                                        if (code == -1) continue;
                                        row.CODE = code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();
                                        unitList.SetPilgi(row);
                                    }
                                    else
                                    {
                                        DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                        DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                        ut.UpdPilgi(unitItem.Code, dtBeg, dtEnd);
                                        unitItem.Dt_beg = dtBeg;
                                        unitItem.Dt_end = dtEnd;
                                        row.CODE = unitItem.Code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();

                                    }

                                    break;
                                case (int)SWITCH_CHANGE.CHANGED:
                                    if (unitItem != null)
                                    {
                                        DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                        DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                        ut.UpdPilgi(unitItem.Code, dtBeg, dtEnd);
                                        unitItem.Dt_beg = dtBeg;
                                        unitItem.Dt_end = dtEnd;
                                        row.CODE = unitItem.Code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();
                                    }
                                    break;
                                case (int)SWITCH_CHANGE.REMOVE:
                                    if (unitItem != null)
                                    {
                                        ut.DelUnitItem(5, unitItem.Code);
                                        unitList.RemoveItem(PayInterface.Units.UNITITEM._05_PILGI, unitItem.Code);
                                    }
                                    break;
                            }
                        }
                    }

                    #endregion
                }
                else
                                if (table is PayData.LicSchet.LICCATZODataTable)
                {
                    PayData.LicSchet.LICCATZODataTable tB = table as PayData.LicSchet.LICCATZODataTable;
                    #region catzo
                    unitList.BuildNdx(PayInterface.Units.UNITITEM._06_CATZO);
                    foreach (PayData.LicSchet.LICCATZORow row in tB.Rows)
                    {
                        // All deletions run before adds and updates. A category removed and
                        // re-added in the same batch therefore does not collide with the old
                        // record in the cache.
                        if (row.ISCHANGE == 3)
                        {
                            PayInterface.Units.LicCatZoItem unitItem = unitList.GetCatZo(row.IDPERS, row.CODE);
                            if (unitItem != null)
                            {
                                ut.DelUnitItem(6, unitItem.Code);
                                unitList.RemoveItem(PayInterface.Units.UNITITEM._06_CATZO, unitItem.Code);
                            }
                        }
                    }
                    int ststrax = 0;
                    foreach (PayData.LicSchet.LICCATZORow row in tB.Rows)
                    {
                        if (row.ISCHANGE != 0)
                        {
                            PayInterface.Units.LicCatZoItem unitItem = unitList.GetCatZo(row.IDPERS, row.CODE);
                            switch (row.ISCHANGE)
                            {
                                case (int)SWITCH_CHANGE.NEW:
                                    if (unitItem == null)
                                    {
                                        DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                        DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                        int code = ut.AddCatZo(row.STSTRAX, row.IDPERS, dtBeg, dtEnd);
                                        if (code == -1) continue;
                                        row.CODE = code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();
                                        unitList.SetCatZo(row);
                                    }
                                    else
                                    {
                                        DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                        DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                        ststrax = row[tB.STSTRAXColumn.ColumnName] == DBNull.Value ? 0 : row.STSTRAX;
                                        ut.UpdCatZo(unitItem.Code, ststrax, dtBeg, dtEnd);
                                        unitItem.Dt_beg = dtBeg;
                                        unitItem.Dt_end = dtEnd;
                                        unitItem.Ststrax = ststrax;
                                        row.CODE = unitItem.Code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();

                                    }

                                    break;
                                case (int)SWITCH_CHANGE.CHANGED:
                                    if (unitItem != null)
                                    {
                                        DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                        DateTime dtEnd = row[tB.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                                        ststrax = row[tB.STSTRAXColumn.ColumnName] == DBNull.Value ? 0 : row.STSTRAX;
                                        ut.UpdCatZo(unitItem.Code, ststrax, dtBeg, dtEnd);
                                        unitItem.Dt_beg = dtBeg;
                                        unitItem.Dt_end = dtEnd;
                                        unitItem.Ststrax = ststrax;
                                        row.CODE = unitItem.Code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();
                                    }
                                    break;
                                case (int)SWITCH_CHANGE.REMOVE:
                                    if (unitItem != null)
                                    {
                                        ut.DelUnitItem(6, unitItem.Code);
                                        unitList.RemoveItem(PayInterface.Units.UNITITEM._06_CATZO, unitItem.Code);
                                    }
                                    break;
                            }
                        }
                    }
                    tB.AcceptChanges();
                    #endregion
                }
                else
                                if (table is PayData.LicSchet.LICSENIORITYDataTable)
                {
                    PayData.LicSchet.LICSENIORITYDataTable tB = table as PayData.LicSchet.LICSENIORITYDataTable;

                    #region seniority
                    foreach (PayData.LicSchet.LICSENIORITYRow row in tB.Rows)
                    {
                        if (row.ISCHANGE != 0)
                        {
                            PayInterface.Units.LicSeniorityItem unitItem = unitList.GetSeniority(row.IDPERS, row.CD_SENIORITY);
                            switch (row.ISCHANGE)
                            {
                                case (int)SWITCH_CHANGE.NEW:
                                    if (unitItem == null)
                                    {
                                        DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                        int code = ut.AddSeniority(row.CD_SENIORITY, row.IDPERS, dtBeg, row.YEARS, row.MONTHS, row.DAYS);
                                        if (code == -1) continue;
                                        row.CODE = code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();
                                        unitList.SetSeniority(row);
                                    }
                                    else
                                    {
                                        DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                        ut.UpdSeniority(unitItem.Code, dtBeg, row.YEARS, row.MONTHS, row.DAYS);
                                        unitItem.Dt_beg = dtBeg;
                                        unitItem.Years = row.YEARS;
                                        unitItem.Months = row.MONTHS;
                                        unitItem.Days = row.DAYS;
                                        row.CODE = unitItem.Code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();

                                    }

                                    break;
                                case (int)SWITCH_CHANGE.CHANGED:
                                    if (unitItem != null)
                                    {
                                        DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                                        ut.UpdSeniority(unitItem.Code, dtBeg, row.YEARS, row.MONTHS, row.DAYS);
                                        unitItem.Dt_beg = dtBeg;
                                        unitItem.Years = row.YEARS;
                                        unitItem.Months = row.MONTHS;
                                        unitItem.Days = row.DAYS;
                                        row.CODE = unitItem.Code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();
                                    }
                                    break;
                                case (int)SWITCH_CHANGE.REMOVE:
                                    if (unitItem != null)
                                    {
                                        ut.DelUnitItem(3, unitItem.Code);
                                        unitList.RemoveItem(PayInterface.Units.UNITITEM._03_SENIORITY, unitItem.Code);
                                    }
                                    break;
                            }
                        }
                    }

                    #endregion
                }
                else
                                    if (table is PayData.LicSchet.INDPRICESDataTable)
                {
                    PayData.LicSchet.INDPRICESDataTable tB = table as PayData.LicSchet.INDPRICESDataTable;

                    #region indPrices
                    foreach (PayData.LicSchet.INDPRICESRow row in tB.Rows)
                    {
                        if (row.ISCHANGE != 0)
                        {
                            DateTime dtBeg = row[tB.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;

                            PayInterface.Units.LicIndPricesItem unitItem = unitList.GetIndPrices(row.IDPERS, dtBeg);
                            switch (row.ISCHANGE)
                            {
                                case (int)SWITCH_CHANGE.NEW:
                                    if (unitItem == null)
                                    {
                                        
                                        int code = ut.AddIndPrices(row.IDPERS, dtBeg);
                                        if (code == -1) continue;
                                        row.CODE = code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();
                                        unitList.SetIndPrices(row);
                                    }
                                    else
                                    {
                                        ut.UpdIndPrices(unitItem.Code, dtBeg);
                                        unitItem.Dt_beg = dtBeg;
                                        row.CODE = unitItem.Code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();

                                    }
                                    break;
                                case (int)SWITCH_CHANGE.CHANGED:
                                    // The lookup is first by person and start date. Because a
                                    // changed row may carry a new DT_BEG that no longer matches,
                                    // there is a second lookup by CODE.
                                    if (unitItem == null)
                                    {
                                        unitItem = unitList.GetIndPrices(row.CODE);
                                    }
                                    if (unitItem != null)
                                    {
                                        ut.UpdIndPrices(unitItem.Code, dtBeg);
                                        unitItem.Dt_beg = dtBeg;
                                        row.CODE = unitItem.Code;
                                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                                        row.AcceptChanges();
                                    }
                                    break;
                                case (int)SWITCH_CHANGE.REMOVE:
                                    if (unitItem != null)
                                    {
                                        ut.DelUnitItem(4, unitItem.Code);
                                        unitList.RemoveItem(PayInterface.Units.UNITITEM._04_INDPRICES, unitItem.Code);
                                    }
                                    break;

                            }
                        }
                    }
                    #endregion
                }
            }
            catch
            {

            }
        }

        public bool GetSeniority(DateTime dtBeg, DateTime dtEnd, out int pyears, out int pmonths, out int pdays)
        {
            
            DateTimeSpan dts = DateTimeSpan.CompareDates(dtBeg, dtEnd);
            pyears = dts.Years;
            pmonths = dts.Months;
            pdays = dts.Days;
            return true;
        }

        public void SetPeriodAvans(long firm, Int16 day, Boolean addall)
        {
            long idpers, code;
            int cdvo;
            Int16 dayf;
            double hours;
            IPayUnits ut = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits)) as IPayUnits;
            IPayVos vs = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as IPayVos;
            try
            {
                List<long> listIdpers = new List<long>();
                List<int> listAvans = EnvrManager.Instance().GetEnvr(firm)._Vo.GetVoByMethod(VO_NUM._15_SYSVO005, EnvrManager.Instance().GetEnvr(firm)._Methods.GetVOMethods(VO_NUM._15_SYSVO005));
                PayData.LicSchet.LICDEDUCATEDataTable deducateTable = ut.GetDeducates(firm, 0, 0);

                foreach (PayData.LicSchet.LICDEDUCATERow row in deducateTable.Rows)
                {
                    cdvo = row[deducateTable.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
                    if (listAvans.Contains(cdvo))
                    {
                        idpers = row[deducateTable.IDPERSColumn.ColumnName] == DBNull.Value ? 0 : row.IDPERS;
                        code = row[deducateTable.CODEColumn.ColumnName] == DBNull.Value ? 0 : row.CODE;
                        dayf = row[deducateTable.DAYSColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.DAYS;
                        hours = row[deducateTable.HOURSColumn.ColumnName] == DBNull.Value ? 0 : row.HOURS;
                        // The advance is stored either as days or as hours, and the existing form
                        // is kept. A row with days gets the new day. A row with only hours gets
                        // day*24 hours, for example day 15 gives 360. A row with neither is left
                        // unchanged.
                        if (dayf == 0)
                        {
                            if (hours != 0)
                            {
                                ut.UpdDeducate(code, 0, day * 24, 0, 0);
                            }
                        }
                        else
                        {
                            ut.UpdDeducate(code, day, 0, 0, 0);
                        }
                        if (!listIdpers.Contains(idpers)) listIdpers.Add(idpers);
                    }
                }
                if (addall)
                {//добавить у кого нет

                    // New advance records always use the first VO returned for the advance method,
                    // and persons who already have one are skipped. The days-or-hours form follows
                    // the person's main payment VO: days for _05_SYSVO001, hours for any other.
                    if (listAvans.Count > 0)
                    {
                        PayInterface.Envr.VoItem vitm = EnvrManager.Instance().GetEnvr(firm)._Vo.GetVo(listAvans[0]);
                        if (vitm != null)
                        {
                            IPayLicSchets ls = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                            PayData.LicSchet.LICSCHETDataTable lic = ls.GetLicSchets(firm, 0, 0);
                            foreach (PayData.LicSchet.LICSCHETRow row in lic.Rows)
                            {
                                idpers = row[lic.CODEColumn.ColumnName] == DBNull.Value ? 0 : row.CODE;
                                if (!listIdpers.Contains(idpers))
                                {//добавить аванс
                                    cdvo = row[lic.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;

                                    PayInterface.Envr.VO_NUM vonum = GetSysPay(firm, cdvo);
                                    if (vonum == VO_NUM._05_SYSVO001)
                                    {
                                        dayf = day;
                                        hours = 0;
                                    }
                                    else
                                    {
                                        dayf = 0;
                                        hours = day * 24;
                                    }

                                    ut.AddDeducate(vitm.Code, idpers, DateTime.MinValue, DateTime.MinValue, vitm.Useclass8, dayf, hours, 0, 0, string.Empty,
                                        0, string.Empty, string.Empty, true, 0);
                                }
                            }
                            ReLoadUnit(firm, (int)PayInterface.Units.UNITITEM._01_DEDUCATE);

                        }
                    }
                }
            }
            catch
            {

            }
        }

        public PayInterface.Envr.VO_NUM GetSysPay(long firm, int cdvo)
        {
            if (cdvo == 0) return VO_NUM._00_NOTDEF;
            VoList voList = EnvrManager.Instance().GetEnvr(firm)._Vo;
            if (voList.GetVoByMethod(VO_NUM._05_SYSVO001, EnvrManager.Instance().GetEnvr(firm)._Methods.GetVOMethods(VO_NUM._05_SYSVO001)).Contains(cdvo)) return VO_NUM._05_SYSVO001;
            if (voList.GetVoByMethod(VO_NUM._40_ANOT13, EnvrManager.Instance().GetEnvr(firm)._Methods.GetVOMethods(VO_NUM._40_ANOT13)).Contains(cdvo)) return VO_NUM._40_ANOT13;
            if (voList.GetVoByMethod(VO_NUM._37_SYSVO048, EnvrManager.Instance().GetEnvr(firm)._Methods.GetVOMethods(VO_NUM._37_SYSVO048)).Contains(cdvo)) return VO_NUM._37_SYSVO048;
            if (voList.GetVoByMethod(VO_NUM._36_SYSVO047, EnvrManager.Instance().GetEnvr(firm)._Methods.GetVOMethods(VO_NUM._36_SYSVO047)).Contains(cdvo)) return VO_NUM._36_SYSVO047;
            if (voList.GetVoByMethod(VO_NUM._51_SYSVO112, EnvrManager.Instance().GetEnvr(firm)._Methods.GetVOMethods(VO_NUM._51_SYSVO112)).Contains(cdvo)) return VO_NUM._51_SYSVO112;
            return VO_NUM._00_NOTDEF;
        }



        public PayData.Params.UACCDataTable GetUserAccounts(long firm, string excludeID)
        {
            return EnvrManager.Instance().GetEnvr(firm)._UserAccount.GetUserAccounts();
        }

        public System.Data.DataTable GetHBByCode(string table, long firm, long code)
        {
            System.Data.DataTable dtbHB = new System.Data.DataTable();
            try
            {
                Dictionary<string, string> dicFilter = new Dictionary<string, string>();
                // A value of 0 or less means the filter is not applied.
                if (firm > 0)
                {
                    dicFilter.Add("FIRM", firm.ToString());
                }
                if (code > 0)
                {
                    dicFilter.Add("CODE", code.ToString());
                }
                IZrpInit zp = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
                dtbHB = zp.GetHB(table, new List<string>(), dicFilter);

            }
            catch
            {

            }
            return dtbHB;
        }
        public System.Data.DataRow GetRow(System.Data.DataTable table, long firm, int code)
        {
            try
            {
                // With both firm and code equal to 0, nothing can be matched. A row is returned
                // only on a CODE match, so a firm-only filter always returns null.
                if (firm == 0 && code == 0) return null;

                int _code = 0;
                long _firm = 0;
                if (firm > 0 && table.Columns.Contains("FIRM"))
                {
                    _firm = firm;
                }
                if (code > 0 && table.Columns.Contains("CODE"))
                {
                    _code = code;
                }
                foreach (System.Data.DataRow row in table.Rows)
                {
                    if (_firm > 0)
                    {
                        int rm = row["FIRM"] == DBNull.Value ? 0 : int.Parse(row["FIRM"].ToString());
                        if (rm != _firm) continue;
                    }
                    if (_code > 0)
                    {
                        int rc = row["CODE"] == DBNull.Value ? 0 : int.Parse(row["CODE"].ToString());
                        if (rc == _code)
                        {
                            return row;
                        }
                    }

                }
            }
            catch
            {

            }
            return null;
        }
        public PayInterface.Units.WRK_STATE GetWrkState(DateTime period, DateTime? dismiss)
        {
            if (!dismiss.HasValue) return PayInterface.Units.WRK_STATE.ACTIVE;
            // A null dismissal date and DateTime.MinValue both mean the person has not been
            // dismissed.
            if (dismiss.Value == System.DateTime.MinValue) return PayInterface.Units.WRK_STATE.ACTIVE;
            // The names are swapped: "per" is the first day of the dismissal month and "dism" is
            // the first day of the period month. A dismissal in a later month than the period
            // gives ACTIVE, the same month gives IN, and an earlier month gives OUT. For example,
            // dismissal on 2020-03-10 with period 2020-03-31 gives IN.
            DateTime per = new DateTime(dismiss.Value.Year, dismiss.Value.Month, 1);
            DateTime dism = new DateTime(period.Year, period.Month, 1);
            if (per > dism)
            {
                return PayInterface.Units.WRK_STATE.ACTIVE;
            }
            if (per == dism)
            {
                return PayInterface.Units.WRK_STATE.IN;
            }
            return PayInterface.Units.WRK_STATE.OUT;
        }
        public PayInterface.Units.WRK_STATE GetWrkState(DateTime period, object dismiss)
        {
            // DBNull maps to MinValue and so counts as active. Any other value is parsed from its
            // string form, which throws if it is not a date.
            DateTime? ndis = System.Convert.IsDBNull(dismiss) ? System.DateTime.MinValue : System.DateTime.Parse(dismiss.ToString());
            return GetWrkState(period, ndis);
        }
        public PayData.LicSchet.LICSCHETRow GetLicShet(long firm, long idpers)
        {
            PayData.LicSchet.LICSCHETDataTable dtLicShet = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetLicSchets(firm, 0, idpers);
            foreach (PayData.LicSchet.LICSCHETRow row in dtLicShet.Rows)
            {
                if ((row[dtLicShet.CODEColumn.ColumnName] == DBNull.Value ? 0 : row.CODE) == idpers)
                {
                    return row;
                }
            }
            return null;
        }
        public PayInterface.Units.JobsItem LoadJobs(long firm, long code)
        {
            PayInterface.Units.JobsItem jobsItem = new PayInterface.Units.JobsItem();

            IPayUni un = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            jobsItem._TabJobs = un.GetJobs(code);
            long newcod = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).GetGroupCD(code);
            if (newcod != 0)
            {
                int cdVo;
                List<int> listVos = EnvrManager.Instance().GetEnvr(firm)._Vo.GetVoByMethod(VO_NUM._37_SYSVO048, EnvrManager.Instance().GetEnvr(firm)._Methods.GetVOMethods(VO_NUM._37_SYSVO048));

                PayData.Calculate.JOBSPREMIUMDataTable tabPremium = un.GetPremium(newcod);
                foreach (PayData.Calculate.JOBSPREMIUMRow row in tabPremium.Rows)
                {
                    cdVo = row[tabPremium.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
                    // Premium rows with no VO, or with a VO of method _37_SYSVO048, are dropped
                    // before the premiums are attached.
                    if (cdVo == 0 || listVos.Contains(cdVo)) row.Delete();
                }
                tabPremium.AcceptChanges();

                jobsItem.SetPremium(tabPremium);
            }
            return jobsItem;

        }
        public void SaveJobs(PayData.Calculate.JOBSDataTable tab, long code)
        {
            IPayUni un = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            foreach (PayData.Calculate.JOBSRow row in tab.Rows)
            {
                switch (row.ISCHANGE)
                {
                    case (int)SWITCH_CHANGE.NEW:
                        un.AddJobs(code,
                            row[tab.SCHETColumn.ColumnName] == DBNull.Value ? 0 : row.SCHET,
                            row[tab.NUM_ORDERColumn.ColumnName] == DBNull.Value ? string.Empty : row.NUM_ORDER,
                            row[tab.DT_ORDERColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_ORDER,
                            row[tab.CD_OPColumn.ColumnName] == DBNull.Value ? 0 : row.CD_OP,
                            row[tab.QUANTITYColumn.ColumnName] == DBNull.Value ? 0 : row.QUANTITY,
                            row[tab.PRICEColumn.ColumnName] == DBNull.Value ? 0 : row.PRICE,
                            row[tab.STTIMEColumn.ColumnName] == DBNull.Value ? 0 : row.STTIME,
                            row[tab.RKOEFColumn.ColumnName] == DBNull.Value ? 0 : row.RKOEF,
                            row[tab.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM,
                            row[tab.NORMTIMEColumn.ColumnName] == DBNull.Value ? 0 : row.NORMTIME);
                        row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                        break;
                    case (int)SWITCH_CHANGE.CHANGED:
                        if (row[tab.CODEColumn.ColumnName] != DBNull.Value)
                        {
                            un.UpdJobs(row.CODE, code,
                                row[tab.SCHETColumn.ColumnName] == DBNull.Value ? 0 : row.SCHET,
                                row[tab.NUM_ORDERColumn.ColumnName] == DBNull.Value ? string.Empty : row.NUM_ORDER,
                                row[tab.DT_ORDERColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_ORDER,
                                row[tab.CD_OPColumn.ColumnName] == DBNull.Value ? 0 : row.CD_OP,
                                row[tab.QUANTITYColumn.ColumnName] == DBNull.Value ? 0 : row.QUANTITY,
                                row[tab.PRICEColumn.ColumnName] == DBNull.Value ? 0 : row.PRICE,
                                row[tab.STTIMEColumn.ColumnName] == DBNull.Value ? 0 : row.STTIME,
                                row[tab.RKOEFColumn.ColumnName] == DBNull.Value ? 0 : row.RKOEF,
                                row[tab.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM,
                                row[tab.NORMTIMEColumn.ColumnName] == DBNull.Value ? 0 : row.NORMTIME);
                            row.ISCHANGE = (short)SWITCH_CHANGE.NONE;
                        }
                        break;
                    case (int)SWITCH_CHANGE.REMOVE:
                        if (row[tab.CODEColumn.ColumnName] != DBNull.Value)
                        {
                            un.DelJobs(row.CODE);
                            // The row is deleted only when it had a CODE. A REMOVE row without one
                            // stays in the table.
                            row.Delete();
                        }
                        break;
                }
            }
            tab.AcceptChanges();
        }

        public PayInterface.Envr.ExchangeList GetExchangeList()
        {
            var res = new PayInterface.Envr.ExchangeList();
            res._ExchangeList.Add(GetExchange(System.DateTime.Now));
            return res;
        }

        public PayInterface.Envr.Exchange GetExchange(System.DateTime period)
        {
            string exchange = string.Empty;
            // The date is formatted as yyyyMMdd for the query, for example 2024-03-05 gives
            // 20240305.
            string month = period.Month < 10 ? "0" + period.Month.ToString() : period.Month.ToString();
            string day = period.Day < 10 ? "0" + period.Day.ToString() : period.Day.ToString();
            string derr = "";
            using (ZvitInterface.Utl.ZvitWebClient wclient = new ZvitInterface.Utl.ZvitWebClient())
            {
                try
                {                    
                    exchange = wclient.DownloadString($"https://bank.gov.ua/NBUStatService/v1/statdirectory/exchange?date={period.Year.ToString()}{month}{day}");
                }
                catch (Exception e)
                {
                    derr = "Помилка доступу до https://bank.gov.ua" + Environment.NewLine + e.Message;
                    
                }
            }
            // A download error gives an Exchange built from the error text instead of the rates.
            if (string.IsNullOrEmpty(derr))
            {
                return new PayInterface.Envr.Exchange(period, exchange);
            }
            return new PayInterface.Envr.Exchange( derr, period);
        }
        
    }
    
}
