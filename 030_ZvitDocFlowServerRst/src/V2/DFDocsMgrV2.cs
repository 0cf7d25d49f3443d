/*
 * Answers registry searches for a document-flow server and also provides a few document actions. A
 * search request (DFDocSeekRstParams) is merged into the RstCommonConfig for its registry type.
 * The user's rights and the database dialect are then turned into an options dictionary, and
 * cfg.CreateQuery builds the SQL that is run first for totals and then for rows. Results come back
 * as a DataTable, a serializable DataSet wrapper, a byte array, or an open reader handed to the
 * caller, always together with the updated request object, which carries status navigators, totals
 * and primary-document data. Conditions are merged and options filled before CreateQuery is
 * called, and builder queries pass through AtParams after their text is set. The class's only
 * instance state is the lazily loaded status-description map; tag updates, excise lookups and
 * Excel export are separate helpers over the same database layer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using MELVILIA.Config;
using ZvData;
using ZvitData.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using System.Diagnostics;
using ZvitServerData;

namespace ZvitDocFlowServer.Rst.V2
{
    /// <summary>
    /// Derives from MarshalByRefObject, so remote clients call one server-side instance through a
    /// proxy, and the StatusNames cache lives with that instance. The registry methods return a
    /// tuple of data and search parameters, so callers read StatusNav, Summaries, PrimaryGalsaRixDS
    /// and WrappedReader back from the second item rather than from the object they sent.
    /// </summary>
    public class DFDocsMgrV2 : MarshalByRefObject, IDFDocsV2
    {
        /// <summary>
        /// Name of the result table. It is added to plain DataSets here and looked up under the
        /// same name in the DFDocsDS used for primary documents, so both paths can read
        /// ds.Tables[GALSARIX].
        /// </summary>
        private const string GALSARIX = "GALSARIX";
        /// <summary>
        /// Key of the option that tells the query builder to produce the totals query. It is set to
        /// true before the totals query and back to false before the rows query, because both
        /// queries share one options dictionary.
        /// </summary>
        private const string summaries = "summaries";

        /// <summary>
        /// Backing field for StatusNames; it is null until the first read and then kept for the
        /// life of this instance.
        /// </summary>
        private Dictionary<int, RDStatusDescr> _StatusNames;

        /// <summary>
        /// Finds which document groups a non-admin user may see in one organization and reports
        /// them through the two out flags. It runs on the plain connection when tran is null and
        /// otherwise inside the transaction. Both flags start false and turn true only when a
        /// returned form code is classified by NaklFunction, so a user with no matching role rows
        /// gets false, false.
        /// </summary>
        private void CheckIsDocsAccessible(long idUser, long IdOrg, DbConnection conn, DbTransaction tran, out bool nnAcc, out bool d2Acc)
        {
            DbCommand cmd = null;
            try
            {
                if (tran == null)
                    cmd = DB.GetCommand(conn);
                else
                    cmd = DB.GetCommand(tran);

                // Returns form codes for which the user has at least one role in the organization
                // that carries no restriction of kind 1 (the value formatted into {0}) with
                // issystmpl = -1 on the form's group code. A single unrestricted role is enough to
                // make the form count.
                cmd.CommandText = string.Format(
                    @"select code from form f
                                    where exists( select null from rel_user_role_org rel_uro where 
                                                  iduser = :id_user and idorg = :id_org and not exists( select null from rdaccess racc 
                                                                                        where racc.idrole = rel_uro.idrole 
                                                                                        and racc.charcode = f.grpcode
                                                                                        and racc.issystmpl = -1
                                                                                        and racc.restrictkind = {0} ) )"
                    , 1);


                DB.AddParamValue(cmd, "id_user", idUser);
                DB.AddParamValue(cmd, "id_org", IdOrg);

                // Both flags are assigned before the reader opens, so the out parameters are
                // definitely set even when the query yields no rows.
                nnAcc = d2Acc = false;

                using (DbDataReader rdr = cmd.ExecuteReader())
                {

                    while (rdr.Read())
                    {
                        // Each code is checked first as a PN form and only otherwise as a D2 form,
                        // so a code that passes both tests sets only nnAcc.
                        if (NaklFunction.IsPNForm(rdr.GetInt64(0)))
                            nnAcc = true;
                        else if (NaklFunction.IsD2Form(rdr.GetInt64(0)))
                            d2Acc = true;
                    }
                }
            }
            finally
            {
                // The command is disposed here rather than through using, because it is created in
                // one of two branches above.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        /// <summary>
        /// Определяет, является ли пользователь с заданным userId ЦД администратором.
        /// </summary>
        /// <param name="userId">ID пользователя.</param>
        /// <param name="conn">Текущее открытое подключение.</param>
        /// <returns></returns>
        private bool CheckIsUserCDAdmin(long userId, DbConnection conn)
        {
            // User id 0 and installations where IsOldUser holds are both treated as
            // administrators, which later makes the callers skip per-user rights filtering.
            // Otherwise the CD column of the user's IUSER row decides, and -1 marks an admin.
            if (userId == 0 || IsOldUser(conn))
                return true;

            using (DbCommand cmd = DB.GetCommand(conn))
            {
                cmd.CommandText = @"SELECT CD FROM IUSER WHERE RCD = :idUser";

                DB.AddParamValue(cmd, "idUser", userId);

                object res = cmd.ExecuteScalar();

                // ExecuteScalar gives null when no IUSER row matches. That passes this test, and
                // Convert.ToInt64(null) yields 0, so an unknown user is reported as not admin, the
                // same as a NULL CD.
                if (res != DBNull.Value)
                    return Convert.ToInt64(res) == -1;    // Признак администратора в отдельном столбце
                else
                    return false;
            }
        }

        /// <summary>
        /// Transaction-bound twin of the connection overload with the same rules. Both the OLDUSERS
        /// lookup and the IUSER query run inside tran, so they read within that transaction.
        /// </summary>
        private bool CheckIsUserCDAdmin(long userId, DbTransaction tran)
        {
            if (userId == 0 || IsOldUser(tran))
                return true;

            using (DbCommand cmd = DB.GetCommand(tran))
            {
                cmd.CommandText = @"SELECT CD FROM IUSER WHERE RCD = :idUser";

                DB.AddParamValue(cmd, "idUser", userId);

                object res = cmd.ExecuteScalar();

                if (res != DBNull.Value)
                    return Convert.ToInt64(res) == -1;    // Признак администратора в отдельном столбце
                else
                    return false;
            }
        }

        /// <summary>
        /// The two overloads create a short-lived command on the connection or transaction and
        /// share the single-command check below; the command is disposed once the scalar is read.
        /// </summary>
        private bool IsOldUser(DbConnection conn)
        {
            using (DbCommand cmd = DB.GetCommand(conn))
            {
                return IsOldUser(cmd);
            }
        }
        private bool IsOldUser(DbTransaction conn)
        {
            using (DbCommand cmd = DB.GetCommand(conn))
            {
                return IsOldUser(cmd);
            }
        }

        /// <summary>
        /// Reads the OLDUSERS setting from FIRM and returns true only when the value is not NULL
        /// and converts to 0. An empty FIRM table makes ExecuteScalar return null, which passes the
        /// DBNull test and converts to 0 as well, so that case also returns true.
        /// </summary>
        private bool IsOldUser(DbCommand cmd)
        {
            cmd.CommandText = @"SELECT OLDUSERS FROM FIRM";

            object res = cmd.ExecuteScalar();
            //по ХП если не нулл - старый пользователь без ролей
            return (!(res == DBNull.Value) && Convert.ToInt32(res) == 0);
        }

        /// <summary>
        /// Builds a select-list fragment that flags rows as READONLYTMPL. The query picks forms for
        /// which the user has no role link lacking a restriction of kind 2 on the form's group. A
        /// form is therefore listed when every role of the user restricts it, and also when the
        /// user has no role links at all.
        /// </summary>
        private string GetReadOnlyExpression(DbConnection conn, long idUser)
        {
            using (DbCommand cmd = DB.GetCommand(conn))
            {
                cmd.CommandText = @"select code from form where  
                    not exists ( select null from rel_user_role_org rl where
                    rl.iduser = :id_user
                    and not exists(
                    select null from rdaccess rar where rar.idrole = rl.idrole
                      and rar.charcode = form.grpcode
                      and rar.issystmpl = -1
                      and rar.restrictkind = 2 ) )";

                DB.AddParamValue(cmd, "id_user", idUser);

                StringBuilder sb = new StringBuilder();
                using (DbDataReader rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        sb.Append(rdr.GetInt64(0)); ;

                        do
                        {
                            sb.Append(",");
                            sb.Append(rdr.GetInt64(0));
                        }
                        while (rdr.Read());

                        sb.Append(") THEN 1 ELSE 0 END ) AS READONLYTMPL");
                        // The CASE prefix is inserted at position 0 only after the code list and
                        // closing text are written, so the fragment starts with a comma and can
                        // follow an existing column list. With no codes, the fragment is a
                        // constant 0 column instead.
                        sb.Insert(0, ",( CASE WHEN C.FORM IN (");
                        return sb.ToString();
                    }
                    else
                        return ", 0 AS READONLYTMPL";

                }
            }
        }
        /// <summary>
        /// Removes every TMP_REGISTRY_QUERY row stored for the given session id; rows of other
        /// sessions are untouched.
        /// </summary>
        public void ClearPartnerData(int sessionId)
        {
            DB.ExecuteNC("DELETE FROM TMP_REGISTRY_QUERY WHERE SESSID = :id_session",
                "id_session" , sessionId);
        }


        /// <summary>
        /// Joins values with commas and no spaces: [3, 8, 9] gives "3,8,9", and an empty list gives
        /// an empty string. A separator is written only once the builder already holds text.
        /// </summary>
        private string GetStrFromList(List<int> vals)
        {
            StringBuilder sb = new StringBuilder();
            foreach (int val in vals)
            {
                if (sb.Length > 0)
                    sb.Append(",");

                sb.Append(val);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Fetches the status descriptions from the IRTFs service on first use and reuses them
        /// afterwards. RDStatusGroup.GetInstance receives this map whenever a status navigator is
        /// built.
        /// </summary>
        private Dictionary<int, RDStatusDescr> StatusNames
        {
            get
            {
                if (_StatusNames == null)
                    _StatusNames = MELVILIAEnvironment.GetObject<IRTFs>().StatusNames;

                return _StatusNames;
            }
        }

        /// <summary>
        /// Reads the organization list placed under IDORG by the merged conditions. The as cast
        /// gives null when the value is not a List&lt;int&gt;, so callers fall back to the single
        /// request organization in that case as well as when no IDORG condition exists.
        /// </summary>
        private List<int> GetIdOrgList(RstCommonConfig cfg)
        {
            Condition cond = cfg.Conditions["IDORG"];

            if (cond != null)
                return cond.Value as List<int>;
            else
                return null;
        }

        /// <summary>
        /// Same lookup for SDOCTYPE, returning the chosen document kinds or null when the condition
        /// is absent or not a List&lt;int&gt;. Callers treat null and empty alike as all kinds.
        /// </summary>
        private List<int> GetSDocTypes(RstCommonConfig cfg)
        {
            Condition cond = cfg.Conditions["SDOCTYPE"];

            if (cond != null)
                return cond.Value as List<int>;
            else
                return null;
        }

        /// <summary>
        /// Same lookup for SENDSTT on the configuration's own conditions, returning null when
        /// absent or not a List&lt;int&gt;.
        /// </summary>
        private List<int> GetStatusGroups(RstCommonConfig cfg)
        {
            Condition cond = cfg.Conditions["SENDSTT"];

            if (cond != null)
                return cond.Value as List<int>;
            else
                return null;
        }

        /// <summary>
        /// Reads SENDSTT from the client's conditions rather than from the configuration. The
        /// registry methods call it before merging, because their merge loop skips SENDSTT and the
        /// selection is turned into raw status expressions separately.
        /// </summary>
        private List<int> GetSelectedStatuses(ConditionsCollection conds)
        {
            Condition cond = conds["SENDSTT"];
            if (cond != null)
            {
                return cond.Value as List<int>;
            }
            return null;
        }
        /// <summary>
        /// Copies a named double column into result when the column is not NULL and otherwise
        /// leaves result as it was. The value is both written through ref and returned, so callers
        /// that also assign the return value to the same field end up with the same number either
        /// way. For example, a NULL SUM_CODE901 keeps the previous DocSumCode901.
        /// </summary>
        private double ReadValueViaDBReader(string fieldName, DbDataReader reader, ref double result)
        {
            int ordFJTaxCount = reader.GetOrdinal(fieldName);
            if (ordFJTaxCount >= 0 && !reader.IsDBNull(ordFJTaxCount))
                result = reader.GetDouble(ordFJTaxCount);
            return result;
        }

        /// <summary>
        /// метод получеет веберку для заданнного типа сервера RTFDocsShortCut
        /// При этом проверяет заполненность Conditions коллекции rstParams
        /// и если заполнена - ставит Value-поля как у Condition из конфигурации соответствующие условиям из RTFRstParams.Conditions
        /// </summary>
        /// <param name="rstParams"></param>
        /// <returns>Таблица выборки и параметры поиска</returns>
        public (DataTable dataTable, DFDocSeekRstParams seekParams) GetGalsaRix3(DFDocSeekRstParams rstParams)
        {
            DataSet ds;
            bool primaryDocs = false;
            // Both primary-document types load into the typed DFDocsDS; every other type gets a
            // plain DataSet with one table named GALSARIX. The primaryDocs flag later switches on
            // ROUTE-based status unwrapping, the per-group rights check and the
            // registration-deadline post-processing.
            if (rstParams.RstType == GalsaRixTypes.PrimaryDocs || rstParams.RstType == GalsaRixTypes.PrimaryDocsTax4408)
            {
                ds = new DFDocsDS();
                primaryDocs = true;
            }
            else
            {
                ds = new DataSet();
                ds.Tables.Add(GALSARIX);
            }
            // ret points at the result table from the start, so the early returns below can hand
            // back an empty table.
            var ret = ds.Tables[GALSARIX];

            // A positive SingleCardCode narrows the search to one card by adding an equality
            // condition on CODE to the client's conditions, which is then merged like any other
            // condition. Because it is added to rstParams.Conditions, the caller's collection
            // keeps it afterwards.
            if (rstParams.SingleCardCode > 0)
            {
                Condition cond = new Condition()
                {
                    Name = "CODE",
                    Alias = true,
                    DataType = typeof(long),
                    Value = rstParams.SingleCardCode,
                    Type = ConditionType.Equal
                };
                rstParams.Conditions.Add(cond);
            }


            // options collects the switches and values that cfg.CreateQuery reads to assemble the
            // SQL. It is filled step by step below and read twice: once for the totals query and
            // once for the rows query.
            Dictionary<string, object> options = new Dictionary<string, object>();
            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    try
                    {
                        List<int> selectedStatuses = GetSelectedStatuses(rstParams.Conditions);
                        RstCommonConfig cfg = RstCommonConfig.GetForType(rstParams.RstType);

                        // The count is taken before the loop, so conditions appended to
                        // cfg.Conditions during the loop are never matched against later client
                        // conditions; only the configuration's own conditions are updated in
                        // place.
                        int srvConditsCount = cfg.Conditions.Count;

                        // Merge rule: a client condition not marked UserFilterCond overwrites
                        // Value and Value2 of every configuration condition with the same name,
                        // compared without case. If nothing matched, or if the condition is a user
                        // filter, the client condition itself is appended. For example, a client
                        // 'docdate' updates the configured 'DOCDATE', while a user-filter
                        // 'DOCDATE' is appended as a second condition.
                        foreach (Condition condition in rstParams.Conditions)
                        {
                            if (condition.Name == "SENDSTT") continue;//из-за того, что в одном случае это переменная список, а в другом одно значение - задаю отдельно в коде
                            Boolean appended = false;
                            if (!condition.UserFilterCond)
                                for (int i = 0; i < srvConditsCount; i++)
                                {
                                    Condition srvCondition = cfg.Conditions[i];

                                    if (String.Compare(srvCondition.Name, condition.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
                                    {
                                        srvCondition.Value = condition.Value;
                                        srvCondition.Value2 = condition.Value2;

                                        // A configured DefaultSection is kept, and only its
                                        // comparison Type is taken from the client, and only when
                                        // the section has no ParamValueId. A configured condition
                                        // without a DefaultSection adopts the client's section
                                        // object as is.
                                        if (srvCondition.DefaultSection != null) //keep the old DefaultSection
                                        {
                                            if (string.IsNullOrEmpty(srvCondition.DefaultSection.ParamValueId))
                                                srvCondition.DefaultSection.Type = condition.DefaultSection.Type;

                                        }
                                        else
                                            srvCondition.DefaultSection = condition.DefaultSection;

                                        // Section conditions without a ParamValueId also take the
                                        // client's default comparison type, so all free sections
                                        // compare the same way; sections bound to a ParamValueId
                                        // keep their configured type.
                                        if (srvCondition.SectionConditions != null)
                                        {
                                            foreach (ConditionInSection subCondition in srvCondition.SectionConditions)
                                                if (subCondition != null && string.IsNullOrEmpty(subCondition.ParamValueId))
                                                    subCondition.Type = condition.DefaultSection.Type;
                                        }
                                        appended = true;
                                    }
                                }

                            if (!appended)
                            {
                                cfg.Conditions.Add(condition);
                            }

                            // A condition can request an extra builder switch by naming it in
                            // AdditionalParamName. The switch is set to true whether the condition
                            // was merged or appended.
                            if (!string.IsNullOrEmpty(condition.AdditionalParamName))
                                options[condition.AdditionalParamName] = true;
                        }

                        // When the client lists visible fields, each visual field is excluded
                        // unless its name is in the list; non-visual fields keep their Excluded
                        // flag. A null or empty list leaves every field as configured.
                        if (rstParams.VisibleFields != null && rstParams.VisibleFields.Count > 0)
                        {
                            foreach (FieldDescription field in cfg.Fields)
                            {
                                if (field.Visual)
                                    field.Excluded = !rstParams.VisibleFields.Contains(field.Name);
                            }
                        }

                        // The searched organizations are the IDORG list from the merged
                        // conditions, or only the request's IdOrg if there is none. They decide
                        // which status navigators are built and whether the RTF section is
                        // searched.
                        var idOrgs = GetIdOrgList(cfg);
                        if (idOrgs == null)
                            idOrgs = new List<int> { (int)rstParams.IdOrg };

                        // A portal code adds an equality filter on PORTALCODE. The condition is
                        // appended even when the configuration already holds one of that name.
                        if (!string.IsNullOrEmpty(rstParams.PortalCode))
                        {
                            cfg.Conditions.Add(new Condition()
                            {
                                Name = "PORTALCODE",
                                DataType = typeof(string),
                                Type = ConditionType.Equal,
                                Value = rstParams.PortalCode
                            });
                        }

                        // List searches show only the last version of a card: RTF rows pass when
                        // ISLASTVER is NULL or positive. A single-card lookup skips this filter,
                        // so an older version can still be opened by its code.
                        if (rstParams.SingleCardCode <= 0)
                        {

                            cfg.Conditions.Add(new Condition
                            {
                                Name = "ISLASTVER",
                                SectionConditions = new[] { new ConditionInSection() { Section = "RTF", RawExpression = "(RC.ISLASTVER IS NULL or RC.ISLASTVER > 0)" } }
                            });
                        }
                        // Excise-production registries pass the character codes of waybill primary
                        // documents to the builder under CHARCODES.
                        if (rstParams.RstType == GalsaRixTypes.ExciseProd)
                            options["CHARCODES"] = NaklFunction.WayBillPrimaryDocs;

                        // asPrimary decides whether the RTF section (select-rtf) is queried. It
                        // becomes true when any selected kind is neither WoodInvoice nor
                        // Acceptance, or when no kinds are selected. For example, [WoodInvoice]
                        // gives false, [WoodInvoice, BankStatement] gives true, and null or []
                        // gives true.
                        bool asPrimary = false;
                        var sDocTypes = GetSDocTypes(cfg);
                        if (sDocTypes != null)
                        {
                            foreach (var st in sDocTypes)
                            {
                                if (st != (int)SDoc.WoodInvoice &&
                                    st != (int)SDoc.Acceptance)
                                {
                                    asPrimary = true;
                                    break;
                                }
                            }
                        }

                        if (!asPrimary)
                            asPrimary = sDocTypes == null || sDocTypes.Count == 0;

                        // Per-section kind filters: each is true when no kinds are selected or
                        // when the list contains that section's kind. With [Acceptance], only
                        // aTypeOk is true, so only the ADD2 section can be selected later.
                        var nnTypeOk = sDocTypes == null || sDocTypes.Count == 0 || sDocTypes.Contains((int)SDoc.WoodInvoice);
                        var aTypeOk = sDocTypes == null || sDocTypes.Count == 0 || sDocTypes.Contains((int)SDoc.Acceptance);
                        var kTypeOk = sDocTypes == null || sDocTypes.Count == 0 || sDocTypes.Contains((int)SDoc.GovUtilityBill);

                        // The RTF section is dropped when the request's own organization is not
                        // among the searched ones, for example IdOrg 7 with IDORG [3, 4].
                        if (asPrimary && !idOrgs.Contains((int)rstParams.IdOrg))
                            asPrimary = false;

                        // Status navigators are built when the client asks for them or when
                        // statuses are selected: one per searched organization plus the request
                        // organization, skipping duplicates. The request organization is added
                        // because every status expression below is unwrapped with
                        // StatusNav[rstParams.IdOrg].
                        if (rstParams.RetSttNav || (selectedStatuses != null && selectedStatuses.Count > 0))
                        {
                            rstParams.StatusNav = new Dictionary<long, RDStatusGroup>();
                            foreach (var idOrg in idOrgs)
                            {
                                if (!rstParams.StatusNav.ContainsKey(idOrg))
                                    rstParams.StatusNav.Add(idOrg, RDStatusGroup.GetInstance(idOrg, StatusNames));
                            }
                            if (!rstParams.StatusNav.ContainsKey(rstParams.IdOrg))
                                rstParams.StatusNav.Add(rstParams.IdOrg, RDStatusGroup.GetInstance(rstParams.IdOrg, StatusNames));

                        }

                        // The selected statuses become one SEND_STT_OUTER condition holding a raw
                        // SQL expression per query section. Each expression comes from
                        // UnwrapStatus for that section's document kind and the column or constant
                        // standing for its state. The set of sections depends on the registry
                        // type; for a type not handled below, the condition is added with no
                        // section expressions.
                        if (selectedStatuses != null)
                        {
                            Condition cond = new Condition()
                            {
                                Name = "SEND_STT_OUTER"
                            };

                            // For primary documents, the RTF expression is based on ROUTE and is
                            // widened with OR tests on RC.NEXTSIGNSTT for each selected status
                            // that has a DocSendStt counterpart. For example, selecting Processed
                            // plus an unmapped status gives '(<route test>  OR RC.NEXTSIGNSTT =
                            // <Processed value> )'. With no mapped status, the route test is used
                            // alone.
                            if (primaryDocs)
                            {
                                var chCond = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ProvideService, "ROUTE",
                                    RDStatusUnwrapParts.NAJ, GalsaRixTypes.PrimaryDocs);
                                StringBuilder sbec = null;

                                foreach (int curStatus in selectedStatuses)
                                {
                                    DocSendStt sst = GetSendSttfromRDStatus((RDStatus)curStatus);

                                    if (sst != DocSendStt.Undefined)
                                    {
                                        if (sbec == null)
                                            sbec = new StringBuilder();
                                        sbec.Append(String.Format(" OR RC.NEXTSIGNSTT = {0} ", (int)sst));
                                    }
                                }

                                if (sbec != null)
                                    chCond = String.Format("({0} {1})", chCond, sbec);

                                // NAKL and ADD2 unwrap against FJ.NAKL_TYPE + 1 with code and
                                // localization matching. GNAUKVT and GNAURISKANS use their own
                                // NAKL_TYPE + 1 with no unwrap flags. ARCHIVE reuses ROUTE with
                                // group-code and code matching enabled.
                                cond.SectionConditions = new ConditionInSection[] {
                                new ConditionInSection() {Section = "RTF", RawExpression = chCond},
                                new ConditionInSection() {Section = "NAKL", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.WoodInvoice, "FJ.NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.PrimaryDocs)},
                                new ConditionInSection() {Section = "ADD2", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Acceptance, "FJ.NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.PrimaryDocs)},
                                new ConditionInSection() {Section = "GNAUKVT", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.GovUtilityBill, "GNAUKVT.NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.None, GalsaRixTypes.PrimaryDocs)},
                                new ConditionInSection() {Section = "GNAURISKANS", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.GovUtilityBill, "GNAURISKANS.NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.None, GalsaRixTypes.PrimaryDocs)},
                                new ConditionInSection() {Section = "ARCHIVE", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ProvideService, "ROUTE",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByGrpCode | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.PrimaryDocs)}
                                };
                            }
                            else if (rstParams.RstType == GalsaRixTypes.IncomingTaxInvoicesMultiOrg)
                            {
                                // Incoming multi-organization invoices: invoice sections unwrap
                                // against NAKL_TYPE + 1, while act and reconciliation sections
                                // pass the constant '2' as the state expression to UnwrapStatus.
                                cond.SectionConditions = new ConditionInSection[] {
                                new ConditionInSection() {Section = "EI", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ElectroInvoiceV3, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "EU", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.CommisionInvoiceV3, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "IA", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Act1V3, "2",
                                                    RDStatusUnwrapParts.NAJ, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "RR", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Act2V3, "2",
                                                    RDStatusUnwrapParts.NAJ, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "RG", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Act3V3, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "MI", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ReconciliationStatementV3Ext, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "DI", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.InitialInformationV3Ext, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "EIP", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ElectroInvoicePDV, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "EUP", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.CommisionInvoicePDV, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "MR", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ReconciliationStatementv3, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)}
                                };
                            }
                            else if (rstParams.RstType == GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)
                            {
                                // Outgoing multi-organization invoices use the dispatch-note
                                // document kinds per section, with the same choice between
                                // NAKL_TYPE + 1 and the constant '2' as the incoming set.
                                cond.SectionConditions = new ConditionInSection[] {
                                new ConditionInSection() {Section = "EIS", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ElectroInvoiceV3DispatchNote, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "EUS", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.CommisionInvoiceV3DispatchNote, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "RG", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Act3V3, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "IA", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Act1DispatchNoteV3, "2",
                                                    RDStatusUnwrapParts.NAJ, GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "RR", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Act2DispatchNoteV3, "2",
                                                    RDStatusUnwrapParts.NAJ, GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "MI", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ReconciliationStatementV3DispatchNote, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "DI", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.InitialInformationV3DispatchNote, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "MR", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ReconciliationStatementv3, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)}
                                };
                            }
                            else if (rstParams.RstType == GalsaRixTypes.ExciseProd)
                            {
                                // Excise production: the SP and AL sections also match by
                                // character code, and the RTF section uses ROUTE with only the NAJ
                                // part.
                                cond.SectionConditions = new ConditionInSection[] {
                                new ConditionInSection() {Section = "SP", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ExciseProductionProvideService, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N | RDStatusUnwrapParts.ByCharCode, GalsaRixTypes.ExciseProd)},
                                new ConditionInSection() {Section = "AL", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ExciseProductionAct, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N | RDStatusUnwrapParts.ByCharCode, GalsaRixTypes.ExciseProd)},
                                new ConditionInSection() {Section = "RTF", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ExciseProductionAct, "ROUTE",
                                        RDStatusUnwrapParts.NAJ, GalsaRixTypes.ExciseProd)}
                                };
                            }
                            // The condition is added after the merge loop, so no client condition
                            // of the same name can overwrite it.
                            cfg.Conditions.Add(cond);
                        }

                        // Physical archives are switched off in the request for Oracle and
                        // PostgreSQL, and the changed flag travels back to the caller in the
                        // returned parameters.
                        if (ZvData.DB.Instance.DbKind == ZvitServerData.RDBMS.Oracle ||
                            ZvData.DB.Instance.DbKind == ZvitServerData.RDBMS.PG)
                            rstParams.IncludePhysicalArchives = false;

                        // An administrator may see both document groups, and the query gets no
                        // user filter. A non-admin on a primary-documents registry gets the groups
                        // allowed by CheckIsDocsAccessible. On other registries both flags stay
                        // true, and only the iduser and rights options below restrict rows.
                        bool isCD = true;
                        bool nnAcc, d2Acc;
                        if (!CheckIsUserCDAdmin(rstParams.IdUser, conn))
                        {
                            isCD = false;
                            if (primaryDocs)
                                CheckIsDocsAccessible(rstParams.IdUser, rstParams.IdOrg, conn, null, out nnAcc, out d2Acc);
                            else
                                nnAcc = d2Acc = true;
                        }
                        else
                            nnAcc = d2Acc = true;

                        // A section is selected only when both the group right and the kind filter
                        // allow it; GNAUKVT needs either group right. For example, nnAcc false,
                        // d2Acc true and no kind filter give selectNakl false, selectAdd2 true and
                        // selectKvt true.
                        bool selectNakl = nnAcc && nnTypeOk;
                        bool selectAdd2 = d2Acc && aTypeOk;
                        bool selectKvt = (nnAcc || d2Acc) && kTypeOk;

                        // When a PrimaryDocs search has no allowed section, no query is run: the
                        // empty DFDocsDS is wrapped for the caller and the empty result table is
                        // returned.
                        if (rstParams.RstType == GalsaRixTypes.PrimaryDocs && (!selectNakl) && (!selectAdd2) && (!selectKvt))
                        {
                            rstParams.PrimaryGalsaRixDS = new LightweightSerializableDS<DFDocsDS>((DFDocsDS)ds);
                            return (ret, rstParams);
                        }

                        if (selectNakl)
                            options["select-nakl"] = true;
                        if (selectAdd2)
                            options["select-add2"] = true;
                        if (selectKvt)
                            options["select-gnaukvt"] = true;

                        // NotRegistered searches never include the RTF section, whatever the kind
                        // filter decided.
                        if (rstParams.NotRegistered)
                            asPrimary = false;

                        if (asPrimary)
                            options["select-rtf"] = true;
                        // Values passed to the builder on every query path: the request
                        // organization, the bank-statement document kind, and whether this is a
                        // single-card search.
                        options["org-id"] = rstParams.IdOrg;

                        options["BANK_ST_SDOC"] = (int)ZvitInterface.SDoc.BankStatement;
                        options["SINGLE-DOC"] = rstParams.SingleCardCode > 0;

                        // Dialect switches: Firebird also always selects the archive section.
                        // Oracle stops early when no section at all is selected, RTF included. It
                        // then returns the empty table for plain DataSets, or a null table with
                        // the empty DFDocsDS in PrimaryGalsaRixDS for primary documents.
                        if (ZvData.DB.DbKind == RDBMS.FB)
                        {
                            options["FB"] = true;
                            options["select-archive"] = true;
                        }
                        else if (ZvData.DB.DbKind == RDBMS.Oracle)
                        {
                            options["ORA"] = true;
                            if (!selectNakl && !selectAdd2 && !selectKvt && !asPrimary)
                            {
                                if (!(ds is DFDocsDS))
                                    return (ret, rstParams);
                                rstParams.PrimaryGalsaRixDS = new LightweightSerializableDS<DFDocsDS>((DFDocsDS)ds);
                                return (null, rstParams);
                            }
                        }
                        else if (ZvData.DB.DbKind == RDBMS.PG)
                        {
                            options["PG"] = true;
                        }

                        // For non-admins, the builder adds per-user rights filtering for IdUser.
                        if (!isCD)
                        {
                            options["iduser"] = rstParams.IdUser;
                            options["rights"] = true;
                        }

                        // Row cap and dates for the builder. rec-count-max here allows up to
                        // 1000000 rows, while GetGalsaRix, GetMinGalsaRixDS and
                        // GetMinGalsaRixOneTable pass 15000. cur-date is today's date without
                        // time, and two fixed calendar dates are passed under their own option
                        // names.
                        options["rec-count-max"] = 1000000;
                        options["cur-date"] = DateTime.Today;
                        options["d20190701"] = new DateTime(2019, 7, 1);
                        options["d20190731"] = new DateTime(2019, 7, 31);
                        // NO-UKTZED is set for non-primary registries when the client sent no
                        // UKTZED condition. It checks the client's collection, not the merged
                        // configuration.
                        if (!primaryDocs && rstParams.Conditions["UKTZED"] == null)
                            options["NO-UKTZED"] = true;

                        if (rstParams.ReturnReader)
                            options["returnreader"] = true;

                        // A configured STORAGEACCESS condition stays only when one of the user's
                        // roles in the request organization has a storage_acc row; otherwise it is
                        // removed before the query is built. Both null (no row) and DBNull count
                        // as no access.
                        if (cfg.Conditions["STORAGEACCESS"] != null)
                        {
                            var cmdsa = conn.CreateCommand();
                            cmdsa.CommandText = @"select 1 from storage_acc s join rel_user_role_org rel on s.idrole = rel.idrole where rel.idorg = :idorg and rel.iduser = :iduser";
                            DB.AddParamValue(cmdsa, "idorg", rstParams.IdOrg);
                            DB.AddParamValue(cmdsa, "iduser", rstParams.IdUser);
                            var isStorageAcc = cmdsa.ExecuteScalar();
                            cmdsa.Dispose();
                            if (isStorageAcc == null || isStorageAcc == DBNull.Value)
                                cfg.Conditions.Remove("STORAGEACCESS");
                        }

                        // The configuration is expected to hold IDORG; without a value, it is set
                        // to the request organization. When configured, CIDORG receives the same
                        // list object, so both filters search the same organizations.
                        var idOrgC = cfg.Conditions["IDORG"];
                        if (idOrgC.Value == null)
                            idOrgC.Value = new List<int>() { (int)rstParams.IdOrg };

                        if (cfg.Conditions["CIDORG"] != null)
                            cfg.Conditions["CIDORG"].Value = idOrgC.Value;

                        // Totals path: the builder's summaries query is run, its first row is
                        // copied into rstParams.Summaries, and the method returns with a null
                        // table, so a totals request loads no rows here. An existing Summaries
                        // object is reused, and only fields with non-NULL values are overwritten.
                        if (rstParams.RetSummaries)
                        {
                            if (rstParams.Summaries == null)
                                rstParams.Summaries = new DFRstSummaries();

                            options[summaries] = true;

                            var query = cfg.CreateQuery(options, true);
                            cmd.CommandText = query.Text;
                            // AtParams runs after CommandText is set because it rewrites that text
                            // for Firebird. Parameters are then bound under the names the builder
                            // produced.
                            AtParams(cmd);

                            foreach (var pair in query.ParamValues)
                            {
                                DB.AddParamValue(cmd, pair.Key, pair.Value);
                            }
                            using (DbDataReader rdr = cmd.ExecuteReader())
                            {
                                if (rdr.Read())
                                {
                                    // Column 0 holds the count for every type; which other columns
                                    // are read depends on RstType.
                                    if (!rdr.IsDBNull(0)) { rstParams.Summaries.Count = rdr.GetInt32(0); }
                                    // Primary documents read columns 1 to 3 by position as total
                                    // sum, VAT and sum without VAT, and the FieldCount checks keep
                                    // a shorter row from failing. PrimaryDocs additionally reads
                                    // the rate and code breakdowns by column name.
                                    if (rstParams.RstType == GalsaRixTypes.PrimaryDocs || rstParams.RstType == GalsaRixTypes.PrimaryDocsTax4408)
                                    {
                                        if (rdr.FieldCount > 1 && !rdr.IsDBNull(1)) { rstParams.Summaries.DocSum = rdr.GetDouble(1); };
                                        if (rdr.FieldCount > 2 && !rdr.IsDBNull(2)) { rstParams.Summaries.DocSumPdv = rdr.GetDouble(2); };
                                        if (rdr.FieldCount > 3 && !rdr.IsDBNull(3)) { rstParams.Summaries.DocSumWithoutPdv = rdr.GetDouble(3); };

                                        if (rstParams.RstType == GalsaRixTypes.PrimaryDocs)
                                        {
                                            rstParams.Summaries.DocSum20Perecent = ReadValueViaDBReader("SUM_20PERECENT", rdr, ref rstParams.Summaries.DocSum20Perecent);
                                            rstParams.Summaries.DocSum7Perecent = ReadValueViaDBReader("SUM_7PERECENT", rdr, ref rstParams.Summaries.DocSum7Perecent);
                                            rstParams.Summaries.DocSum14Perecent = ReadValueViaDBReader("SUM_14PERECENT", rdr, ref rstParams.Summaries.DocSum14Perecent);
                                            rstParams.Summaries.DocSumCode901 = ReadValueViaDBReader("SUM_CODE901", rdr, ref rstParams.Summaries.DocSumCode901);
                                            rstParams.Summaries.DocSumCode902 = ReadValueViaDBReader("SUM_CODE902", rdr, ref rstParams.Summaries.DocSumCode902);
                                            rstParams.Summaries.DocSumCode903 = ReadValueViaDBReader("SUM_CODE903", rdr, ref rstParams.Summaries.DocSumCode903);

                                            rstParams.Summaries.DocSumPDV7Perecent = ReadValueViaDBReader("PDV_7PERECENT", rdr, ref rstParams.Summaries.DocSumPDV7Perecent);
                                            rstParams.Summaries.DocSumPDV14Perecent = ReadValueViaDBReader("PDV_14PERECENT", rdr, ref rstParams.Summaries.DocSumPDV14Perecent);
                                            rstParams.Summaries.DocSumPDV20Perecent = ReadValueViaDBReader("PDV_20PERECENT", rdr, ref rstParams.Summaries.DocSumPDV20Perecent);
                                        }
                                    }
                                    else if (rstParams.RstType == GalsaRixTypes.IncomingTaxInvoicesMultiOrg)
                                    {
                                        // Incoming invoices read the litre and kilogram totals by
                                        // column name; each is read only when the row also has
                                        // more than one, respectively two, columns.
                                        var ord = rdr.GetOrdinal("AMOUNT_L");
                                        if (ord >= 0 && rdr.FieldCount > 1 && !rdr.IsDBNull(ord))
                                        {
                                            rstParams.Summaries.AmountL = rdr.GetDouble(ord);
                                        }
                                        ord = rdr.GetOrdinal("AMOUNT_KG");
                                        if (ord >= 0 && rdr.FieldCount > 2 && !rdr.IsDBNull(ord))
                                        {
                                            rstParams.Summaries.AmountKG = rdr.GetDouble(ord);
                                        }
                                    }
                                    else if (rstParams.RstType == GalsaRixTypes.ExciseProd)
                                    {
                                        // Excise production reads every total by column name, so
                                        // column order in the builder's query does not matter
                                        // here.
                                        var ord = rdr.GetOrdinal("SUMALL");
                                        if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.DocSum = rdr.GetDouble(ord); };
                                        ord = rdr.GetOrdinal("SUMWITHVAT");
                                        if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.DocSumPdv = rdr.GetDouble(ord); };
                                        ord = rdr.GetOrdinal("EXCISETAXALL");
                                        if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.ExciseTax = rdr.GetDouble(ord); };
                                        ord = rdr.GetOrdinal("FRAHYDSP");
                                        if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.AhydrSpiritusAmount = rdr.GetDouble(ord); };
                                        ord = rdr.GetOrdinal("FRAMOUNTALL");
                                        if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.AmountAll = rdr.GetDouble(ord); };
                                        ord = rdr.GetOrdinal("FRUNCONDAMOUNT");
                                        if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.UncondAmount = rdr.GetDouble(ord); };
                                        ord = rdr.GetOrdinal("RFFACTDELIVERY");
                                        if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.FactDelivered = rdr.GetDouble(ord); };
                                    }
                                    else if (rstParams.RstType == GalsaRixTypes.BankStatement)
                                    {
                                        // Bank statements read sum, VAT and partial payment by
                                        // position from columns 1 to 3.
                                        if (rdr.FieldCount > 1 && !rdr.IsDBNull(1)) { rstParams.Summaries.DocSum = rdr.GetDouble(1); };
                                        if (rdr.FieldCount > 2 && !rdr.IsDBNull(2)) { rstParams.Summaries.DocSumPdv = rdr.GetDouble(2); };
                                        if (rdr.FieldCount > 3 && !rdr.IsDBNull(3)) { rstParams.Summaries.DocSumPartPay = rdr.GetDouble(3); };
                                    }
                                }
                            }
                            return (null, rstParams);
                        }

                        // The rows query is built with summaries off and the client's sort
                        // columns. Parameters are cleared after AtParams so that only this query's
                        // values are bound to the command.
                        options[summaries] = false;
                        var query2 = cfg.CreateQuery(options, false, rstParams.ColumnsSorting);
                        cmd.CommandText = query2.Text;
                        AtParams(cmd);
                        cmd.Parameters.Clear();

                        foreach (var pair in query2.ParamValues)
                        {
                            DB.AddParamValue(cmd, pair.Key, pair.Value);
                        }

                        // Rows are loaded into ret. For primary documents, the registration
                        // deadline and delay columns are then recomputed for the special window by
                        // SetSpecialRegTimeLimits.
                        using (var rdr = cmd.ExecuteReader())
                        {
                            if (rdr != null)
                                ret.Load(rdr);

                            if (primaryDocs)
                                SetSpecialRegTimeLimits(ret);


                            // Columns the client may need but the query did not return are added
                            // empty. These are fields that depend on a loaded column
                            // (IndirectlyUsingFields) and fields listed for post-processing,
                            // skipping excluded ones. For example, if column A is loaded and maps
                            // to fields B and C, then B and C are added unless already present or
                            // excluded. A field listed twice is added once, because existence is
                            // checked before adding.
                            List<FieldDescription> colsList = new List<FieldDescription>();

                            foreach (DataColumn col in ret.Columns)
                            {
                                List<string> chfNames;
                                if (cfg.IndirectlyUsingFields.TryGetValue(col.ColumnName, out chfNames))
                                {
                                    foreach (string chfName in chfNames)
                                    {
                                        FieldDescription chf = cfg.Fields[chfName];
                                        if (chf != null && !chf.Excluded)
                                            colsList.Add(chf);
                                    }
                                }
                            }

                            foreach (FieldDescription chf in cfg.IncludingInPostProcessingFields)
                            {
                                if (!chf.Excluded)
                                    colsList.Add(chf);
                            }

                            foreach (FieldDescription fieldDescr in colsList)
                            {
                                if (!ret.Columns.Contains(fieldDescr.Name))
                                    ret.Columns.Add(fieldDescr.Name, fieldDescr.FieldType);
                            }
                        }


                    }
                    catch (Exception)
                    {
                        /* если возникли ошибки при формировании таблицы */
                        throw;
                    }
                }
            }
            // Normal exit: returns the loaded and widened table together with the updated
            // parameters.
            return (ret, rstParams);
        }

        /// <summary>
        /// By-value overload: it passes its own copy of the reference to the ref overload and
        /// returns that tuple, so callers that cannot use ref still receive the updated parameters
        /// as the second item.
        /// </summary>
        public (LightweightSerializableDS<System.Data.DataSet> dataTable, DFDocSeekRstParams seekParams) GetGalsaRix(DFDocSeekRstParams rstParams)
        {
            var ret = GetGalsaRix(ref rstParams);
            var dataTable = ret.dataTable;
            rstParams = ret.seekParams;

            return (dataTable, rstParams);
        }

        /// <summary>
        /// Remote registry search with the same preparation as GetGalsaRix3 but returning
        /// serializable wrappers. A DocsOnly program never takes the early PrimaryDocs exit,
        /// PostgreSQL gets a numeric_UA option, and the row cap is 15000. Totals are read and the
        /// rows query still runs, and with ReturnReader the open reader is handed to the caller.
        /// Primary-document results come back in PrimaryGalsaRixDS with a null table item.
        /// </summary>
        public (LightweightSerializableDS<DataSet> dataTable, DFDocSeekRstParams seekParams) GetGalsaRix(ref DFDocSeekRstParams rstParams)
        {
            DataSet ds;
            bool primaryDocs = false;
            if (rstParams.RstType == GalsaRixTypes.PrimaryDocs || rstParams.RstType == GalsaRixTypes.PrimaryDocsTax4408)
            {
                ds = new DFDocsDS();
                primaryDocs = true;
            }
            else
            {
                ds = new DataSet();
                ds.Tables.Add(GALSARIX);
            }

            if (rstParams.SingleCardCode > 0)
            {
                Condition cond = new Condition()
                {
                    Name = "CODE",
                    Alias = true,
                    DataType = typeof(long),
                    Value = rstParams.SingleCardCode,
                    Type = ConditionType.Equal
                };
                rstParams.Conditions.Add(cond);
            }


            // The connection and command are not in using blocks because, with ReturnReader, they
            // must outlive this method. readerHandedOver tells both finally blocks whether to
            // dispose them.
            DbConnection conn = DB.NewConnect();
            Dictionary<string, object> options = new Dictionary<string, object>();
            bool readerHandedOver = false;
            try
            {
                DbCommand cmd = conn.CreateCommand();
                try
                {
                    RstCommonConfig cfg = RstCommonConfig.GetForType(rstParams.RstType);

                    List<int> selectedStatuses = GetSelectedStatuses(rstParams.Conditions);

                    int srvConditsCount = cfg.Conditions.Count;

                    foreach (Condition condition in rstParams.Conditions)
                    {
                        if (condition.Name == "SENDSTT") continue;//из-за того, что в одном случае это переменная список, а в другом одно значение - задаю отдельно в коде
                        Boolean appended = false;
                        if (!condition.UserFilterCond)
                            for (int i = 0; i < srvConditsCount; i++)
                            {
                                Condition srvCondition = cfg.Conditions[i];

                                if (String.Compare(srvCondition.Name, condition.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    srvCondition.Value = condition.Value;
                                    srvCondition.Value2 = condition.Value2;

                                    if (srvCondition.DefaultSection != null) //keep the old DefaultSection
                                    {
                                        if (string.IsNullOrEmpty(srvCondition.DefaultSection.ParamValueId))
                                            srvCondition.DefaultSection.Type = condition.DefaultSection.Type;

                                    }
                                    else
                                        srvCondition.DefaultSection = condition.DefaultSection;

                                    if (srvCondition.SectionConditions != null)
                                    {
                                        foreach (ConditionInSection subCondition in srvCondition.SectionConditions)
                                            if (subCondition != null && string.IsNullOrEmpty(subCondition.ParamValueId))
                                                subCondition.Type = condition.DefaultSection.Type;
                                    }
                                    appended = true;
                                }
                            }

                        if (!appended)
                        {
                            cfg.Conditions.Add(condition);
                        }

                        if (!string.IsNullOrEmpty(condition.AdditionalParamName))
                            options[condition.AdditionalParamName] = true;
                    }

                    if (rstParams.VisibleFields != null && rstParams.VisibleFields.Count > 0)
                    {
                        foreach (FieldDescription field in cfg.Fields)
                        {
                            if (field.Visual)
                                field.Excluded = !rstParams.VisibleFields.Contains(field.Name);
                        }
                    }

                    var idOrgs = GetIdOrgList(cfg);
                    if (idOrgs == null)
                        idOrgs = new List<int> { (int)rstParams.IdOrg };

                    if (!string.IsNullOrEmpty(rstParams.PortalCode))
                    {
                        cfg.Conditions.Add(new Condition()
                        {
                            Name = "PORTALCODE",
                            DataType = typeof(string),
                            Type = ConditionType.Equal,
                            Value = rstParams.PortalCode
                        });
                    }

                    if (rstParams.SingleCardCode <= 0)
                    {
                        cfg.Conditions.Add(new Condition
                        {
                            Name = "ISLASTVER",
                            SectionConditions = new[] { new ConditionInSection() { Section = "RTF", RawExpression = "(RC.ISLASTVER IS NULL or RC.ISLASTVER > 0)" } }
                        });
                    }
                    if (rstParams.RstType == GalsaRixTypes.ExciseProd)
                        options["CHARCODES"] = NaklFunction.WayBillPrimaryDocs;

                    bool asPrimary = false;
                    var sDocTypes = GetSDocTypes(cfg);
                    if (sDocTypes != null)
                    {
                        foreach (var st in sDocTypes)
                        {
                            if (st != (int)SDoc.WoodInvoice &&
                                st != (int)SDoc.Acceptance)
                            {
                                asPrimary = true;
                                break;
                            }
                        }
                    }

                    if (!asPrimary)
                        asPrimary = sDocTypes == null || sDocTypes.Count == 0;

                    var nnTypeOk = sDocTypes == null || sDocTypes.Count == 0 || sDocTypes.Contains((int)SDoc.WoodInvoice);
                    var aTypeOk = sDocTypes == null || sDocTypes.Count == 0 || sDocTypes.Contains((int)SDoc.Acceptance);
                    var kTypeOk = sDocTypes == null || sDocTypes.Count == 0 || sDocTypes.Contains((int)SDoc.GovUtilityBill);

                    if (asPrimary && !idOrgs.Contains((int)rstParams.IdOrg))
                        asPrimary = false;

                    // StatusNav is replaced by a new map on each call, so navigators from an
                    // earlier search are not kept.
                    if (rstParams.RetSttNav || (selectedStatuses != null && selectedStatuses.Count > 0))
                    {
                        rstParams.StatusNav = new Dictionary<long, RDStatusGroup>();
                        foreach (var idOrg in idOrgs)
                        {
                            if (!rstParams.StatusNav.ContainsKey(idOrg))
                                rstParams.StatusNav.Add(idOrg, RDStatusGroup.GetInstance(idOrg, StatusNames));
                        }
                        if (!rstParams.StatusNav.ContainsKey(rstParams.IdOrg))
                            rstParams.StatusNav.Add(rstParams.IdOrg, RDStatusGroup.GetInstance(rstParams.IdOrg, StatusNames));
                    }

                    if (selectedStatuses != null)
                    {
                        Condition cond = new Condition()
                        {
                            Name = "SEND_STT_OUTER"
                        };

                        if (primaryDocs)
                        {
                            var chCond = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ProvideService, "ROUTE",
                                RDStatusUnwrapParts.NAJ, GalsaRixTypes.PrimaryDocs);
                            StringBuilder sbec = null;

                            foreach (int curStatus in selectedStatuses)
                            {
                                DocSendStt sst = GetSendSttfromRDStatus((RDStatus)curStatus);

                                if (sst != DocSendStt.Undefined)
                                {
                                    if (sbec == null)
                                        sbec = new StringBuilder();
                                    sbec.Append(String.Format(" OR RC.NEXTSIGNSTT = {0} ", (int)sst));
                                }
                            }

                            if (sbec != null)
                                chCond = String.Format("({0} {1})", chCond, sbec);

                            cond.SectionConditions = new ConditionInSection[] {
                                new ConditionInSection() {Section = "RTF", RawExpression = chCond},
                                new ConditionInSection() {Section = "NAKL", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.WoodInvoice, "FJ.NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.PrimaryDocs)},
                                new ConditionInSection() {Section = "ADD2", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Acceptance, "FJ.NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.PrimaryDocs)},
                                new ConditionInSection() {Section = "GNAUKVT", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.GovUtilityBill, "GNAUKVT.NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.None, GalsaRixTypes.PrimaryDocs)},
                                new ConditionInSection() {Section = "GNAURISKANS", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.GovUtilityBill, "GNAURISKANS.NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.None, GalsaRixTypes.PrimaryDocs)},
                                new ConditionInSection() {Section = "ARCHIVE", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ProvideService, "ROUTE",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByGrpCode | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.PrimaryDocs)}
                            };
                        }
                        else if (rstParams.RstType == GalsaRixTypes.IncomingTaxInvoicesMultiOrg)
                        {
                            cond.SectionConditions = new ConditionInSection[] {
                                new ConditionInSection() {Section = "EI", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ElectroInvoiceV3, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "EU", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.CommisionInvoiceV3, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "IA", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Act1V3, "2",
                                                    RDStatusUnwrapParts.NAJ, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "RR", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Act2V3, "2",
                                                    RDStatusUnwrapParts.NAJ, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "RG", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Act3V3, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "MI", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ReconciliationStatementV3Ext, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "DI", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.InitialInformationV3Ext, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "EIP", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ElectroInvoicePDV, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "EUP", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.CommisionInvoicePDV, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "MR", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ReconciliationStatementv3, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)}
                            };
                        }
                        else if (rstParams.RstType == GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)
                        {
                            cond.SectionConditions = new ConditionInSection[] {
                                new ConditionInSection() {Section = "EIS", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ElectroInvoiceV3DispatchNote, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "EUS", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.CommisionInvoiceV3DispatchNote, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N, GalsaRixTypes.IncomingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "RG", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Act3V3, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "IA", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Act1DispatchNoteV3, "2",
                                                    RDStatusUnwrapParts.NAJ, GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "RR", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.Act2DispatchNoteV3, "2",
                                                    RDStatusUnwrapParts.NAJ, GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "MI", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ReconciliationStatementV3DispatchNote, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "DI", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.InitialInformationV3DispatchNote, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)},
                                new ConditionInSection() {Section = "MR", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ReconciliationStatementv3, "2",
                                                    RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.L10N, GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)}
                            };
                        }
                        else if (rstParams.RstType == GalsaRixTypes.ExciseProd)
                        {
                            cond.SectionConditions = new ConditionInSection[] {
                                new ConditionInSection() {Section = "SP", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ExciseProductionProvideService, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N | RDStatusUnwrapParts.ByCharCode, GalsaRixTypes.ExciseProd)},
                                new ConditionInSection() {Section = "AL", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ExciseProductionAct, "NAKL_TYPE + 1",
                                        RDStatusUnwrapParts.NAJ | RDStatusUnwrapParts.ByCode | RDStatusUnwrapParts.L10N | RDStatusUnwrapParts.ByCharCode, GalsaRixTypes.ExciseProd)},
                                new ConditionInSection() {Section = "RTF", RawExpression = rstParams.StatusNav[rstParams.IdOrg].UnwrapStatus(selectedStatuses, SDoc.ExciseProductionAct, "ROUTE",
                                        RDStatusUnwrapParts.NAJ, GalsaRixTypes.ExciseProd)}
                            };
                        }
                        cfg.Conditions.Add(cond);
                    }

                    if (ZvData.DB.Instance.DbKind == ZvitServerData.RDBMS.Oracle ||
                        ZvData.DB.Instance.DbKind == ZvitServerData.RDBMS.PG)
                        rstParams.IncludePhysicalArchives = false;


                    bool isCD = true;
                    bool nnAcc, d2Acc;
                    if (!CheckIsUserCDAdmin(rstParams.IdUser, conn))
                    {
                        isCD = false;
                        if (primaryDocs)
                            CheckIsDocsAccessible(rstParams.IdUser, rstParams.IdOrg, conn, null, out nnAcc, out d2Acc);
                        else
                            nnAcc = d2Acc = true;
                    }
                    else
                        nnAcc = d2Acc = true;

                    bool selectNakl = nnAcc && nnTypeOk;
                    bool selectAdd2 = d2Acc && aTypeOk;
                    bool selectKvt = (nnAcc || d2Acc) && kTypeOk;

                    // The early exit for a PrimaryDocs search with no allowed section is skipped
                    // when the program runs as DocsOnly, so such a search still builds and runs
                    // the query. When taken, the exit returns the wrapped empty set and also
                    // places it in PrimaryGalsaRixDS.
                    if (ObjHelper.GetGlobalConfig.PrgSubType != GlobalCfgPrgSubType.DocsOnly &&
                        rstParams.RstType == GalsaRixTypes.PrimaryDocs && (!selectNakl) && (!selectAdd2) && (!selectKvt))
                    {
                        rstParams.PrimaryGalsaRixDS = new LightweightSerializableDS<DFDocsDS>((DFDocsDS)ds);
                        return (new LightweightSerializableDS<DataSet>(ds), rstParams);
                    }

                    if (selectNakl)
                        options["select-nakl"] = true;
                    if (selectAdd2)
                        options["select-add2"] = true;
                    if (selectKvt)
                        options["select-gnaukvt"] = true;

                    if (rstParams.NotRegistered)
                        asPrimary = false;


                    if (asPrimary)
                        options["select-rtf"] = true;
                    options["org-id"] = rstParams.IdOrg;

                    options["BANK_ST_SDOC"] = (int)ZvitInterface.SDoc.BankStatement;
                    options["SINGLE-DOC"] = rstParams.SingleCardCode > 0;

                    if (ZvData.DB.DbKind == RDBMS.FB)
                    {
                        options["FB"] = true;
                        options["select-archive"] = true;
                    }
                    else if (ZvData.DB.DbKind == RDBMS.Oracle)
                    {
                        options["ORA"] = true;
                        if (!selectNakl && !selectAdd2 && !selectKvt && !asPrimary)
                        {
                            if (!(ds is DFDocsDS))
                                return (new LightweightSerializableDS<DataSet>(ds), rstParams);
                            rstParams.PrimaryGalsaRixDS = new LightweightSerializableDS<DFDocsDS>((DFDocsDS)ds);
                            return (null, rstParams);
                        }
                    }
                    else if (ZvData.DB.DbKind == RDBMS.PG)
                    {
                        options["PG"] = true;
                        // PostgreSQL also gets numeric_UA from CheckPGNumericUA, which tells the
                        // builder whether the server session uses a Ukrainian numeric locale.
                        options["numeric_UA"] = CheckPGNumericUA(conn);
                    }
                    if (!isCD)
                    {
                        options["iduser"] = rstParams.IdUser;
                        options["rights"] = true;
                    }

                    // This remote path caps rows at 15000, compared with 1000000 in GetGalsaRix3.
                    options["rec-count-max"] = 15000;
                    options["cur-date"] = DateTime.Today;
                    options["d20190701"] = new DateTime(2019, 7, 1);
                    options["d20190731"] = new DateTime(2019, 7, 31);
                    if (!primaryDocs && rstParams.Conditions["UKTZED"] == null)
                        options["NO-UKTZED"] = true;

                    if (rstParams.ReturnReader)
                        options["returnreader"] = true;

                    if (cfg.Conditions["STORAGEACCESS"] != null)
                    {
                        var cmdsa = conn.CreateCommand();
                        cmdsa.CommandText = @"select 1 from storage_acc s join rel_user_role_org rel on s.idrole = rel.idrole where rel.idorg = :idorg and rel.iduser = :iduser";
                        DB.AddParamValue(cmdsa, "idorg", rstParams.IdOrg);
                        DB.AddParamValue(cmdsa, "iduser", rstParams.IdUser);
                        var isStorageAcc = cmdsa.ExecuteScalar();
                        cmdsa.Dispose();
                        if (isStorageAcc == null || isStorageAcc == DBNull.Value)
                            cfg.Conditions.Remove("STORAGEACCESS");
                    }

                    var idOrgC = cfg.Conditions["IDORG"];
                    if (idOrgC.Value == null)
                        idOrgC.Value = new List<int>() { (int)rstParams.IdOrg };

                    if (cfg.Conditions["CIDORG"] != null)
                        cfg.Conditions["CIDORG"].Value = idOrgC.Value;

                    // Totals are read into Summaries, and the method then continues to the rows
                    // query, so one call returns both. No bank-statement branch exists here, so
                    // for that type only the count is filled.
                    if (rstParams.RetSummaries)
                    {
                        if (rstParams.Summaries == null)
                            rstParams.Summaries = new DFRstSummaries();

                        options[summaries] = true;

                        var query = cfg.CreateQuery(options, true);
                        cmd.CommandText = query.Text;
                        AtParams(cmd);

                        foreach (var pair in query.ParamValues)
                        {
                            DB.AddParamValue(cmd, pair.Key, pair.Value);
                        }
                        using (DbDataReader rdr = cmd.ExecuteReader())
                        {
                            if (rdr.Read())
                            {
                                if (!rdr.IsDBNull(0)) { rstParams.Summaries.Count = rdr.GetInt32(0); }
                                if (rstParams.RstType == GalsaRixTypes.PrimaryDocs || rstParams.RstType == GalsaRixTypes.PrimaryDocsTax4408)
                                {
                                    if (rdr.FieldCount > 1 && !rdr.IsDBNull(1)) { rstParams.Summaries.DocSum = rdr.GetDouble(1); };
                                    if (rdr.FieldCount > 2 && !rdr.IsDBNull(2)) { rstParams.Summaries.DocSumPdv = rdr.GetDouble(2); };
                                    if (rdr.FieldCount > 3 && !rdr.IsDBNull(3)) { rstParams.Summaries.DocSumWithoutPdv = rdr.GetDouble(3); };

                                    if (rstParams.RstType == GalsaRixTypes.PrimaryDocs)
                                    {
                                        rstParams.Summaries.DocSum20Perecent = ReadValueViaDBReader("SUM_20PERECENT", rdr, ref rstParams.Summaries.DocSum20Perecent);
                                        rstParams.Summaries.DocSum7Perecent = ReadValueViaDBReader("SUM_7PERECENT", rdr, ref rstParams.Summaries.DocSum7Perecent);
                                        rstParams.Summaries.DocSum14Perecent = ReadValueViaDBReader("SUM_14PERECENT", rdr, ref rstParams.Summaries.DocSum14Perecent);
                                        rstParams.Summaries.DocSumCode901 = ReadValueViaDBReader("SUM_CODE901", rdr, ref rstParams.Summaries.DocSumCode901);
                                        rstParams.Summaries.DocSumCode902 = ReadValueViaDBReader("SUM_CODE902", rdr, ref rstParams.Summaries.DocSumCode902);
                                        rstParams.Summaries.DocSumCode903 = ReadValueViaDBReader("SUM_CODE903", rdr, ref rstParams.Summaries.DocSumCode903);
                                        rstParams.Summaries.DocSumPDV7Perecent = ReadValueViaDBReader("PDV_7PERECENT", rdr, ref rstParams.Summaries.DocSumPDV7Perecent);
                                        rstParams.Summaries.DocSumPDV14Perecent = ReadValueViaDBReader("PDV_14PERECENT", rdr, ref rstParams.Summaries.DocSumPDV14Perecent);
                                        rstParams.Summaries.DocSumPDV20Perecent = ReadValueViaDBReader("PDV_20PERECENT", rdr, ref rstParams.Summaries.DocSumPDV20Perecent);
                                    }
                                }
                                else if (rstParams.RstType == GalsaRixTypes.IncomingTaxInvoicesMultiOrg)
                                {
                                    var ord = rdr.GetOrdinal("AMOUNT_L");
                                    if (ord >= 0 && rdr.FieldCount > 1 && !rdr.IsDBNull(ord))
                                    {
                                        rstParams.Summaries.AmountL = rdr.GetDouble(ord);
                                    }
                                    ord = rdr.GetOrdinal("AMOUNT_KG");
                                    if (ord >= 0 && rdr.FieldCount > 2 && !rdr.IsDBNull(ord))
                                    {
                                        rstParams.Summaries.AmountKG = rdr.GetDouble(ord);
                                    }
                                }
                                else if (rstParams.RstType == GalsaRixTypes.ExciseProd)
                                {
                                    var ord = rdr.GetOrdinal("SUMALL");
                                    if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.DocSum = rdr.GetDouble(ord); };
                                    ord = rdr.GetOrdinal("SUMWITHVAT");
                                    if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.DocSumPdv = rdr.GetDouble(ord); };
                                    ord = rdr.GetOrdinal("EXCISETAXALL");
                                    if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.ExciseTax = rdr.GetDouble(ord); };
                                    ord = rdr.GetOrdinal("FRAHYDSP");
                                    if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.AhydrSpiritusAmount = rdr.GetDouble(ord); };
                                    ord = rdr.GetOrdinal("FRAMOUNTALL");
                                    if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.AmountAll = rdr.GetDouble(ord); };
                                    ord = rdr.GetOrdinal("FRUNCONDAMOUNT");
                                    if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.UncondAmount = rdr.GetDouble(ord); };
                                    ord = rdr.GetOrdinal("RFFACTDELIVERY");
                                    if (ord >= 0 && !rdr.IsDBNull(ord)) { rstParams.Summaries.FactDelivered = rdr.GetDouble(ord); };
                                }
                            }
                        }
                    }

                    options[summaries] = false;
                    var query2 = cfg.CreateQuery(options, false, rstParams.ColumnsSorting);
                    cmd.CommandText = query2.Text;
                    AtParams(cmd);
                    // Clearing matters here because the totals query may already have bound its
                    // parameters to this command.
                    cmd.Parameters.Clear();

                    foreach (var pair in query2.ParamValues)
                    {
                        DB.AddParamValue(cmd, pair.Key, pair.Value);
                    }

                    // The reader is opened on every path; whether it is consumed here or handed
                    // out depends on ReturnReader.
                    var docRdr = cmd.ExecuteReader();
                    if (!rstParams.ReturnReader)
                    {
                        try
                        {
                            // The loaded reader is disposed in the finally block even when loading
                            // or widening fails; the command and connection are disposed by the
                            // outer finally blocks.
                            ds.Tables[GALSARIX].Load(docRdr);

                            if (primaryDocs)
                                SetSpecialRegTimeLimits(ds.Tables[GALSARIX]);


                            List<FieldDescription> colsList = new List<FieldDescription>();

                            foreach (DataColumn col in ds.Tables[GALSARIX].Columns)
                            {
                                List<string> chfNames;
                                if (cfg.IndirectlyUsingFields.TryGetValue(col.ColumnName, out chfNames))
                                {
                                    foreach (string chfName in chfNames)
                                    {
                                        FieldDescription chf = cfg.Fields[chfName];
                                        if (chf != null && !chf.Excluded)
                                            colsList.Add(chf);
                                    }
                                }
                            }

                            foreach (FieldDescription chf in cfg.IncludingInPostProcessingFields)
                            {
                                if (!chf.Excluded)
                                    colsList.Add(chf);
                            }

                            foreach (FieldDescription fieldDescr in colsList)
                            {
                                if (!ds.Tables[GALSARIX].Columns.Contains(fieldDescr.Name))
                                    ds.Tables[GALSARIX].Columns.Add(fieldDescr.Name, fieldDescr.FieldType);
                            }
                        }
                        finally
                        {
                            if (docRdr != null)
                            {
                                docRdr.Dispose();
                                docRdr = null;
                            }
                        }
                    }
                    else
                    {
                        // With ReturnReader, the reader and its command go to the caller through
                        // WrappedReader, and readerHandedOver stops both finally blocks from
                        // disposing them. Nothing in this method disposes the reader, the command
                        // or the connection behind them afterwards.
                        rstParams.WrappedReader = new DFDocSeekRstParams.ContinuationProps
                        {
                            DataReader = docRdr,
                            DbCommand = cmd
                        };
                        readerHandedOver = true;
                    }

                }
                finally
                {
                    if (!readerHandedOver && cmd != null)
                    {
                        cmd.Dispose();
                        cmd = null;
                    }
                }
            }
            finally
            {
                if (!readerHandedOver && conn != null)
                {
                    conn.Dispose();
                    conn = null;
                }
            }

            // Primary-document results travel in PrimaryGalsaRixDS and the table item is null;
            // other types return the plain set wrapped. With ReturnReader, the set has no rows.
            if (ds is DFDocsDS)
            {
                rstParams.PrimaryGalsaRixDS = new LightweightSerializableDS<DFDocsDS>((DFDocsDS)ds);
                return (null, rstParams);
            }
            else
                return (new LightweightSerializableDS<DataSet>(ds), rstParams);
        }

        /// <summary>
        /// Asks PostgreSQL for the session's lc_numeric and reports whether it names a Ukrainian
        /// locale, compared without case. 'uk_UA.UTF-8' and 'Ukrainian_Ukraine' give true, and
        /// 'en_US.UTF-8' gives false. The result is passed to the builder as numeric_UA.
        /// </summary>
        private bool CheckPGNumericUA(DbConnection con)
        {
            using (DbCommand cmd = DB.GetCommand(con))
            {
                cmd.CommandText = @"show lc_numeric";

                object res = cmd.ExecuteScalar();
                if (res != DBNull.Value)
                {
                    if (res.ToString().ToUpper().Contains("UKRAINIAN_UKRAINE") || res.ToString().ToUpper().Contains("UK_UA"))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Maps the six registry statuses that have a send-state counterpart to DocSendStt; every
        /// other status gives Undefined. The primary-documents branch uses Undefined to skip adding
        /// a NEXTSIGNSTT test for that status.
        /// </summary>
        private DocSendStt GetSendSttfromRDStatus(RDStatus rdStatus)
        {
            switch (rdStatus)
            {
                case RDStatus.Processed:
                    return DocSendStt.Processed;
                case RDStatus.Preprocessed1:
                    return DocSendStt.Preprocessed1;
                case RDStatus.Preprocessed2:
                    return DocSendStt.Preprocessed2;
                case RDStatus.Preprocessed3:
                    return DocSendStt.Preprocessed3;
                case RDStatus.ProcessingInDfs:
                    return DocSendStt.ProcessingInDfs;
                case RDStatus.KvtAprooved:
                    return DocSendStt.KvtAprooved;
                default:
                    return DocSendStt.Undefined;
            }
        }

        /// <summary>The served Firebird client marks parameters by '@' alone: a query's ':NAME' is sent as '@NAME' there.</summary>
        private static void AtParams(DbCommand cmd)
        {
            // For example, 'CODE = :CODE and T = '10:30'' becomes 'CODE = @CODE and T = '10:30''.
            // The ':30' stays because the lookahead only matches a colon followed by a letter or
            // underscore. Other databases keep the colon form.
            if (ZvData.DB.DbKind == RDBMS.FB)
                cmd.CommandText = System.Text.RegularExpressions.Regex.Replace(cmd.CommandText, ":(?=[A-Za-z_])", "@");
        }

        /// <summary>
        /// Rewrites the placeholders first, then drops any parameters already on the command and
        /// binds the builder's values, so a command can be reused for a new query without leftover
        /// parameters.
        /// </summary>
        private void AddCommandParams(DbCommand cmd, Dictionary<string, object> values)
        {
            AtParams(cmd);
            cmd.Parameters.Clear();
            foreach (var pair in values)
            {
                DB.AddParamValue(cmd, pair.Key, pair.Value);
            }
        }
        /// <summary>
        /// Adds empty columns for dependent and post-processing fields, like the inline blocks in
        /// the registry methods. It also skips fields marked OnlyInSummaries, so a rows table does
        /// not get totals-only columns.
        /// </summary>
        private void AddMissingFields(RstCommonConfig cfg, System.Data.DataTable table)
        {
            List<FieldDescription> colsList = new List<FieldDescription>();

            foreach (DataColumn col in table.Columns)
            {
                List<string> chfNames;
                if (cfg.IndirectlyUsingFields.TryGetValue(col.ColumnName, out chfNames))
                {
                    foreach (string chfName in chfNames)
                    {
                        FieldDescription chf = cfg.Fields[chfName];
                        if (chf != null && !chf.Excluded)
                            colsList.Add(chf);
                    }
                }
            }

            foreach (FieldDescription chf in cfg.IncludingInPostProcessingFields)
            {
                if (!chf.Excluded)
                    colsList.Add(chf);
            }

            foreach (FieldDescription fieldDescr in colsList)
            {
                if (!fieldDescr.OnlyInSummaries && !table.Columns.Contains(fieldDescr.Name))
                    table.Columns.Add(fieldDescr.Name, fieldDescr.FieldType);
            }
        }
        /// <summary>
        /// Entry point for registries outside the primary, invoice and excise types. The
        /// configuration decides the result shape: IsDataSet gives the query and extraction table
        /// pair, and otherwise a single GALSARIX table. The same cfg instance is handed on, and the
        /// helper merges conditions into it.
        /// </summary>
        public (LightweightSerializableDS<DataSet> dataTable, DFDocSeekRstParams seekParams) GetMinGalsaRix(ref DFDocSeekRstParams rstParams) // обязательно указание на idUser
        {
            RstCommonConfig cfg = RstCommonConfig.GetForType(rstParams.RstType);
            if (cfg.IsDataSet)
                return GetMinGalsaRixDS(cfg, ref rstParams);
            else
                return GetMinGalsaRixOneTable(cfg, ref rstParams);
        }

        /// <summary>
        /// Loads a query table of cards and an extraction table of related rows, then completes
        /// each side with the rows it refers to. The order is: merge conditions, set rights and
        /// options, run the optional status and totals queries, run the two main queries, then the
        /// completion batches. The batches overwrite both rstParams.Conditions and cfg.Conditions,
        /// so the caller's conditions afterwards are not the ones it sent.
        /// </summary>
        private (LightweightSerializableDS<DataSet> dataTable, DFDocSeekRstParams seekParams) GetMinGalsaRixDS(RstCommonConfig cfg, ref DFDocSeekRstParams rstParams) // обязательно указание на idUser
        {
            DataSet ds = new DataSet();

            using (DbConnection conn = DB.NewReadConnect())
            {
                if (rstParams.SingleCardCode > 0)
                {
                    Condition cond = new Condition()
                    {
                        Name = "CODE",
                        Alias = true,
                        DataType = typeof(long),
                        Value = rstParams.SingleCardCode,
                        Type = ConditionType.Equal
                    };
                    rstParams.Conditions.Add(cond);
                }

                Dictionary<string, object> options = new Dictionary<string, object>();

                int srvConditsCount = cfg.Conditions.Count;

                // Unlike the status-aware methods, this loop does not skip SENDSTT; it merges
                // SENDSTT like any other condition.
                foreach (Condition condition in rstParams.Conditions)
                {
                    Boolean appended = false;
                    if (!condition.UserFilterCond)
                        for (int i = 0; i < srvConditsCount; i++)
                        {
                            Condition srvCondition = cfg.Conditions[i];

                            if (String.Compare(srvCondition.Name, condition.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                srvCondition.Value = condition.Value;
                                srvCondition.Value2 = condition.Value2;

                                if (srvCondition.DefaultSection != null) //keep the old DefaultSection
                                {
                                    if (string.IsNullOrEmpty(srvCondition.DefaultSection.ParamValueId))
                                        srvCondition.DefaultSection.Type = condition.DefaultSection.Type;

                                }
                                else
                                    srvCondition.DefaultSection = condition.DefaultSection;

                                if (srvCondition.SectionConditions != null)
                                {
                                    foreach (ConditionInSection subCondition in srvCondition.SectionConditions)
                                        if (subCondition != null && string.IsNullOrEmpty(subCondition.ParamValueId))
                                            subCondition.Type = condition.DefaultSection.Type;
                                }
                                appended = true;
                            }
                        }

                    if (!appended)
                    {
                        cfg.Conditions.Add(condition);
                    }

                    if (!string.IsNullOrEmpty(condition.AdditionalParamName))
                        options[condition.AdditionalParamName] = true;
                }

                if (rstParams.VisibleFields != null && rstParams.VisibleFields.Count > 0)
                {
                    foreach (FieldDescription field in cfg.Fields)
                    {
                        if (field.Visual)
                            field.Excluded = !rstParams.VisibleFields.Contains(field.Name);
                    }
                }

                // A portal condition copies the join expression (OnExpression) of an existing
                // PORTALCODE condition in the configuration, when there is one. It is added to
                // both the configuration and the client's conditions.
                if (!string.IsNullOrEmpty(rstParams.PortalCode))
                {
                    Condition portalCondSample = null;
                    foreach (var cond in cfg.Conditions)
                        if (cond.Name == "PORTALCODE")
                        {
                            portalCondSample = cond;
                            break;
                        }

                    Condition newCond = new Condition()
                    {
                        Name = "PORTALCODE",
                        DataType = typeof(string),
                        Type = ConditionType.Equal,
                        Value = rstParams.PortalCode
                    };

                    if (portalCondSample != null)
                        newCond.DefaultSection.OnExpression = portalCondSample.DefaultSection.OnExpression;

                    cfg.Conditions.Add(newCond);
                    rstParams.Conditions.Add(newCond);
                }

                // Admins get no rights filter. The select-doc switch and the 15000 row cap apply
                // to every query built below.
                bool isCD = CheckIsUserCDAdmin(rstParams.IdUser, conn);

                options["org-id"] = rstParams.IdOrg;
                if (ZvData.DB.DbKind == RDBMS.FB)
                {
                    options["FB"] = true;
                }
                else if (ZvData.DB.DbKind == RDBMS.Oracle)
                {
                    options["ORA"] = true;
                }
                else if (ZvData.DB.DbKind == RDBMS.PG)
                {
                    options["PG"] = true;
                }

                if (!isCD)
                {
                    options["iduser"] = rstParams.IdUser;
                    options["rights"] = true;
                }

                options["rec-count-max"] = 15000;
                options["cur-date"] = DateTime.Today;
                options["select-doc"] = true;

                if (rstParams.ReturnReader)
                    options["returnreader"] = true;

                var idOrgC = cfg.Conditions["IDORG"];
                if (idOrgC.Value == null)
                    idOrgC.Value = new List<int>() { (int)rstParams.IdOrg };

                // When status navigation is requested, a query built with both the query and
                // extraction switches on is loaded into a table named SUMMARIES in the result set.
                if (rstParams.RetStatusNav)
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        options["query"] = true;
                        options["extraction"] = true;
                        var query = cfg.CreateQuery(options, true);
                        cmd.CommandText = query.Text;
                        AddCommandParams(cmd, query.ParamValues);
                        using (DbDataReader rdr = cmd.ExecuteReader())
                        {
                            var dt = new DataTable("SUMMARIES");
                            dt.Load(rdr);
                            ds.Tables.Add(dt);
                        }
                    }
                }

                // The totals here hold only the count. The query switch is already on for this
                // build, and extraction keeps whatever value the status step left, or stays unset.
                if (rstParams.RetSummaries)
                {
                    if (rstParams.Summaries == null)
                        rstParams.Summaries = new DFRstSummaries();

                    options[summaries] = true;

                    using (var cmd = conn.CreateCommand())
                    {
                        options["query"] = true;
                        var query = cfg.CreateQuery(options, true);
                        cmd.CommandText = query.Text;
                        AddCommandParams(cmd, query.ParamValues);
                        using (DbDataReader rdr = cmd.ExecuteReader())
                        {
                            if (rdr.Read() && !rdr.IsDBNull(0))
                            {
                                rstParams.Summaries.Count = rdr.GetInt32(0);
                            }
                        }
                    }

                }

                // Main rows query: query on, extraction off, with the client's sort columns.
                options[summaries] = false;
                options["query"] = true;
                options["extraction"] = false;
                var query2 = cfg.CreateQuery(options, false, rstParams.ColumnsSorting);

                // With ReturnReader, the same rows query also runs on a separate read connection,
                // and its reader and command go to the caller in WrappedReader. The rows are still
                // loaded into the query table below over this method's connection.
                if (rstParams.ReturnReader)
                {
                    var queryCmd = ZvData.DB.NewReadConnect().CreateCommand();
                    queryCmd.CommandText = query2.Text;
                    AddCommandParams(queryCmd, query2.ParamValues);
                    var rdr = queryCmd.ExecuteReader();
                    rstParams.WrappedReader = new DFDocSeekRstParams.ContinuationProps
                    {
                        DataReader = rdr,
                        DbCommand = queryCmd
                    };
                }

                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = query2.Text;
                    AddCommandParams(cmd, query2.ParamValues);
                    using (var rdr = cmd.ExecuteReader())
                    {
                        var table = new DataTable("query");
                        ds.Tables.Add(table);
                        table.Load(rdr);
                        AddMissingFields(cfg, table);
                    }
                }

                // Extraction rows query: query off, extraction on. Both tables get their absent
                // columns added by AddMissingFields.
                using (var cmd = conn.CreateCommand())
                {
                    options["query"] = false;
                    options["extraction"] = true;
                    var query = cfg.CreateQuery(options, false, rstParams.ColumnsSorting);
                    cmd.CommandText = query.Text;
                    AddCommandParams(cmd, query.ParamValues);
                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        var table = new DataTable("extraction");
                        ds.Tables.Add(table);
                        table.Load(rdr);
                        AddMissingFields(cfg, table);
                    }
                }

                // Completion step. Normally, each extraction row's IDPARENT that is not found
                // among the query table's CODEs is collected, so the parent cards can be fetched
                // into the query table. When searching by RROFACTORYNUM or ECONOMUNID, every found
                // CODE is collected instead, so that all their extraction rows can be fetched.
                List<long> addCards = new List<long>();
                bool gnaSearch = cfg.Conditions["RROFACTORYNUM"] != null || cfg.Conditions["ECONOMUNID"] != null;
                var ext = ds.Tables["extraction"];
                var query1 = ds.Tables["query"];

                if (!gnaSearch)
                {
                    for (int j = 0; j < ext.Rows.Count; j++)
                    {
                        long parentCode = Convert.ToInt64(ext.Rows[j]["IDPARENT"]);
                        if (query1.Select(string.Format("CODE = {0}", parentCode)).Length == 0)
                            addCards.Add(parentCode);
                    }
                }
                else
                {
                    for (int j = 0; j < query1.Rows.Count; j++)
                    {
                        long cardCode = Convert.ToInt64(query1.Rows[j]["CODE"]);
                        addCards.Add(cardCode);
                    }
                }

                // Collected codes are fetched in batches of 100: max = (count + 99) / 100, so 250
                // codes give 3 batches of 100, 100 and 50. Rights filtering is switched off for
                // these follow-up queries. Each batch replaces both condition collections with
                // IDORG plus an InList filter on CODE or IDPARENT that also applies to subqueries.
                // The result is merged into the matching table.
                if (addCards.Count > 0)
                {
                    options["rights"] = false;
                    string filtrCondName = gnaSearch ? "IDPARENT" : "CODE";
                    for (int i = 0, max = (addCards.Count + 99) / 100; i < max; i++)
                    {
                        rstParams.Conditions.Clear();
                        rstParams.Conditions.Add(cfg.Conditions["IDORG"]);
                        int range = addCards.Count - i * 100 > 100 ? 100 : addCards.Count - i * 100;
                        rstParams.Conditions.Add(new Condition()
                        {
                            Name = filtrCondName,
                            DataType = typeof(long),
                            Type = ConditionType.InList,
                            Value = addCards.GetRange(i * 100, range),
                            ApplyForSubqueies = true
                        });
                        cfg.Conditions.Clear();
                        cfg.Conditions.AddRange(rstParams.Conditions);

                        using (var cmd = conn.CreateCommand())
                        {
                            // The flags are set per case: parent cards are fetched through the
                            // query side, related rows through the extraction side.
                            options["query"] = !gnaSearch;
                            options["extraction"] = gnaSearch;
                            var query = cfg.CreateQuery(options, false);
                            cmd.CommandText = query.Text;
                            AddCommandParams(cmd, query.ParamValues);
                            using (DbDataReader rdr = cmd.ExecuteReader())
                            {
                                var dt = new DataTable();
                                dt.Load(rdr);
                                if (gnaSearch)
                                    ext.Merge(dt);
                                else
                                    query1.Merge(dt);
                            }
                        }
                    }
                }

                // Extraction rows with IDPARENT -1 are moved into the query table. ImportRow
                // copies each row before Delete marks it, because a deleted row's values can no
                // longer be read; AcceptChanges then removes the deleted rows. 'EXTRACTION' finds
                // the table created as 'extraction' because DataSet table lookup falls back to a
                // case-insensitive match.
                var negativeCards = ds.Tables["EXTRACTION"].Select("IDPARENT = -1");
                if (negativeCards.Length > 0)
                {
                    foreach (var row in negativeCards)
                    {
                        ds.Tables["query"].ImportRow(row);
                        row.Delete();
                    }
                    ds.Tables["EXTRACTION"].AcceptChanges();
                    ds.Tables["query"].AcceptChanges();
                }
            }

            return (new LightweightSerializableDS<DataSet>(ds), rstParams);
        }
        /// <summary>
        /// Single-table variant. It merges conditions (SENDSTT included), applies rights and
        /// dialect options and optionally reads the count. It then either loads the rows into
        /// GALSARIX and adds absent columns, or leaves the open reader and command in
        /// WrappedReader.
        /// </summary>
        private (LightweightSerializableDS<DataSet> dataTable, DFDocSeekRstParams seekParams) GetMinGalsaRixOneTable(RstCommonConfig cfg, ref DFDocSeekRstParams rstParams) // обязательно указание на idUser
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(GALSARIX);

            if (rstParams.SingleCardCode > 0)
            {
                Condition cond = new Condition()
                {
                    Name = "CODE",
                    Alias = true,
                    DataType = typeof(long),
                    Value = rstParams.SingleCardCode,
                    Type = ConditionType.Equal
                };
                rstParams.Conditions.Add(cond);
            }

            DbConnection conn = DB.NewConnect();
            Dictionary<string, object> options = new Dictionary<string, object>();
            try
            {
                DbCommand cmd = conn.CreateCommand();
                try
                {
                    int srvConditsCount = cfg.Conditions.Count;

                    foreach (Condition condition in rstParams.Conditions)
                    {
                        Boolean appended = false;
                        if (!condition.UserFilterCond)
                            for (int i = 0; i < srvConditsCount; i++)
                            {
                                Condition srvCondition = cfg.Conditions[i];

                                if (String.Compare(srvCondition.Name, condition.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    srvCondition.Value = condition.Value;
                                    srvCondition.Value2 = condition.Value2;

                                    if (srvCondition.DefaultSection != null) //keep the old DefaultSection
                                    {
                                        if (string.IsNullOrEmpty(srvCondition.DefaultSection.ParamValueId))
                                            srvCondition.DefaultSection.Type = condition.DefaultSection.Type;

                                    }
                                    else
                                        srvCondition.DefaultSection = condition.DefaultSection;

                                    if (srvCondition.SectionConditions != null)
                                    {
                                        foreach (ConditionInSection subCondition in srvCondition.SectionConditions)
                                            if (subCondition != null && string.IsNullOrEmpty(subCondition.ParamValueId))
                                                subCondition.Type = condition.DefaultSection.Type;
                                    }
                                    appended = true;
                                }
                            }

                        if (!appended)
                        {
                            cfg.Conditions.Add(condition);
                        }

                        if (!string.IsNullOrEmpty(condition.AdditionalParamName))
                            options[condition.AdditionalParamName] = true;
                    }

                    if (rstParams.VisibleFields != null && rstParams.VisibleFields.Count > 0)
                    {
                        foreach (FieldDescription field in cfg.Fields)
                        {
                            if (field.Visual)
                                field.Excluded = !rstParams.VisibleFields.Contains(field.Name);
                        }
                    }

                    bool isCD = CheckIsUserCDAdmin(rstParams.IdUser, conn);

                    options["org-id"] = rstParams.IdOrg;
                    if (ZvData.DB.DbKind == RDBMS.FB)
                    {
                        options["FB"] = true;
                    }
                    else if (ZvData.DB.DbKind == RDBMS.Oracle)
                    {
                        options["ORA"] = true;
                    }
                    else if (ZvData.DB.DbKind == RDBMS.PG)
                    {
                        options["PG"] = true;
                    }

                    if (!isCD)
                    {
                        options["iduser"] = rstParams.IdUser;
                        options["rights"] = true;
                    }

                    options["rec-count-max"] = 15000;
                    options["cur-date"] = DateTime.Today;
                    options["select-doc"] = true;

                    if (rstParams.ReturnReader)
                        options["returnreader"] = true;

                    var idOrgC = cfg.Conditions["IDORG"];
                    if (idOrgC.Value == null)
                        idOrgC.Value = new List<int>() { (int)rstParams.IdOrg };

                    // The count query and the rows query share one command; the first query's
                    // parameters are cleared before the second binds its own.
                    if (rstParams.RetSummaries)
                    {
                        if (rstParams.Summaries == null)
                            rstParams.Summaries = new DFRstSummaries();

                        options[summaries] = true;

                        var query = cfg.CreateQuery(options, true);
                        cmd.CommandText = query.Text;
                        AtParams(cmd);

                        foreach (var pair in query.ParamValues)
                        {
                            DB.AddParamValue(cmd, pair.Key, pair.Value);
                        }
                        using (DbDataReader rdr = cmd.ExecuteReader())
                        {
                            if (rdr.Read() && !rdr.IsDBNull(0))
                            {
                                rstParams.Summaries.Count = rdr.GetInt32(0);
                            }
                        }
                    }

                    options[summaries] = false;
                    var query2 = cfg.CreateQuery(options, false, rstParams.ColumnsSorting);
                    cmd.CommandText = query2.Text;
                    AtParams(cmd);
                    cmd.Parameters.Clear();

                    foreach (var pair in query2.ParamValues)
                    {
                        DB.AddParamValue(cmd, pair.Key, pair.Value);
                    }

                    var docRdr = cmd.ExecuteReader();
                    if (!rstParams.ReturnReader)
                    {
                        try
                        {
                            // Unlike AddMissingFields, this inline pass does not skip
                            // OnlyInSummaries fields when adding columns.
                            ds.Tables[GALSARIX].Load(docRdr);

                            List<FieldDescription> colsList = new List<FieldDescription>();

                            foreach (DataColumn col in ds.Tables[GALSARIX].Columns)
                            {
                                List<string> chfNames;
                                if (cfg.IndirectlyUsingFields.TryGetValue(col.ColumnName, out chfNames))
                                {
                                    foreach (string chfName in chfNames)
                                    {
                                        FieldDescription chf = cfg.Fields[chfName];
                                        if (chf != null && !chf.Excluded)
                                            colsList.Add(chf);
                                    }
                                }
                            }

                            foreach (FieldDescription chf in cfg.IncludingInPostProcessingFields)
                            {
                                if (!chf.Excluded)
                                    colsList.Add(chf);
                            }

                            foreach (FieldDescription fieldDescr in colsList)
                            {
                                if (!ds.Tables[GALSARIX].Columns.Contains(fieldDescr.Name))
                                    ds.Tables[GALSARIX].Columns.Add(fieldDescr.Name, fieldDescr.FieldType);
                            }
                        }
                        finally
                        {
                            if (docRdr != null)
                            {
                                docRdr.Dispose();
                                docRdr = null;
                            }
                        }
                    }
                    else
                    {
                        rstParams.WrappedReader = new DFDocSeekRstParams.ContinuationProps
                        {
                            DataReader = docRdr,
                            DbCommand = cmd
                        };
                    }
                }
                finally
                {
                    // Ownership depends on ReturnReader alone: when it is true, the handed-over
                    // reader still needs the command and its connection open, so neither is
                    // disposed here.
                    if (!rstParams.ReturnReader && cmd != null)
                    {
                        cmd.Dispose();
                        cmd = null;
                    }
                }
            }
            finally
            {
                if (!rstParams.ReturnReader && conn != null)
                {
                    conn.Dispose();
                    conn = null;
                }
            }

            return (new LightweightSerializableDS<DataSet>(ds), rstParams);
        }

        /// <summary>
        /// Overrides registration deadlines for documents dated inside the fixed window from
        /// beginSpecDate to endSpecDate, then recomputes the delay. Rows with a NULL DOCDATE or
        /// MAX_REGDATE, and rows dated outside the window, are left as loaded. The table needs
        /// DOCDATE, MAX_REGDATE, DPADATE and DELAY_REGDATE columns.
        /// </summary>
        private void SetSpecialRegTimeLimits(DataTable ret)
        {
            DateTime beginSpecDate = new DateTime(2015, 7, 1);
            DateTime endSpecDate = new DateTime(2015, 9, 30);

            DateTime specialEndDate, nextCheckDate;
            DataRow row;
            for (int i = 0, count = ret.Rows.Count; i < count; i++)
            {
                row = ret.Rows[i];

                if (row["DOCDATE"] == DBNull.Value || row["MAX_REGDATE"] == DBNull.Value)
                    continue;

                DateTime curDocDate = Convert.ToDateTime(row["DOCDATE"]);

                if (curDocDate >= beginSpecDate && curDocDate <= endSpecDate)
                {
                    DateTime nowDateTime1;

                    // Deadline rule: days 1 to 15 give the last day of the document's month (the
                    // first of the next month minus one day), and later days give the 15th of the
                    // following month. For example, a document on the 10th of a 31-day month gets
                    // the 31st, and one on the 20th gets the 15th of the next month. The date is
                    // built in the window's year, which is the document's year because the window
                    // lies within one year.
                    if (curDocDate.Day <= 15)
                    {
                        nowDateTime1 = new DateTime(2015, curDocDate.Month, 1);
                        nowDateTime1 = nowDateTime1.AddMonths(1);
                        specialEndDate = nowDateTime1.AddDays(-1);
                    }
                    else
                    {
                        nowDateTime1 = new DateTime(2015, curDocDate.Month, 15);
                        specialEndDate = nowDateTime1.AddMonths(1);
                    }
                    row["MAX_REGDATE"] = specialEndDate;

                    // The delay is counted against DPADATE, or against today's date when DPADATE
                    // is NULL. For example, a deadline on the 31st and a DPADATE on the 5th of the
                    // next month give DELAY_REGDATE 5; a check on or before the deadline sets the
                    // delay to NULL.
                    if (row["DPADATE"] != DBNull.Value)
                        nextCheckDate = Convert.ToDateTime(row["DPADATE"]);
                    else
                    {
                        nowDateTime1 = DateTime.Now;
                        nextCheckDate = nowDateTime1.Date;
                    }

                    if (nextCheckDate > specialEndDate)
                    {
                        row["DELAY_REGDATE"] = (nextCheckDate - specialEndDate).Days;
                    }
                    else
                    {
                        row["DELAY_REGDATE"] = DBNull.Value;
                    }
                }

            }
        }

        /// <summary>
        /// Loads one card by code for the given registry type, and a null conds becomes an empty
        /// collection. Primary, invoice and excise types go through GetGalsaRix; when that returns
        /// no table, the primary-document set is wrapped instead, and status columns are filled
        /// with a navigator for idOrg. Other types go through GetMinGalsaRix, and only Jobs gets
        /// its status columns filled there.
        /// </summary>
        public LightweightSerializableDS<DataSet> GetGalsaRixSingleDoc(long cardCode, long idOrg, long idUser, GalsaRixTypes rstType, ConditionsCollection conds)
        {
            DFDocSeekRstParams parms = new DFDocSeekRstParams
            {
                SingleCardCode = cardCode,
                RstType = rstType,
                Conditions = conds ?? new ConditionsCollection(),
                RetSummaries = false,
                IdOrg = idOrg,
                IdUser = idUser
            };
            LightweightSerializableDS<DataSet> ret;
            if (rstType != GalsaRixTypes.IncomingTaxInvoicesMultiOrg && rstType != GalsaRixTypes.PrimaryDocs && rstType != GalsaRixTypes.PrimaryDocsTax4408 && rstType != GalsaRixTypes.ExciseProd && rstType != GalsaRixTypes.OutgoingTaxInvoicesMultiOrg)
            {
                ret = GetMinGalsaRix(ref parms).dataTable;

                if (rstType == GalsaRixTypes.Jobs)
                    RDStatusGroup.FillTableSevOvvRst(new Dictionary<long, RDStatusGroup>
                    {
                        {idOrg, RDStatusGroup.GetInstance(idOrg, StatusNames)}
                    }, ret.DS.Tables[GALSARIX], conds);
            }
            else
            {
                ret = GetGalsaRix(ref parms).dataTable;

                if (ret == null && parms.PrimaryGalsaRixDS != null)
                    ret = new LightweightSerializableDS<DataSet>(parms.PrimaryGalsaRixDS.DS);

                RDStatusGroup.FillTable(new Dictionary<long, RDStatusGroup>
                {
                    {idOrg, RDStatusGroup.GetInstance(idOrg, StatusNames)}
                }, ret.DS.Tables[GALSARIX], rstType);
            }

            return ret;
        }

        /// <summary>
        /// Overload without column filters; it passes null as filterList.
        /// </summary>
        public Guid GetRstExportedXLS(DFDocSeekRstParams seekParams, List<RstColumnHeader> columnHeaders, Dictionary<long, SDocItem> docTypes, int recCount, string fileName)
        {
            return GetRstExportedXLS(seekParams, columnHeaders, docTypes, recCount, fileName, null);
        }

        /// <summary>
        /// Exports the registry to Excel through RDRSTExportExcelv2, which receives this instance
        /// so it can run the searches itself. The exporter's temporary file is then copied into a
        /// temp file of the IProgress service in 1 MiB chunks (1048576 bytes), and that file is
        /// rewound so the caller can read it from the start by the returned id.
        /// </summary>
        public Guid GetRstExportedXLS(DFDocSeekRstParams seekParams, List<RstColumnHeader> columnHeaders, Dictionary<long, SDocItem> docTypes, int recCount, string fileName, Dictionary<string,string> filterList)
        {
            var exporter = new RDRSTExportExcelv2(seekParams, columnHeaders, this, docTypes, recCount, fileName, filterList);
            exporter.Export();

            var progress = MELVILIAEnvironment.GetObject<IProgress>();
            var fileId = progress.GetTmpFileId();

            using (FileStream fs = new FileStream(exporter.TempFileName, FileMode.Open, FileAccess.Read))
            {
                var buffer = new byte[1048576];

                int bytesRead;
                while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) > 0)
                {
                    progress.WriteBufferToTempFile(fileId, buffer, bytesRead);
                }

                progress.SeekToBegin(fileId);
            }

            return fileId;
        }


        #region ExciseReg
        /// <summary>
        /// Возвращает объем выданного ЗЛП по заданном субъякту хоз.
        /// </summary>
        /// <param name="idOrg"></param>
        /// <returns>DataTable CARDCODE - код ЗЛП, N4 - дата М; A1 - учетный номер субъекта</returns>
        public DataTable GetExciseRegLimitSum(long idOrg)
        {
            // Picks one row among the organization's cards with INTRASH = 0 that have both an
            // FJ1405501_MAIN row and a GOVQRY row, limited to the highest N4 and to the latest
            // GOVQRY receive date. In that date subquery, a NULL INTRASH counts as 0. The row
            // limit depends on the dialect: FIRST 1 after SELECT for Firebird, ROWNUM < 2 in the
            // WHERE clause for Oracle, and LIMIT 1 at the end for PostgreSQL. The idOrg parameter
            // is used three times under one name.
            DataTable dt = new DataTable();
            DB.FillTableNC(dt, String.Format(
                @"
                    select {0} F.CARDCODE, F.N4, F.A1 
                    from CARD C 
                    INNER JOIN FJ1405501_MAIN F ON C.CODE = F.cardcode 
                    INNER JOIN GOVQRY GQ on C.CODE=GQ.cardcode 
                    WHERE C.IDORG=:idOrg 
                    and C.INTRASH = 0 
                    AND F.n4 = (select MAX(F1.N4) from CARD C1 INNER JOIN FJ1405501_MAIN F1 ON C1.CODE = F1.cardcode WHERE C1.IDORG=:idOrg and C1.INTRASH = 0) 
                    AND GQ.RCVDATE = (select max(GQ1.RCVDATE) from GOVQRY GQ1 
                        INNER JOIN FJ1405501_MAIN F1 ON GQ1.CARDCODE = F1.cardcode WHERE GQ1.IDORG=:idOrg and coalesce (GQ1.INTRASH, 0) = 0) {1}{2}",
                        (DB.DbKind == RDBMS.FB ? " FIRST 1 " : string.Empty),
                        (DB.DbKind == RDBMS.Oracle ? " AND ROWNUM < 2 " : string.Empty),
                        (DB.DbKind == RDBMS.PG ? " LIMIT 1 " : string.Empty)),
                "idOrg", idOrg
                );
            return dt;
        }

        /// <summary>
        /// Возвращает объем нереализованного бензина выданного ЗЛП по заданном субъякту хоз.
        /// </summary>
        /// <param name="idOrg"></param>
        /// <returns>DataTable CARDCODE - код ЗЛП, N4 - дата М.</returns>
        public DataTable GetExciseRegLimitVolume(long idOrg)
        {
            // Same latest-row selection as GetExciseRegLimitSum, but over FJ1405301_MAIN and
            // returning only CARDCODE and N4.
            DataTable dt = new DataTable();
            DB.FillTableNC(dt, String.Format(
                @"
                    select {0} F.CARDCODE, F.N4 
                    from CARD C 
                    INNER JOIN FJ1405301_MAIN F ON C.CODE = F.cardcode 
                    INNER JOIN GOVQRY GQ on C.CODE=GQ.cardcode 
                    WHERE C.IDORG=:idOrg 
                    and C.INTRASH = 0 
                    AND F.n4 = (select MAX(F1.N4) from CARD C1 INNER JOIN FJ1405301_MAIN F1 ON C1.CODE = F1.cardcode WHERE C1.IDORG=:idOrg and C1.INTRASH = 0) 
                    AND GQ.RCVDATE = (select max(GQ1.RCVDATE) from GOVQRY GQ1 
                        INNER JOIN FJ1405301_MAIN F1 ON GQ1.CARDCODE = F1.cardcode WHERE GQ1.IDORG=:idOrg and coalesce (GQ1.INTRASH, 0) = 0) {1}{2}",
                        (DB.DbKind == RDBMS.FB ? " FIRST 1 " : string.Empty),
                        (DB.DbKind == RDBMS.Oracle ? " AND ROWNUM < 2 " : string.Empty),
                        (DB.DbKind == RDBMS.PG ? " LIMIT 1 " : string.Empty)),
                    "idOrg", idOrg
                );
            return dt;
        }
        #endregion

        /// <summary>
        /// Returns the TAB1_A2 and TAB1_A3 rows of FJ1402701_TAB1 for one card; a card with no such
        /// rows gives an empty table.
        /// </summary>
        public DataTable GetExciseRegLimitVolumeDetail(long cardcode)
        {
            DataTable dt = new DataTable();
            DB.FillTableNC(dt,
                @"
                    select TAB1_A2, TAB1_A3
                    from FJ1402701_TAB1 
                    where cardcode = :cardcode",
                    "cardcode", cardcode
                );
            return dt;
        }

        /// <summary>
        /// Получает ярлык заданного документа
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public int GetDocTag(long code)
        {
            // Returns -1 both when no card has this code and when its TAG is NULL, so callers
            // cannot tell those two cases apart.
            var tag = ZvData.DB.ExecuteScalarNC("SELECT TAG FROM CARD WHERE CODE = :CODE", "CODE", code);
            if (tag != null && tag != DBNull.Value)
                return Convert.ToInt32(tag);
            return -1;
        }
        /// <summary>
        /// Sets or clears the tag of several cards in one transaction and writes one TAGHISTORY row
        /// per card. A null tagCode stores NULL and logs the fixed removal text, and a null card
        /// list does nothing. On any error the exception is logged, the transaction is rolled back
        /// and the exception is rethrown, so either all updates and history rows are saved or none
        /// are.
        /// </summary>
        public void SetDocHBTag(int? tagCode, System.Collections.Generic.IEnumerable<long> cardCodes, string userLogin)
        {
            if (cardCodes == null)
                return;

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                // The tag text is resolved before the transaction begins, so the repository lookup
                // is not part of it.
                string tagText = tagCode != null
                            ? ObjHelper.GetReps.LoadHBTagValueAndDescription(tagCode.Value)
                            : "Ярлик видалено";

                DbTransaction tran = ZvData.DB.BeginTrans(conn);
                using (DbCommand cmd = DB.GetCommand(tran))
                {
                    try
                    {
                        // pCode is created once and reused by both statements; only its value
                        // changes per card.
                        var pTag = DB.AddParam(cmd, "TAG", DbType.Int64);

                        if (tagCode != null)
                            pTag.Value = tagCode.Value;
                        else
                            pTag.Value = DBNull.Value;

                        var pCode = DB.AddParam(cmd, "CODE", DbType.Int64);
                        cmd.CommandText = "update CARD set TAG = :TAG WHERE CODE = :CODE";

                        foreach (var cardCode in cardCodes)
                        {
                            pCode.Value = cardCode;
                            cmd.ExecuteNonQuery();
                        }

                        // The history insert reuses the command: TAG is removed because the insert
                        // has no :TAG placeholder, and the new parameters are added. The history
                        // text joins tag text, login and the current time as
                        // 'text/login/dd.MM.yyyy HH:mm'. cardCodes is enumerated a second time
                        // here.
                        cmd.CommandText = "INSERT INTO TAGHISTORY (CARDCODE, TAGTEXT, USERLOGIN, DATEADDED) VALUES (:CODE, :TAGTEXT, :USERLOGIN, :DATEADDED)";
                        cmd.Parameters.Remove(pTag);
                        DB.AddParamValue(cmd, "TAGTEXT", String.Format("{0}/{1}/{2}", tagText, userLogin, DateTime.Now.ToString("dd.MM.yyyy HH:mm")));
                        DB.AddParamValue(cmd, "USERLOGIN", userLogin);
                        DB.AddParamValue(cmd, "DATEADDED", DateTime.Now);

                        foreach (var cardCode in cardCodes)
                        {
                            pCode.Value = cardCode;
                            cmd.ExecuteNonQuery();
                        }

                        ZvData.DB.CommitTrans(tran);

                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                        ZvData.DB.RollbackTrans(tran);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Runs GetGalsaRix3, logs its duration in milliseconds and serializes the result table
        /// into bytes with the custom DataTable formatter. The byte array is null when GetGalsaRix3
        /// returned no table, which happens on the totals path and on the Oracle empty-selection
        /// path for primary documents.
        /// </summary>
        public (byte[] dataTableBytes, DFDocSeekRstParams seekParams) GetGalsaRixSerialized(DFDocSeekRstParams rstParams)
        {
            var sw = Stopwatch.StartNew();
            var dt = GetGalsaRix3(rstParams);
            sw.Stop();
            Logger.LogTrace("----- --- . GetGalsaRix3 Main ", $"{sw.ElapsedMilliseconds} ms.");

            byte[] rrr = null;
            if (dt.dataTable != null)
                rrr = Serializer2.DataTableCustomFormatter.Serialize(dt.dataTable, true);

            return (rrr, dt.seekParams);
        }
    }
}
