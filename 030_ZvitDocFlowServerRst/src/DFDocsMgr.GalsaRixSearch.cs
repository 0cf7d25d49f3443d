/*
 * Builds one SQL query for a register of documents across a set of organizations and then returns
 * either the rows, an open reader, or totals. Up to four SELECT branches are chosen from the
 * request and the user's rights, then glued with UNION ALL: general document cards, two kinds of
 * FJ tables matched by fixed SDOCTYPE codes, and the physical archive. Each branch fills the same
 * placeholders in its own template, so the branches line up column by column. The union is wrapped
 * in an outer SELECT that carries the client filter, tax-status filter, sorting and the row cap.
 * After that, parameters the final text never references are removed, the query runs, and the
 * connection and command are disposed unless the caller asked for the reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using ZvitDocFlowInterface.Rst;
using System.Data.Common;
using ZvitServerData;

namespace ZvitDocFlowServer.Rst
{
    /// <summary>
    /// Менеджер документов без класификации по типам
    /// </summary>
    internal partial class DFDocsMgr : MarshalByRefObject, IDFDocs
    {
        /// <summary>
        ///Получение реестра документов
        /// </summary>
        /// <param name="rstParams">Параметры запроса</param>
        /// <param name="summaries">Итоги реестра</param>
        /// <param name="statusNav">CRM статус навигатор, где ключи это код организации</param>
        /// <returns></returns>
        public ValueTuple<LightweightGalsaRix, DFRstSummaries> GetGalsaRix(DFDocSeekRstParams rstParams
                                                                     , ref DFRstSummaries summaries
                                                                     , out Dictionary<Int64, ZvitInterface.RTFDoc.RDStatusGroup> statusNav)
        {
            // When only a single organization is given, it becomes a one-element list so that the
            // code below can always work from IdOrgList. If IdOrg is not positive, the caller must
            // supply IdOrgList itself, because the list is enumerated with no null check.
            if (rstParams.IdOrg > 0 && (rstParams.IdOrgList == null || rstParams.IdOrgList.Count == 0))
            {
                rstParams.IdOrgList = new List<Int32> { (Int32)rstParams.IdOrg };
            }

            // statusNav is left null on every path that does not reach the row query, which
            // includes the totals path and the early return.
            statusNav = null;

            // Both values are passed by ref through every GetFilterConditions call and overwritten
            // by what each call returns. After all branches are built, a positive id_filter
            // decides whether the session id is handed back or the partner data is cleared.
            Int32 id_filter = -1;
            Int32 id_exp = 0;

            // This stays empty when a reader is handed back or totals are requested; it is filled
            // only by Load on the plain row path.
            LightweightGalsaRix dt = new LightweightGalsaRix();
            StringBuilder str = new StringBuilder();
            string topPattern;
            string likePattern;
            string lengthFunction;
            // topPattern and likePattern are substituted as {0} and {1} into every template
            // through string.Format. Only one of them is non-empty for each dialect: Firebird gets
            // FIRST 1, Oracle gets a ROWNUM condition, and other engines get LIMIT 1.
            // lengthFunction is the string-length function for that dialect.
            if (ZvData.DB.DbKind == RDBMS.Firebird)
            {
                topPattern = " FIRST 1 ";
                likePattern = string.Empty;
                lengthFunction = "CHAR_LENGTH";
            }
            else if (ZvData.DB.DbKind == RDBMS.Oracle)
            {
                topPattern = string.Empty;
                likePattern = " AND ROWNUM < 2 ";
                lengthFunction = "LENGTH";
            }
            else
            {
                topPattern = string.Empty;
                likePattern = " LIMIT 1 ";
                lengthFunction = "  CHAR_LENGTH";
            }

            //Создаем плейсхолдеры для каждого кода организации.
            //Это суммарный код организаций всего тела запроса (и реестра и амбулатории)
            Dictionary<Int32, String> orgParameterNames = new Dictionary<int, string>();
            // Each distinct organization gets exactly one named placeholder. For example,
            // IdOrgList [5, 7, 5] gives pORG0 for 5 and pORG1 for 7, and orgs becomes
            // ":pORG0,:pORG1". The same text is reused in the IN lists of several branches, and
            // the values are bound once near the end of the method.
            Int32 orgParameterCounter = 0;
            StringBuilder orgs = new StringBuilder();
            foreach (Int32 orgId in rstParams.IdOrgList) //Идем по self-join организациям сверху вниз
            {
                if (!orgParameterNames.ContainsKey(orgId))
                {
                    String orgParameterName = string.Format("pORG{0}", orgParameterCounter);   
                    if (orgParameterCounter > 0)
                    {
                        orgs.Append(",");
                    }
                    orgs.AppendFormat(":{0}", orgParameterName);
                    orgParameterNames.Add(orgId, orgParameterName);
                    orgParameterCounter++;
                }
            }

            #region Общий код, вынесение в отдельный метод мне было лень

            String HAS_ARTICLE_FILE_1 = string.Format(" ( CASE\r\n                                        WHEN EXISTS( SELECT NULL FROM FJ1201002_TAB1 t1 WHERE t1.CARDCODE = C.CODE AND {0}(TAB1_A131) > 0 ) THEN \r\n                                            'Наявний' \r\n                                        ELSE 'Відсутній' \r\n                                    END ) ", lengthFunction);

            String HAS_ARTICLE_FILE_2 = string.Format(" ( CASE\r\n                                        WHEN EXISTS( SELECT NULL FROM FJ1201202_TAB1 t1 WHERE t1.CARDCODE = C.CODE AND {0}(TAB1_A31) > 0 ) THEN \r\n                                            'Наявний' \r\n                                        ELSE 'Відсутній' \r\n                                    END ) ", lengthFunction);

            #endregion

            // This value starts at -1, and the PDVSTT outer filter is added only when it ends
            // above -1. A PDVSTT condition with a null value sets it to Int32.MinValue, which
            // keeps the filter off while still switching on the tax-status column.
            int ProcurationSortingDirection = -1;
            Procuration procuration = null;
            Int32 idx;
            //Внешние условия
            if (rstParams.FilterConditions != null)
            {
                // This loop changes the caller's rstParams: it removes PDVSTT conditions, disables
                // SDOCTYPE conditions and copies their values into SDocTypes. When several enabled
                // PROCUR conditions are present, the last one wins.
                foreach (List<DFCondition> cndList in rstParams.FilterConditions)
                {
                    for (idx = 0; idx < cndList.Count; idx++)
                    {
                        //На сервере нужно сошаманить, поэтому отдельным параметром выдеим массив в данных 
                        //области действия внешнего фильтра, обработанный способом, отличным от способа фильтрации по обычным реквизитам
                        if (cndList[idx].CondParamExp == "PDVSTT")
                        {
                            ProcurationSortingDirection = cndList[idx].ConcreteValue == null ? Int32.MinValue : Convert.ToInt32(cndList[idx].ConcreteValue);
                            rstParams.SelectTaxPayersState = true;
                            // After RemoveAt, the next element shifts into the current index.
                            // idx-- makes the for loop look at that position again, so no
                            // condition is skipped.
                            cndList.RemoveAt(idx);
                            idx--;
                        }
                        else if (cndList[idx].CondParamExp == "PROCUR" && cndList[idx].ConcreteValue != null && cndList[idx].IsEnabled)
                        {
                            // The procuration criteria are applied later as PRCDOC conditions, and
                            // only inside the general-card branch.
                            procuration = (Procuration)cndList[idx].ConcreteValue;
                        }
                        else if (cndList[idx].CondParamExp == "SDOCTYPE" && cndList[idx].ConcreteValue != null && cndList[idx].IsEnabled)
                        {
                            // The type list is taken over as SDocTypes, and the condition is
                            // marked disabled. It then no longer counts as an enabled condition
                            // for the generic filter built by GetFilterConditions.
                            List<Int32> docTypes = ((List<Int32>)cndList[idx].ConcreteValue);
                            rstParams.SDocTypes = docTypes;
                            cndList[idx].IsEnabled = false;
                        }
                    }
                }
            }

            // The general-card branch is wanted when any requested type falls outside the two FJ
            // codes, or when no types are requested at all. For example, [10100] gives false,
            // while [10100, 5] gives true.
            Boolean queryNaklData = false;
            if (rstParams.SDocTypes != null)
            {
                foreach (int sDocType in rstParams.SDocTypes)
                {
                    if (sDocType != 10100 && sDocType != 10101)
                    {
                        queryNaklData = true;
                        break;
                    }
                }
            }
            if (!queryNaklData)
            {
                // This covers the case where the loop above found only FJ codes but the list was
                // null or empty. In that case every branch is wanted.
                queryNaklData = rstParams.SDocTypes == null || rstParams.SDocTypes.Count == 0;
            }

            // Each FJ branch runs when no types are requested or when its own code is in the list.
            // For example, [10100] enables only the first FJ branch, and [10101, 5] enables only
            // the second.
            Boolean queryNN =  rstParams.SDocTypes == null || rstParams.SDocTypes.Count == 0 || rstParams.SDocTypes.Contains(10100);
            Boolean queryDOD2 = rstParams.SDocTypes == null || rstParams.SDocTypes.Count == 0 || rstParams.SDocTypes.Contains(10101);
            // The general-card branch filters on a single :IDORG, so it is dropped when IdOrg is
            // not in the organization list, for example when IdOrg is 0 and the list is [5].
            if (queryNaklData && !rstParams.IdOrgList.Contains((int)rstParams.IdOrg))
            {
                queryNaklData = false;
            }

            #region Отдельный код для механизма предоставления первого куска информации в случае краевых поисков

            // When this list holds codes, every branch limits its cards to them with an inline IN
            // list of C.CODE values.
            List<Int64> docListForCheckIsContainig = rstParams.DocListForCheckIsContainig;            

            #endregion

            // conditionsDict collects the named parameters from the procuration criteria and from
            // every GetFilterConditions call, and a later key overwrites an earlier one.
            // clientFilterConditionsDict is filled by RDServerFilter. Both are bound to the
            // command only after the text is complete.
            Dictionary<String, Object> conditionsDict = new Dictionary<String, Object>();
            Dictionary<String, Object> clientFilterConditionsDict = new Dictionary<String, Object>();
            String clientFilter;

            //Создаем фильтр по пользовательским фильтрам
            if (rstParams.ClientFilterConditions != null)
            {
                // The client filter is applied to the outer wrapper rather than to any single
                // branch, so it sees the union's column names. The length function passed in is
                // null on Oracle and CHAR_LENGTH on other engines.
                clientFilter = new ZvitInterface.RTFDoc.RDServerFilter(ZvData.DB.DbKind == RDBMS.Oracle ? null : "CHAR_LENGTH"
                                                                      , rstParams.ClientFilterConditions
                                                                      , rstParams.DocTypeNames).GetFilterString(clientFilterConditionsDict);
            }
            else
            {
                clientFilter = null;
            }

            // For administrators, the FJ branches keep this expression in place of the read-only
            // column. Non-administrators get the result of GetReadOnlyExpression instead.
            String maybeReadonlyExpression = READONLY_EXPRESSION_MOCK;
            // Once this is set, the reader, the command and the open connection all belong to the
            // caller, and neither finally block disposes them.
            Boolean readerHandedOver = false;

            DbConnection cn = ZvData.DB.NewConnect();
            try
            {
                String accessWhere = string.Empty;
                String accessWhereNakl = string.Empty;
                String accessWhereRechNakl = string.Empty;

                Boolean genericAccess = true;
                Boolean nnAccessible;
                Boolean dod2Accessible;

                // On Oracle, archive rows are never queried, whatever the caller asked for.
                if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
                {
                    rstParams.IncludePhysicalArchives = false;
                }

                // Non-administrators get three restriction fragments: one for general cards, one
                // for general cards matched by partner EDRPOU, and one for FJ rows matched by tax
                // number. Administrators keep empty strings, which append nothing to the query.
                if (!CheckIsUserCDAdmin(rstParams.IdUser, cn))
                {
                    // A card passes only if one of the user's roles has no rdaccess row that
                    // restricts the card's CHARCODE with the Documents restriction kind.
                    accessWhere = string.Format(" and exists( select null from rel_user_role_org rel_uro where \r\n" +
                                                " iduser = :USERID and not exists( select null from rdaccess racc where racc.idrole = rel_uro.idrole\r\n" +
                                                "                                                                  and rc.charcode = racc.charcode\r\n" +
                                                "                                                                  and issystmpl >= 0 \r\n" +
                                                "                                                                  and racc.restrictkind = {0} ) )"
                                              , (int)ZvitInterface.User.RestrictKind.Documents);

                    //Цеплял ли кто-то этот фильтр, может не нужно и запись в card для fj.firm_inn его цеплять
                    String naklParameterFormat = " and not exists ( select null from rel_user_role_org rel_uro inner join \r\n" +
                                             "                                            rdpartnacc a on a.idrole = rel_uro.idrole \r\n" +
                                             "                            where iduser = :USERID and {0} )";
                    // For general cards, the partner EDRPOU is PSNDEDRPOU when ROUTE is 1 and
                    // PEDRPOU otherwise. The card is excluded if that value appears in rdpartnacc
                    // for one of the user's roles.
                    accessWhereNakl = String.Format(naklParameterFormat, "( CASE WHEN RC.ROUTE = 1 THEN RC.PSNDEDRPOU ELSE RC.PEDRPOU END ) = a.EDRPOU");
                    // For FJ rows, the tax number is FIRM_INN when NAKL_TYPE is 0 or null and N4
                    // otherwise. The card is excluded if that number appears in rdpartnacc for one
                    // of the user's roles.
                    accessWhereRechNakl = String.Format(naklParameterFormat, "( CASE WHEN COALESCE( FJ.NAKL_TYPE, 0 ) = 0 THEN FJ.FIRM_INN ELSE FJ.N4 END ) = a.IPN");
                    genericAccess = false;
                    // The two flags returned here switch off the matching FJ branches further
                    // down.
                    CheckIsDocsAccessible(rstParams.IdUser, cn, null, out nnAccessible, out dod2Accessible);

                    maybeReadonlyExpression = GetReadOnlyExpression(cn, rstParams.IdUser);
                }
                else
                {
                    // Administrators see both FJ branches, unless the requested types or
                    // procuration criteria turn them off.
                    nnAccessible = true;
                    dod2Accessible = true;
                }

                DbCommand cmd = cn.CreateCommand();
                try
                {

                    // Plain row lists are capped at 15000 rows. Totals and handed-over readers get
                    // -1, which means no cap. The cap is written as FIRST, ROWNUM or LIMIT
                    // depending on the dialect when the wrapper is built.
                    Int32 topCount = 15000; //Ограничитель количества запрашиваемых записей
                    if ((summaries != null) || rstParams.ReturnReader)
                    {
                        topCount = -1;
                    }

                    //Есть код клиента, кода клиента вообще нет, используются коды глобальных тегов, то документ не нужно запрашиваьб
                    if (rstParams.ContainsOnlyDpaStts())
                    {
                        queryNaklData = false;
                    }
                    //Есть код клиента, только одна группа статусов и 1 статус в ней, то документ не запрашиваем, работаем с набором глобальных тегов
                    if (queryNaklData)
                    {
                        // The general-card branch is dropped when the request has exactly one
                        // status group and that group is marked UnregisteredInDpa.
                        queryNaklData = (rstParams.StatusGroups == null || rstParams.StatusGroups.Count == 0
                                               || rstParams.StatusGroups.Count > 1 || !rstParams.StatusGroups[0].UnregisteredInDpa);
                    }

                    // These checks run after the type rules above, so missing access can only turn
                    // a branch off, never back on.
                    if (!nnAccessible)
                    {
                        queryNN = false;
                    }
                    if (!dod2Accessible)
                    {
                        queryDOD2 = false;
                    }

                    if (queryNaklData) //в выборке будут присутствовать записи накладных
                    {
                        StringBuilder naklSQLBldr = new StringBuilder();
                        //Была проблема с отсутствием выборки из таблицы HBPartner, специально пришлось делать запросы в этой таблице
                        naklSQLBldr.Append(GALSARIX_PDOCS_SQL);
                        // Non-administrators get a subquery for the read-only column.
                        // Administrators get a constant 0, so the column exists in every case and
                        // the UNION ALL stays aligned.
                        if (!genericAccess)
                        {
                            naklSQLBldr.Replace(ACCESS_READFORM_PLACEHOLDER, ACCESS_READFORM_SUBQUERY);
                        }
                        else
                        {
                            naklSQLBldr.Replace(ACCESS_READFORM_PLACEHOLDER, ",0 AS READONLYTMPL");
                        }

                        naklSQLBldr.Replace(ARCHIVE_PLACE, ISARCHIVE);
                        // When a reader is requested and archives are excluded, the CARD_DOCID
                        // fragment is replaced by DOCID_FRAG. Each branch applies the same rule,
                        // and the archive branch never sees this combination.
                        if (rstParams.ReturnReader && !rstParams.IncludePhysicalArchives)
                        {
                            naklSQLBldr.Replace(CARD_DOCID, DOCID_FRAG);
                        }

                        if (rstParams.SelectTaxPayersState)
                        {
                            naklSQLBldr.Replace(NDSPLTSTT_PLACEHOLDER, NDSPLTPR);
                        }

                        if (rstParams.GetDocTypes)
                        {
                            naklSQLBldr.Replace(TYPENAME_PLACE, TYPENAME_EXPR_RD);
                        }

                        if (rstParams.QueryRNNPer)
                        {
                            naklSQLBldr.Replace(RNN_PER_PLACEHOLDER, RNN_PER_NON_NAKL);
                        }

                        // Here {0} and {1} in the template become topPattern and likePattern.
                        // Because string.Format is used, any literal braces in the template must
                        // be doubled, or a FormatException is thrown.
                        String omgStr = String.Format(naklSQLBldr.ToString(), topPattern, likePattern);
                        str.AppendLine(omgStr);
                        
                        // :IDORG appears twice but is bound once. It receives rstParams.IdOrg, and
                        // only when this branch is built.
                        str.Append(" WHERE RC.IDORG = :IDORG AND C.IDORG = :IDORG ");

                        if (rstParams.Route != null)
                        {
                            str.Append(" and RC.ROUTE = :ROUTE");
                        }

                        // Requested types become parameters named RC_SDOCTYPE0, RC_SDOCTYPE1 and
                        // so on. The archive branch uses the HISTORY_ prefix, so both lists can
                        // exist on the same command without clashing.
                        if ((rstParams.SDocTypes != null) && (rstParams.SDocTypes.Count > 0))
                        {
                            Int32 sdocTypeIdx = 0;
                            str.AppendFormat(" and RC.SDOCTYPE in (");
                            foreach (Int32 sdocType in rstParams.SDocTypes)
                            {
                                if (sdocTypeIdx > 0)
                                {
                                    str.Append(",");
                                }
                                String _prm_name_sdoctype = string.Format("RC_SDOCTYPE{0}", sdocTypeIdx++);
                                str.AppendFormat(":{0}", _prm_name_sdoctype);
                                ZvData.DB.AddParamValue(cmd, _prm_name_sdoctype, sdocType);
                            }
                            str.AppendFormat(" ) ");
                        }

                        // Whatever types are requested, this branch leaves out SDOCTYPE 10107 and
                        // the fixed list of CHARCODE values.
                        str.Append(string.Format(" and RC.SDOCTYPE <> {0} ", 10107));
                        str.Append(" and RC.CHARCODE NOT IN ('DOGREMSO', 'SOLETTER', 'LETTER', '15', '16', '104', '106', '160', 'Reg_15', 'Reg_16') ");

                        // A row with ISLASTVER null counts as a latest version. A row with a value
                        // of 0 or below is left out.
                        str.Append(" and (RC.ISLASTVER IS NULL or RC.ISLASTVER > 0) ");

                        if (rstParams.SendStt != null)
                        {
                            str.Append(" and C.SENDSTT = :SENDSTT");
                        }

                        // Partner code and name are matched as substrings, with the column
                        // upper-cased. The bound values are upper-cased too when they are added,
                        // so the match ignores case.
                        if (!String.IsNullOrEmpty(rstParams.PtnEDRPOU))
                        {
                            str.Append(" and upper( RC.PEDRPOU ) like '%' || :PEDRPOU || '%'");
                        }
                        if (!String.IsNullOrEmpty(rstParams.PtnName))
                        {
                            str.Append(" and upper( RC.PNAME ) like '%' || :PNAME || '%'");
                        }

                        // The fragments make "and ( d >= :DATEFROM and d < :DATETO or d IS NULL
                        // )". AND binds tighter than OR, so a row passes when its date is in range
                        // or when it has no date at all. :DATETO is bound as the day after DateTo,
                        // so the whole last day is included.
                        if (rstParams.DateFrom != null)
                        {
                            str.Append(" and (");
                            str.Append(" RC.DOCDATE >= :DATEFROM ");
                        }

                        if (rstParams.DateTo != null)
                        {
                            if (rstParams.DateFrom != null)
                            {
                                str.Append(" and ");
                            }
                            else
                            {
                                str.Append(" and ( ");
                            }
                            str.Append(" RC.DOCDATE < :DATETO");
                        }
                        
                        // The bracket opened by either date fragment is closed only here. The
                        // DateFrom and DateTo fragments must stay paired with this line.
                        if ((rstParams.DateFrom != null) || (rstParams.DateTo != null))
                        {
                            str.Append(" or RC.DOCDATE IS NULL ) ");
                        }

                        //условие на ограничение доступа
                        str.AppendLine(accessWhere);
                        str.AppendLine(accessWhereNakl);

                        // INTRASH takes priority: when it is set, the STATUS filter is not added
                        // to this branch. The FJ branches add both filters.
                        if (rstParams.InTrash != null)
                        {
                            str.Append(" and C.INTRASH = :INTRASH");
                        }
                        else if (rstParams.Status != null)
                        {
                            str.Append(" AND C.STATUS = :STATUS ");
                        }

                        str.AppendLine(GetStatusesFilter(rstParams, true));

                        // The expression gives 3 when the card has no rdinproc row and 4
                        // otherwise, and it is compared with the integer value of RstStt.
                        if (rstParams.RstStt != DFStatusRst.None)
                        {
                            str.AppendLine(" and ( case \r\n" +
                                           "                        when not exists (select * from rdinproc ipc where ipc.cardcode = c.code) then 3 \r\n" +
                                           "                        else 4 \r\n" +
                                           "                    end ) = :RSTSTT ");
                        }

                        // Partner-group ids are joined straight into the SQL text. A general card
                        // matches when the partner NUM equals PEDRPOU for ROUTE 2, or PSNDEDRPOU
                        // otherwise.
                        if (rstParams.PartnerGrpIds != null && rstParams.PartnerGrpIds.Count > 0)
                        {
                            str.AppendLine();
                            str.Append(" AND EXISTS ( SELECT NULL FROM HBPARTNERGRP G INNER JOIN HBPARTNER P ON\r\n" +
                                           "G.CODE = P.IDPARTNERGRP WHERE G.IDORG = C.IDORG AND P.NUM = ( CASE WHEN RC.ROUTE = 2 THEN RC.PEDRPOU ELSE RC.PSNDEDRPOU END ) AND G.CODE IN ( ");
                            str.Append(ZvitInterface.NaklFunction.GetJoinedVals(rstParams.PartnerGrpIds));
                            str.AppendLine(" ) ) ");
                        }

                        #region Область работы внешнего краевого поиска

                        //Есть хоть 1 документ
                        if (docListForCheckIsContainig != null && docListForCheckIsContainig.Count > 0)
                        {
                            // The codes are written into the text as numbers, so the statement
                            // grows with the list and needs no parameters here.
                            str.Append(" and c.CODE in ( ");

                            for (Int32 i = 0; i < docListForCheckIsContainig.Count; i++)
                            {
                                if (i > 0)
                                {
                                    str.Append(",");
                                }
                                str.Append(docListForCheckIsContainig[i].ToString());
                            }

                            str.AppendLine(")");
                        }

                        #endregion

                        // The procuration criteria reference PRCDOC, which only this template
                        // provides. Every filled field therefore turns both FJ branches off, and
                        // only when this branch is being built at all.
                        if (procuration != null)
                        {
                            //если заполнено RCVNAME, то заполняем и для PCDOC, и для FJ таблиц
                            if (!String.IsNullOrEmpty(procuration.RcvName))
                            {
                                str.AppendLine(" AND UPPER(PRCDOC.RCVNAME) like '%' || UPPER( CAST( :RCVNAME as VARCHAR(100) ) ) || '%'");
                                conditionsDict["RCVNAME"] = procuration.RcvName;
  
                                // The same switch-off follows each procuration field below. Any
                                // one filled field is enough to remove both FJ branches from the
                                // union.
                                queryNN = false;
                                queryDOD2 = false;
                            }

                            if (!String.IsNullOrEmpty(procuration.RcvEdrpou))
                            {
                                str.AppendLine(" AND PRCDOC.RCVEDRPOU = :RCVEDRPOU ");
                                conditionsDict["RCVEDRPOU"] = procuration.RcvEdrpou;

                                queryNN = false;
                                queryDOD2 = false;
                            }

                            if (!String.IsNullOrEmpty(procuration.IncProcurationNum))
                            {
                                str.AppendLine(" AND PRCDOC.INCPROCURNUM = :INCPROCURNUM");
                                conditionsDict["INCPROCURNUM"] = procuration.IncProcurationNum;

                                queryNN = false;
                                queryDOD2 = false;
                            }

                            if (!String.IsNullOrEmpty(procuration.ProcurationPers))
                            {
                                str.AppendLine(" AND UPPER( PRCDOC.PROCURPERS ) like '%' || UPPER( CAST( :PROCURPERS as VARCHAR(100) ) ) || '%' ");
                                conditionsDict["PROCURPERS"] = procuration.ProcurationPers;

                                queryNN = false;
                                queryDOD2 = false;
                            }

                            if (!String.IsNullOrEmpty(procuration.AttireNum))
                            {
                                str.AppendLine(" AND PRCDOC.ATTIRENUM = :ATTIRENUM");
                                conditionsDict["ATTIRENUM"] = procuration.AttireNum;

                                queryNN = false;
                                queryDOD2 = false;
                            }

                            // A DateTime.MinValue bound means the field is unset and adds no
                            // condition.
                            if (procuration.EndDateRngStart > DateTime.MinValue)
                            {
                                str.AppendLine(" AND PRCDOC.ENDDATE >= :PROCUR_END_1");
                                conditionsDict["PROCUR_END_1"] = procuration.EndDateRngStart;

                                queryNN = false;
                                queryDOD2 = false;
                            }

                            if (procuration.EndDateRngEnd > DateTime.MinValue)
                            {
                                str.AppendLine(" AND PRCDOC.ENDDATE < :PROCUR_END_2");
                                // End bounds are bound as the next day and compared with <, so the
                                // whole end day is included. For example, a bound of day 10 is
                                // compared as < day 11 at midnight.
                                conditionsDict["PROCUR_END_2"] = procuration.EndDateRngEnd.AddDays(1);

                                queryNN = false;
                                queryDOD2 = false;
                            }

                            if (procuration.RcpDateRngStart > DateTime.MinValue)
                            {
                                str.AppendLine(" AND RC.DOCDATE >= :PROCUR_DOCDATE_1");
                                conditionsDict["PROCUR_DOCDATE_1"] = procuration.RcpDateRngStart;

                                queryNN = false;
                                queryDOD2 = false;
                            }

                            if (procuration.RcpDateRngEnd > DateTime.MinValue)
                            {
                                str.AppendLine(" AND RC.DOCDATE < :PROCUR_DOCDATE_2");
                                conditionsDict["PROCUR_DOCDATE_2"] = procuration.RcpDateRngEnd.AddDays(1);

                                queryNN = false;
                                queryDOD2 = false;
                            }
                        }

                        // Each branch runs GetFilterConditions with its own expression dictionary
                        // (rtfExprDict here, and the nnakl, dod2 and history ones later), so the
                        // same external conditions map to that branch's columns.
                        Dictionary<String, Object> parameters = new Dictionary<string, object>();
                        (String filterStr, Int32 fltIdField, Int32 fltExpId) = GetFilterConditions(rstParams.FilterConditions, parameters, rtfExprDict, ref id_filter, ref id_exp);
                        id_filter = fltIdField;
                        id_exp = fltExpId;

                        foreach (var keyVal in parameters)
                        {
                            conditionsDict[keyVal.Key] = keyVal.Value;
                        }

                        if (filterStr.Length > 0)
                        {
                            str.AppendLine(" and ");
                            str.AppendLine(filterStr);
                        }
                    }

                    // UNION ALL is put in front of a branch only when text already exists, so the
                    // first branch chosen starts the query without it.
                    if (queryNN)
                    {
                        if (str.Length != 0)
                        {
                            str.AppendLine(" union all ");
                        }

                        StringBuilder omgVov2 = new StringBuilder();

                        // $NUMBER is the numeric type used by the template: DOUBLE PRECISION on
                        // Firebird and NUMBER on other engines.
                        omgVov2.Append(GALSARIX_NN_SQL.Replace("$NUMBER"
                                                                  , ZvData.DB.DbKind == RDBMS.Firebird ? "DOUBLE PRECISION" : "NUMBER"));

                        omgVov2.Replace(ACCESS_READFORM_PLACEHOLDER, maybeReadonlyExpression);
                        omgVov2.Replace(ARCHIVE_PLACE, ISARCHIVE);
                        if (rstParams.ReturnReader && !rstParams.IncludePhysicalArchives)
                        {
                            omgVov2.Replace(CARD_DOCID, DOCID_FRAG);
                        }

                        if (rstParams.SelectTaxPayersState)
                        {
                            omgVov2.Replace(NDSPLTSTT_PLACEHOLDER, NDSPLTNAKL);
                        }

                        if (rstParams.GetDocTypes)
                        {
                            omgVov2.Replace(TYPENAME_PLACE, TYPENAME_EXPR_NAKL);
                        }

                        if (rstParams.QueryRNNPer)
                        {
                            omgVov2.Replace(RNN_PER_PLACEHOLDER, RNN_PER_NAKL);
                        }

                        // The second FJ branch fills the same marker with HAS_ARTICLE_FILE_2, so
                        // both branches produce the same column.
                        omgVov2.Replace("/*UKTZED*/", HAS_ARTICLE_FILE_1);

                        str.AppendLine(string.Format(omgVov2.ToString(), topPattern, likePattern));
                        // The FJ branches filter by the whole organization list through the pORG
                        // placeholders, while the general-card branch uses the single :IDORG.
                        str.Append(" WHERE FJ.IDORG IN ( ");
                        str.Append(orgs);
                        str.Append(" ) ");
                        str.Append(" AND C.IDORG IN ( ");
                        str.Append(orgs);
                        str.Append(" ) ");
                    
                        // The type code and the current time are bound as parameters because the
                        // template refers to them. CUR_DATE is set here first, and the second FJ
                        // branch reuses it.
                        ZvData.DB.AddParamValue(cmd, "NN_S_DOC_TYPE", 10100);
                        ZvData.DB.AddParamValue(cmd, "CUR_DATE", DateTime.Now);

                        // The route is compared as NAKL_TYPE + 1, with null treated as 0. For
                        // example, NAKL_TYPE 1 matches ROUTE 2.
                        if (rstParams.Route != null)
                        {
                            str.Append(" and COALESCE(FJ.nakl_type, 0) + 1 = :ROUTE");
                        }

                        if (rstParams.SendStt != null)
                        {
                            str.Append(" and C.SENDSTT = :SENDSTT");
                        }

                        if (!String.IsNullOrEmpty(rstParams.PtnEDRPOU))
                        {
                            str.Append(" and upper( case when COALESCE(FJ.nakl_type, 0) = 1 then FJ.EDR_POK\r\n" +
                                            "                                                else FJ.FIRM_INN\r\n" +
                                            "                                                end ) like '%' || :PEDRPOU || '%'");
                        }
                        if (!String.IsNullOrEmpty(rstParams.PtnName))
                        {
                            str.Append(" and upper( case when COALESCE(FJ.nakl_type, 0) = 1 then FJ.N3\r\n" +
                                            "                                                else FJ.FIRM_NAME\r\n" +
                                            "                                                end ) like '%' || :PNAME || '%'");
                        }

                        // In this branch the dates come from FJ.N11, and the same (range or NULL)
                        // bracket shape is used as in the general-card branch.
                        if (rstParams.DateFrom != null)
                        {
                            str.Append(" and (");
                            str.Append(" FJ.N11 >= :DATEFROM ");
                        }

                        if (rstParams.DateTo != null)
                        {
                            if (rstParams.DateFrom != null)
                            {
                                str.Append(" and ");
                            }
                            else
                            {
                                str.Append(" and ( ");
                            }
                            str.Append(" FJ.N11 < :DATETO");
                        }

                        if ((rstParams.DateFrom != null) || (rstParams.DateTo != null))
                        {
                            str.Append(" or FJ.N11 IS NULL ) ");
                        }

                        if (rstParams.InTrash != null)
                        {
                            str.Append(" and C.INTRASH = :INTRASH");
                        }

                        // For administrators this is an empty string and appends nothing.
                        str.AppendLine(accessWhereRechNakl);
        
                        if (rstParams.Status != null)
                        {
                            str.Append(" AND C.STATUS = :STATUS ");
                        }

                        str.AppendLine(GetStatusesFilter(rstParams, false));

                        if (rstParams.RstStt != DFStatusRst.None)
                        {
                            str.AppendLine(" and ( case when \r\n" +
                                           "                        not exists (select * from rdinproc ipc where ipc.cardcode = c.code) then 3 \r\n" +
                                           "                        else 4 \r\n" +
                                           "                    end ) = :RSTSTT ");
                        }

                        // An FJ row matches a group either by EDRPOU (EDR_POK or FIRM_EDRPOU,
                        // depending on NAKL_TYPE) or by tax number (N4 or FIRM_INN). Both EXISTS
                        // tests sit inside one bracket, so the OR does not leak out.
                        if (rstParams.PartnerGrpIds != null && rstParams.PartnerGrpIds.Count > 0)
                        {
                            str.AppendLine();
                            str.Append(" AND (");
                            str.Append(" EXISTS ( SELECT NULL FROM HBPARTNERGRP G INNER JOIN HBPARTNER P ON\r\n" +
                                           "G.CODE = P.IDPARTNERGRP WHERE G.IDORG = C.IDORG AND P.NUM = ( CASE WHEN COALESCE( FJ.NAKL_TYPE, 0 ) = 1 THEN FJ.EDR_POK ELSE FJ.FIRM_EDRPOU END ) AND G.CODE IN ( ");
                            str.Append(ZvitInterface.NaklFunction.GetJoinedVals(rstParams.PartnerGrpIds));
                            str.AppendLine(" ) ) ");

                            // Partners whose tax number is the literal '100000000000' are never
                            // matched through the tax-number test.
                            str.Append(" OR EXISTS ( SELECT NULL FROM HBPARTNERGRP G INNER JOIN HBPARTNER P ON\r\n" +
                                           "G.CODE = P.IDPARTNERGRP WHERE G.IDORG = C.IDORG AND P.INDTAXNUM <> '100000000000' AND P.INDTAXNUM = ( CASE WHEN COALESCE( FJ.NAKL_TYPE, 0 ) = 1 THEN FJ.N4 ELSE FJ.FIRM_INN END ) AND G.CODE IN ( ");
                            str.Append(ZvitInterface.NaklFunction.GetJoinedVals(rstParams.PartnerGrpIds));
                            str.AppendLine(" ) ) ");
                            str.Append(")");
                        }

                        #region Область работы внешнего краевого поиска

                        //Есть хоть 1 документ
                        if (docListForCheckIsContainig != null && docListForCheckIsContainig.Count > 0)
                        {
                            str.Append(" and c.CODE in ( ");

                            for (Int32 i = 0; i < docListForCheckIsContainig.Count; i++)
                            {
                                if (i > 0)
                                {
                                    str.Append(",");
                                }
                                str.Append(docListForCheckIsContainig[i].ToString());
                            }

                            str.AppendLine(")");
                        }

                        #endregion

                        // This branch uses nnaklExprDict. The id_filter and id_exp returned by the
                        // earlier call are passed in and replaced by the new ones.
                        Dictionary<String, Object> parameters = new Dictionary<string, object>(); 
                        (String filterStr, Int32 fltIdField, Int32 fltExpId) = GetFilterConditions(rstParams.FilterConditions, parameters, nnaklExprDict
                                                                                    , ref id_filter, ref id_exp);
                        id_filter = fltIdField;
                        id_exp = fltExpId;

                        foreach (var keyVal in parameters)
                        {
                            conditionsDict[keyVal.Key] = keyVal.Value;
                        }

                        if (filterStr.Length > 0)
                        {
                            str.AppendLine(" and ");
                            str.AppendLine(filterStr);
                        }
                    }

                    // This block mirrors the first FJ branch. It differs in the template, the type
                    // code, the tax-status and article expressions, and the date column.
                    if (queryDOD2)
                    {
                        if (str.Length != 0)
                        {
                            str.AppendLine(" union all ");
                        }

                        StringBuilder omgVov2 = new StringBuilder();

                        // The placeholders have to be replaced in the same way as in the first FJ
                        // branch, so that both halves of the UNION ALL return the same columns.
                        omgVov2.Append(GALSARIX_NNDOD2_SQL.Replace("$NUMBER"
                                                                  , ZvData.DB.DbKind == RDBMS.Firebird ? "DOUBLE PRECISION" : "NUMBER"));

                        omgVov2.Replace(ACCESS_READFORM_PLACEHOLDER, maybeReadonlyExpression); 
                        omgVov2.Replace(ARCHIVE_PLACE, ISARCHIVE);
                        if (rstParams.ReturnReader && !rstParams.IncludePhysicalArchives)
                        {
                            omgVov2.Replace(CARD_DOCID, DOCID_FRAG);
                        }

                        if (rstParams.SelectTaxPayersState)
                        {
                            omgVov2.Replace(NDSPLTSTT_PLACEHOLDER, NDSPLTADD2);
                        }

                        if (rstParams.GetDocTypes)
                        {
                            omgVov2.Replace(TYPENAME_PLACE, TYPENAME_EXPR_ADD2);
                        }

                        if (rstParams.QueryRNNPer)
                        {
                            omgVov2.Replace(RNN_PER_PLACEHOLDER, RNN_PER_NAKL);
                        }

                        // Here the marker checks FJ1201202_TAB1 instead of FJ1201002_TAB1.
                        omgVov2.Replace("/*UKTZED*/", HAS_ARTICLE_FILE_2);

                        str.AppendLine(string.Format(omgVov2.ToString(), topPattern, likePattern));
                        str.Append(" WHERE FJ.IDORG IN ( ");
                        str.Append(orgs);
                        str.Append(" ) ");
                        str.Append(" AND C.IDORG IN ( ");
                        str.Append(orgs);
                        str.Append(" ) ");

                        ZvData.DB.AddParamValue(cmd, "NNDOD2_S_DOC_TYPE", 10101);
                        if (!cmd.Parameters.Contains("CUR_DATE")) //For DOD2 we usually set CUR_DATE twice: in NN section and DOD2 section. Date time should be always the same. 
                        {
                            ZvData.DB.AddParamValue(cmd, "CUR_DATE", DateTime.Now);
                        }

                        if (rstParams.Route != null)
                        {
                            str.Append(" and COALESCE(FJ.nakl_type, 0) + 1 = :ROUTE");
                        }

                        if (rstParams.SendStt != null)
                        {
                            str.Append(" and C.SENDSTT = :SENDSTT");
                        }

                        if (!String.IsNullOrEmpty(rstParams.PtnEDRPOU))
                        {
                            str.Append(" and upper( case when COALESCE(FJ.nakl_type, 0) = 1 then FJ.EDR_POK\r\n" +
                                            "                                                else FJ.FIRM_INN\r\n" +
                                            "                                                end ) like '%' || :PEDRPOU || '%'");
                        }
                        if (!String.IsNullOrEmpty(rstParams.PtnName))
                        {
                            str.Append(" and upper( case when COALESCE(FJ.nakl_type, 0) = 1 then FJ.N3\r\n" +
                                            "                                                else FJ.FIRM_NAME\r\n" +
                                            "                                                end ) like '%' || :PNAME || '%'");
                        }

                        // This branch filters on N15 and falls back to N12 when N15 is null. A row
                        // with both of them null passes through the IS NULL arm.
                        if (rstParams.DateFrom != null)
                        {
                            str.Append(" and (");
                            str.Append(" COALESCE( FJ.N15, FJ.N12 ) >= :DATEFROM ");
                        }

                        if (rstParams.DateTo != null)
                        {
                            if (rstParams.DateFrom != null)
                            {
                                str.Append(" and ");
                            }
                            else
                            {
                                str.Append(" and ( ");
                            }
                            str.Append(" COALESCE( FJ.N15, FJ.N12 ) < :DATETO");
                        }

                        if ((rstParams.DateFrom != null) || (rstParams.DateTo != null))
                        {
                            str.Append(" or COALESCE( FJ.N15, FJ.N12 ) IS NULL ) ");
                        }

                        if (rstParams.InTrash != null)
                        {
                            str.Append(" and C.INTRASH = :INTRASH");
                        }

                        str.AppendLine(accessWhereRechNakl);

                        if (rstParams.Status != null)
                        {
                            str.Append(" AND C.STATUS = :STATUS ");
                        }

                        str.AppendLine(GetStatusesFilter(rstParams, false));

                        if (rstParams.RstStt != DFStatusRst.None)
                        {
                            str.AppendLine(" and ( case when \r\n" +
                                           "                        not exists (select * from rdinproc ipc where ipc.cardcode = c.code) then 3 \r\n" +
                                           "                        else 4 \r\n" +
                                           "                    end ) = :RSTSTT ");
                        }

                        if (rstParams.PartnerGrpIds != null && rstParams.PartnerGrpIds.Count > 0)
                        {
                            str.AppendLine();
                            str.Append(" AND (");
                            str.Append(" EXISTS ( SELECT NULL FROM HBPARTNERGRP G INNER JOIN HBPARTNER P ON\r\n" +
                                           "G.CODE = P.IDPARTNERGRP WHERE G.IDORG = C.IDORG AND P.NUM = ( CASE WHEN COALESCE( FJ.NAKL_TYPE, 0 ) = 1 THEN FJ.EDR_POK ELSE FJ.FIRM_EDRPOU END ) AND G.CODE IN ( ");
                            str.Append(ZvitInterface.NaklFunction.GetJoinedVals(rstParams.PartnerGrpIds));
                            str.AppendLine(" ) ) ");

                            str.Append(" OR EXISTS ( SELECT NULL FROM HBPARTNERGRP G INNER JOIN HBPARTNER P ON\r\n" +
                                           "G.CODE = P.IDPARTNERGRP WHERE G.IDORG = C.IDORG AND P.INDTAXNUM <> '100000000000' AND P.INDTAXNUM = ( CASE WHEN COALESCE( FJ.NAKL_TYPE, 0 ) = 1 THEN FJ.N4 ELSE FJ.FIRM_INN END ) AND G.CODE IN ( ");
                            str.Append(ZvitInterface.NaklFunction.GetJoinedVals(rstParams.PartnerGrpIds));
                            str.AppendLine(" ) ) ");
                            str.Append(")");
                        }

                        #region Область работы внешнего краевого поиска

                        //Есть хоть 1 документ
                        if (docListForCheckIsContainig != null && docListForCheckIsContainig.Count > 0)
                        {
                            str.Append(" and c.CODE in ( ");

                            for (Int32 i = 0; i < docListForCheckIsContainig.Count; i++)
                            {
                                if (i > 0)
                                {
                                    str.Append(",");
                                }
                                str.Append(docListForCheckIsContainig[i].ToString());
                            }

                            str.AppendLine(")");
                        }

                        #endregion

                        Dictionary<String, Object> parameters = new Dictionary<string, object>(); 
                        (String filterStr, Int32 fltIdField, Int32 fltExpId) = GetFilterConditions(rstParams.FilterConditions, parameters, dod2ExprDict
                                                                                    , ref id_filter, ref id_exp);
                        id_filter = fltIdField;
                        id_exp = fltExpId;

                        foreach (var keyVal in parameters)
                        {
                            conditionsDict[keyVal.Key] = keyVal.Value;
                        }

                        if (filterStr.Length > 0)
                        {
                            str.AppendLine(" and ");
                            str.AppendLine(filterStr);
                        }
                    }

                    // The archive branch is built only when archives were requested and RstStt is
                    // not Void. On Oracle it is always skipped, because IncludePhysicalArchives
                    // was forced to false earlier.
                    Boolean queryForTheHistory = false;
                    if (rstParams.IncludePhysicalArchives 
                        && rstParams.RstStt != DFStatusRst.Void) 
                    {

                        queryForTheHistory = true;
                        String arhvstr;

                        #region Запрос к arh_card

                        // Archive rows get fixed values: READONLYTMPL 0, ISARCHIVE 1 and a NULL
                        // PDVSTT, in place of the computed columns of the live branches.
                        arhvstr = GALSARIX_ARCHIVE_SQL;

                        arhvstr = arhvstr.Replace(ACCESS_READFORM_PLACEHOLDER, " ,0 AS READONLYTMPL ");
                        arhvstr = arhvstr.Replace(ARCHIVE_PLACE, " ,1 AS ISARCHIVE ");

                        if (rstParams.SelectTaxPayersState)
                        {
                            arhvstr = arhvstr.Replace(NDSPLTSTT_PLACEHOLDER, ",NULL AS PDVSTT");
                        }

                        if (rstParams.GetDocTypes)
                        {
                            // This text is never passed through string.Format later, so the {0}
                            // and {1} in the type-name expression are filled here directly.
                            arhvstr = arhvstr.Replace(TYPENAME_PLACE, string.Format(TYPENAME_EXPR_RD, topPattern, likePattern));
                        }

                        if (rstParams.QueryRNNPer)
                        {
                            arhvstr = arhvstr.Replace(RNN_PER_PLACEHOLDER, RNN_PER_NON_NAKL);
                        }

                        if (str.Length != 0)
                        {
                            str.AppendLine(" union all ");
                        }
                        str.AppendLine(arhvstr);

                        // The archive branch uses only the pORG list. It does not apply the date,
                        // name, status or procuration filters of the live branches.
                        str.Append(" where RC.IDORG IN ( ");
                        str.Append(orgs);
                        str.AppendLine(" ) ");

                        Dictionary<String, Object> parameters = new Dictionary<string, object>();
                        (String filterStr, Int32 fltIdField, Int32 fltExpId) = GetFilterConditions(rstParams.FilterConditions, parameters, rtfHistoryExprDict
                                                                                    , ref id_filter, ref id_exp);
                        id_filter = fltIdField;
                        id_exp = fltExpId;

                        foreach (var keyVal in parameters)
                        {
                            conditionsDict[keyVal.Key] = keyVal.Value;
                        }

                        if (filterStr.Length > 0)
                        {
                            str.AppendLine(" and ");
                            str.AppendLine(filterStr);
                        }

                        if (rstParams.InTrash != null)
                        {
                            str.Append(" and rc.INTRASH = :INTRASH");
                        }

                        if (rstParams.SendStt != null)
                        {
                            str.Append(" and rc.SENDSTT = :SENDSTT");
                        }

                        if ((rstParams.SDocTypes != null) && (rstParams.SDocTypes.Count > 0))
                        {
                            Int32 sdocTypeIdx = 0;
                            str.AppendFormat("  and rc.SDOCTYPE in (");
                            foreach (Int32 sdocType in rstParams.SDocTypes)
                            {
                                if (sdocTypeIdx > 0)
                                {
                                    str.Append(",");
                                }
                                // The HISTORY_ prefix keeps these names apart from the RC_SDOCTYPE
                                // parameters of the general-card branch.
                                String _prm_name_sdoctype = string.Format("HISTORY_SDOCTYPE{0}", sdocTypeIdx++);
                                str.AppendFormat(":{0}", _prm_name_sdoctype);
                                ZvData.DB.AddParamValue(cmd, _prm_name_sdoctype, sdocType);
                            }
                            str.AppendFormat(" ) ");
                        }

                        if (rstParams.PartnerGrpIds != null && rstParams.PartnerGrpIds.Count > 0)
                        {
                            str.AppendLine();
                            str.Append(" AND (");
                            str.Append(" EXISTS ( SELECT NULL FROM HBPARTNERGRP G INNER JOIN HBPARTNER P ON\r\n" +
                                           "G.CODE = P.IDPARTNERGRP AND G.IDORG = RC.IDORG AND P.NUM = RC.PTNEDRPOU AND G.CODE IN ( ");
                            str.Append(ZvitInterface.NaklFunction.GetJoinedVals(rstParams.PartnerGrpIds));
                            str.AppendLine(" ) ) ");
                            str.Append(" OR EXISTS ( SELECT NULL FROM HBPARTNERGRP G INNER JOIN HBPARTNER P ON\r\n" +
                                           "G.CODE = P.IDPARTNERGRP AND G.IDORG = RC.IDORG AND P.INDTAXNUM <> '100000000000' AND P.INDTAXNUM = RC.PINDTAXNUM AND G.CODE IN ( ");
                            str.Append(ZvitInterface.NaklFunction.GetJoinedVals(rstParams.PartnerGrpIds));
                            str.AppendLine(" ) ) ");
                            str.Append(")");
                        }

                        // Each status group adds its own "AND RC.SENDSTT IN (...)", so the groups
                        // narrow each other. For example, groups [1, 2] and [2, 32767] give IN
                        // (1,2) AND IN (2), because 32767 is skipped. A group that holds only
                        // skipped values adds nothing.
                        if (rstParams.StatusGroups != null)
                        {
                            foreach(DFStatusGroup sendStts in rstParams.StatusGroups)
                            {
                                String values = string.Empty;
                                foreach (Int32 sendStt in sendStts.SendStts)
                                {
                                    if (sendStt != 32767)
                                    {
                                        if (values != string.Empty) values += ",";
                                        values += sendStt;
                                    }
                                }
                                if (!String.IsNullOrEmpty(values))
                                {
                                    str.Append(string.Format(" AND RC.SENDSTT IN ( {0} )", values));
                                }
                            }
                        }

                        #endregion
                    }

                    #region Разворачиваем обертку и запускаем запрос

                    // The whole union becomes the subquery t1. On Firebird a positive cap goes
                    // into this outer SELECT as FIRST n.
                    string select = " SELECT ";
                    if ((ZvData.DB.DbKind == RDBMS.Firebird) && topCount > 0)
                    {
                        select += string.Format(" FIRST {0} ", topCount);
                    }
                    select += " t1.*  FROM (";

                    //Вставляем обертку
                    str.Insert(0, select);

                    str.Append(" )");
                    str.Append(" t1 ");

                    // For totals, the row query is wrapped once more into a single row holding the
                    // count and three sums. The row cap is -1 here, so no limit is added.
                    if (summaries != null)
                    {
                        str.Insert(0, " select count(code), sum(t.docsum), sum(t.sumpdv), sum(t.sumwithoutpdv) from (");
                        str.Append("\n) t ");
                    }

                    // Only the first of the two outer filters writes WHERE, and the second writes
                    // AND. Both follow the last alias, t1 or t, so they filter the union's rows
                    // before any totals are computed.
                    Boolean append = true;

                    // фильтр по названию контрагента и другім полям
                    if (!String.IsNullOrEmpty(clientFilter))
                    {
                        if (append)
                        {
                            str.Append(" WHERE ");
                            append = false;
                        }
                        else
                        {
                            str.Append(" AND ");
                        }

                        str.AppendLine(clientFilter);
                    }

                    #region Фильтрация по налоговому статусу
                    // The PDVSTT filter is added only when a PDVSTT condition with a non-null
                    // value set ProcurationSortingDirection to 0 or more.
                    if (ProcurationSortingDirection > -1)
                    {
                        if (append)
                        {
                            str.Append(" WHERE ");
                            append = false;
                        }
                        else
                        {
                            str.Append(" AND ");
                        }

                        str.Append(" PDVSTT = :PDVSTT ");
                        ZvData.DB.AddParamValue(cmd, "PDVSTT", ProcurationSortingDirection);
                    }
                    #endregion

                    #region Предпросмотр документов-корректировок

                    // This replacement runs on the fully assembled text, so it reaches every
                    // branch and the wrapper.
                    str.Replace(NAKL_CHARCODE, NAKL_CHARCODE_CORR);

                    #endregion

                    #region Секция ORDER BY
                    // Sorting is skipped for totals. Each sort key is written into the SQL as is.
                    if (summaries == null && (rstParams.ColumnsSorting != null) && (rstParams.ColumnsSorting.Count > 0))
                    {
                        StringBuilder orderBy = new StringBuilder();

                        orderBy.AppendLine();
                        orderBy.AppendLine("ORDER BY ");
                        Int32 n = 0;

                        foreach (KeyValuePair<String, SortOrder> sorting in rstParams.ColumnsSorting)
                        {
                            // Keys with characters other than letters, digits, '_' or '.' are
                            // skipped, as are entries set to None. Only the accepted keys are
                            // joined with commas.
                            if (sorting.Value != SortOrder.None
                                && sorting.Key.All(ch => Char.IsLetterOrDigit(ch) || ch == '_' || ch == '.'))
                            {
                                if (n > 0)
                                {
                                    orderBy.Append(",");
                                }
                                orderBy.AppendFormat("{0} {1}", sorting.Key,
                                    sorting.Value == SortOrder.Asc ? " ASC" : " DESC");

                                n++;
                            }
                        }

                        str.Append(orderBy);
                    }
                    #endregion

                    // On Oracle the capped query is wrapped after ORDER BY, so ROWNUM counts the
                    // rows in sorted order.
                    if (ZvData.DB.DbKind == RDBMS.Oracle
                        && topCount > -1)
                    {
                        str.Insert(0, " SELECT * FROM ( ");
                        str.AppendFormat(" ) WHERE ROWNUM < {0} ", topCount);
                    }

                    // Here the positive cap for PostgreSQL is appended after any ORDER BY.
                    if (ZvData.DB.DbKind == RDBMS.Postgre && topCount > 0)
                    {
                        str.Append(string.Format(" LIMIT {0} ", topCount));
                    }

                    cmd.CommandText = str.ToString();

                    // When no branch was chosen, the method returns before any parameters are
                    // added or anything runs. The finally blocks still dispose the command and the
                    // connection, summaries comes back unchanged, and statusNav stays null.
                    if (!queryNN && !queryDOD2 && !queryNaklData && !queryForTheHistory)
                    {
                        return (new LightweightGalsaRix(), summaries);
                    }

                    // Each distinct organization is bound under the pORG name it got at the start.
                    foreach (KeyValuePair<int, string> orgParameter in orgParameterNames)
                    {
                        ZvData.DB.AddParamValue(cmd, orgParameter.Value, orgParameter.Key);
                    }


                    // orgMain and the other parameters below are added whether or not the text
                    // uses them. Any that are not referenced are removed by the scan below.
                    ZvData.DB.AddParamValue(cmd, "orgMain", rstParams.IdOrg);

                    if (rstParams.Route != null)
                    {
                        ZvData.DB.AddParamValue(cmd, "ROUTE", rstParams.Route.Value);
                    }

                    if (rstParams.SendStt != null)
                    {
                        ZvData.DB.AddParamValue(cmd, "SENDSTT", rstParams.SendStt.Value);
                    }

                    if (!String.IsNullOrEmpty(rstParams.PtnEDRPOU))
                    {
                        ZvData.DB.AddParamValue(cmd, "PEDRPOU", rstParams.PtnEDRPOU.ToUpper());
                    }
                    if (!String.IsNullOrEmpty(rstParams.PtnName))
                    {
                        ZvData.DB.AddParamValue(cmd, "PNAME", rstParams.PtnName.ToUpper());
                    }
                    if (rstParams.DateFrom != null)
                    {
                        // DATEFROM is bound without its time part, so the range starts at midnight
                        // of the first day.
                        ZvData.DB.AddParamValue(cmd, "DATEFROM", rstParams.DateFrom.Value.Date);
                    }
                    if (rstParams.DateTo != null)
                    {
                        // For example, a DateTo of day 10 at 14:00 is bound as day 11 at 00:00.
                        // With the strict < comparison, this covers the whole of day 10.
                        ZvData.DB.AddParamValue(cmd, "DATETO", rstParams.DateTo.Value.Date.AddDays(1));
                    }
                    if (rstParams.InTrash != null)
                    {
                        ZvData.DB.AddParamValue(cmd, "INTRASH", rstParams.InTrash.Value ? 1 : 0);
                    }
                    if (rstParams.RstStt != DFStatusRst.None)
                    {
                        ZvData.DB.AddParamValue(cmd, "RSTSTT", (int)rstParams.RstStt);
                    }
                    if (rstParams.Status != null)
                    {
                        ZvData.DB.AddParamValue(cmd, "STATUS", rstParams.Status.Value);
                    }

                    // USERID is bound only when the access fragments that use it were added, which
                    // is the non-administrator case.
                    if (!genericAccess)
                    {
                        ZvData.DB.AddParamValue(cmd, "USERID", rstParams.IdUser);
                    }

                    // IDORG is bound only when the general-card branch, the only place it is used,
                    // was built.
                    if (queryNaklData)
                    {
                        ZvData.DB.AddParamValue(cmd, "IDORG", rstParams.IdOrg);
                    }

                    #region Попттка цеплять параметры с условий для ряда редакторов
                    // Values from conditionsDict are bound first and the client-filter values
                    // after them. Both sets are bound only if their names survive the scan below.
                    foreach (var kvpair in conditionsDict)
                    {
                        ZvData.DB.AddParamValue(cmd, kvpair.Key, kvpair.Value);
                    }
                    #endregion
                    #region Попытка цеплять параметры с внешних условий при наличии
                    foreach (var kvpair in clientFilterConditionsDict)
                    {
                        ZvData.DB.AddParamValue(cmd, kvpair.Key, kvpair.Value);
                    }
                    #endregion

                    // Every name that follows ':' in the text is collected in upper case. For
                    // example, " :pORG0," adds "PORG0". When IndexOf returns -1, continue sends
                    // control back to the while test, which ends the loop. The scan must run while
                    // the text still uses ':', which is before the Firebird rewrite below.
                    Int32 ptr = 0;
                    List<String> allParamNames = new List<string>();
                    while (ptr >= 0)
                    {
                        ptr = cmd.CommandText.IndexOf(':', ptr);
                        if (ptr < 0)
                        {
                            continue;
                        }
                        ptr++;
                        Int32 paramBeg = ptr;
                        while (cmd.CommandText.Length > ptr
                                        && (Char.IsLetterOrDigit(cmd.CommandText[ptr])
                                                || cmd.CommandText[ptr] == '_'))
                        {
                            ptr++;
                        }
                        if (ptr > paramBeg)
                        {
                            allParamNames.Add(cmd.CommandText.Substring(paramBeg, ptr - paramBeg).ToUpper());
                        }
                    }
                    // Removal runs from the last index down to 0, so RemoveAt does not shift
                    // entries that have not been checked yet. Names are compared without regard to
                    // case.
                    ptr = cmd.Parameters.Count - 1;
                    for (; ptr >= 0; ptr--)
                    {
                        if (!allParamNames.Contains(cmd.Parameters[ptr].ParameterName.ToUpper()))
                        {
                            cmd.Parameters.RemoveAt(ptr);
                        }
                    }

                    // The served Firebird client marks parameters by '@' alone (ZvitServerDataFB.FbClientExtensions).
                    if (ZvData.DB.DbKind == RDBMS.Firebird)
                        cmd.CommandText = System.Text.RegularExpressions.Regex.Replace(cmd.CommandText, ":(?=[A-Za-z_])", "@");

                    // When summaries is null, rows are loaded or the reader is handed back.
                    // Otherwise the single totals row is read into summaries.
                    if (summaries == null)
                    {
                        // The reader is disposed in the finally block below unless it is handed to
                        // the caller.
                        DbDataReader rd = cmd.ExecuteReader();
                        if (rstParams.ReturnReader == false)
                        {
                            try
                            {
                                dt.Load(rd);
                                // The post-processing touches only rows whose DOCDATE falls in
                                // this fixed window and that have a non-null MAX_REGDATE. The
                                // result must contain the DOCDATE, MAX_REGDATE, DPADATE and
                                // DELAY_REGDATE columns.
                                DateTime beg = new DateTime(2015, 7, 1);
                                DateTime end = new DateTime(2015, 9, 30);
                                foreach (DataRow row in dt.Rows)
                                {
                                    if (row["DOCDATE"] != DBNull.Value && row["MAX_REGDATE"] != DBNull.Value)
                                    {
                                        DateTime docDate = Convert.ToDateTime(row["DOCDATE"]);
                                        if (docDate >= beg && docDate <= end)
                                        {
                                            DateTime maxRegDate;
                                            // MAX_REGDATE is recomputed from the document's day.
                                            // Day 10 of month 8 gives the last day of month 8,
                                            // namely day 31. Day 20 of month 8 gives day 15 of
                                            // month 9.
                                            if (docDate.Day <= 15)
                                            {
                                                DateTime nextMonth = new DateTime(2015, docDate.Month, 1).AddMonths(1);
                                                maxRegDate = nextMonth.AddDays(-1);
                                            }
                                            else
                                            {
                                                DateTime nextMonth = new DateTime(2015, docDate.Month, 15);
                                                maxRegDate = nextMonth.AddMonths(1);
                                            }
                                            row["MAX_REGDATE"] = maxRegDate;
                                            DateTime dpaDate;
                                            // When DPADATE is missing, today's date is used, so
                                            // the delay for such a row keeps growing from one call
                                            // to the next.
                                            if (row["DPADATE"] != DBNull.Value)
                                            {
                                                dpaDate = Convert.ToDateTime(row["DPADATE"]);
                                            }
                                            else
                                            {
                                                DateTime now = DateTime.Now;
                                                dpaDate = now.Date;
                                            }
                                            // DELAY_REGDATE is the number of whole days past
                                            // MAX_REGDATE, or null when there is no delay. For
                                            // example, a maxRegDate of day 31 of month 8 and a
                                            // dpaDate of day 5 of month 9 give 5.
                                            if(dpaDate > maxRegDate)
                                            {
                                                row["DELAY_REGDATE"] = (dpaDate - maxRegDate).Days;
                                            }
                                            else
                                            {
                                                row["DELAY_REGDATE"] = DBNull.Value;
                                            }
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if (rd != null)
                                {
                                    rd.Dispose();
                                    rd = null;
                                }
                            }
                        }
                        else
                        {
                            // The caller now owns the reader, the command and the open connection.
                            // The flag stops both finally blocks from disposing them.
                            rstParams.DataReader = rd;
                            rstParams.DbCommand = cmd;
                            readerHandedOver = true;
                        }

                        // The status navigator is built on both the row path and the reader path.
                        // It holds one entry per distinct organization code, with duplicates in
                        // IdOrgList skipped.
                        statusNav = new Dictionary<Int64, ZvitInterface.RTFDoc.RDStatusGroup>();
                        foreach (Int32 orgId in rstParams.IdOrgList)
                        {
                            if (!statusNav.ContainsKey(orgId))
                            {
                                statusNav.Add(orgId, ZvitInterface.RTFDoc.RDStatusGroup.GetInstance(orgId, StatusNames));
                            }
                        }
                    }
                    else
                    {
                        // Each of the four totals fields is written only when its value is not
                        // NULL, so an empty result keeps whatever the caller's summaries held.
                        // Because summaries is passed by ref, the same object is also returned.
                        using (DbDataReader rd = cmd.ExecuteReader())
                        {
                            if (rd.Read())
                            {
                                if (!rd.IsDBNull(0))
                                {
                                    summaries.Count = rd.GetInt32(0);
                                }
                                if (!rd.IsDBNull(1))
                                {
                                    summaries.DocSum = rd.GetDouble(1);
                                }
                                if (!rd.IsDBNull(2))
                                {
                                    summaries.DocSumPdv = rd.GetDouble(2);
                                }
                                if (!rd.IsDBNull(3))
                                {
                                    summaries.DocSumWithoutPdv = rd.GetDouble(3);
                                }
                            }
                        }
                    }

                    // When a filter session id was produced, it is returned through rstParams for
                    // the reader path, since the caller still needs it while reading. On other
                    // paths it is cleared right away.
                    if (id_filter > 0)
                    {
                        if (rstParams.ReturnReader)
                        {
                            rstParams.IdSession = id_filter;
                        }
                        else
                        {
                            ClearPartnerData(id_filter);
                        }
                    }
                    #endregion
                }
                finally
                {
                    // On the reader path the command stays alive, because the handed-over reader
                    // still depends on it.
                    if (!readerHandedOver)
                    {
                        if (cmd != null)
                        {
                            cmd.Dispose();
                            cmd = null;
                        }
                    }
                }
            }
            finally
            {
                // The connection is disposed here only when nothing was handed over. On the reader
                // path the caller has to close it.
                if (!readerHandedOver)
                {
                    if (cn != null)
                    {
                        cn.Dispose();
                        cn = null;
                    }
                }
            }
            // dt is empty when a reader was handed back or totals were requested, and summaries is
            // null unless totals were requested.
            return (dt, summaries);
        }
    }
}
