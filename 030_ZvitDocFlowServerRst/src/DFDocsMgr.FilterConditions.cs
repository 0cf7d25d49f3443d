/*
 * Turns lists of filter conditions into a parameterized SQL WHERE fragment for document queries,
 * and adjusts a few pieces of syntax for MSSQL, Oracle or whichever other database kind ZvData.DB
 * reports. For each condition set, GetFilterConditions first calls InsertPartnerFilterData to
 * write that set's partner codes and names into TMP_REGISTRY_QUERY under a session id. It then
 * emits EXISTS subqueries against those rows for partner conditions and ordinary parameterized
 * comparisons for the rest. The session id and the running parameter index are passed by ref, so
 * repeated calls continue the numbering and reuse one session. Rows written under a session stay
 * in the table until ClearPartnerData deletes them, and GetStrFromList inlines integer lists for
 * IN clauses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst;
using ZvitServerData;

namespace ZvitDocFlowServer.Rst
{
    internal partial class DFDocsMgr : MarshalByRefObject, IDFDocs
    {
         /// <summary>
        /// Формирует текст SQL-условия и добавляет параметры в свойство Params
        /// </summary>
        /// <param name="qryConditionSet">Набор условий</param>
        /// <returns></returns>
        private (string filterCond, int startDynParmIdx, int nextDynParamIdx) GetFilterConditions(List<List<DFCondition>> qryConditionSet,
            Dictionary<string, object> qryParams, Dictionary<string, string> fieldExpressions, ref int idSession, ref int curPrmInd)
        {
            // A null set list yields an empty fragment and hands back idSession and curPrmInd
            // unchanged.
            if (qryConditionSet is null)
            {
                return (condStr: string.Empty, idSession, curPrmInd);
            }

            // Accumulates the whole result: each condition set that emits anything becomes one
            // parenthesized block, and blocks are joined with OR.
            StringBuilder whereExp = new StringBuilder();

            // prmName is reused for every generated parameter, built as "PRM" plus the current
            // index, so with curPrmInd at 5 the next two parameters are PRM5 and PRM6 and
            // curPrmInd ends at 7.
            string prmName = null;
            // These two strings replace the {0} and {1} placeholders in templates taken from
            // fieldExpressions, so one expression template can carry a row-limiting clause in the
            // form each database kind accepts.
            string fieldJoinIndexHint = null;
            string ptnFilterExp = null;
            // Set by the first partner condition of the whole call, and never reset between
            // condition sets, so later partner conditions reuse the session_id parameter instead
            // of adding it again, which Dictionary.Add would reject.
            bool isPartnerData = false;

            // MSSQL puts " FIRST 1 " into {0}, Oracle puts " AND ROWNUM < 2 " into {1}, and any
            // other kind puts " LIMIT 1 " into {1}; the unused placeholder becomes a single space.
            if (ZvData.DB.DbKind == RDBMS.MSSQL)
            {
                fieldJoinIndexHint = " FIRST 1 ";
                ptnFilterExp = " ";
            }
            else
            {
                if (ZvData.DB.DbKind == RDBMS.ORACLE)
                {
                    fieldJoinIndexHint = " ";
                    ptnFilterExp = " AND ROWNUM < 2 ";
                }
                else
                {
                    fieldJoinIndexHint = " ";
                    ptnFilterExp = " LIMIT 1 ";
                }
            }

            // Each inner list is one alternative: its conditions are combined by the AND/OR rules
            // below, and whole sets are ORed together at the end.
            foreach (List<DFCondition> condSet in qryConditionSet)
            {
                // Before grouping, the set's partner values go to TMP_REGISTRY_QUERY through
                // InsertPartnerFilterData, even when the set has no partner conditions; once
                // idSession is non-negative it is kept, so all sets of one call share a session
                // and their rows accumulate under it. condSetCount counts emitted subconditions,
                // and a set left at zero adds nothing to whereExp.
                int condSetCount = 0;
                StringBuilder condSetExp = new StringBuilder();

                // очищаем предыдущую информацию и создаем новую
                idSession = this.InsertPartnerFilterData(condSet, ref idSession);

                // Groups conditions by BindedDictionaryName, with null mapped to the empty key;
                // conditions in a named group are ORed, conditions in the unnamed group are ANDed,
                // and the groups themselves are ANDed.
                Dictionary<string, List<DFCondition>> groupedWhereInf = new Dictionary<string, List<DFCondition>>();
                foreach(DFCondition condInf in condSet)
                {
                    string dataDictionaryName = condInf.BindedDictionaryName ?? string.Empty;                    

                    List<DFCondition> groupedCondList;
                    if (!groupedWhereInf.TryGetValue(dataDictionaryName, out groupedCondList))
                    {
                        groupedCondList = new List<DFCondition>();
                        groupedWhereInf.Add(dataDictionaryName, groupedCondList);
                    }

                    groupedCondList.Add(condInf);
                }

                // groupedWhereIdx counts groups that have produced output, so " and " goes only
                // between groups. Example: group "HBPARTNER" with conditions P1, P2 and the
                // unnamed group with E1 give " ( ( P1 ) or ( P2 ) ) and ( ( E1 ) ) ".
                int groupedWhereIdx = 0;
                
                // Groups are visited in the dictionary's enumeration order.
                foreach(KeyValuePair<string, List<DFCondition>> condGroupInf in groupedWhereInf)
                {
                    // cgroupCount counts emitted conditions in the current group; the first one
                    // may open the group's parenthesis and every later one is preceded by the
                    // joining keyword.
                    int cgroupCount = 0;
                    foreach (DFCondition cond in condGroupInf.Value)
                    {
                        // Disabled conditions and conditions without a usable value are skipped
                        // before any SQL or parameter is produced, so they change neither the
                        // fragment nor curPrmInd.
                        if (cond.IsEnabled)
                        {
                            if (cond.Operation == DFConditionOperation.Between || cond.Operation == DFConditionOperation.OutOf)
                            {
                                // A range needs at least one bound; a one-sided range is kept and
                                // emits only that bound's comparison.
                                if (cond.ValueLB is null && cond.ValueRB is null)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // For the other operations a null value is skipped, and for Text
                                // conditions so is an empty string; non-text values are kept
                                // whatever they hold.
                                if (cond.ConcreteValue is null || (cond.CondParamType == DFCondFieldType.Text && string.IsNullOrEmpty(cond.ConcreteValue.ToString())))
                                {
                                    continue;
                                }
                            }

                            string tmpExp = cond.CondParamExp;
                            // TryGetValue sets tmpExp to null when CondParamExp is not a key, so
                            // the initial assignment is always overwritten and only conditions
                            // whose CondParamExp is present in fieldExpressions get past the
                            // IsNullOrEmpty check below.
                            if (fieldExpressions.TryGetValue(cond.CondParamExp, out tmpExp))
                            {
                                // On Oracle, {0} becomes a space and {1} becomes " AND ROWNUM < 2
                                // "; a template without placeholders passes through unchanged.
                                tmpExp = tmpExp.Replace("{0}", fieldJoinIndexHint).Replace("{1}", ptnFilterExp);
                            }

                            if (!string.IsNullOrEmpty(tmpExp))
                            {
                                // The group's opening parenthesis is written only when the set has
                                // more than one group; with a single group its conditions go
                                // straight into condSetExp.
                                if (cgroupCount == 0 && groupedWhereInf.Count > 1)
                                {
                                    groupedWhereIdx++;
                                    if (groupedWhereIdx > 1)
                                    {
                                        condSetExp.AppendLine(" and ");
                                    }

                                    condSetExp.AppendLine(" ( ");
                                }

                                // Inside one group the join is OR when the group is bound to a
                                // dictionary and AND for the unbound group.
                                if (cgroupCount > 0)
                                {
                                    if (condGroupInf.Key != string.Empty)
                                    {
                                        condSetExp.AppendLine(" or ");
                                    }
                                    else
                                    {
                                        condSetExp.AppendLine(" and ");
                                    }
                                }

                                // проверка для группового запроса
                                cgroupCount++;

                                // Every emitted condition gets its own parentheses, closed either
                                // in the partner branch or after the operation switch.
                                condSetExp.Append(" ( "); // Открытие подусловия

                                // проверка для группового запроса
                                condSetCount++;

                                // Partner conditions do not compare the field with a parameter
                                // value; they test for a TMP_REGISTRY_QUERY row of this session
                                // whose stored value matches the field expression, using the
                                // values InsertPartnerFilterData parsed from the condition.
                                if (condGroupInf.Key == "HBPARTNER")
                                {
                                    // для этого источника всегда только одно подусловие

                                    bool isNeedSetPrm = false;

                                    if (cond.CondParamExp == "PTNEDRPOU")
                                    {
                                        // PTNEDRPOU matches by equality between the stored
                                        // Q.PTNEDRPOU and the field expression.
                                        condSetExp.AppendFormat("EXISTS( SELECT NULL FROM TMP_REGISTRY_QUERY Q WHERE SESSID = :session_id AND Q.PTNEDRPOU = ( {0} ) )", tmpExp);

                                        if (!isPartnerData)
                                        {
                                            isPartnerData = isNeedSetPrm = true;
                                        }
                                    }
                                    else
                                    {
                                        if (cond.CondParamExp == "PTNNAME")
                                        {
                                            // On MSSQL and PostgreSQL the test uses POSITION on
                                            // the upper-cased stored name and field value; on
                                            // other kinds INSTR checks that the upper-cased stored
                                            // name occurs inside the upper-cased field value, so a
                                            // stored fragment matches any value containing it.
                                            if (ZvData.DB.DbKind == RDBMS.MSSQL || ZvData.DB.DbKind == RDBMS.POSTGRE)
                                            {
                                                condSetExp.AppendFormat("EXISTS( SELECT NULL FROM TMP_REGISTRY_QUERY Q WHERE SESSID = :session_id AND POSITION( UPPER( Q.PTNNAME ), UPPER( {0} ) ) > 0 )", tmpExp);
                                            }
                                            else
                                            {
                                                condSetExp.AppendFormat("EXISTS( SELECT NULL FROM TMP_REGISTRY_QUERY Q WHERE SESSID = :session_id AND INSTR( UPPER( {0} ), UPPER( Q.PTNNAME ) ) > 0 )", tmpExp);
                                            }

                                            if (!isPartnerData)
                                            {
                                                isPartnerData = isNeedSetPrm = true;
                                            }
                                        }
                                        else
                                        {
                                            if (cond.CondParamExp == "PARTNERIPN")
                                            {
                                                // PARTNERIPN compares the field expression with the
                                                // table's PTNIPN column by equality.
                                                condSetExp.AppendFormat("EXISTS( SELECT NULL FROM TMP_REGISTRY_QUERY WHERE SESSID = :session_id AND PTNIPN = ( {0} ) )", tmpExp);

                                                if (!isPartnerData)
                                                {
                                                    isPartnerData = isNeedSetPrm = true;
                                                }
                                            }
                                        }
                                    }

                                    // isNeedSetPrm is true only for the first partner condition of
                                    // the call, so "session_id" is added to qryParams once and
                                    // every EXISTS subquery refers to that same parameter.
                                    if (isNeedSetPrm)
                                    {
                                        qryParams.Add("session_id", idSession);
                                    }

                                    // The partner subcondition is closed here because the continue
                                    // that follows skips the shared closing after the operation
                                    // switch.
                                    condSetExp.Append(" )\n "); // Закрытие подусловия
                                    continue;
                                }
                                else
                                {
                                    // Builds the comparison for an ordinary field, adding each
                                    // value to qryParams under a fresh PRM name.
                                    switch (cond.Operation)
                                    {
                                        case DFConditionOperation.Between:
                                        case DFConditionOperation.OutOf:
                                            {
                                                // Only Number, Number2 and Date are valid range
                                                // types; any other type throws ArgumentException.
                                                switch (cond.CondParamType)
                                                {
                                                    case DFCondFieldType.Number:
                                                    case DFCondFieldType.Number2:
                                                        {
                                                            // Number ranges are inclusive at both ends. Example:
                                                            // ValueLB 10 and ValueRB 20 with curPrmInd at 3 give
                                                            // " X >= :PRM3  and  X <= :PRM4 " and leave
                                                            // curPrmInd at 5.
                                                            if (cond.ValueLB != null)
                                                            {
                                                                // qryParams.Add throws if the name already exists,
                                                                // so curPrmInd must never move back to an index
                                                                // already used in the same dictionary.
                                                                prmName = "PRM" + curPrmInd++;
                                                                qryParams.Add(prmName, cond.ValueLB);
                                                                condSetExp.AppendFormat(" {0} >= :{1} ", tmpExp, prmName);
                                                            }

                                                            // The AND is written only when a lower bound
                                                            // precedes it, so a one-sided range has no dangling
                                                            // keyword.
                                                            if (cond.ValueRB != null)
                                                            {
                                                                if (cond.ValueLB != null)
                                                                {
                                                                    condSetExp.Append(" and ");
                                                                }

                                                                prmName = "PRM" + curPrmInd++;
                                                                qryParams.Add(prmName, cond.ValueRB);
                                                                condSetExp.AppendFormat(" {0} <= :{1} ", tmpExp, prmName);
                                                            }
                                                            break;
                                                        }
                                                    case DFCondFieldType.Date:
                                                        {
                                                            // For the DOCDATE field the range is widened with
                                                            // "or X is null", so rows with no date also pass;
                                                            // the bound test is always true here because ranges
                                                            // with both bounds null were skipped earlier.
                                                            bool isDocDateExp = ((cond.ValueLB != null || cond.ValueRB != null) && cond.CondParamExp == "DOCDATE");

                                                            // добавление подусловия для выборки пустых дат начала/окончания документа
                                                            if (isDocDateExp)
                                                            {
                                                                condSetExp.Append(" ( ");
                                                            }

                                                            // Date ranges include the lower bound but exclude
                                                            // the upper one, unlike Number ranges, which use <=
                                                            // for the upper bound.
                                                            if (cond.ValueLB != null)
                                                            {
                                                                prmName = "PRM" + curPrmInd++;
                                                                qryParams.Add(prmName, cond.ValueLB);
                                                                condSetExp.AppendFormat(" {0} >= :{1} ", tmpExp, prmName);
                                                            }

                                                            if (cond.ValueRB != null)
                                                            {
                                                                if (cond.ValueLB != null)
                                                                {
                                                                    condSetExp.Append(" and ");
                                                                }

                                                                prmName = "PRM" + curPrmInd++;
                                                                qryParams.Add(prmName, cond.ValueRB);
                                                                condSetExp.AppendFormat(" {0} < :{1} ", tmpExp, prmName);
                                                            }

                                                            if (isDocDateExp)
                                                            {
                                                                // добавление подусловия для выборки пустых дат начала/окончания документа
                                                                condSetExp.AppendFormat(" or {0} is null ) ", tmpExp);
                                                            }

                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            throw new ArgumentException("Internal error. Incorrect params set!");
                                                        }
                                                }

                                                break;
                                            }
                                        // Mask matching escapes the LIKE special characters [, ],
                                        // ., _ and % with a backslash, then either turns * into %
                                        // or, when there is no *, wraps the value in % so it
                                        // matches anywhere. Example: "A_B" becomes "%A\_B%", and
                                        // "ab*" becomes "AB%".
                                        case DFConditionOperation.EqualsByMask:
                                            {
                                                // Заменяем проблемные символы для использования в операторе like. Some of these characters have special meaning in SQL Server Regular Expressions. 
                                                // Spaces, alphanumeric, and limited punctuation can be entered exactly. The bracket characters ([ and ]) are used to denote ranges and sets for pattern matching, and must be entered as a part of a range or set.
                                                string tmpValStr = System.Text.RegularExpressions.Regex.Replace((cond.ConcreteValue ?? string.Empty).ToString(), @"([\[\]\._\%])", "\\$1");

                                                prmName = "PRM" + curPrmInd++;

                                                // Нужно для того, чтобы можно было обойтись в некоторых случаях без "*"
                                                if (tmpValStr.Contains("*"))
                                                {
                                                    qryParams.Add(prmName, tmpValStr.Replace('*', '%').ToUpper());
                                                }
                                                else
                                                {
                                                    // For OSSKL the unescaped ConcreteValue is wrapped
                                                    // in %, so its [, ], ., _ and % keep their LIKE
                                                    // meaning; all other fields use the escaped text.
                                                    qryParams.Add(prmName, "%" + (cond.CondParamExp == "OSSKL" ? ((cond.ConcreteValue).ToString().ToUpper()) : (tmpValStr.ToUpper())) + "%");
                                                }

                                                // Both sides are upper-cased, the pattern in C# and
                                                // the column through upper(), so the match ignores
                                                // case.
                                                condSetExp.AppendFormat(" upper( {0} ) LIKE :{1}", tmpExp, prmName);

                                                break;
                                            }
                                        case DFConditionOperation.Equal:
                                        case DFConditionOperation.More:
                                        case DFConditionOperation.Greater:
                                        case DFConditionOperation.LessOrEqual:
                                        case DFConditionOperation.Less:
                                        default:
                                            {
                                                string compareOpr = null;

                                                // A parameter name is taken for every operation in
                                                // this branch, including List conditions that inline
                                                // their values, so curPrmInd advances by one even
                                                // when that name never reaches qryParams.
                                                prmName = "PRM" + curPrmInd++;

                                                // List conditions expect ConcreteValue to be a
                                                // List<int>, and the numbers are written straight
                                                // into an IN list by GetStrFromList; any other value
                                                // type or an empty list writes nothing between the
                                                // condition's parentheses.
                                                if (cond.CondParamType == DFCondFieldType.List)
                                                {
                                                    // условие в виде перечисления
                                                    List<int> valueList = cond.ConcreteValue as List<int>;
                                                    if (valueList != null && valueList.Count > 0)
                                                    {
                                                        condSetExp.AppendFormat(" {0} in ({1}) ", tmpExp, GetStrFromList(valueList));
                                                    }
                                                }
                                                else
                                                {
                                                    // A Text equality containing * becomes a LIKE
                                                    // pattern instead of a plain comparison, with the
                                                    // same escaping as EqualsByMask but no % added
                                                    // around it. Example: "ab*c" becomes "AB%C",
                                                    // matching values that start with AB and end with C.
                                                    if (cond.CondParamType == DFCondFieldType.Text && cond.Operation == DFConditionOperation.Equal && cond.ConcreteValue != null && cond.ConcreteValue.ToString().Contains("*"))
                                                    {
                                                        // Заменяем проблемные символы для использования в операторе like. Some of these characters have special meaning in SQL Server Regular Expressions. 
                                                        // Spaces, alphanumeric, and limited punctuation can be entered exactly. The bracket characters ([ and ]) are used to denote ranges and sets for pattern matching, and must be entered as a part of a range or set.
                                                        string tmpValStr = System.Text.RegularExpressions.Regex.Replace((cond.ConcreteValue ?? string.Empty).ToString(), @"([\[\]\._\%])", "\\$1");

                                                        tmpValStr = tmpValStr.Replace("*", "%");

                                                        qryParams.Add(prmName, tmpValStr.ToUpper());
                                                        condSetExp.AppendFormat(" upper( {0} ) LIKE :{1}", tmpExp, prmName);
                                                    }
                                                    else
                                                    {
                                                        // More maps to >= and Greater to >, so More is the
                                                        // inclusive one; LessOrEqual and Less map to <= and
                                                        // <.
                                                        switch (cond.Operation)
                                                        {
                                                            case DFConditionOperation.Equal:
                                                                {
                                                                    compareOpr = " = ";
                                                                    break;
                                                                }
                                                            case DFConditionOperation.More:
                                                                {
                                                                    compareOpr = " >= ";
                                                                    break;
                                                                }
                                                            case DFConditionOperation.Greater:
                                                                {
                                                                    compareOpr = " > ";
                                                                    break;
                                                                }
                                                            case DFConditionOperation.LessOrEqual:
                                                                {
                                                                    compareOpr = " <= ";
                                                                    break;
                                                                }
                                                            case DFConditionOperation.Less:
                                                                {
                                                                    compareOpr = " < ";
                                                                    break;
                                                                }
                                                        }

                                                        // Any operation outside these five reaches the
                                                        // default label, leaves compareOpr null and throws
                                                        // ArgumentException.
                                                        if (compareOpr is null)
                                                        {
                                                            throw new ArgumentException("Internal error. Incorrect params set!");
                                                        }

                                                        qryParams.Add(prmName, cond.ConcreteValue);
                                                        condSetExp.AppendFormat(" {0} {1} :{2} ", tmpExp, compareOpr, prmName);
                                                    }
                                                }
                                                break;
                                            }
                                    }

                                    condSetExp.Append(" )\n "); // Закрытие подусловия
                                }
                            }
                        }
                    }
                    
                    // Closes the group's parenthesis only if one was opened, that is, when the set
                    // has several groups and this group emitted at least one condition.
                    if (groupedWhereInf.Count > 1 && cgroupCount > 0)
                    {
                        condSetExp.AppendLine(" ) ");
                    }
                }                   

                // проверка для группового запроса
                if (condSetCount > 0)
                {
                    // Sets that emitted conditions are ORed; a set whose conditions were all
                    // skipped leaves no empty parentheses behind.
                    if (whereExp.Length > 0)
                    {
                        whereExp.Append(" or ");
                    }

                    whereExp.Append(" ( "); // Открытие набора
                    whereExp.Append(condSetExp.ToString());
                    whereExp.Append(" )\n "); // Закрытие набора
                }
            }

            // Returns the ORed set blocks, or an empty string when every condition was skipped,
            // and then the possibly new session id and the advanced parameter index. The tuple's
            // second element carries the session id whatever its name says.
            return (condStr: whereExp.ToString(), idSession, curPrmInd);
        }

        /// <summary>
        /// Parses the partner values of one condition set into three lists and inserts them into
        /// TMP_REGISTRY_QUERY under idSession, allocating a new session id when idSession is
        /// negative; the id is both written back through ref and returned.
        /// </summary>
        private int InsertPartnerFilterData(List<DFCondition> conditions, ref int idSession)
        {
            // Runs on its own connection from ZvData.DB.NewConnect, which is disposed when the
            // method ends; this happens on every call, even for a set without partner values.
            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    if (idSession < 0)
                    {
                        // A new id is one more than the largest SESSID in the table, or 1 when the
                        // table is empty.
                        cmd.CommandText = "SELECT COALESCE( MAX(Q.SESSID), 0 ) FROM TMP_REGISTRY_QUERY Q";
                        idSession = Convert.ToInt32(cmd.ExecuteScalar()) + 1;
                    }                    

                    // One list per column collects values from all partner conditions of the set.
                    List<string> ptnEdrpou = new List<string>();
                    List<string> ptnIpn = new List<string>();
                    List<string> ptnName = new List<string>();

                    foreach (DFCondition condition in conditions)
                    {
                        // Only partner conditions with a value contribute, and IsEnabled is not
                        // checked here, so disabled partner conditions still have their values
                        // inserted.
                        if (condition.BindedDictionaryName == "HBPARTNER" && condition.ConcreteValue != null)
                        {
                            List<string> desList;
                            int maxDesLen = -1;

                            // PTNEDRPOU and PARTNERIPN items longer than 12 characters are
                            // dropped, as are PTNNAME items longer than 500; any other
                            // CondParamExp under HBPARTNER throws ArgumentException with that
                            // expression as the message.
                            if (condition.CondParamExp == "PTNEDRPOU")
                            {
                                desList = ptnEdrpou;
                                maxDesLen = 12;
                            }
                            else
                            {
                                if (condition.CondParamExp == "PARTNERIPN")
                                {
                                    desList = ptnIpn;
                                    maxDesLen = 12;
                                }
                                else
                                {
                                    if (condition.CondParamExp == "PTNNAME")
                                    {
                                        desList = ptnName;
                                        maxDesLen = 500;
                                    }
                                    else
                                    {
                                        throw new ArgumentException(condition.CondParamExp);
                                    }
                                }
                            }

                            // The value is read as a comma-separated list in which an item wrapped
                            // in double quotes may contain commas and doubled quotes. Example:
                            // Alpha, "Beta, Gamma", Delta gives the plain items Alpha and Delta
                            // and the quoted item Beta, Gamma.
                            string valStr = condition.ConcreteValue.ToString();

                            // spRemNames holds the text inside quotes, kept whole; withoutQuotes
                            // holds the stretches between quoted items, which are split on commas
                            // later.
                            List<string> spRemNames = new List<string>();
                            List<string> withoutQuotes = new List<string>();

                            int tmpIdx = 0;
                            // endIdx is the position of the closing quote of the last quoted item,
                            // or -1 when none has closed; each new search starts right after it.
                            int bgnIdx = -1;
                            int endIdx = -1;
                            do
                            {
                                // prevEndIdx marks where the unquoted stretch before the next
                                // opening quote begins, 0 on the first pass.
                                int prevEndIdx = endIdx + 1;

                                // With no further quote tmpIdx is -1, both inner steps are skipped
                                // and the loop ends.
                                tmpIdx = valStr.IndexOf('"', Math.Max(prevEndIdx, bgnIdx));

                                // Walks back from the quote to the preceding comma or the start of
                                // the string; a letter or digit on the way means the quote sits
                                // inside an unquoted item instead of opening a quoted one.
                                int tmpIdx2 = tmpIdx;
                                while (tmpIdx2 >= 0)
                                {
                                    if (char.IsLetterOrDigit(valStr[tmpIdx2]))
                                    {
                                        // если перед символом кавычки стоит цифра или буква, то символ кавычки сам по себе и его можно пропустить
                                        bgnIdx = tmpIdx + 1;
                                        // Clearing endIdx and tmpIdx ends the loop, and because
                                        // endIdx is then -1 the whole value is also split on
                                        // commas afterwards, with its quotes kept.
                                        endIdx = -1;
                                        tmpIdx = -1;
                                        break;
                                    }
                                    else
                                    {
                                        if (valStr[tmpIdx2] == ',')
                                        {
                                            break;
                                        }

                                        tmpIdx2--;
                                    }
                                }

                                if (tmpIdx >= 0)
                                {
                                    // Finds the next quote after the opening one; -1 means no
                                    // closing quote, so nothing is added and the loop ends.
                                    endIdx = valStr.IndexOf('"', tmpIdx + 1);

                                    // Walks forward from that quote, counting quotes in offset and
                                    // moving endIdx to each one, until it reaches a comma after an
                                    // odd count or the end of the string. Example: in "A ""B""", X
                                    // five quotes follow the opening one before the comma, so
                                    // endIdx lands on the last of """.
                                    int offset = 0;
                                    tmpIdx2 = endIdx;
                                    while (tmpIdx2 >= 0 && tmpIdx2 < valStr.Length)
                                    {
                                        if (valStr[tmpIdx2] == ',')
                                        {
                                            // An even quote count since the opening quote's pair
                                            // means the comma is still inside a quoted name that
                                            // contains doubled quotes, so scanning continues past it.
                                            if ((offset % 2) == 0)
                                            {
                                                // строки в кавычках нужно экранировать, например, Требунский завод "Дорожник" - строка в кавычках будет содержать сама себя "Требунский завод ""Дорожник""",

                                                tmpIdx2++;
                                                continue;
                                            }

                                            break;
                                        }

                                        if (valStr[tmpIdx2] == '"')
                                        {
                                            offset++;
                                            endIdx = tmpIdx2;
                                        }

                                        tmpIdx2++;
                                    }

                                    // если условие не пустое
                                    if (endIdx > 0)
                                    {
                                        // символы кавычек не включаем во фрагмент для отдельного сравнения
                                        withoutQuotes.Add(valStr.Substring(prevEndIdx, tmpIdx - prevEndIdx));
                                        // withoutQuotes has just received the text from the
                                        // previous closing quote up to this opening quote; the
                                        // text between the quotes is kept as one item, with
                                        // doubled quotes left doubled.
                                        spRemNames.Add(valStr.Substring(tmpIdx + 1, endIdx - tmpIdx - 1));
                                    }
                                }
                            } while (tmpIdx >= 0 && endIdx > 0);

                            // After a closed quoted item, the remainder past its closing quote is
                            // kept for splitting; if no quoted item closed, the whole value is
                            // kept.
                            if (endIdx > 0)
                            {
                                withoutQuotes.Add(valStr.Substring(endIdx + 1, valStr.Length - endIdx - 1));
                            }
                            else
                            {
                                withoutQuotes.Add(valStr);
                            }

                            foreach (string item in withoutQuotes)
                            {
                                // Pieces left empty by adjacent commas and pieces that are blank
                                // after trimming are dropped.
                                foreach (string item2 in item.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    string tmpStr = item2.Trim();
                                    if (tmpStr.Length > 0)
                                    {
                                        if (maxDesLen > -1)
                                        {
                                            if (tmpStr.Length > maxDesLen)
                                            {
                                                continue;
                                            }
                                        }

                                        desList.Add(tmpStr);
                                    }
                                }
                            }

                            // Quoted items are trimmed but not split, so a quoted name keeps its
                            // inner commas; they are added after all plain items of the same
                            // condition.
                            foreach (string item in spRemNames)
                            {
                                string tmpStr = item.Trim();
                                if (tmpStr.Length > 0)
                                {
                                    if (maxDesLen > -1)
                                    {
                                        if (tmpStr.Length > maxDesLen)
                                        {
                                            continue;
                                        }
                                    }

                                    desList.Add(tmpStr);
                                }
                            }
                        }
                    }

                    // idx selects the row: row i takes the i-th item of each list, with NULL where
                    // a list has fewer items. Example: two PTNEDRPOU items and one PTNNAME item
                    // give rows (E0, N0, NULL) and (E1, NULL, NULL).
                    int idx = 0;
                    cmd.CommandText = "INSERT INTO TMP_REGISTRY_QUERY( PTNEDRPOU, PTNNAME, PTNIPN, SESSID ) " + 
                        "VALUES( :PTNEDRPOU, :PTNNAME, :PTNIPN, :SESSID )";

                    // SESSID is bound once; only the three value parameters change between
                    // executions of the same command.
                    ZvData.DB.AddParamValue(cmd, "SESSID", idSession);
                    
                    // The array holds the parameters returned by AddParam, so each row only
                    // assigns their Value.
                    DbParameter[] parsInf = new DbParameter[]
                    {
                        ZvData.DB.AddParam(cmd, "PTNEDRPOU", DbType.String),
                        ZvData.DB.AddParam(cmd, "PTNNAME", DbType.String),
                        ZvData.DB.AddParam(cmd, "PTNIPN", DbType.String)
                    };

                    bool finishInsert;
                    // The loop stops at the first index where every list is exhausted, so a set
                    // without partner values inserts no rows.
                    do
                    {
                        finishInsert = false;

                        if (idx < ptnEdrpou.Count)
                        {
                            // заполняем первый параметр
                            parsInf[0].Value = ptnEdrpou[idx] ?? (object)DBNull.Value;
                            finishInsert = true;
                        }
                        else
                        {
                            parsInf[0].Value = DBNull.Value;
                        }

                        if (idx < ptnName.Count)
                        {
                            // заполняем второй параметр
                            parsInf[1].Value = ptnName[idx] ?? (object)DBNull.Value;
                            finishInsert = true;
                        }
                        else
                        {
                            parsInf[1].Value = DBNull.Value;
                        }

                        if (idx < ptnIpn.Count)
                        {
                            // заполняем третий параметр
                            parsInf[2].Value = ptnIpn[idx] ?? (object)DBNull.Value;
                            finishInsert = true;
                        }
                        else
                        {
                            parsInf[2].Value = DBNull.Value;
                        }

                        // Executes only when at least one list had an item at idx; the final pass
                        // with all lists exhausted inserts nothing and ends the loop.
                        if (finishInsert)
                        {
                            cmd.ExecuteNonQuery();
                        }

                        idx++;
                    } while (finishInsert);
                }
            }

            return idSession;
        }

        /// <summary>
        /// Deletes every TMP_REGISTRY_QUERY row of the given session; rows inserted by
        /// InsertPartnerFilterData stay in the table until this runs.
        /// </summary>
        public void ClearPartnerData(int sessionId)
        {
            ZvData.DB.ExecuteNC("DELETE FROM TMP_REGISTRY_QUERY WHERE SESSID = :id_session",
                "id_session", sessionId);
        }

        /// <summary>
        /// Joins the integers with commas and no spaces, so they can be written directly inside an
        /// IN list. Example: [3, 7, 9] gives "3,7,9", and an empty list gives an empty string.
        /// </summary>
        private string GetStrFromList(List<int> vals)
        {
            StringBuilder res = new StringBuilder();

            foreach (int val in vals)
            {
                if (res.Length > 0)
                {
                    res.Append(",");
                }

                res.Append(val);
            }

            return res.ToString();
        }
    }
}
