/*
 * Reads and writes the PostgreSQL tables behind RTF documents and their templates: parts, group
 * trees, user and system templates, links between cards and between templates, operations,
 * appointments, notes and the document register. Apart from the six adapter builders, the private
 * SQL helper and the methods that return at once, each method opens its own connection through
 * DBConnect.NewConnect, runs its commands and disposes everything before returning; the class
 * keeps no state besides two static strings. Multi-row saves run in one transaction that is rolled
 * back on error, and the dataset saves rely on the adapter builders and on
 * DBConnect.UpdatePrepare. GetGalsaRix2 is the register query: it assembles filter SQL from
 * RTFGalsaRixParams, may read RDCARD and, for the Document part, two journal tables whose
 * wait-state conditions come from AddCustomQueryForNNDocStan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZvitServerData;
using System.Data;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using Npgsql;
using ZvData;

namespace ZvitServerDataPg.RTFDoc
{
    /// <summary>
    /// Holds no instance fields, so one instance can serve several callers at once; each query
    /// method creates and disposes its own connection and commands instead of sharing them.
    /// </summary>
    public class RTFsDataMgr : IRTFsDataMgr
    {
        /// <summary>
        /// Text form of 20000, stored as a string so it can be spliced straight into SQL text
        /// without a parameter.
        /// </summary>
        private static string RTF_DOC_RANGE_BEGIN_SYS_STR = 20000.ToString();
        /// <summary>
        /// Text form of 30000. GetTemplatesWithAccessCheck splices it into SQL and adds it to
        /// RDUSERTMPL.SDOCTYPE when matching ACCESSTOFORMS.IDGROUP, so a template with SDOCTYPE 5
        /// is compared against group 30005.
        /// </summary>
        private static string RTF_DOC_RANGE_BEGIN_USR_STR = 30000.ToString();

        #region IRTFsDataMgr Members

        /// <summary>
        /// The select exists to give NpgsqlCommandBuilder the RDOPERS column set and key; the
        /// builder derives the INSERT, UPDATE and DELETE commands from it, and the true argument
        /// names each generated parameter after its column. The select is bound to the caller's
        /// connection and transaction, which is what UpdateRTFOpers needs when it saves inside its
        /// transaction. The caller owns the adapter and its commands and must dispose them.
        /// </summary>
        public NpgsqlDataAdapter GetOpersDBAdapter(NpgsqlConnection connect, NpgsqlTransaction trans)
        {
            NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
            NpgsqlCommand selcom = new NpgsqlCommand(
                "SELECT FIRST 1 * FROM RDOPERS", connect, trans);
            adapter.SelectCommand = selcom;
            NpgsqlCommandBuilder cb = new NpgsqlCommandBuilder(adapter);
            // The three commands are generated now rather than lazily during Update, so the
            // adapter's command properties are filled before it is returned and
            // DBConnect.DisposeAdapterCommands can reach them.
            adapter.InsertCommand = cb.GetInsertCommand(true);
            adapter.UpdateCommand = cb.GetUpdateCommand(true);
            adapter.DeleteCommand = cb.GetDeleteCommand(true);
            return adapter;
        }
        /// <summary>
        /// Same construction as GetOpersDBAdapter, applied to RDOPEVENTS; the caller disposes the
        /// adapter and its generated commands.
        /// </summary>
        public NpgsqlDataAdapter GetOpEventsDBAdapter(NpgsqlConnection connect, NpgsqlTransaction trans)
        {
            NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
            NpgsqlCommand selcom = new NpgsqlCommand(
                "SELECT FIRST 1 * FROM RDOPEVENTS", connect, trans);
            adapter.SelectCommand = selcom;
            NpgsqlCommandBuilder cb = new NpgsqlCommandBuilder(adapter);
            adapter.InsertCommand = cb.GetInsertCommand(true);
            adapter.UpdateCommand = cb.GetUpdateCommand(true);
            adapter.DeleteCommand = cb.GetDeleteCommand(true);
            return adapter;
        }
        /// <summary>
        /// Same construction for RDTMPLOPERS; UpdateRTFOpers uses it to save the dataset's
        /// RDTMPLOPERATIONS table after RDOPERS.
        /// </summary>
        public NpgsqlDataAdapter GetTmplOpersDBAdapter(NpgsqlConnection connect, NpgsqlTransaction trans)
        {
            NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
            NpgsqlCommand selcom = new NpgsqlCommand(
                "SELECT FIRST 1 * FROM RDTMPLOPERS", connect, trans);
            adapter.SelectCommand = selcom;
            NpgsqlCommandBuilder cb = new NpgsqlCommandBuilder(adapter);
            adapter.InsertCommand = cb.GetInsertCommand(true);
            adapter.UpdateCommand = cb.GetUpdateCommand(true);
            adapter.DeleteCommand = cb.GetDeleteCommand(true);
            return adapter;
        }
        /// <summary>
        /// Same construction for RDTMPLOPREFS; UpdateRTFOpers uses it last, for the
        /// RDTMPLOPDOCTYPESREF table.
        /// </summary>
        public NpgsqlDataAdapter GetTmplOpRefsDBAdapter(NpgsqlConnection connect, NpgsqlTransaction trans)
        {
            NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
            NpgsqlCommand selcom = new NpgsqlCommand(
                "SELECT FIRST 1 * FROM RDTMPLOPREFS", connect);
            adapter.SelectCommand = selcom;
            NpgsqlCommandBuilder cb = new NpgsqlCommandBuilder(adapter);
            adapter.InsertCommand = cb.GetInsertCommand(true);
            adapter.UpdateCommand = cb.GetUpdateCommand(true);
            adapter.DeleteCommand = cb.GetDeleteCommand(true);
            return adapter;
        }

        /// <summary>
        /// Same construction for RDAPPOINTMENT; UpdateRTFActivities sends the RDAppointment table
        /// through it before the notes.
        /// </summary>
        public NpgsqlDataAdapter GetAppointmentDBAdapter(NpgsqlConnection connect, NpgsqlTransaction trans)
        {
            NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
            NpgsqlCommand selcom = new NpgsqlCommand(
                "SELECT FIRST 1 * FROM RDAPPOINTMENT", connect, trans);
            adapter.SelectCommand = selcom;
            NpgsqlCommandBuilder cb = new NpgsqlCommandBuilder(adapter);
            adapter.InsertCommand = cb.GetInsertCommand(true);
            adapter.UpdateCommand = cb.GetUpdateCommand(true);
            adapter.DeleteCommand = cb.GetDeleteCommand(true);
            return adapter;
        }

        /// <summary>
        /// Same construction for RDNOTE; UpdateRTFActivities sends the RDNote table through it
        /// after the appointments.
        /// </summary>
        public NpgsqlDataAdapter GetNoteDBAdapter(NpgsqlConnection connect, NpgsqlTransaction trans)
        {
            NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
            NpgsqlCommand selcom = new NpgsqlCommand(
                "SELECT FIRST 1 * FROM RDNOTE", connect, trans);
            adapter.SelectCommand = selcom;
            NpgsqlCommandBuilder cb = new NpgsqlCommandBuilder(adapter);
            adapter.InsertCommand = cb.GetInsertCommand(true);
            adapter.UpdateCommand = cb.GetUpdateCommand(true);
            adapter.DeleteCommand = cb.GetDeleteCommand(true);
            return adapter;
        }

        /// <summary>
        /// Loads the code and name of every RDPART row, sorted by name, into a typed table.
        /// Commands here run without calling Open, so this method, like most below, relies on
        /// DBConnect.NewConnect returning a connection that is already open.
        /// </summary>
        public RTFDocDS.RDPARTDataTable GetParts()
        {
            RTFDocDS.RDPARTDataTable parts_dt = new RTFDocDS.RDPARTDataTable();
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = " select code, name from rdpart order by name";
                    using (NpgsqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                    {
                        parts_dt.Load(reader);
                    }
                }
            return parts_dt;
        }

        /// <summary>
        /// Lists system groups from RDSYSGRP with ISUSER 0 together with the firm's groups from
        /// RDUSERGRP with ISUSER 1. The ORGCODE condition belongs only to the second select of the
        /// UNION ALL, so every system group is returned whatever currentFirm is.
        /// </summary>
        public RTFDocDS.RDGROUPDataTable GetGroups(int currentFirm)
        {
            RTFDocDS.RDGROUPDataTable group_dt = new RTFDocDS.RDGROUPDataTable();
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @"select CODE, PARTCODE, NAME, PARENTCODE, 0 as ISUSER from RDSYSGRP
                                    union all
                                    select CODE, PARTCODE, NAME, PARENTCODE, 1 as ISUSER from RDUSERGRP
                                    where ORGCODE = :IDORG ";
                    cmd.Parameters.AddWithValue("IDORG", currentFirm);
                    using (NpgsqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                    {
                        group_dt.Load(reader);
                    }
                }


            return group_dt;

        }

        /// <summary>
        /// Walks the group tree in VW_RDGRP from the top: the anchor takes root groups (NULL
        /// parentcode) of this firm or of no firm, the recursive part adds their children under the
        /// same org rule, and only then are rows with PARTCODE equal to part kept. A group is
        /// reached only when every ancestor up to a root passes the org rule, and a child is
        /// returned even when its parent belongs to another part.
        /// </summary>
        public RTFDocDS.RDGROUPDataTable GetGroups(int currentFirm, int part, bool addAll)
        {
            RTFDocDS.RDGROUPDataTable group_dt = new RTFDocDS.RDGROUPDataTable();
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @"with recursive r as
                    ( select V1.CODE, V1.PARTCODE, V1.NAME, V1.PARENTCODE, V1.ORGCODE, V1.ISUSER
                      from VW_RDGRP V1
                      where V1.parentcode is null and ( V1.orgcode = :org or V1.orgcode is NULL )
                      union all
                      select V2.CODE, V2.PARTCODE, V2.NAME, V2.PARENTCODE, V2.ORGCODE, V2.ISUSER
                      from VW_RDGRP V2
                      join r on r.code = V2.parentcode
                      where V2.orgcode = :org or V2.orgcode is NULL )
                    select *
                    from r
                    where partcode = :part";
                    cmd.Parameters.AddWithValue("org", currentFirm);
                    cmd.Parameters.AddWithValue("part", part);
                    using (NpgsqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                    {
                        group_dt.Load(reader);
                    }
                }


            return group_dt;

        }

        /// <summary>
        /// Returns user templates visible to the firm, its own rows (ORGCODE = currentFirm) and
        /// shared rows (ORGCODE = -1), limited to rows with no OWNEREDRPOU and IDGRP above 0.
        /// RTFDocPart.All skips the PARTCODE condition; any other value adds it with the enum's
        /// integer.
        /// </summary>
        public RTFDocDS.RDTEMPLATEDataTable GetTemplates(int currentFirm, RTFDocPart codePart)
        {
            RTFDocDS.RDTEMPLATEDataTable templates = new RTFDocDS.RDTEMPLATEDataTable();
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(@"select RDUSERTMPL.CODE, CHARCODE, NAME, 1 as ISUSER, PARTCODE,                               
                              CRTUSER,
                              CRTDATE,
                              MODUSER,
                              MODDATE,
                              COMMENT,
                              STATE,
                              SDOCTYPE,
                              PCTTYPE,
                              OPTYPE,
                              IDGRP,
                              GUID,
                              OWNEREDRPOU
                             from RDUSERTMPL
                             where (ORGCODE = :ORG or ORGCODE = -1) AND OWNEREDRPOU IS NULL AND IDGRP > 0");
                    // PART is bound only together with its clause, so the text and the parameter
                    // list always agree.
                    if (codePart != RTFDocPart.All )
                    {
                        sb.Append(" and PARTCODE = :PART");
                        cmd.Parameters.AddWithValue("PART", (int)codePart);
                    }
                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.AddWithValue("org", currentFirm);
                    using (NpgsqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                    {
                        templates.Load(reader);
                    }

                }

            return templates;
        }

        /// <summary>
        /// Builds one query over RDUSERTMPL in three layers: a base select chosen by idgrp, an
        /// access filter chosen by the firm setting and the user's admin status, and an optional
        /// PARTCODE condition. Every appended fragment starts with AND, so the order of appending
        /// does not change the meaning, but each parameter is added only when its fragment is.
        /// </summary>
        public RTFDocDS.RDTEMPLATEDataTable GetTemplatesWithAccessCheck(int currentFirm, RTFDocPart codePart, int userId, int idgrp, SDoc sDocType, string edrpou)
        {
            RTFDocDS.RDTEMPLATEDataTable templates = new RTFDocDS.RDTEMPLATEDataTable();
            // idgrp 102 selects the query that shows only templates owned by edrpou with GB_ACCESS
            // 1 or 2. The same number is written into the IDGRP column of owned rows in the other
            // query, so such rows come back with IDGRP 102 whatever group they are stored in.
            bool fromSysScreen = idgrp == 102;
            // The SDOCTYPE condition text is chosen here but its parameter is bound only after the
            // command text is set; both depend on sDocType not being SDoc.Undefined.
            string argBySDocType1 = (sDocType != SDoc.Undefined) ? " AND SDOCTYPE = :S_DOC_TYPE " : string.Empty;
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                bool oldAccessTableUsed = true;
                bool isAdmin = false;
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    // The firm table's oldusers value decides which access tables apply: a
                    // positive number selects rel_user_role_org and rdaccess, while NULL, zero, a
                    // negative number or no row keeps ACCESSTOFORMS. ExecuteScalar returns the
                    // first row's value, so only the first firm row counts.
                    cmd.CommandText = "select oldusers from firm";
                    object val = cmd.ExecuteScalar();
                    if ((val != null) && (val != DBNull.Value) && (Convert.ToInt32(val) > 0))
                    {
                        oldAccessTableUsed = false;
                    }
                    // User id 0 counts as an administrator without a lookup, and administrators
                    // skip the access filter altogether.
                    if (userId == 0)
                    {
                        isAdmin = true;
                    }
                    else
                    {
                        // Any other user is an administrator when IUSER.CD is -1 for RCD = userId.
                        // With no matching row ExecuteScalar gives null, which passes the DBNull
                        // test, and Convert.ToInt32(null) returns 0, so an unknown user is treated
                        // as a non-administrator.
                        cmd.CommandText = "SELECT CD FROM IUSER WHERE RCD = :R_CD";
                        cmd.Parameters.AddWithValue("R_CD", userId);
                        val = cmd.ExecuteScalar();
                        if (val != DBNull.Value)
                        {
                            isAdmin = Convert.ToInt32(val) == -1;
                        }
                    }
                }
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    StringBuilder sb = new StringBuilder();
                    string argByIdGrp = string.Empty;
                    if (!fromSysScreen)
                    {
                        // With idgrp above 0 templates are limited to that group and the groups
                        // under it in RDTMPLGRP. The anchor takes the direct children of idgrp in
                        // the firm or in no firm; each recursive step adds their children under
                        // the same org rule and also skips groups whose EDRPOU equals edrpou, a
                        // NULL EDRPOU counting as '0'. The EDRPOU test sits only in the recursive
                        // step, so direct children are kept whatever their EDRPOU, and the group
                        // itself is kept through IDGRP = :IDGRP2.
                        string argByUsrGrp = (idgrp > 0) ? 
                            @" AND (IDGRP IN (WITH RECURSIVE WT AS
                                (   SELECT GRP.CODE, 1 LVL
                                    FROM RDTMPLGRP GRP
                                    WHERE GRP.PARENT = :IDGRP1 AND (GRP.IDORG IS NULL OR GRP.IDORG = :ORG20)

                                    UNION ALL

                                    SELECT GRP.CODE, P.LVL + 1
                                    FROM RDTMPLGRP GRP
                                    INNER JOIN WT AS P ON P.CODE = GRP.PARENT
                                    WHERE GRP.PARENT IS NOT NULL AND COALESCE(GRP.EDRPOU, '0') <> :EDRPOU20
                                        AND (GRP.IDORG IS NULL OR GRP.IDORG = :ORG21)
                                )
                                SELECT CODE
                                FROM WT) OR IDGRP = :IDGRP2) " : string.Empty;

                        // The five group parameters belong to the fragment and are bound only when
                        // it was built, which happens exactly when idgrp is above 0.
                        if (!string.IsNullOrEmpty(argByUsrGrp))
                        {
                            cmd.Parameters.AddWithValue("IDGRP1", idgrp);
                            cmd.Parameters.AddWithValue("IDGRP2", idgrp);
                            cmd.Parameters.AddWithValue("ORG20", currentFirm);
                            cmd.Parameters.AddWithValue("ORG21", currentFirm);
                            cmd.Parameters.AddWithValue("EDRPOU20", edrpou);
                        }
                        // The fragments are concatenated before string.Format runs, so they become
                        // part of the format text: {0} receives 102, and any literal brace added
                        // to these SQL pieces would have to be doubled to avoid a FormatException.
                        // Rows pass when not archived (ARCH_VER NULL or 0), when IDGRP is positive
                        // or is 0 for an owned template, and when GB_ACCESS is NULL, 0, 1, or 2
                        // with OWNEREDRPOU equal to edrpou.
                        argByIdGrp = string.Format(
                            @"select RDUSERTMPL.CODE, CHARCODE, RDUSERTMPL.NAME, 1 as ISUSER, PARTCODE,                               
                              CRTUSER,
                              CRTDATE,
                              MODUSER,
                              MODDATE,
                              COMMENT,
                              STATE,
                              SDOCTYPE,
                              PCTTYPE,
                              OPTYPE,
                              CASE
                                WHEN OWNEREDRPOU = :EDRPOU1 THEN {0}
                                ELSE IDGRP
                              END as IDGRP,
                              GUID,
                              OWNEREDRPOU
                             from RDUSERTMPL
                             where COALESCE(ARCH_VER, 0) = 0 AND (IDGRP > 0 OR (IDGRP = 0 AND OWNEREDRPOU IS NOT NULL)) 
                            AND  (COALESCE(GB_ACCESS, 0) = 0 OR GB_ACCESS = 1 OR (GB_ACCESS = 2 AND OWNEREDRPOU = :EDRPOU2) ) AND 
                            ( ORGCODE in (-1, :ORG1) and (ORGCODE = :ORG2 OR (ORGCODE = -1 AND OWNEREDRPOU IS NOT NULL) 
                            OR (ORGCODE=-1 AND not exists(select 1 from RDUSERTMPL b where ORGCODE = :ORG3 and RDUSERTMPL.CHARCODE=b.CHARCODE)))   ) " + argByUsrGrp + argBySDocType1, 102);
                        // The org rule keeps rows with ORGCODE -1 or currentFirm and among them
                        // takes the firm's own rows, shared rows that have an owner, and shared
                        // rows without an owner only when the firm has no row with the same
                        // CHARCODE, so a firm copy hides the shared template of that CHARCODE.
                        // Each occurrence of the firm and of edrpou has its own parameter name,
                        // all bound to the same value.
                        cmd.Parameters.AddWithValue("ORG1", currentFirm);
                        cmd.Parameters.AddWithValue("ORG2", currentFirm);
                        cmd.Parameters.AddWithValue("ORG3", currentFirm);
                        cmd.Parameters.AddWithValue("EDRPOU1", edrpou);
                        cmd.Parameters.AddWithValue("EDRPOU2", edrpou);
                    }
                    else
                    {
                        // The system-screen query ignores the group tree and the org rule: it
                        // keeps non-archived templates with GB_ACCESS 1 or 2 whose OWNEREDRPOU
                        // equals edrpou and returns IDGRP as stored. string.Format gets no
                        // arguments here, so the text must contain no braces at all.
                        argByIdGrp = string.Format(@"select RDUSERTMPL.CODE, CHARCODE, RDUSERTMPL.NAME, 1 as ISUSER, PARTCODE,                               
                              CRTUSER,
                              CRTDATE,
                              MODUSER,
                              MODDATE,
                              COMMENT,
                              STATE,
                              SDOCTYPE,
                              PCTTYPE,
                              OPTYPE,
                              IDGRP,
                              GUID,
                              OWNEREDRPOU
                             from RDUSERTMPL
                             where COALESCE(ARCH_VER, 0) = 0 
                             AND ( GB_ACCESS = 1 OR GB_ACCESS = 2) AND OWNEREDRPOU = :EDRPOU" + argBySDocType1);
                        cmd.Parameters.AddWithValue("EDRPOU", edrpou);
                    }

                    sb.Append(argByIdGrp);
                    // Administrators receive the base query unchanged, without any role-based
                    // condition.
                    if (!isAdmin)
                    {
                        if (oldAccessTableUsed)
                        {
                            #region with ACCESSTOFORMS
                            // ACCESSTOFORMS acts as a deny list: a template is hidden when, for
                            // this firm, a row whose IDGROUP equals SDOCTYPE plus 30000 names a
                            // role the user holds in RELATIONS_ROLEUSER. With SDOCTYPE 5 and such
                            // a row for group 30005, the template disappears for that user; a
                            // template with no such row stays visible.
                            sb.Append(
                                @" AND
                                not exists (
                                  select null 
                                  from ACCESSTOFORMS
                                  where ACCESSTOFORMS.IDORG = :ORG10
                                        and ACCESSTOFORMS.IDGROUP = ( RDUSERTMPL.SDOCTYPE + " + RTF_DOC_RANGE_BEGIN_USR_STR + @")
                                        and exists (
                                              SELECT null
                                              FROM RELATIONS_ROLEUSER
                                              where RELATIONS_ROLEUSER.IDUSER = :USERID
                                              and RELATIONS_ROLEUSER.IDROLE = ACCESSTOFORMS.IDROLE
                                            )
                                )");
                            cmd.Parameters.AddWithValue("ORG10", currentFirm);
                            cmd.Parameters.Add("USERID", NpgsqlTypes.NpgsqlDbType.Bigint).Value = userId;


                            #endregion
                        }
                        else
                        {
                            #region
                            // In the newer scheme the user must hold at least one role in this
                            // firm through rel_user_role_org that has no rdaccess row for the
                            // template's CHARCODE with issystmpl 0. A user with no role in the
                            // firm sees no templates, while a user with one blocked and one
                            // unblocked role still sees the template.
                            sb.Append(@" and exists( select null from rel_user_role_org rel_uro where
                            iduser = :ID_USER and rel_uro.idorg = :ORG10 and not exists( select null from rdaccess racc where racc.idrole = rel_uro.idrole
                            and RDUSERTMPL.CHARCODE = racc.charcode and racc.issystmpl = 0 ) )");
                            cmd.Parameters.AddWithValue("ORG10", currentFirm);
                            cmd.Parameters.AddWithValue("ID_USER", userId);
                            #endregion
                        }
                    }

                    // The part condition is appended last; RTFDocPart.All leaves the result
                    // unrestricted by part.
                    if (codePart != RTFDocPart.All)
                    {
                        sb.Append(" and PARTCODE = :PART");
                        cmd.Parameters.AddWithValue("PART", (int)codePart);
                    }
                    cmd.CommandText = sb.ToString();
                    // S_DOC_TYPE is bound under the same test that chose its fragment at the top
                    // of the method.
                    if (sDocType != SDoc.Undefined)
                    {
                        cmd.Parameters.AddWithValue("S_DOC_TYPE", (int)sDocType);
                    }
                    using (NpgsqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                    {
                        templates.Load(reader);
                    }

                }

            }
            return templates;
        }


        /// <summary>
        /// Renames one group. isUser picks RDUSERGRP, where the row must also belong to
        /// currentFirm, or RDSYSGRP, where currentFirm plays no part. The table name comes from a
        /// fixed pair of literals and the new name travels as a parameter. A row that does not
        /// match CODE and PARTCODE is simply not updated, with no error.
        /// </summary>
        public void UpdateGroupName(string groupName, int codeGroup, int codePart, int currentFirm, bool isUser)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = String.Format(@" update {0} set name = :groupName
                                     where CODE = :codeGroup 
                                     and PARTCODE = :codePart 
                                     {1} ", (isUser) ? "RDUSERGRP" : "RDSYSGRP",
                                     (isUser) ? "and ORGCODE = :currentFirm" : String.Empty
                                    );

                    // добавим параметры
                    cmd.Parameters.AddWithValue("groupName", groupName);
                    cmd.Parameters.AddWithValue("codeGroup", codeGroup);
                    cmd.Parameters.AddWithValue("codePart", codePart);
                    if (isUser)
                    {
                        cmd.Parameters.AddWithValue("currentFirm", currentFirm);
                    }
                    cmd.ExecuteNonQuery();
                }
        }

        /// <summary>
        /// Returns every DOCRESLINKS row whose SRCCODE is cardCode. CODE is part of this select,
        /// unlike the insert in UpdateRTFLinks, so the rows come back with their stored keys.
        /// </summary>
        public RTFTmplDS.RDCARDLINKSDataTable GetRTFCardLinks(long cardCode)
        {
            RTFTmplDS.RDCARDLINKSDataTable cardLinkDT = new RTFTmplDS.RDCARDLINKSDataTable();
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @" select
                        CODE,
                        SRCCODE,
                        RNAME,
                        RTYPE,
                        USERID,
                        CRTDATE,
                        RDESC,
                        RDATA,
                        DSTCODE                        
                      from DOCRESLINKS where SRCCODE = :SRCCODE ";

                    cmd.Parameters.AddWithValue("SRCCODE", cardCode);

                    using (NpgsqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                    {
                        cardLinkDT.Load(reader);
                        // DataTable.Load normally leaves the reader closed; this check covers the
                        // case where it does not, and the using block disposes it either way.
                        if (!reader.IsClosed)
                        {
                            reader.Close();
                        }
                    }
                }
            return cardLinkDT;
        }

        /// <summary>
        /// Replaces the stored links of each source card in the table within one transaction: first
        /// every DOCRESLINKS row for each distinct non-NULL SRCCODE is deleted, then every row of
        /// the table is inserted. A card with three rows is cleared once and gets three inserts; a
        /// card absent from the table keeps its old links, because its code never appears.
        /// Exceptions roll back and are rethrown.
        /// </summary>
        public void UpdateRTFLinks(RTFTmplDS.RDCARDLINKSDataTable table)
        {
            using (NpgsqlConnection pgsqlConnection = DBConnect.NewConnect())
            {
                NpgsqlTransaction pgsqlTransaction = null;
                try
                {
                    // Opens the connection when it is not already open, before a transaction is
                    // started on it.
                    if (pgsqlConnection.State != ConnectionState.Open)
                    {
                        pgsqlConnection.Open();
                    }
                    pgsqlTransaction = pgsqlConnection.BeginTransaction();

                    using (NpgsqlCommand cmdInsert = pgsqlConnection.CreateCommand())
                    {
                        using (NpgsqlCommand cmdDelete = pgsqlConnection.CreateCommand())
                        {
                            cmdInsert.Transaction = pgsqlTransaction;
                            cmdDelete.Transaction = pgsqlTransaction;

                            #region Формирование шаблона DELETE
                            cmdDelete.CommandText = @" DELETE FROM DOCRESLINKS WHERE SRCCODE = :SRCCODE";
                            cmdDelete.Parameters.Add("SRCCODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                            #endregion


                            #region Формирование шаблона INSERT
                            cmdInsert.CommandText = @" INSERT INTO DOCRESLINKS( SRCCODE,
                                        RNAME, RTYPE, USERID, CRTDATE, RDESC,
                                        RDATA, DSTCODE ) VALUES ( :SRCCODE,
                                        :RNAME, :RTYPE, :USERID, :CRTDATE, :RDESC,
                                        :RDATA, :DSTCODE ) ";

                            cmdInsert.Parameters.Add("SRCCODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                            cmdInsert.Parameters.Add("RNAME", NpgsqlTypes.NpgsqlDbType.Varchar);
                            cmdInsert.Parameters.Add("RTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                            cmdInsert.Parameters.Add("USERID", NpgsqlTypes.NpgsqlDbType.Integer);
                            cmdInsert.Parameters.Add("CRTDATE", NpgsqlTypes.NpgsqlDbType.Date);
                            cmdInsert.Parameters.Add("RDESC", NpgsqlTypes.NpgsqlDbType.Bytea);
                            cmdInsert.Parameters.Add("RDATA", NpgsqlTypes.NpgsqlDbType.Bytea);
                            cmdInsert.Parameters.Add("DSTCODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                            #endregion

                            // Remembers which SRCCODE values were already cleared so a card with
                            // several rows is deleted once, and all deletes finish before any
                            // insert runs.
                            List<long> deletedCardcode = new List<long>();
                            foreach (RTFTmplDS.RDCARDLINKSRow deleterow in table)
                            {
                                if (!deleterow.IsSRCCODENull())
                                {
                                    long srcCardCode = deleterow.SRCCODE;
                                    if (!deletedCardcode.Contains(srcCardCode))
                                    {
                                        cmdDelete.Parameters["SRCCODE"].Value = srcCardCode;
                                        cmdDelete.ExecuteNonQuery();
                                        deletedCardcode.Add(srcCardCode);
                                    }
                                }
                            }
                            #region Зополнение параметров и обновление записей в табл. документа
                            // Each column whose name matches an insert parameter supplies it; CODE
                            // has no parameter, so it is not written. Rows are read in their
                            // current version, so the table must not hold rows in the Deleted
                            // state, whose values DataRow refuses to return; the same holds for
                            // the IsSRCCODENull test above.
                            foreach (RTFTmplDS.RDCARDLINKSRow sdcr in table)
                            {
                                foreach (DataColumn c in table.Columns)
                                {
                                    if (cmdInsert.Parameters.Contains(c.ColumnName))
                                    {
                                        cmdInsert.Parameters[c.ColumnName].Value = sdcr[c];
                                    }
                                }
                                cmdInsert.ExecuteNonQuery();
                            }
                            #endregion
                        }
                    }
                    pgsqlTransaction.Commit();
                }
                catch
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Rollback();
                    }
                    throw;
                }
                finally
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// Saves template rows in one transaction. A row with a negative CODE is new and goes to
        /// INSERT; any other row updates by CODE. ISUSER picks RDUSERTMPL or RDSYSTMPL for each
        /// row. Exceptions roll back and are rethrown, so either every row is saved or none is.
        /// </summary>
        public void UpdateRTFTemplate(RTFTmplDS.RDTEMPLATEDataTable table)
        {
            using (NpgsqlConnection pgsqlConnection = DBConnect.NewConnect())
            {
                NpgsqlTransaction pgsqlTransaction = null;
                try
                {
                    pgsqlTransaction = pgsqlConnection.BeginTransaction();
                    using (NpgsqlCommand cmdUpdate = pgsqlConnection.CreateCommand())
                    {
                        using (NpgsqlCommand cmdInsert = pgsqlConnection.CreateCommand())
                        {
                            using (NpgsqlCommand cmdSystUpdate = pgsqlConnection.CreateCommand())
                            {
                                using (NpgsqlCommand cmdSystInsert = pgsqlConnection.CreateCommand())
                                {
                                    cmdUpdate.Transaction = pgsqlTransaction;
                                    cmdInsert.Transaction = pgsqlTransaction;
                                    cmdSystUpdate.Transaction = pgsqlTransaction;
                                    cmdSystInsert.Transaction = pgsqlTransaction;

                                    // The user update rewrites every listed column from the row,
                                    // ORGCODE included, so a column that is DBNull in the row is
                                    // written back as NULL.
                                    cmdUpdate.CommandText = @" UPDATE RDUSERTMPL SET  
                                            PARTCODE = :PARTCODE,
                                            GRPCODE = :GRPCODE,
                                            CHARCODE = :CHARCODE,
                                            NAME = :NAME,
                                            RTFDOC=:RTFDOC,
                                            ORGCODE=:ORGCODE,
                                            CRTUSER=:CRTUSER,
                                            CRTDATE=:CRTDATE,
                                            MODUSER=:MODUSER,
                                            MODDATE=:MODDATE,
                                            COMMENT=:COMMENT,
                                            STATE=:STATE,
                                            SDOCTYPE=:SDOCTYPE,
                                            PCTTYPE=:PCTTYPE,
                                            OPTYPE=:OPTYPE,
                                            IDGRP=:IDGRP
                                            where CODE=:CODE ";

                                    #region добавление параметров { cmdUpdate }
                                    cmdUpdate.Parameters.Add("PARTCODE", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdUpdate.Parameters.Add("GRPCODE", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdUpdate.Parameters.Add("CHARCODE", NpgsqlTypes.NpgsqlDbType.Varchar);
                                    cmdUpdate.Parameters.Add("NAME", NpgsqlTypes.NpgsqlDbType.Varchar);
                                    cmdUpdate.Parameters.Add("RTFDOC", NpgsqlTypes.NpgsqlDbType.Bytea);
                                    cmdUpdate.Parameters.Add("ORGCODE", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdUpdate.Parameters.Add("CRTUSER", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdUpdate.Parameters.Add("CRTDATE", NpgsqlTypes.NpgsqlDbType.Timestamp);
                                    cmdUpdate.Parameters.Add("MODUSER", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdUpdate.Parameters.Add("MODDATE", NpgsqlTypes.NpgsqlDbType.Timestamp);
                                    cmdUpdate.Parameters.Add("COMMENT", NpgsqlTypes.NpgsqlDbType.Varchar);
                                    cmdUpdate.Parameters.Add("STATE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdUpdate.Parameters.Add("SDOCTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdUpdate.Parameters.Add("PCTTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdUpdate.Parameters.Add("OPTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdUpdate.Parameters.Add("IDGRP", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdUpdate.Parameters.Add("CODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                                    #endregion

                                    // CODE is left out of both inserts, so the negative
                                    // placeholder never reaches the table, and the DataTable row
                                    // keeps its negative CODE after the save.
                                    cmdInsert.CommandText = @" INSERT INTO RDUSERTMPL(ORGCODE,
                                            PARTCODE, GRPCODE, CHARCODE, NAME, 
                                            CRTUSER, CRTDATE, MODUSER, MODDATE,
                                            COMMENT, STATE, SDOCTYPE, PCTTYPE, 
                                            OPTYPE, IDGRP, RTFDOC) 
                                            VALUES ( :ORGCODE, :PARTCODE, :GRPCODE, 
                                            :CHARCODE, :NAME, :CRTUSER, :CRTDATE, 
                                            :MODUSER, :MODDATE, :COMMENT, :STATE, 
                                            :SDOCTYPE, :PCTTYPE, :OPTYPE, :IDGRP, :RTFDOC) ";

                                    #region добавление параметров { cmdInsert }
                                    cmdInsert.Parameters.Add("PARTCODE", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdInsert.Parameters.Add("ORGCODE", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdInsert.Parameters.Add("GRPCODE", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdInsert.Parameters.Add("CHARCODE", NpgsqlTypes.NpgsqlDbType.Varchar);
                                    cmdInsert.Parameters.Add("NAME", NpgsqlTypes.NpgsqlDbType.Varchar);
                                    cmdInsert.Parameters.Add("CRTUSER", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdInsert.Parameters.Add("CRTDATE", NpgsqlTypes.NpgsqlDbType.Timestamp);
                                    cmdInsert.Parameters.Add("MODUSER", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdInsert.Parameters.Add("MODDATE", NpgsqlTypes.NpgsqlDbType.Timestamp);
                                    cmdInsert.Parameters.Add("COMMENT", NpgsqlTypes.NpgsqlDbType.Varchar);
                                    cmdInsert.Parameters.Add("STATE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdInsert.Parameters.Add("SDOCTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdInsert.Parameters.Add("PCTTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdInsert.Parameters.Add("OPTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdInsert.Parameters.Add("IDGRP", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdInsert.Parameters.Add("RTFDOC", NpgsqlTypes.NpgsqlDbType.Bytea);
                                    #endregion

                                    // The system update carries the same columns as the user one
                                    // except ORGCODE, so a system template's firm column is never
                                    // touched here.
                                    cmdSystUpdate.CommandText = @" UPDATE RDSYSTMPL SET  
                                            PARTCODE = :PARTCODE,
                                            GRPCODE = :GRPCODE,
                                            CHARCODE = :CHARCODE,
                                            NAME = :NAME,
                                            RTFDOC=:RTFDOC,
                                            CRTUSER=:CRTUSER,
                                            CRTDATE=:CRTDATE,
                                            MODUSER=:MODUSER,
                                            MODDATE=:MODDATE,
                                            COMMENT=:COMMENT,
                                            STATE=:STATE,
                                            SDOCTYPE=:SDOCTYPE,
                                            PCTTYPE=:PCTTYPE,
                                            OPTYPE=:OPTYPE,
                                            IDGRP=:IDGRP                                        
                                            where CODE=:CODE ";

                                    #region добавление параметров { cmdSystUpdate }
                                    cmdSystUpdate.Parameters.Add("PARTCODE", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdSystUpdate.Parameters.Add("GRPCODE", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdSystUpdate.Parameters.Add("CHARCODE", NpgsqlTypes.NpgsqlDbType.Varchar);
                                    cmdSystUpdate.Parameters.Add("NAME", NpgsqlTypes.NpgsqlDbType.Varchar);
                                    cmdSystUpdate.Parameters.Add("RTFDOC", NpgsqlTypes.NpgsqlDbType.Bytea);
                                    cmdSystUpdate.Parameters.Add("CRTUSER", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdSystUpdate.Parameters.Add("CRTDATE", NpgsqlTypes.NpgsqlDbType.Timestamp);
                                    cmdSystUpdate.Parameters.Add("MODUSER", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdSystUpdate.Parameters.Add("MODDATE", NpgsqlTypes.NpgsqlDbType.Timestamp);
                                    cmdSystUpdate.Parameters.Add("COMMENT", NpgsqlTypes.NpgsqlDbType.Varchar);
                                    cmdSystUpdate.Parameters.Add("STATE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdSystUpdate.Parameters.Add("SDOCTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdSystUpdate.Parameters.Add("PCTTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdSystUpdate.Parameters.Add("OPTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdSystUpdate.Parameters.Add("IDGRP", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdSystUpdate.Parameters.Add("CODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                                    #endregion

                                    cmdSystInsert.CommandText = @" INSERT INTO RDSYSTMPL(
                                            PARTCODE, GRPCODE, CHARCODE, NAME,                                        
                                            CRTUSER, CRTDATE, MODUSER, MODDATE,
                                            COMMENT, STATE, SDOCTYPE, PCTTYPE, 
                                            OPTYPE, IDGRP, RTFDOC) 
                                            VALUES ( :PARTCODE, :GRPCODE, :CHARCODE, :NAME,
                                            :CRTUSER, :CRTDATE, :MODUSER, :MODDATE, :COMMENT,
                                            :STATE, :SDOCTYPE, :PCTTYPE, :OPTYPE, :IDGRP, :RTFDOC) ";

                                    #region добавление параметров { cmdSystInsert }
                                    cmdSystInsert.Parameters.Add("PARTCODE", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdSystInsert.Parameters.Add("GRPCODE", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdSystInsert.Parameters.Add("CHARCODE", NpgsqlTypes.NpgsqlDbType.Varchar);
                                    cmdSystInsert.Parameters.Add("NAME", NpgsqlTypes.NpgsqlDbType.Varchar);
                                    cmdSystInsert.Parameters.Add("CRTUSER", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdSystInsert.Parameters.Add("CRTDATE", NpgsqlTypes.NpgsqlDbType.Timestamp);
                                    cmdSystInsert.Parameters.Add("MODUSER", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdSystInsert.Parameters.Add("MODDATE", NpgsqlTypes.NpgsqlDbType.Timestamp);
                                    cmdSystInsert.Parameters.Add("COMMENT", NpgsqlTypes.NpgsqlDbType.Varchar);
                                    cmdSystInsert.Parameters.Add("STATE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdSystInsert.Parameters.Add("SDOCTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdSystInsert.Parameters.Add("PCTTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdSystInsert.Parameters.Add("OPTYPE", NpgsqlTypes.NpgsqlDbType.Smallint);
                                    cmdSystInsert.Parameters.Add("IDGRP", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdSystInsert.Parameters.Add("RTFDOC", NpgsqlTypes.NpgsqlDbType.Bytea);
                                    #endregion

                                    #region Зополнение параметров и обновление записей в табл. шаблонов
                                    // Parameters are filled by matching column names to parameter
                                    // names: a column with no parameter, such as ISUSER, is
                                    // ignored, and a parameter with no matching column keeps
                                    // whatever value it last held. Each command object is reused
                                    // for every row of its kind.
                                    foreach (RTFTmplDS.RDTEMPLATERow r in table)
                                    {
                                        // New rows are recognised only by a negative CODE; a CODE
                                        // of 0 counts as existing and is sent as an UPDATE with
                                        // WHERE CODE = 0.
                                        if (r.CODE < 0)
                                        {
                                            NpgsqlCommand _cmdInsert = (r.ISUSER) ? cmdInsert : cmdSystInsert;
                                            foreach (DataColumn c in table.Columns)
                                            {
                                                if (_cmdInsert.Parameters.Contains(c.ColumnName))
                                                {
                                                    _cmdInsert.Parameters[c.ColumnName].Value = r[c];
                                                }
                                            }
                                            _cmdInsert.ExecuteNonQuery();
                                        }
                                        else
                                        {
                                            NpgsqlCommand _cmdUpdate = (r.ISUSER) ? cmdUpdate : cmdSystUpdate;
                                            foreach (DataColumn c in table.Columns)
                                            {
                                                if (_cmdUpdate.Parameters.Contains(c.ColumnName))
                                                {
                                                    _cmdUpdate.Parameters[c.ColumnName].Value = r[c];
                                                }
                                            }
                                            _cmdUpdate.ExecuteNonQuery();
                                        }
                                    }
                                    #endregion

                                }
                            }
                        }
                    }
                    pgsqlTransaction.Commit();
                }
                catch
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Rollback();
                    }
                    throw;
                }
                finally
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces template-to-template links: deletes the existing links of each distinct source
        /// template from RDUSERTMPLLINKS or RDSYSTMPLLINKS according to the row's ISUSER, then
        /// inserts every row into the table of the same kind. An exception rolls the transaction
        /// back and is not passed on, so the method returns normally either way.
        /// </summary>
        public void UpdateRTFLinks(RTFTmplDS.RDTMPLLINKSDataTable table)
        {

            using (NpgsqlConnection pgsqlConnection = DBConnect.NewConnect())
            {
                NpgsqlTransaction pgsqlTransaction = null;

                try
                {
                    pgsqlTransaction = pgsqlConnection.BeginTransaction();

                    using (NpgsqlCommand cmdDeleteUser = pgsqlConnection.CreateCommand())
                    {
                        using (NpgsqlCommand cmdDeleteSys = pgsqlConnection.CreateCommand())
                        {
                            using (NpgsqlCommand cmdInsertUser = pgsqlConnection.CreateCommand())
                            {
                                using (NpgsqlCommand cmdInsertSys = pgsqlConnection.CreateCommand())
                                {
                                    cmdInsertUser.Transaction = pgsqlTransaction;
                                    cmdDeleteUser.Transaction = pgsqlTransaction;
                                    cmdInsertSys.Transaction = pgsqlTransaction;
                                    cmdDeleteSys.Transaction = pgsqlTransaction;

                                    #region Формирование шаблона DELETE {user}
                                    cmdDeleteUser.CommandText = @" DELETE FROM RDUSERTMPLLINKS WHERE SRCTMPLCODE = :SRCTMPLCODE ";
                                    cmdDeleteUser.Parameters.Add("SRCTMPLCODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                                    #endregion

                                    #region Формирование шаблона INSERT {user}
                                    cmdInsertUser.CommandText = @" INSERT INTO RDUSERTMPLLINKS(
                                        SRCTMPLCODE,
                                        USERID,
                                        CRTDATE,
                                        DSTTMPLCODE) 
                                            VALUES ( 
                                        :SRCTMPLCODE,
                                        :USERID,
                                        :CRTDATE,
                                        :DSTTMPLCODE) ";

                                    cmdInsertUser.Parameters.Add("SRCTMPLCODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                                    cmdInsertUser.Parameters.Add("USERID", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdInsertUser.Parameters.Add("CRTDATE", NpgsqlTypes.NpgsqlDbType.Date);
                                    cmdInsertUser.Parameters.Add("DSTTMPLCODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                                    #endregion

                                    #region Формирование шаблона DELETE {sys}
                                    cmdDeleteSys.CommandText = @" DELETE FROM RDSYSTMPLLINKS WHERE SRCTMPLCODE = :SRCTMPLCODE ";
                                    cmdDeleteSys.Parameters.Add("SRCTMPLCODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                                    #endregion

                                    #region Формирование шаблона INSERT {sys}
                                    cmdInsertSys.CommandText = @" INSERT INTO RDSYSTMPLLINKS(
                                        SRCTMPLCODE,
                                        USERID,
                                        CRTDATE,
                                        DSTTMPLCODE) 
                                            VALUES ( 
                                        :SRCTMPLCODE,
                                        :USERID,
                                        :CRTDATE,
                                        :DSTTMPLCODE) ";

                                    cmdInsertSys.Parameters.Add("SRCTMPLCODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                                    cmdInsertSys.Parameters.Add("USERID", NpgsqlTypes.NpgsqlDbType.Integer);
                                    cmdInsertSys.Parameters.Add("CRTDATE", NpgsqlTypes.NpgsqlDbType.Date);
                                    cmdInsertSys.Parameters.Add("DSTTMPLCODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                                    #endregion

                                    // All deletes run before any insert, so links inserted in this
                                    // call are never removed by a later delete of the same source.
                                    List<long> deletedTmplCode = new List<long>();

                                    #region Удаление 
                                    foreach (RTFTmplDS.RDTMPLLINKSRow deleterow in table)
                                    {
                                        if (!deleterow.IsSRCTMPLCODENull())
                                        {
                                            long srcCardCode = deleterow.SRCTMPLCODE;
                                            if (!deletedTmplCode.Contains(srcCardCode))
                                            {

                                                NpgsqlCommand cmdDelete = (deleterow.ISUSER) ? cmdDeleteUser : cmdDeleteSys;

                                                cmdDelete.Parameters["SRCTMPLCODE"].Value = srcCardCode;
                                                cmdDelete.ExecuteNonQuery();
                                                deletedTmplCode.Add(srcCardCode);
                                            }
                                        }
                                    }
                                    #endregion

                                    #region Зополнение параметров и обновление записей в табл. шаблонов
                                    // Columns map onto insert parameters by name, as in the
                                    // card-link version, and the link's own code is not inserted.
                                    foreach (RTFTmplDS.RDTMPLLINKSRow tr in table)
                                    {
                                        NpgsqlCommand cmdInsert = (tr.ISUSER) ? cmdInsertUser : cmdInsertSys;

                                        foreach (DataColumn c in table.Columns)
                                        {
                                            if (cmdInsert.Parameters.Contains(c.ColumnName))
                                            {
                                                cmdInsert.Parameters[c.ColumnName].Value = tr[c];
                                            }
                                        }
                                        cmdInsert.ExecuteNonQuery();
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                    pgsqlTransaction.Commit();
                }
                catch
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Rollback();
                    }
                }
                finally
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Removes every outgoing link of one template, from RDUSERTMPLLINKS when parentIsUser is
        /// true and from RDSYSTMPLLINKS otherwise. Both commands are prepared but only the chosen
        /// one runs; a failure is rolled back and not reported to the caller.
        /// </summary>
        public void DeleteFromRTFLinks(long parentTmplCode, bool parentIsUser)
        {
            using (NpgsqlConnection pgsqlConnection = DBConnect.NewConnect())
            {
                NpgsqlTransaction pgsqlTransaction = null;

                try
                {
                    pgsqlTransaction = pgsqlConnection.BeginTransaction();

                    using (NpgsqlCommand cmdDeleteUser = pgsqlConnection.CreateCommand())
                    {
                        using (NpgsqlCommand cmdDeleteSys = pgsqlConnection.CreateCommand())
                        {
                            cmdDeleteUser.Transaction = pgsqlTransaction;
                            cmdDeleteSys.Transaction = pgsqlTransaction;

                            #region Формирование шаблона DELETE {user}
                            cmdDeleteUser.CommandText = @" DELETE FROM RDUSERTMPLLINKS WHERE SRCTMPLCODE = :SRCTMPLCODE ";
                            cmdDeleteUser.Parameters.Add("SRCTMPLCODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                            #endregion

                            #region Формирование шаблона DELETE {sys}
                            cmdDeleteSys.CommandText = @" DELETE FROM RDSYSTMPLLINKS WHERE SRCTMPLCODE = :SRCTMPLCODE ";
                            cmdDeleteSys.Parameters.Add("SRCTMPLCODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                            #endregion


                            NpgsqlCommand cmdDelete = (parentIsUser) ? cmdDeleteUser : cmdDeleteSys;

                            cmdDelete.Parameters["SRCTMPLCODE"].Value = parentTmplCode;
                            cmdDelete.ExecuteNonQuery();
                        }
                    }
                    pgsqlTransaction.Commit();
                }
                catch
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Rollback();
                    }
                }
                finally
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Dispose();
                    }
                }
            }
        }


        
        /// <summary>
        /// Deletes a group's templates and group rows in one transaction and returns true only when
        /// it commits; any exception rolls back and yields false. Templates are deleted first
        /// because that delete finds the group codes by walking the group tree, which must still
        /// exist at that moment. When isUser is false the same two steps are then repeated for
        /// RDSYSTMPL and RDSYSGRP.
        /// </summary>
        public bool DeleteGroupAndAllChildGroupsTemplate(int codeGroup, int codePart, int currentFirm, bool isUser)
        {
            bool ret = false;
            using (NpgsqlConnection pgsqlConnection = DBConnect.NewConnect())
            {
                NpgsqlTransaction pgsqlTransaction = null;
                NpgsqlCommand cmd = null;
                try
                {
                    pgsqlTransaction = pgsqlConnection.BeginTransaction();
                    cmd = new NpgsqlCommand();
                    cmd.Connection = pgsqlConnection;
                    cmd.Transaction = pgsqlTransaction;
                    

                    // удаляем все шаблоны созданные в подгруппах и в группе
                    // параметры: code нашей группы, код организации
                    cmd.CommandText = @" 
                        DELETE FROM RDUSERTMPL 
                        where ORGCODE = :org and
                        GRPCODE in
                        (
                            with recursive r as
                            (
                            select V1.CODE, V1.PARTCODE, V1.NAME, V1.PARENTCODE, V1.ORGCODE, V1.ISUSER
                            from VW_RDGRP V1
                            where V1.code = :group and coalesce(V1.orgcode, :org) = :org
                            union all
                            select V2.CODE, V2.PARTCODE, V2.NAME, V2.PARENTCODE, V2.ORGCODE, V2.ISUSER
                            from VW_RDGRP V2
                            join r on r.code = V2.parentcode
                            where coalesce(V2.orgcode, :org) = :org
                            )
                            select code from r
                        )";

                    // The walk starts at the group itself and follows PARENTCODE downwards through
                    // VW_RDGRP, keeping groups whose orgcode is NULL or currentFirm:
                    // coalesce(orgcode, :org) = :org holds in exactly those two cases. Only
                    // templates with ORGCODE = currentFirm are removed, so shared templates in the
                    // subtree are kept.
                    cmd.Parameters.AddWithValue("group", codeGroup);
                    cmd.Parameters.AddWithValue("org", currentFirm);
                    cmd.ExecuteNonQuery();

                    // The group rows removed are the group itself, matched by CODE alone, and the
                    // rows whose PARENTCODE is this group within the same part and firm.
                    // Parameters are cleared first because the new text uses a different set of
                    // names.
                    cmd.CommandText = @" DELETE FROM RDUSERGRP 
                                     where CODE = :group or 
                                    (PARENTCODE = :group and PARTCODE = :part and ORGCODE = :org) ";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("group", codeGroup);
                    cmd.Parameters.AddWithValue("part", codePart);
                    cmd.Parameters.AddWithValue("org",  currentFirm);
                    cmd.ExecuteNonQuery();
                    if (!isUser) // если эта группа общая, то общие шаблоны тоже удаляем
                    {

                        // RDSYSGRP has no org column, so the system walk starts at codeGroup and
                        // takes every descendant without an org test, and each system template
                        // whose GRPCODE lies in that subtree is deleted.
                        cmd.CommandText = @" DELETE FROM RDSYSTMPL
                                        where
                                        GRPCODE in
                                        (
                                            with recursive r as
                                            (
                                                select V1.CODE, V1.PARTCODE, V1.NAME, V1.PARENTCODE
                                                from RDSYSGRP V1
                                                where V1.code = :group
                                                union all
                                                select V2.CODE, V2.PARTCODE, V2.NAME, V2.PARENTCODE
                                                from RDSYSGRP V2
                                                join r on r.code = V2.parentcode
                                            )
                                            select code from r
                                        )";

                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("group", codeGroup);
                        cmd.ExecuteNonQuery();
                        

                        // As with user groups, the system group itself and the rows with
                        // PARENTCODE equal to it in the same part are removed.
                        cmd.CommandText = @" DELETE FROM RDSYSGRP 
                                        where CODE = :group or 
                                        (PARENTCODE = :group and PARTCODE = :part) ";
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("group", codeGroup);
                        cmd.Parameters.AddWithValue("part", codePart);
                        cmd.ExecuteNonQuery();


                    }
                    // ret is set after Commit, so a failed commit returns false.
                    pgsqlTransaction.Commit();
                    ret = true;
                }
                catch (Exception)
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Rollback();
                    }
                }
                finally
                {
                    if (cmd != null)
                    {
                        cmd.Dispose();
                    }
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Dispose();
                    }
                }
            }
           
                    
            return ret;

        }


        /// <summary>
        /// Creates a group and returns its new code, or -1 when any step fails, the code lookup
        /// included. The code is drawn from GEN_RDUSERGRP_ID or GEN_RDSYSGRP_ID through
        /// DBConnect.Gen_Id before the insert, so the caller gets the key without reading it back.
        /// No transaction is used; the single insert either succeeds or throws.
        /// </summary>
        public int InsertGroup(string nameGroup, int codePart, int? codeGroup, int currentFirm, bool isUser)
        {
            int ret = 0;
            try
            {
                using (NpgsqlConnection connect = DBConnect.NewConnect())
                    using (NpgsqlCommand cmd = connect.CreateCommand())
                    {

                        // получаем ид-р группы
                        string genId = String.Format("GEN_{0}_ID", (isUser) ? "RDUSERGRP" : "RDSYSGRP");
                        // Convert.ToInt32 throws OverflowException for a generator value above
                        // Int32.MaxValue, and the catch below turns that into -1.
                        ret = Convert.ToInt32(DBConnect.Gen_Id(connect, genId));

                        // The system insert has no ORGCODE column, so currentFirm is used only for
                        // user groups.
                        if (isUser)
                        {
                            cmd.CommandText = @"INSERT INTO RDUSERGRP (CODE, PARTCODE, NAME, PARENTCODE, ORGCODE) 
                                        VALUES(:code, :part, :name, :parentcode, :org)";
                        }
                        else
                        {
                            cmd.CommandText = @"INSERT INTO RDSYSGRP (CODE, PARTCODE, NAME, PARENTCODE) 
                                        VALUES(:code, :part, :name, :parentcode)";
                        }

                        cmd.Parameters.AddWithValue("code", ret);
                        cmd.Parameters.AddWithValue("part", codePart);
                        cmd.Parameters.AddWithValue("name", nameGroup);
                        // A null codeGroup is stored as a NULL PARENTCODE, which makes the new
                        // group a root of its tree.
                        cmd.Parameters.AddWithValue("parentcode", (object)codeGroup ?? DBNull.Value);
                        if (isUser)
                        {
                            cmd.Parameters.AddWithValue("org", currentFirm);
                        }
                        cmd.ExecuteNonQuery();
                    }
            }
            catch (Exception)
            {
                ret = -1;
            }
            return ret;
        }


        /// <summary>
        /// Deletes one template by CODE from RDUSERTMPL or RDSYSTMPL according to isUser; a code
        /// that is not present deletes nothing and raises no error.
        /// </summary>
        public void DeleteRtfTemplate(int code, bool isUser)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = new NpgsqlCommand())
                {
                    cmd.Connection = connect;
                    cmd.CommandText = String.Format("delete from {0} where CODE = :CODE", (isUser) ? "RDUSERTMPL" : "RDSYSTMPL");
                    cmd.Parameters.AddWithValue("CODE", code);
                    cmd.ExecuteNonQuery();
                }

        }

        /// <summary>
        /// A value in orgCode means a user group, looked up in RDUSERGRP for that firm; no value
        /// means a system group in RDSYSGRP. The group's part code is returned, or -1 when no row
        /// matches or PARTCODE is NULL.
        /// </summary>
        public int GetPartByGrpCode(int grpCode, long? orgCode)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    if (orgCode.HasValue) // пользователь 
                    {
                        cmd.CommandText = @" select PARTCODE from RDUSERGRP where CODE=:CODE AND ORGCODE=:ORGCODE ";
                        cmd.Parameters.AddWithValue("CODE", grpCode);
                        cmd.Parameters.AddWithValue("ORGCODE", orgCode.Value);
                    }
                    else // системный РТФ-док
                    {
                        cmd.CommandText = @" select PARTCODE from RDSYSGRP where CODE=:CODE ";
                        cmd.Parameters.AddWithValue("CODE", grpCode);
                    }

                    
                    object v = cmd.ExecuteScalar();
                    if (v != null && v != DBNull.Value)
                    {
                        return Convert.ToInt32(v);
                    }
                }

            return -1;
        }

        //новый метод возвращают код документа/раздела ртф-документа
        public int GetPartByCardCode(long cardCode)
        {
            // The card's GRPCODE is looked up in both group tables through UNION ALL and
            // ExecuteScalar keeps the first row the server returns; no match or a NULL part gives
            // -1.
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {

                    cmd.CommandText = @" select RDUSERGRP.PARTCODE from RDCARD INNER JOIN RDUSERGRP ON RDCARD.GRPCODE=RDUSERGRP.CODE where RDCARD.CARDCODE=:CODE 
                                       union all 
                                     select RDSYSGRP.PARTCODE from RDCARD INNER JOIN RDSYSGRP ON RDCARD.GRPCODE=RDSYSGRP.CODE where RDCARD.CARDCODE=:CODE ";
                    cmd.Parameters.AddWithValue("CODE", cardCode);
                    
                    object v = cmd.ExecuteScalar();
                    if (v != null && v != DBNull.Value)
                    {
                        return Convert.ToInt32(v);
                    }
                }
            return -1;
        }

        /// <summary>
        /// Returns the RDPART row of the card's PARTCODE as an untyped DataTable with whatever
        /// columns RDPART has; with no match the table still gets those columns from the reader's
        /// schema and holds no rows.
        /// </summary>
        public DataTable GetPartSingleByCardCode(long cardCode)
        {
            DataTable _dt = new DataTable();
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {

                    cmd.CommandText = @" select RDPART.* from RDCARD INNER JOIN RDPART ON RDCARD.PARTCODE=RDPART.CODE where RDCARD.CARDCODE=:CODE ";

                    cmd.Parameters.AddWithValue("CODE", cardCode);
                    NpgsqlDataReader dr = null;
                    try
                    {
                        dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                        _dt.Load(dr);
                    }
                    finally 
                    {
                        // The reader is closed in finally so an error inside Load does not leave
                        // it open before the connection is disposed.
                        if (dr != null && !dr.IsClosed)
                        {
                            dr.Close();
                        }
                    }
                    
                }

            return _dt;
        }

        /// <summary>
        /// Unused placeholder in this implementation that always returns null. GetGalsaRix2 does the
        /// work.
        /// </summary>
        public RTFDocDS.RDRSTDataTable GetGalsaRix(RTFGalsaRixParams prms)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any prms without touching the database.
        /// </summary>
        public RTFDocDS.RDRSTCNTDataTable GetGalsaRixCount(RTFGalsaRixParams prms)
        {
            return null;
        }

        /// <summary>
        /// Fills rstTable with register rows for prms, creating the table when the caller passes
        /// null. An RDCARD query runs when simpleQry stays true; afterwards, for the Document part,
        /// journal rows from FJ1201002_MAIN and FJ1201202_MAIN are loaded too, whatever simpleQry
        /// is. So for Document both sources may add rows to the same table, while another part with
        /// simpleQry false loads nothing. Each load passes 25000 to LoadDataFromReader and returns
        /// at once when the limit is reported exceeded.
        /// </summary>
        public void GetGalsaRix2(RTFGalsaRixParams prms, ref RTFDocDS.RDRSTDataTable rstTable)
        {
            if (rstTable == null)
            {
                rstTable = new RTFDocDS.RDRSTDataTable();
            }
            

            using (NpgsqlConnection connect = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = connect.CreateCommand())
            {
                // simpleQry stays true unless NaklSendDpaStatuses is given while DocSendStts and
                // DocStatuses are both empty, or ExcludeWaitNNDocStan is false. The first two
                // branches are empty and only end the else-if chain. With DocSendStts {A},
                // NaklSendDpaStatuses {B} and ExcludeWaitNNDocStan true, simpleQry remains true
                // and the RDCARD query runs.
                bool simpleQry = true;
                if (prms.DocSendStts != null && prms.DocSendStts.Length > 0)
                {
                }
                else if (prms.DocStatuses != null && prms.DocStatuses.Length > 0)
                {
                }
                else if (prms.NaklSendDpaStatuses != null && prms.NaklSendDpaStatuses.Length > 0)
                {
                    simpleQry = false;
                }

                // Asking to include waiting journal documents, ExcludeWaitNNDocStan false, drops
                // the RDCARD query in every case.
                if (!prms.ExcludeWaitNNDocStan)
                {
                    simpleQry = false;
                }

                StringBuilder sb = new StringBuilder();

                if (simpleQry)
                {
                    
                    if (prms.PartCode == RTFDocPart.Card)
                    {
                        // PEDRPOU and PNAME come from the row when ROUTE is above 1, otherwise
                        // from PSNDEDRPOU and the first HBPARTNER name with that NUM. UREADCNT is
                        // 1 when CARDUREAD2 holds a row for this user whose OPERTYPE equals the
                        // card's current SENDSTT. OPUREADCNT counts unread, not-STT-2 operations
                        // only while SENDSTT is 20, NULL counting as unread. The four sums add
                        // RDOPERS.OPSUM, or the DOCSUM of RDCARD rows reached through CARD and
                        // DOCRESLINKS, by RDTMPLOPERS.INOUTTYPE 1 or 2; that join matches
                        // RDOPERS.DOCID against LOWER(CARD.DOCID).
                        cmd.CommandText = @"select R.CODE, R.CARDCODE,
                                 R.DOCDATE, 
                                 R.NUM, 
                                    case when R.ROUTE > 1
                                        then R.PEDRPOU
                                        else R.PSNDEDRPOU
                                    end as PEDRPOU,
                                    case when R.ROUTE > 1
                                        then R.PNAME
                                        else (SELECT HBPR.NAME FROM HBPARTNER HBPR WHERE HBPR.NUM = R.PSNDEDRPOU LIMIT 1)
                                    end as PNAME,                                 
                                 R.DOCSUM,
                                 R.PARTCODE PARTCODE, 
                                 R.SDOCTYPE, 
                                 R.PCTTYPE, 
                                 R.ROUTE, 
                                 C.MODDATE MODDATE,
                                 C.STATUS STATUS, 
                                 C.SENDSTT SENDSTT, 
                                 C.DOCNAME,
                                 case when CU.DOCID > 0
                                  then 1
                                  else 0
                                 end as UREADCNT,

                                 (select count(OP.CODE) from RDOPERS OP where OP.RDCODE = R.CODE and C.SENDSTT = 20 and (OP.UREAD <> 1 or OP.UREAD IS NULL) and (OP.STT <> 2 or OP.STT IS NULL)) as OPUREADCNT,
                                 (select count(APP.CODE) from RDAPPOINTMENT APP where APP.CARDCODE = R.CARDCODE and (APP.UREAD <> 1 or APP.UREAD IS NULL)) as APPUREADCNT,
                                 (select count(NT.CODE) from RDNOTE NT where NT.CARDCODE = R.CARDCODE and (NT.UREAD <> 1 or NT.UREAD IS NULL)) as NTUREADCNT,

                                 (select sum (RDOPERS.OPSUM) from RDOPERS inner join RDTMPLOPERS on RDOPERS.CODE = RDTMPLOPERS.REFCODE where RDOPERS.RDCODE = R.CODE and RDTMPLOPERS.INOUTTYPE = 1 ) as INSUM,
                                 (select sum (RDOPERS.OPSUM) from RDOPERS inner join RDTMPLOPERS on RDOPERS.CODE = RDTMPLOPERS.REFCODE where RDOPERS.RDCODE = R.CODE and RDTMPLOPERS.INOUTTYPE = 2 ) as OUTSUM,

                                 (select sum (INRDC.DOCSUM) from RDOPERS 
                                         inner join RDTMPLOPERS on RDOPERS.CODE = RDTMPLOPERS.REFCODE
                                         inner join CARD on RDOPERS.DOCID = LOWER(CARD.DOCID)
                                         inner join DOCRESLINKS CLNK ON CARD.CODE = CLNK.SRCCODE
                                         inner join RDCARD INRDC on CLNK.DSTCODE = INRDC.CARDCODE
                                         where RDOPERS.RDCODE = R.CODE and RDTMPLOPERS.INOUTTYPE = 1 ) as INSUMFACT,

                                 (select sum (INRDC.DOCSUM) from RDOPERS 
                                         inner join RDTMPLOPERS on RDOPERS.CODE = RDTMPLOPERS.REFCODE
                                         inner join CARD on RDOPERS.DOCID = LOWER(CARD.DOCID)
                                         inner join DOCRESLINKS CLNK ON CARD.CODE = CLNK.SRCCODE
                                         inner join RDCARD INRDC on CLNK.DSTCODE = INRDC.CARDCODE
                                         where RDOPERS.RDCODE = R.CODE and RDTMPLOPERS.INOUTTYPE = 2 ) as OUTSUMFACT                                
                                  
                            from RDCARD R
                            inner join CARD C on C.CODE = R.CARDCODE
                            left join CARDUREAD2 CU on R.CARDCODE = CU.DOCID and CU.DOCTYPE = 2 and CU.USR = :USR and CU.OPERTYPE = C.SENDSTT
                            where C.IDORG = :IDORG
                                and C.INTRASH = :INTRASH
                                and R.DOCDATE >= :DBEG
                                and R.DOCDATE < :DEND                        
                                and (R.ISLASTVER IS NULL or R.ISLASTVER > 0)
                            /*AND_FILTER*/";
                    }
                    else // Раздел документа
                    {
                        cmd.CommandText = @"select R.CODE, R.CARDCODE,
                                 R.DOCDATE,
                                 R.NUM, 
                                    case when R.ROUTE > 1
                                        then R.PEDRPOU
                                        else R.PSNDEDRPOU
                                    end as PEDRPOU,
                                    case when R.ROUTE > 1
                                        then R.PNAME
                                        else (SELECT HBPR.NAME FROM HBPARTNER HBPR WHERE HBPR.NUM = R.PSNDEDRPOU LIMIT 1)
                                    end as PNAME, 
                                 R.DOCSUM,
                                 R.PARTCODE PARTCODE, 
                                 R.SDOCTYPE, 
                                 R.PCTTYPE, 
                                 R.ROUTE, 
                                 C.MODDATE MODDATE,
                                 C.STATUS STATUS, 
                                 C.SENDSTT SENDSTT, 
                                 C.DOCNAME,
                                 case when CU.DOCID > 0
                                  then 1
                                  else 0
                                 end as UREADCNT,
                                 (select count(OP.CODE) from RDOPERS OP where OP.RDCODE = R.CODE and C.SENDSTT = 20 and (OP.UREAD <> 1 or OP.UREAD IS NULL) and (OP.STT <> 2 or OP.STT IS NULL)) as OPUREADCNT,
                                 (select count(APP.CODE) from RDAPPOINTMENT APP where APP.CARDCODE = R.CARDCODE and (APP.UREAD <> 1 or APP.UREAD IS NULL)) as APPUREADCNT,
                                 (select count(NT.CODE) from RDNOTE NT where NT.CARDCODE = R.CARDCODE and (NT.UREAD <> 1 or NT.UREAD IS NULL)) as NTUREADCNT
                                 
                            from RDCARD R
                            inner join CARD C on C.CODE = R.CARDCODE
                            left join CARDUREAD2 CU on R.CARDCODE = CU.DOCID and CU.DOCTYPE = 2 and CU.USR = :USR and CU.OPERTYPE = C.SENDSTT
                            where C.IDORG = :IDORG
                                and C.INTRASH = :INTRASH
                                and R.DOCDATE >= :DBEG
                                and R.DOCDATE < :DEND                        
                                and (R.ISLASTVER IS NULL or R.ISLASTVER > 0)
                            /*AND_FILTER*/";
                    }
                    

                    // Clauses in sb are joined with " and " only from the second one on, so the
                    // first carries no leading AND; PARTCODE is always added, so sb is never empty
                    // when it reaches InsertFilters.
                    if (prms.Route.HasValue)
                    {
                        if (sb.Length > 0)
                            sb.Append(" and ");
                        sb.Append(" R.ROUTE = :ROUTE");
                        cmd.Parameters.AddWithValue("ROUTE", (int)prms.Route.Value);
                    }
                    if (sb.Length > 0)
                        sb.Append(" and ");
                    sb.Append(" R.PARTCODE = :PARTCODE");
                    cmd.Parameters.AddWithValue("PARTCODE", (int)prms.PartCode);

                    // A single DocTypeCode above 0 takes precedence over DocTypeFilterList. It
                    // filters PCTTYPE for the Card part and SDOCTYPE for the Document part; for
                    // other parts no type condition is added.
                    if ((int)prms.DocTypeCode > 0)
                    {
                        if (prms.PartCode == RTFDocPart.Card)
                        {
                            if (sb.Length > 0)
                                sb.Append(" and ");
                            sb.Append(" R.PCTTYPE = :PCTTYPE");
                            cmd.Parameters.AddWithValue("PCTTYPE", prms.DocTypeCode);
                        }
                        else if (prms.PartCode == RTFDocPart.Document)
                        {
                            if (sb.Length > 0)
                                sb.Append(" and ");
                            sb.Append(" R.SDOCTYPE = :SDOCTYPE");
                            cmd.Parameters.AddWithValue("SDOCTYPE", prms.DocTypeCode);
                        }
                    }
                    else if (prms.DocTypeFilterList != null && prms.DocTypeFilterList.Count > 0)
                    {
                        // The list's enum values are written into the SQL as integers instead of
                        // being bound as parameters.
                        if (prms.PartCode == RTFDocPart.Card)
                        {
                            if (sb.Length > 0) sb.Append(" and ");
                            sb.Append(" R.PCTTYPE IN ( ");
                        }
                        else if (prms.PartCode == RTFDocPart.Document)
                        {
                            if (sb.Length > 0) sb.Append(" and ");
                            sb.Append(" R.SDOCTYPE IN ( ");
                        }
                        int docTypeIdx = 0;
                        foreach (SDoc docType in prms.DocTypeFilterList)
                        {
                            if (docTypeIdx++ > 0) sb.Append(",");
                            sb.Append(((int)docType).ToString());
                        }
                        sb.Append(" )");
                    }

                    if (prms.DocSendStts != null && prms.DocSendStts.Length > 0)
                    {
                        #region new

                        // Send statuses split into two groups: Planned, NonCheckedSecondVersion,
                        // ToBeApproved, PlannedByPerson and SaveWait are tested against
                        // R.NEXTSIGNSTT, every other status against C.SENDSTT, and when both
                        // groups are present they are ORed inside one outer bracket. With statuses
                        // {A, Planned} the clause reads ( ( C.SENDSTT in (A ) ) or ( R.NEXTSIGNSTT
                        // in ( Planned ) ) ), each status written as its integer.
                        List<DocSendStt> sendSttsToCheckVerSt = new List<DocSendStt>();
                        for (int i = 0; i < prms.DocSendStts.Length; i++)
                        {
                            DocSendStt item1 = prms.DocSendStts[i];
                            if (item1 != DocSendStt.Planned && item1 != DocSendStt.NonCheckedSecondVersion && item1 != DocSendStt.ToBeApproved && item1 != DocSendStt.PlannedByPerson && item1 != DocSendStt.SaveWait)
                            {
                                sendSttsToCheckVerSt.Add(item1);
                            }
                        }
                        // found records whether the C.SENDSTT group opened the outer bracket,
                        // which decides both the joining word before the second group and whether
                        // a closing bracket is needed.
                        bool found = sendSttsToCheckVerSt.Count > 0;
                        if (found)
                        {
                            if (sb.Length > 0) sb.Append(" and ");

                            sb.Append(" ( ( C.SENDSTT in (");

                            for (int i = 0; i < sendSttsToCheckVerSt.Count; i++)
                            {
                                if (i > 0) sb.Append(",");
                                sb.Append(((int)sendSttsToCheckVerSt[i]).ToString());
                            }

                            sb.Append(" ) ) ");
                        }

                        sendSttsToCheckVerSt.Clear();
                        for (int i = 0; i < prms.DocSendStts.Length; i++)
                        {
                            DocSendStt item1 = prms.DocSendStts[i];
                            if (item1 == DocSendStt.Planned || item1 == DocSendStt.NonCheckedSecondVersion || item1 == DocSendStt.ToBeApproved || item1 == DocSendStt.PlannedByPerson || item1 == DocSendStt.SaveWait)
                            {
                                sendSttsToCheckVerSt.Add(item1);
                            }
                        }
                        // With only the first group the outer bracket is closed here; with only
                        // the second group no outer bracket was opened, so none is closed.
                        if (sendSttsToCheckVerSt.Count == 0)
                        {
                            if (found)
                            {
                                sb.Append(" ) ");
                            }
                        }
                        else
                        {
                            if (!found)
                            {
                                if (sb.Length > 0) sb.Append(" and ");
                            }
                            else
                            {
                                sb.Append(" or ");
                            }

                            sb.Append(" ( R.NEXTSIGNSTT in ( ");

                            for (int i = 0; i < sendSttsToCheckVerSt.Count; i++)
                            {
                                if (i > 0) sb.Append(",");
                                sb.Append(((int)sendSttsToCheckVerSt[i]).ToString());
                            }

                            sb.Append(" ) ) ");

                            if (found)
                            {
                                sb.Append(" ) ");
                            }
                        }

                        #endregion
                    }


                    // Document statuses are ANDed as a plain IN list on C.STATUS.
                    if (prms.DocStatuses != null && prms.DocStatuses.Length > 0)
                    {
                        if (sb.Length > 0) sb.Append(" and ");
                        sb.Append(" C.STATUS in ( ");
                        for (int i = 0; i < prms.DocStatuses.Length; i++)
                        {
                            if (i > 0) sb.Append(",");
                            sb.Append(((int)prms.DocStatuses[i]).ToString());
                        }
                        sb.Append(" ) ");
                    }

                    // Journal auto-processing keeps only cards that have at least one LOGSEVENT
                    // row.
                    if (prms.IsJournalAutoProc)
                    {
                        if (sb.Length > 0) sb.Append(" and ");
                        sb.Append(" EXISTS (SELECT 1 FROM LOGSEVENT LE WHERE LE.CARDCODE = C.CODE) ");
                    }

                    // Cards with CHARCODE DOGREMSO, SOLETTER or LETTER never appear in this
                    // register; GetWebCorrespondenceRst reads LETTER cards separately.
                    if (sb.Length > 0) sb.Append(" and ");
                    sb.Append(" R.CHARCODE NOT IN ('DOGREMSO', 'SOLETTER', 'LETTER')");

                    
                    // The base parameters are bound here for the RDCARD query. The journal queries
                    // below reuse this same command and bind them again only when simpleQry is
                    // false, because in the simple case they are already on it.
                    cmd.Parameters.AddWithValue("USR", prms.UserID);
                    cmd.Parameters.AddWithValue("IDORG", prms.IDOrg);
                    // InTrash travels as the integer 1 or 0, compared with C.INTRASH.
                    cmd.Parameters.AddWithValue("INTRASH", prms.InTrash ? 1 : 0);
                    cmd.Parameters.AddWithValue("DBEG", prms.DateBeg);
                    cmd.Parameters.AddWithValue("DEND", prms.DateEnd);
                    if (prms.FilterConditionList != null && prms.FilterConditionList.Count > 0)
                    {
                        // IsFromFB is set on prms before both filter calls, so the condition text
                        // and its parameters are built with it on. The alias argument is empty
                        // here and "res" in the journal queries.
                        prms.IsFromFB = true;
                        string addSqlFilter = prms.GetSqlConditionAcordingToFilter("", ':', false);
                        if (!string.IsNullOrEmpty(addSqlFilter.Trim()))
                        {
                            if (sb.Length > 0) sb.Append(" and ");
                            // A plain text replace, so each NUM in the condition, including inside
                            // a longer name, becomes R.NUM, tying it to the RDCARD alias.
                            addSqlFilter = addSqlFilter.Replace("NUM", "R.NUM");
                            sb.Append(addSqlFilter);
                            Dictionary<string, object> prmsDict = prms.GetSqlParamsAcordingToFilter(false);
                            foreach (string k in prmsDict.Keys)
                            {
                                cmd.Parameters.AddWithValue(k, prmsDict[k]);
                            }
                        }
                    }

                    // InsertFilters receives the whole clause string once, after every parameter
                    // that the clauses reference has been bound.
                    SQLTools.InsertFilters(cmd, sb.ToString());
                    using (NpgsqlDataReader rdr = cmd.ExecuteReader())
                    {
                        bool fLimitExceed;
                        // 25000 is the limit handed to LoadDataFromReader; when it reports the
                        // limit exceeded, the method returns and no journal rows are added.
                        rstTable.LoadDataFromReader(rdr, 25000, out fLimitExceed);
                        if (fLimitExceed)
                        {
                            return;
                        }
                    }
                }

                #region else not Simple

                // This block is not an else branch: for the Document part it also runs after the
                // RDCARD query, and cmd then still holds the parameters bound there while its text
                // is replaced.
                if (prms.PartCode == RTFDocPart.Document)
                {
                    #region NNUET
                    // A journal table is read when the requested type matches it: a DocTypeCode
                    // above 0 must equal SDoc.NNUET (or SDoc.DoD), otherwise the list must contain
                    // it, and with neither filter both tables are read.
                    bool needCheckNNUET = false;
                    bool needCheckDod = false;
                    if ((int)prms.DocTypeCode > 0)
                    {
                        needCheckNNUET = prms.DocTypeCode == SDoc.NNUET;
                    }
                    else if (prms.DocTypeFilterList != null && prms.DocTypeFilterList.Count > 0)
                    {
                        needCheckNNUET = prms.DocTypeFilterList.Contains(SDoc.NNUET);
                    }
                    else
                    {
                        needCheckNNUET = true;
                    }

                    if ((int)prms.DocTypeCode > 0)
                    {
                        needCheckDod = prms.DocTypeCode == SDoc.DoD;
                    }
                    else if (prms.DocTypeFilterList != null && prms.DocTypeFilterList.Count > 0)
                    {
                        needCheckDod = prms.DocTypeFilterList.Contains(SDoc.DoD);
                    }
                    else
                    {
                        needCheckDod = true;
                    }

                    if (needCheckNNUET)
                    {
                        // Journal columns are mapped onto the register shape: N11 becomes DOCDATE,
                        // N2_1 the number and A7_11 the sum, while PEDRPOU and PNAME come from N4
                        // and N3 when nakl_type is positive and from FIRM_INN and FIRM_NAME
                        // otherwise. PARTCODE and SDOCTYPE are spliced in from the enum values,
                        // and ROUTE is nakl_type plus 1 with NULL counted as 0, so nakl_type 1
                        // gives ROUTE 2. Rows with a NULL N11 pass the date range.
                        cmd.CommandText = @"select res.* from ( select 
                                            FJ.CODE, 
                                            FJ.CARDCODE,
                                            FJ.N11 as DOCDATE, 
                                            FJ.N2_1 as NUM,
                                            case when COALESCE(FJ.nakl_type, 0) > 0
                                                    then FJ.N4
                                                    else FJ.FIRM_INN
                                            end as PEDRPOU,
                                            case when COALESCE(FJ.nakl_type, 0) > 0
                                                    then  FJ.N3
                                                    else  FJ.FIRM_NAME
                                            end as PNAME,
                                            --FJ.EDR_POK as PEDRPOU, 
                                            --FJ.N3 as PNAME, 
                                            FJ.A7_11 as DOCSUM,
                                            FJ.A5_11 as SUMWITHOUTPDV,
                                            FJ.A6_11 as SUMPDV,
                                            FJ.SEND_DPA_RN as DPARNN,  FJ.send_dpa_date as DPADATE,  FJ.n81 DOGNUM, FJ.N27 AS PN_SIGNE,
                                 " + ((int)RTFDocPart.Document).ToString()/*7*/ + @" as PARTCODE, " + ((int)SDoc.NNUET).ToString()/*10100*/ + @" as SDOCTYPE, 0 as PCTTYPE, (COALESCE(FJ.nakl_type, 0) + 1) as ROUTE,  C.MODDATE MODDATE,
                                 case C.SENDSTT
                                    when 12
                                    then
                                            case when exists (select 1
                                                            from FORMSIGNSORG
                                                            where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                            and num = 1)
                                            then
                                            (select first 1 case SIGNERCODE
                                                    when 0 then 2
                                                    when 1 then 1
                                                    when 2 then 3
                                                    when 3 then 17
                                                    when 4 then 12
                                                    when 6 then 12
                                                   end as SIGNERCODE
                                            from FORMSIGNSORG
                                            where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                    and num = 1)
                                            else 24
                                        end 
                                    when  1
                                    then
                                            case when exists (select 1
                                                            from FORMSIGNSORG
                                                            where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                            and num =  (select first 1 num from FORMSIGNSORG where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 1 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            then
                                            (select first 1 case SIGNERCODE
                                                    when 0 then 2
                                                    when 1 then 1
                                                    when 2 then 3
                                                    when 3 then 17
                                                    when 4 then 12
                                                    when 6 then 12
                                                   end as SIGNERCODE
                                            from FORMSIGNSORG
                                            where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                    and num =  (select first 1 num from FORMSIGNSORG where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 1 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            else 24
                                        end
                                    when 2 
                                    then 
                                        case when exists (select 1
                                                            from FORMSIGNSORG
                                                            where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                            and num =  (select first 1 num from FORMSIGNSORG where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 0 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            then
                                            (select first 1 case SIGNERCODE
                                                    when 0 then 2
                                                    when 1 then 1
                                                    when 2 then 3
                                                    when 3 then 17
                                                    when 4 then 12
                                                    when 6 then 12
                                                   end as SIGNERCODE
                                            from FORMSIGNSORG
                                            where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                    and num =  (select first 1 num from FORMSIGNSORG where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 0 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            else 24
                                        end
                                    when 3 
                                    then
                                         24
                                    when 17 
                                    then
                                        case when exists (select 1
                                                        from FORMSIGNSORG
                                                        where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                        and num =  (select first 1 num from FORMSIGNSORG where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 3 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                        then
                                        (select first 1 case SIGNERCODE
                                                when 0 then 2
                                                when 1 then 1
                                                when 2 then 3
                                                when 3 then 17
                                                when 4 then 12
                                                when 6 then 12
                                               end as SIGNERCODE
                                        from FORMSIGNSORG
                                        where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                and num =  (select first 1 num from FORMSIGNSORG where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 3 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                        else 24
                                        end                                
                                 -- [ABC 29.02.2011] 
                                 when 6
                                    then
                                        case when FJ.SEND_PERSON = 4
                                            then 19 /*HasKvt1  = Delivered in primary docs if it was sended to partenr*/
                                            else 6
                                        end
                                 when 15 then 20 /*Imported = AdmittedToWork*/
                                 else  C.SENDSTT 
                             end as SENDSTT,
                             /*case C.STATUS
                                 when 2 then 1
                                 when 3 then 1                                            
                                 else C.STATUS
                             end*/ C.STATUS as STATUS,
                            C.DOCNAME,
                                 case when exists(select 1 from CARDUREAD2 CU where CU.DOCID = FJ.CARDCODE and CU.DOCTYPE = 1 and CU.USR = :USR )
                                  then 1
                                  else 0
                                 end as UREADCNT,
                                 0 as OPUREADCNT,
                                 0 as APPUREADCNT,
                                 0 as NTUREADCNT,
                                 FJ.SEND_DPA as SENDDPA,
                                 FJ.SEND_PERSON as SENDPERSON
                            from FJ1201002_MAIN FJ
                            inner join CARD C on C.CODE = FJ.CARDCODE                            
                            where C.IDORG = :IDORG
                                and C.INTRASH = :INTRASH
                                and ((FJ.N11 >= :DBEG and FJ.N11 < :DEND) OR FJ.N11 IS NULL)
                                /*and FJ.SEND_DPA IS NULL*/
                            ";

                        
                        // The select reports a derived SENDSTT: for card statuses 12, 1, 2 and 17
                        // it looks in FORMSIGNSORG for the firm and SUBSYSTEM, finds the step
                        // after the first step with the matching signer codes (step 1 for status
                        // 12), and maps that step's SIGNERCODE through the inner CASE, or gives 24
                        // when no such step exists. With step 1 SIGNERCODE 1 and step 2 SIGNERCODE
                        // 0, status 1 becomes 2. Status 3 gives 24, 6 depends on SEND_PERSON, 15
                        // gives 20, others pass through.
                        sb = new StringBuilder();

                        // Route and wait-state conditions are written before " ) res " because
                        // they use the FJ alias, which is not visible outside the derived table.
                        if (prms.Route.HasValue)
                        {
                            sb.Append(@" and ((COALESCE(FJ.nakl_type, 0) + 1) = :ROUTE)");
                        }

                        // isDod false makes the helper read FJ1201002_MAIN and test N12 in its
                        // no-error check.
                        AddCustomQueryForNNDocStan(sb, "FJ", prms.ExcludeWaitNNDocStan, false, prms.WaitNNDocStanFlag);

                        sb.Append(@" ) res ");
                        // After " ) res " sb is never empty, so the where-or-and choice below
                        // rests on fWhereAdded alone: the first condition opens WHERE and each
                        // later one joins with AND.
                        bool fWhereAdded = false;
                        if (prms.NaklSendDpaStatuses != null && prms.NaklSendDpaStatuses.Length > 0)
                        {
                            if (sb.Length > 0)
                            {
                                if (fWhereAdded)
                                {
                                    sb.Append(" and ");
                                }
                                else
                                {
                                    sb.Append(" where ");
                                    fWhereAdded = true;
                                }
                            }
                            sb.Append(" res.SENDDPA in ( ");
                            for (int i = 0; i < prms.NaklSendDpaStatuses.Length; i++)
                            {
                                if (i > 0) sb.Append(",");
                                sb.Append(((int)prms.NaklSendDpaStatuses[i]).ToString());
                            }
                            sb.Append(" ) ");
                        }
                        // These filters see the derived SENDSTT, not C.SENDSTT, and compare every
                        // requested status directly; the NEXTSIGNSTT split of the RDCARD query
                        // does not apply here.
                        if (prms.DocSendStts != null && prms.DocSendStts.Length > 0)
                        {
                            if (sb.Length > 0)
                            {
                                if (fWhereAdded)
                                {
                                    sb.Append(" and ");
                                }
                                else
                                {
                                    sb.Append(" where ");
                                    fWhereAdded = true;
                                }
                            }
                            sb.Append(" res.SENDSTT in ( ");
                            for (int i = 0; i < prms.DocSendStts.Length; i++)
                            {
                                if (i > 0) sb.Append(",");
                                sb.Append(((int)prms.DocSendStts[i]).ToString());
                            }
                            sb.Append(" ) ");
                        }

                        if (prms.DocStatuses != null && prms.DocStatuses.Length > 0)
                        {
                            if (sb.Length > 0)
                            {
                                if (fWhereAdded)
                                {
                                    sb.Append(" and ");
                                }
                                else
                                {
                                    sb.Append(" where ");
                                    fWhereAdded = true;
                                }
                            }
                            sb.Append(" res.STATUS in ( ");
                            for (int i = 0; i < prms.DocStatuses.Length; i++)
                            {
                                if (i > 0) sb.Append(",");
                                sb.Append(((int)prms.DocStatuses[i]).ToString());
                            }
                            sb.Append(" ) ");
                        }

                        if (prms.IsJournalAutoProc)
                        {
                            if (sb.Length > 0)
                            {
                                if (fWhereAdded)
                                {
                                    sb.Append(" and ");
                                }
                                else
                                {
                                    sb.Append(" where ");
                                    fWhereAdded = true;
                                }
                            }
                            sb.Append(" EXISTS (SELECT 1 FROM LOGSEVENT LE WHERE LE.CARDCODE = res.CARDCODE) ");
                        }

                        // When the RDCARD query ran, these parameters are already on the command,
                        // so they are added only when simpleQry is false.
                        if (!simpleQry)
                        {
                            if (prms.Route.HasValue)
                            {
                                cmd.Parameters.AddWithValue("ROUTE", (int)prms.Route.Value);
                            }
                            cmd.Parameters.AddWithValue("USR", prms.UserID);
                            cmd.Parameters.AddWithValue("IDORG", prms.IDOrg);
                            cmd.Parameters.AddWithValue("INTRASH", prms.InTrash ? 1 : 0);
                            cmd.Parameters.AddWithValue("DBEG", prms.DateBeg);
                            cmd.Parameters.AddWithValue("DEND", prms.DateEnd);
                        }
                        // SUBSYSTEM is fixed at 2 for every FORMSIGNSORG lookup in the status
                        // mapping.
                        cmd.Parameters.AddWithValue("SUBSYSTEM", 2);

                        if (prms.FilterConditionList != null && prms.FilterConditionList.Count > 0)
                        {
                            if (sb.Length > 0)
                            {
                                if (fWhereAdded)
                                {
                                    sb.Append(" and ");
                                }
                                else
                                {
                                    sb.Append(" where ");
                                    fWhereAdded = true;
                                }
                            }
                            // The filter is built for the res alias, with true as the last
                            // argument, so it applies to the derived columns.
                            prms.IsFromFB = true;
                            sb.Append(prms.GetSqlConditionAcordingToFilter("res", ':', true));

                            Dictionary<string, object> prmsDict = prms.GetSqlParamsAcordingToFilter(true);
                            foreach (string k in prmsDict.Keys)
                            {
                                cmd.Parameters.AddWithValue(k, prmsDict[k]);
                            }
                        }

                        cmd.CommandText += sb.ToString();

                        using (NpgsqlDataReader rdr = cmd.ExecuteReader())
                        {
                            bool fLimitExceed;
                            // Same 25000 limit; exceeding it ends the method before the DoD query
                            // runs.
                            rstTable.LoadDataFromReader(rdr, 25000, out fLimitExceed);
                            if (fLimitExceed)
                            {
                                return;
                            }
                        }
                    }
                    #endregion
                    #region DOD
                    if (needCheckDod)
                    {
                        // DoD rows come from FJ1201202_MAIN with N12 as DOCDATE and N1 as the
                        // number. DOCSUM adds A1_9, A1_10 and A1_11 (NULL as 0) to the SUMPDV
                        // part, which is A2_9 or, when A2_9 is NULL, A1_12 plus A1_14. With A1_9
                        // 100, A1_11 20, A2_9 NULL and A1_12 24, SUMWITHOUTPDV is 120, SUMPDV 24
                        // and DOCSUM 144.
                        cmd.CommandText = @"select res.* from ( 
                                            select FJ.CODE, 
                                                    FJ.CARDCODE,
                                                    FJ.N12 as DOCDATE, 
                                                    FJ.N1 as NUM, 
                                            case when COALESCE(FJ.nakl_type, 0) > 0
                                                    then FJ.N4
                                                    else FJ.FIRM_INN
                                            end as PEDRPOU,
                                            case when COALESCE(FJ.nakl_type, 0) > 0
                                                    then  FJ.N3
                                                    else  FJ.FIRM_NAME
                                            end as PNAME,                                 
                                                    --FJ.EDR_POK as PEDRPOU, 
                                                    --FJ.N3 as PNAME, 
                                            (coalesce(FJ.A1_9,0) + coalesce(FJ.A1_10,0) + coalesce(FJ.A1_11,0) + coalesce(FJ.a2_9, (coalesce(FJ.a1_12,0) +coalesce(FJ.a1_14,0)))) as DOCSUM,
                                            (coalesce(FJ.A1_9,0) + coalesce(FJ.A1_10,0) + coalesce(FJ.A1_11,0)) as SUMWITHOUTPDV,
                                            (coalesce(FJ.a2_9, (coalesce(FJ.a1_12,0) +coalesce(FJ.a1_14,0)))) as SUMPDV,
                                 FJ.SEND_DPA_RN as DPARNN,  FJ.send_dpa_date as DPADATE, FJ.n81 DOGNUM, FJ.N30 as PN_SIGNE,
                                 " + ((int)RTFDocPart.Document).ToString()/*7*/ + @" as PARTCODE, " + ((int)SDoc.DoD).ToString()/*10101*/ + @" as SDOCTYPE, 0 as PCTTYPE, (COALESCE(FJ.nakl_type, 0) + 1) as ROUTE,  C.MODDATE MODDATE,
                                 case C.SENDSTT
                                    when 12
                                    then
                                            case when exists (select 1
                                                            from FORMSIGNSORG
                                                            where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                            and num = 1)
                                            then
                                            (select first 1 case SIGNERCODE
                                                    when 0 then 2
                                                    when 1 then 1
                                                    when 2 then 3
                                                    when 3 then 17
                                                    when 4 then 12
                                                    when 6 then 12
                                                   end as SIGNERCODE
                                            from FORMSIGNSORG
                                            where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                    and num = 1)
                                            else 24
                                        end 
                                    when  1
                                    then
                                            case when exists (select 1
                                                            from FORMSIGNSORG
                                                            where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                            and num =  (select first 1 num from FORMSIGNSORG where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 1 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            then
                                            (select first 1 case SIGNERCODE
                                                    when 0 then 2
                                                    when 1 then 1
                                                    when 2 then 3
                                                    when 3 then 17
                                                    when 4 then 12
                                                    when 6 then 12
                                                   end as SIGNERCODE
                                            from FORMSIGNSORG
                                            where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                    and num =  (select first 1 num from FORMSIGNSORG where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 1 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            else 24
                                        end
                                    when 2 
                                    then 
                                        case when exists (select 1
                                                            from FORMSIGNSORG
                                                            where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                            and num =  (select first 1 num from FORMSIGNSORG where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 0 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            then
                                            (select first 1 case SIGNERCODE
                                                    when 0 then 2
                                                    when 1 then 1
                                                    when 2 then 3
                                                    when 3 then 17
                                                    when 4 then 12
                                                    when 6 then 12
                                                   end as SIGNERCODE
                                            from FORMSIGNSORG
                                            where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                    and num =  (select first 1 num from FORMSIGNSORG where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 0 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                            else 24
                                        end
                                    when 3 
                                    then
                                         24
                                    when 17 
                                    then
                                        case when exists (select 1
                                                        from FORMSIGNSORG
                                                        where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                        and num =  (select first 1 num from FORMSIGNSORG where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 3 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                        then
                                        (select first 1 case SIGNERCODE
                                                when 0 then 2
                                                when 1 then 1
                                                when 2 then 3
                                                when 3 then 17
                                                when 4 then 12
                                                when 6 then 12
                                               end as SIGNERCODE
                                        from FORMSIGNSORG
                                        where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM
                                                and num =  (select first 1 num from FORMSIGNSORG where ORG = :IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 3 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                        else 24
                                        end                                
                                 -- [ABC 29.02.2011] 
                                 when 6
                                    then
                                        case when FJ.SEND_PERSON = 4
                                            then 19 /*HasKvt1  = Delivered in primary docs if it was sended to partenr*/
                                            else 6
                                        end
                                 when 15 then 20 /*Imported = AdmittedToWork*/
                                 else  C.SENDSTT 
                             end as SENDSTT,
                             /*case C.STATUS
                                 when 2 then 1
                                 when 3 then 1                                            
                                 else C.STATUS
                             end*/ C.STATUS as STATUS,
                            C.DOCNAME,
                                 case when exists(select 1 from CARDUREAD2 CU where CU.DOCID = FJ.CARDCODE and CU.DOCTYPE = 1 and CU.USR = :USR )
                                  then 1
                                  else 0
                                 end as UREADCNT,
                                 0 as OPUREADCNT,
                                 0 as APPUREADCNT,
                                 0 as NTUREADCNT,
                                 FJ.SEND_DPA as SENDDPA,
                                 FJ.SEND_PERSON as SENDPERSON
                            from FJ1201202_MAIN FJ
                            inner join CARD C on C.CODE = FJ.CARDCODE                            
                            where C.IDORG = :IDORG
                                and C.INTRASH = :INTRASH
                                and ((FJ.N12 >= :DBEG and FJ.N12 < :DEND) OR FJ.N12 IS NULL)
                                /*and FJ.SEND_DPA IS NULL*/
                            ";

                        // The filter tail is rebuilt from scratch for this query in the same way
                        // as for NNUET.
                        sb = new StringBuilder();
                        
                        if (prms.Route.HasValue)
                        {
                            sb.Append(@" and ((COALESCE(FJ.nakl_type, 0) + 1) = :ROUTE)");
                        }

                        // isDod true makes the helper read FJ1201202_MAIN and test N16 in its
                        // no-error check.
                        AddCustomQueryForNNDocStan(sb, "FJ", prms.ExcludeWaitNNDocStan, true, prms.WaitNNDocStanFlag);

                        sb.Append(@" ) res ");


                        bool fWhereAdded = false;
                        if (prms.NaklSendDpaStatuses != null && prms.NaklSendDpaStatuses.Length > 0)
                        {
                            if (sb.Length > 0)
                            {
                                if (fWhereAdded)
                                {
                                    sb.Append(" and ");
                                }
                                else
                                {
                                    sb.Append(" where ");
                                    fWhereAdded = true;
                                }
                            }
                            sb.Append(" res.SENDDPA in ( ");
                            for (int i = 0; i < prms.NaklSendDpaStatuses.Length; i++)
                            {
                                if (i > 0) sb.Append(",");
                                sb.Append(((int)prms.NaklSendDpaStatuses[i]).ToString());
                            }
                            sb.Append(" ) ");
                        }
                        if (prms.DocSendStts != null && prms.DocSendStts.Length > 0)
                        {
                            if (sb.Length > 0)
                            {
                                if (fWhereAdded)
                                {
                                    sb.Append(" and ");
                                }
                                else
                                {
                                    sb.Append(" where ");
                                    fWhereAdded = true;
                                }
                            }
                            sb.Append(" res.SENDSTT in ( ");
                            for (int i = 0; i < prms.DocSendStts.Length; i++)
                            {
                                if (i > 0) sb.Append(",");
                                sb.Append(((int)prms.DocSendStts[i]).ToString());
                            }
                            sb.Append(" ) ");
                        }

                        if (prms.DocStatuses != null && prms.DocStatuses.Length > 0)
                        {
                            if (sb.Length > 0)
                            {
                                if (fWhereAdded)
                                {
                                    sb.Append(" and ");
                                }
                                else
                                {
                                    sb.Append(" where ");
                                    fWhereAdded = true;
                                }
                            }
                            sb.Append(" res.STATUS in ( ");
                            for (int i = 0; i < prms.DocStatuses.Length; i++)
                            {
                                if (i > 0) sb.Append(",");
                                sb.Append(((int)prms.DocStatuses[i]).ToString());
                            }
                            sb.Append(" ) ");
                        }

                        if (prms.IsJournalAutoProc)
                        {
                            if (sb.Length > 0)
                            {
                                if (fWhereAdded)
                                {
                                    sb.Append(" and ");
                                }
                                else
                                {
                                    sb.Append(" where ");
                                    fWhereAdded = true;
                                }
                            }
                            sb.Append(" EXISTS (SELECT 1 FROM LOGSEVENT LE WHERE LE.CARDCODE = res.CARDCODE) ");
                        }

                        if (!simpleQry)
                        {
                            if (prms.Route.HasValue)
                            {
                                cmd.Parameters.AddWithValue("ROUTE", (int)prms.Route.Value);
                            }
                            cmd.Parameters.AddWithValue("USR", prms.UserID);
                            cmd.Parameters.AddWithValue("IDORG", prms.IDOrg);
                            cmd.Parameters.AddWithValue("INTRASH", prms.InTrash ? 1 : 0);
                            cmd.Parameters.AddWithValue("DBEG", prms.DateBeg);
                            cmd.Parameters.AddWithValue("DEND", prms.DateEnd);
                        }
                        cmd.Parameters.AddWithValue("SUBSYSTEM", 2);

                        if (prms.FilterConditionList != null && prms.FilterConditionList.Count > 0)
                        {
                            if (sb.Length > 0)
                            {
                                if (fWhereAdded)
                                {
                                    sb.Append(" and ");
                                }
                                else
                                {
                                    sb.Append(" where ");
                                    fWhereAdded = true;
                                }
                            }
                            prms.IsFromFB = true;
                            sb.Append(prms.GetSqlConditionAcordingToFilter("res", ':', true));

                            Dictionary<string, object> prmsDict = prms.GetSqlParamsAcordingToFilter(true);
                            foreach (string k in prmsDict.Keys)
                            {
                                cmd.Parameters.AddWithValue(k, prmsDict[k]);
                            }
                        }
                        // As above, the clauses extend the query text directly.
                        cmd.CommandText += sb.ToString();

                        using (NpgsqlDataReader rdr = cmd.ExecuteReader())
                        {
                            bool fLimitExceed;
                            // Same limit check; this is the last load of the method.
                            rstTable.LoadDataFromReader(rdr, 25000, out fLimitExceed);
                            if (fLimitExceed)
                            {
                                return;
                            }
                        }
                    }
                    #endregion
                }
                #endregion
            }
        }
        /// <summary>
        /// Appends an AND EXISTS or AND NOT EXISTS condition that looks for a waiting journal row
        /// of the same card, chosen by the flags in waitStan; with neither NoErrData nor Err set
        /// nothing is appended. exclude turns EXISTS into NOT EXISTS, and isDod picks
        /// FJ1201202_MAIN over FJ1201002_MAIN. Each flag adds one bracketed test, joined with OR,
        /// and each test ties the subquery to the outer row through alias.CARDCODE.
        /// </summary>
        private void AddCustomQueryForNNDocStan(StringBuilder sb, string alias, bool exclude, bool isDod, WaitNNDocStan waitStan)
        {
            if ((waitStan & WaitNNDocStan.NoErrData) != WaitNNDocStan.NoErrData && (waitStan & WaitNNDocStan.Err) != WaitNNDocStan.Err)
            {
                return;
            }
            // A non-empty alias receives its dot here; with an empty alias the correlation column
            // is written bare as CARDCODE.
            if (!string.IsNullOrEmpty(alias))
            {
                alias += ".";
            }
            if (exclude)
            {
                sb.Append(" and not exists ( ");
            }
            else
            {
                sb.Append(" and exists ( ");
            }
            sb.Append(string.Format(@" select 1 from CARD C1                                        
                                       inner join {0} FJ1 on C1.code = FJ1.cardcode 
                                       where ", (isDod) ? "FJ1201202_MAIN" : "FJ1201002_MAIN"));
            // fORuse is false for the first test, so its OR check never fires there; it marks that
            // one test has already been written.
            bool fORuse = false;
            // The NoErrData test needs a nonzero nakl_type, a positive N16 (DoD) or N12 (NNUET),
            // no SEND_DPA, and a card that is SENDSTT 0 with STATUS 2, SENDSTT 11 or SENDSTT 24.
            if ((waitStan & WaitNNDocStan.NoErrData) == WaitNNDocStan.NoErrData)
            {
                if (fORuse)
                {
                    sb.Append(" OR ");
                }
                sb.Append(" (COALESCE(FJ1.nakl_type, 0) <> 0 ");
                sb.Append(string.Format(" AND COALESCE(FJ1.{0}, 0) > 0 ", (isDod) ? "N16" : "N12"));
                sb.Append(@" AND ( FJ1.SEND_DPA IS NULL
                               AND(
                                    (C1.SENDSTT = 0 AND (C1.STATUS = 2))
                                    OR C1.SENDSTT = 11
                                    OR C1.SENDSTT = 24
                                     )
                             )");
                sb.Append(" AND FJ1.CARDCODE = " + alias + "CARDCODE) ");
                fORuse = true;
            }
            // The Err test needs a nonzero nakl_type, SEND_DPA 12 and no SEND_PERSON. With both
            // flags and exclude true the text reads and not exists ( select 1 ... where (NoErrData
            // test AND FJ1.CARDCODE = FJ.CARDCODE) OR (Err test AND FJ1.CARDCODE = FJ.CARDCODE) ).
            if ((waitStan & WaitNNDocStan.Err) == WaitNNDocStan.Err)
            {
                if (fORuse)
                {
                    sb.Append(" OR ");
                }
                sb.Append(" (COALESCE(FJ1.nakl_type, 0) <> 0 ");
                sb.Append(@" AND ( FJ1.SEND_DPA = 12
                               AND FJ1.SEND_PERSON IS NULL                               
                             )");
                sb.Append(" AND FJ1.CARDCODE = " + alias + "CARDCODE)");
                fORuse = true;
            }
            sb.Append(" ) ");
        }

        /// <summary>
        /// Runs no query and leaves cntTable as it was passed in; GetPartRstCount2 below behaves
        /// the same.
        /// </summary>
        public void GetGalsaRixCount2(RTFGalsaRixParams prms, ref RTFDocDS.RDRSTCNTDataTable cntTable)
        {
        }
        public void GetPartRstCount2(RTFGalsaRixParams prms, ref RTFDocDS.RDRSTCNTDataTable cntTable)
        {
        }

        /// <summary>
        /// Finds one user template and returns its code, name and ISUSER flag in tp, or false when
        /// none matches, leaving tp as a fresh TemplateParams. A non-empty guid decides the lookup
        /// alone, with no firm or CHARCODE test. Otherwise charCode is searched, ranked for the
        /// owner when edrpou is given, and limited to the firm's own unpublished rows when it is
        /// not.
        /// </summary>
        public bool GetTemplateParams(long currentFirm, string charCode, string guid, string edrpou, out TemplateParams tp)
        {
            tp = new TemplateParams();
            bool isGuid = !string.IsNullOrEmpty(guid);
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    if (isGuid)
                    {
                        #region шаблоны по guid
                        cmd.CommandText = @"select CODE, NAME, 1 ISUSER
                            from RDUSERTMPL
                            where GUID = :GUID";
                        cmd.Parameters.AddWithValue("GUID", guid);
                        #endregion
                    }
                    else
                    {
                        #region шаблоны по charCode
                        if (!string.IsNullOrEmpty(edrpou))
                        {
                            #region sql

                            // ORD ranks the candidates: 1 for a current template owned by edrpou
                            // with gb_access 1, 2 for one owned with gb_access 2, 3 for any
                            // current one with gb_access 1, 4 for one without an owner, 5 for the
                            // rest; only the first row is read. Current means arch_ver = 0, so a
                            // NULL arch_ver fails those tests and ranks 4 or 5. Rows with equal
                            // ORD come back in no fixed order. The firm rule matches
                            // GetTemplatesWithAccessCheck.
                            cmd.CommandText = @"select
                                CODE, NAME, 1 ISUSER,
                                case when OWNEREDRPOU = :EDRPOU and gb_access = 1 and arch_ver = 0 THEN 1
                                else
                                    case when  OWNEREDRPOU = :EDRPOU and gb_access = 2 and arch_ver = 0 THEN 2
                                    else
                                        case when gb_access = 1 and arch_ver = 0 then 3
                                        else
                                            case when owneredrpou is null then 4
                                            else 5
                                            end
                                         end
                                     end
                                end AS ORD                              
                                from RDUSERTMPL
                                where CHARCODE = :CHARCODE and
                                ((owneredrpou = :EDRPOU and gb_access = 2)
                                or gb_access = 1
                                or owneredrpou is null)
                                and ( ORGCODE in (-1, :ORG) and (ORGCODE = :ORG OR (ORGCODE = -1 AND OWNEREDRPOU IS NOT NULL) OR (ORGCODE = -1 AND not exists(select 1 from RDUSERTMPL b where ORGCODE = :ORG and RDUSERTMPL.charcode = b.charcode) )))
                                ORDER BY ORD";

                            #endregion
                            cmd.Parameters.AddWithValue("EDRPOU", edrpou);
                        }
                        else
                        {
                            #region sql
                            // Without edrpou only rows of exactly this firm with PUBLISHED NULL or
                            // 0 qualify; shared ORGCODE -1 rows are not considered.
                            cmd.CommandText = @"select CODE, NAME, 1 ISUSER
                            from RDUSERTMPL
                            where CHARCODE = :CHARCODE AND COALESCE(PUBLISHED, 0) = 0";
                            cmd.CommandText += " and ORGCODE = :ORG";
                            #endregion
                        }
                        // CHARCODE and ORG serve both charCode queries, while EDRPOU was bound
                        // only for the ranked one.
                        cmd.Parameters.AddWithValue("CHARCODE", charCode);
                        cmd.Parameters.AddWithValue("ORG", currentFirm);
                        #endregion
                    }
                    using (NpgsqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                    {
                        if (!rdr.Read()) return false; // нужен шаблон!
                        // GetInt32 and GetString throw on NULL, so CODE and NAME must be non-NULL
                        // in the row found; ISUSER is the literal 1 in every query here.
                        tp.Code = rdr.GetInt32(0);
                        tp.Name = rdr.GetString(1);
                        tp.IsUser = rdr.GetInt32(2) != 0;
                    }
                }
            return true;
        }


        /// <summary>
        /// Looks up one template by code in the table chosen by isUser and returns its CHARCODE,
        /// firm, GUID and owner. Both halves of the union filter by the same code and the outer
        /// ISUSER test keeps only the requested kind. System templates report ORGCODE -1 and NULL
        /// GUID and owner, which arrive as -1, null and null. With no match the method returns
        /// false and the outputs keep these same initial values.
        /// </summary>
        public bool GetTemplateParams(long tmplCode, bool isUser, out string charCode, out long orgCode, out string guid, out string owneredrpou)
        {
            charCode = string.Empty;
            orgCode = -1;
            guid = null;
            owneredrpou = null;
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    int xisUser = (isUser) ? 1 : 0;

                    cmd.CommandText = @" select * from(select CODE, CHARCODE, -1 ORGCODE, 0 ISUSER, null GUID, null OWNEREDRPOU
                        from RDSYSTMPL
                        where CODE = :SCD
                      union all
                      select CODE, CHARCODE, ORGCODE, 1 ISUSER, GUID, OWNEREDRPOU
                        from RDUSERTMPL
                        where CODE = :UCD) sl where sl.ISUSER= :ISUSER";
                    cmd.Parameters.AddWithValue("SCD", tmplCode);
                    cmd.Parameters.AddWithValue("UCD", tmplCode);
                    cmd.Parameters.AddWithValue("ISUSER", xisUser);

                    using (NpgsqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                    {
                        if (!rdr.Read()) return false; // нужен шаблон!
                        // CHARCODE must be non-NULL because GetString throws on DBNull; GUID and
                        // OWNEREDRPOU are tested first and stay null when NULL.
                        charCode = rdr.GetString(1);
                        orgCode = rdr.GetInt64(2);
                        if (!rdr.IsDBNull(4))
                        {
                            guid = rdr.GetString(4);
                        }
                        if (!rdr.IsDBNull(5))
                        {
                            owneredrpou = rdr.GetString(5);
                        }
                    }
                }
            return true;
        }

        /// <summary>
        /// True when RDCARD holds at least one row for the card; with none ExecuteScalar returns
        /// null and the result is false.
        /// </summary>
        public bool IsRTFDoc(long cardCode)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = "select 1 from RDCARD where CARDCODE = :CD";
                    cmd.Parameters.AddWithValue("CD", cardCode);
                    object val = cmd.ExecuteScalar();
                    return (val != null && val != DBNull.Value);
                }
        }
        /// <summary>
        /// A null nextSendStt clears NEXTSIGNSTT. GetGalsaRix2 and GetRtfDocSendStt then fall back to
        /// the card's own status.
        /// </summary>
        public void SaveNextSendStt(long cardCode, int? nextSendStt)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    if (nextSendStt != null)
                    {
                        cmd.CommandText = "UPDATE RDCARD SET NEXTSIGNSTT = :NEXTSIGNSTT WHERE CARDCODE = :CD";
                        cmd.Parameters.AddWithValue("NEXTSIGNSTT", nextSendStt.Value);
                    }
                    else
                    {
                        cmd.CommandText = "UPDATE RDCARD SET NEXTSIGNSTT = NULL WHERE CARDCODE = :CD";
                    }
                    // CD is bound after either text is chosen, since both updates need it; a card
                    // without an RDCARD row updates nothing.
                    cmd.Parameters.AddWithValue("CD", cardCode);
                    cmd.ExecuteNonQuery();
                }
        }

        /// <summary>
        /// Reads RDCARD.ROUTE for the card; no row or a NULL route gives RTFDocRoute.OutDoc. Other
        /// values are cast straight to the enum, so a number without a named member still comes
        /// back as that number.
        /// </summary>
        public RTFDocRoute GetDocRouteByCardCode(long cardCode)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = "SELECT ROUTE FROM RDCARD WHERE CARDCODE = :CD";
                    cmd.Parameters.AddWithValue("CD", cardCode);
                    object v = cmd.ExecuteScalar();
                    if (v == null || v == DBNull.Value)
                    {
                        return RTFDocRoute.OutDoc;
                    }
                    return (RTFDocRoute)Convert.ToInt32(v);
                }
        }
        /// <summary>
        /// Возвращает код состояния документа и код карточки последней версии (если не последняя версия - то кода не последняя)
        /// </summary>
        /// <param name="cardCode">Код карточки по которой запрашиваем</param>
        /// <returns>Тип состояния документа</returns>
        public DocSendStt GetRtfDocSendStt(long cardCode, ref long newVerCardCode)
        {
            // Undefined is returned when nothing is found or the status is NULL. The card is first
            // sought in FJ1201002_MAIN and, only if absent there, in FJ1201202_MAIN; a hit in
            // either uses the mapped-status query, and otherwise the RDCARD versions are read.
            DocSendStt docSendStt = DocSendStt.Undefined;
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                using (NpgsqlCommand cmdChkFJ = connect.CreateCommand())
                {
                    bool isNakl = false;
                    bool isDoc = false;
                    
                    // One command and one CARDCODE parameter serve both existence checks; only the
                    // text changes between them.
                    cmdChkFJ.CommandText = "SELECT 1 FROM FJ1201002_MAIN WHERE CARDCODE = :CARDCODE";
                    cmdChkFJ.Parameters.AddWithValue("CARDCODE", cardCode);
                    object v = cmdChkFJ.ExecuteScalar();

                    if (v != null && v != DBNull.Value)
                    {
                        isNakl = true;
                    }
                    else
                    {
                        cmdChkFJ.CommandText = "SELECT 1 FROM FJ1201202_MAIN WHERE CARDCODE = :CARDCODE";
                        v = cmdChkFJ.ExecuteScalar();
                        if (v != null && v != DBNull.Value)
                        {
                            isDoc = true;
                        }
                    }
                    
                    if (isNakl | isDoc)
                    {
                        // This is the same status mapping as in GetGalsaRix2, keyed on the card's
                        // own firm. It differs in one place: status 3 also looks up the step after
                        // the type-2 signer, where the register query always returns 24.
                        cmd.CommandText = @"SELECT case C.SENDSTT
                                                when 12
                                                then
                                                        case when exists (select 1
                                                                        from FORMSIGNSORG
                                                                        where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM
                                                                        and num = 1)
                                                        then
                                                        (select first 1 case SIGNERCODE
                                                                when 0 then 2
                                                                when 1 then 1
                                                                when 2 then 3
                                                                when 3 then 17
                                                                when 4 then 12
                                                                when 6 then 12
                                                               end as SIGNERCODE
                                                        from FORMSIGNSORG
                                                        where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM
                                                                and num = 1)
                                                        else 24
                                                    end 
                                                when  1
                                                then
                                                        case when exists (select 1
                                                                        from FORMSIGNSORG
                                                                        where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM
                                                                        and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 1 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                        then
                                                        (select first 1 case SIGNERCODE
                                                                when 0 then 2
                                                                when 1 then 1
                                                                when 2 then 3
                                                                when 3 then 17
                                                                when 4 then 12
                                                                when 6 then 12
                                                               end as SIGNERCODE
                                                        from FORMSIGNSORG
                                                        where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM
                                                                and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 1 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                        else 24
                                                    end
                                                when 2 
                                                then 
                                                    case when exists (select 1
                                                                        from FORMSIGNSORG
                                                                        where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM
                                                                        and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 0 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                        then
                                                        (select first 1 case SIGNERCODE
                                                                when 0 then 2
                                                                when 1 then 1
                                                                when 2 then 3
                                                                when 3 then 17
                                                                when 4 then 12
                                                                when 6 then 12
                                                               end as SIGNERCODE
                                                        from FORMSIGNSORG
                                                        where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM
                                                                and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 0 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                        else 24
                                                    end
                                                when 3 
                                                then
                                                    case when exists (select 1
                                                                    from FORMSIGNSORG
                                                                    where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM
                                                                    and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 2 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                    then
                                                    (select first 1 case SIGNERCODE
                                                            when 0 then 2
                                                            when 1 then 1
                                                            when 2 then 3
                                                            when 3 then 17
                                                            when 4 then 12
                                                            when 6 then 12
                                                           end as SIGNERCODE
                                                    from FORMSIGNSORG
                                                    where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM
                                                            and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 2 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                    else 24
                                                    end
                                                when 17 
                                                then
                                                    case when exists (select 1
                                                                    from FORMSIGNSORG
                                                                    where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM
                                                                    and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 3 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                    then
                                                    (select first 1 case SIGNERCODE
                                                            when 0 then 2
                                                            when 1 then 1
                                                            when 2 then 3
                                                            when 3 then 17
                                                            when 4 then 12
                                                            when 6 then 12
                                                           end as SIGNERCODE
                                                    from FORMSIGNSORG
                                                    where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM
                                                            and num =  (select first 1 num from FORMSIGNSORG where ORG = C.IDORG and SIGNSCODE = :SUBSYSTEM and (SIGNERCODE = 3 or SIGNERCODE = 4 or SIGNERCODE = 6 )) + 1)
                                                    else 24
                                                    end                                
                                             -- [ABC 29.02.2011] 
                                             when 6
                                                then
                                                    case when FJ.SEND_PERSON = 4
                                                        then 19 /*HasKvt1  = Delivered in primary docs if it was sended to partenr*/
                                                        else 6
                                                    end
                                             when 15 then 20 /*Imported = AdmittedToWork*/
                                             else  C.SENDSTT 
                                         end as SENDSTT 
                                    FROM CARD C";
                        // The join picks the journal table that was found, and :CD narrows it to
                        // this card.
                        if (isNakl)
                        {
                            cmd.CommandText += @" INNER JOIN FJ1201002_MAIN FJ ON FJ.CARDCODE = C.CODE
                                    WHERE 
                                        FJ.CARDCODE = :CD ";
                        }
                        else
                        {
                            cmd.CommandText += @" INNER JOIN FJ1201202_MAIN FJ ON FJ.CARDCODE = C.CODE
                                    WHERE 
                                        FJ.CARDCODE = :CD ";
                        }
                        cmd.Parameters.AddWithValue("SUBSYSTEM", 2);
                        cmd.Parameters.AddWithValue("CD", cardCode);

                        // Journal documents are not versioned here, so the card counts as its own
                        // latest version.
                        newVerCardCode = cardCode;
                        using (NpgsqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                        {
                            if (rdr.Read())
                            {
                                object sendStt = rdr.GetValue(0);
                                if (sendStt != null && sendStt != DBNull.Value)
                                {
                                    docSendStt = (DocSendStt)Convert.ToInt32(sendStt);
                                }
                            }
                        }
                    }
                    else
                    {
                        // For RDCARD documents the status and code come from the latest version
                        // sharing the card's VERREF, with NEXTSIGNSTT taking precedence over the
                        // card's SENDSTT. If the card has no RDCARD row or a NULL VERREF, the
                        // comparison with NULL matches nothing, no row is read and newVerCardCode
                        // keeps the value the caller passed in. Only the first matching row is
                        // read.
                        cmd.CommandText = @"SELECT R.CARDCODE,
                                 COALESCE(R.NEXTSIGNSTT, C.SENDSTT) SENDSTT
                          FROM RDCARD R
                          INNER JOIN CARD C ON R.CARDCODE=C.CODE
                          WHERE ( R.ISLASTVER IS NULL or R.ISLASTVER > 0 )
                                AND R.VERREF = (SELECT VERREF FROM RDCARD WHERE RDCARD.CARDCODE=:CD)";
                        cmd.Parameters.AddWithValue("CD", cardCode);
                        using (NpgsqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                        {
                            if (rdr.Read())
                            {
                                object cardCodeVal = rdr.GetValue(0);
                                object sendStt = rdr.GetValue(1);
                                if (cardCodeVal != null && cardCodeVal != DBNull.Value)
                                {
                                    newVerCardCode = Convert.ToInt64(cardCodeVal);
                                }
                                if (sendStt != null && sendStt != DBNull.Value)
                                {
                                    docSendStt = (DocSendStt)Convert.ToInt32(sendStt);
                                }
                            }
                        }
                    }
                    


                }
            return docSendStt;
        }

        /// <summary>
        /// Collects the months that hold unread items for a user as RstDocUreadDates of type Day
        /// set to the first of the month, sorted and without duplicates, leaving out curPerDate.
        /// Unread means a CARDUREAD2 row for the user or an unread operation, appointment or note.
        /// RDCARD documents of the part are read first over all dates; for the Document part the
        /// journal tables are added when the type filter allows them.
        /// </summary>
        public RstDocUreadDates[] GetRstDocUseradDates(long idOrg, long userId, DateTime curPerDate, RTFDocPart rtfDocPart, List<int> docTypeFilter, bool isJournalAutoProc)
        {
            List<RstDocUreadDates> dates = new List<RstDocUreadDates>();

            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(@"select r.docdate,
                             count(u.docid) as uread,
                             sum((select count(op.code) from rdopers op where op.rdcode = r.code and c.sendstt = 20 and (op.uread <> 1 or op.uread is null)  and (op.stt <> 2 or op.stt is null))) as opureadcnt,
                             sum((select count (app.code) from rdappointment app where app.cardcode = c.code and (app.uread <> 1 or app.uread is null))) as appureadcnt,
                             sum((select count (nt.code) from rdnote nt where nt.cardcode = c.code and (nt.uread <> 1 or nt.uread is null ))) as ntureadcnt   
                      from card c
                      inner join rdcard r on c.code= r.cardcode
                      left join carduread2 u on c.code = u.docid and u.doctype = 2 and u.usr = :idusr
                      where c.idorg = :idorg
                      and r.partcode = :part
                      and (r.islastver is null or r.islastver > 0)");
                    // A null or empty docTypeFilter adds no type condition; the values are written
                    // into the SQL as integers.
                    if (docTypeFilter != null && docTypeFilter.Count > 0)
                    {
                        sb.Append(" and ");
                        if (rtfDocPart == RTFDocPart.Card)
                        {
                            sb.Append(" r.pcttype in ( ");
                        }
                        else if (rtfDocPart == RTFDocPart.Document)
                        {
                            sb.Append(" r.sdoctype in ( ");
                        }
                        int typeIdx = 0;
                        foreach (int type in docTypeFilter)
                        {
                            if (typeIdx++ > 0) sb.Append(",");
                            sb.Append(type.ToString());
                        }
                        sb.Append(" )");
                    }
                    if (isJournalAutoProc)
                    {
                        sb.Append(" and ");
                        sb.Append(" exists (select 1 from logsevent le where le.cardcode = c.code) ");
                    }
                    // Grouping by the first column yields one row per distinct docdate.
                    sb.AppendLine(" group by 1 ");
                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.AddWithValue("idorg", idOrg);
                    cmd.Parameters.AddWithValue("idusr", userId);
                    cmd.Parameters.AddWithValue("part", (int)rtfDocPart);

                    using (NpgsqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                    {
                        while (rdr.Read())
                        {
                            RstDocUreadDates item = new RstDocUreadDates();
                            if (!rdr.IsDBNull(0))
                            {
                                // A row qualifies when its date is non-NULL and any of its four
                                // counts is positive.
                                if (rdr.GetInt32(1) > 0 || rdr.GetInt32(2) > 0 || rdr.GetInt32(3) > 0 || rdr.GetInt32(4) > 0)
                                {
                                    item.PerType = EPeriodType.Day;
                                    item.PerDate = rdr.GetDateTime(0);

                                    // AddDays(1 - Day) moves to day 1 of the same month and keeps
                                    // the time of day: day 17 moves back 16 days. curPerDate is
                                    // compared after this step, so it must also be a
                                    // first-of-month value with the same time to be excluded.
                                    item.PerDate = item.PerDate.AddDays(1 - item.PerDate.Day);
                                    if (item.PerDate != curPerDate)
                                    {
                                        // The list is re-sorted after every add, which keeps
                                        // BinarySearch valid for the next row; a negative result
                                        // means the month is not present yet. This depends on
                                        // RstDocUreadDates comparing its items consistently, since
                                        // the default comparer is used.
                                        if (dates.BinarySearch(item) < 0)
                                        {
                                            dates.Add(item);
                                            dates.Sort();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (rtfDocPart == RTFDocPart.Document)
                    {
                        // можем проверить конкретный тип документа
                        bool needDates1 = true;
                        // With no filter both journal tables are read; with a filter each is read
                        // only when the filter lists its type.
                        bool needDates2 = true;
                        if (docTypeFilter != null && docTypeFilter.Count > 0)
                        {
                            needDates1 = docTypeFilter.Contains((int)SDoc.NNUET);
                        }
                        if (docTypeFilter != null && docTypeFilter.Count > 0)
                        {
                            needDates2 = docTypeFilter.Contains((int)SDoc.DoD);
                        }
                        if (needDates1 || needDates2)
                        {
                            StringBuilder sb1 = new StringBuilder();
                            StringBuilder sb2 = new StringBuilder();
                            if (needDates1)
                            {
                                // The journal queries inner-join CARDUREAD2 with DOCTYPE 1, so
                                // every returned date already carries an unread mark. They have no
                                // date or type condition beyond the table choice, and the :part
                                // parameter still on cmd is not referenced by them.
                                sb1.Append(@"select fj.n11 as DOCDATE,
                                 count(u.docid) as uread,
                                 0 as opureadcnt,
                                 0 as appureadcnt,
                                 0 as ntureadcnt   
                          from card c
                          inner join FJ1201002_MAIN fj on c.code= fj.cardcode
                          inner join carduread2 u on c.code = u.docid and u.doctype = 1 and u.usr = :idusr
                          where c.idorg = :idorg /*and fj.send_dpa is null*/ ");
                            }
                            if (needDates2)
                            {
                                sb2.Append(@"select fj.n12 as DOCDATE,
                                 count(u.docid) as uread,
                                 0 as opureadcnt,
                                 0 as appureadcnt,
                                 0 as ntureadcnt   
                          from card c
                          inner join FJ1201202_MAIN fj on c.code= fj.cardcode
                          inner join carduread2 u on c.code = u.docid and u.doctype = 1 and u.usr = :idusr
                          where c.idorg = :idorg /*and fj.send_dpa is null*/ ");
                            }
                            // Both builders get the LOGSEVENT condition and the grouping even when
                            // one of them is not run.
                            if (isJournalAutoProc)
                            {
                                sb1.Append(" and ");
                                sb1.Append(" exists (select 1 from logsevent le where le.cardcode = c.code) ");
                                sb2.Append(" and ");
                                sb2.Append(" exists (select 1 from logsevent le where le.cardcode = c.code) ");
                            }
                            sb1.AppendLine(" group by 1 ");
                            sb2.AppendLine(" group by 1 ");
                            if (needDates1)
                            {
                                cmd.CommandText = sb1.ToString();
                                using (NpgsqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                                {
                                    while (rdr.Read())
                                    {
                                        RstDocUreadDates item = new RstDocUreadDates();
                                        if (!rdr.IsDBNull(0))
                                        {
                                            if (rdr.GetInt32(1) > 0 || rdr.GetInt32(2) > 0 || rdr.GetInt32(3) > 0 || rdr.GetInt32(4) > 0)
                                            {
                                                item.PerType = EPeriodType.Day;
                                                item.PerDate = rdr.GetDateTime(0);

                                                item.PerDate = item.PerDate.AddDays(1 - item.PerDate.Day);
                                                if (item.PerDate != curPerDate)
                                                {
                                                    if (dates.BinarySearch(item) < 0)
                                                    {
                                                        dates.Add(item);
                                                        dates.Sort();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (needDates2)
                            {
                                cmd.CommandText = sb2.ToString();
                                using (NpgsqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                                {
                                    while (rdr.Read())
                                    {
                                        RstDocUreadDates item = new RstDocUreadDates();
                                        if (!rdr.IsDBNull(0))
                                        {
                                            if (rdr.GetInt32(1) > 0 || rdr.GetInt32(2) > 0 || rdr.GetInt32(3) > 0 || rdr.GetInt32(4) > 0)
                                            {
                                                item.PerType = EPeriodType.Day;
                                                item.PerDate = rdr.GetDateTime(0);

                                                item.PerDate = item.PerDate.AddDays(1 - item.PerDate.Day);
                                                if (item.PerDate != curPerDate)
                                                {
                                                    if (dates.BinarySearch(item) < 0)
                                                    {
                                                        dates.Add(item);
                                                        dates.Sort();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    return dates.ToArray();
                                }
                            }
                        }
                    }
                    return dates.ToArray();
                }
        }

        /// <summary>
        /// Stores inUse for a template in RDUSERTMPLUSING or RDSYSTMPLUSING: a check inside the
        /// transaction decides between INSERT and UPDATE, so a code with no row gets one and a code
        /// with a row has it updated. Exceptions roll back and are not passed on.
        /// </summary>
        public void MarkRtfTmplAsUsed(int tmplCode, bool isUser, short inUse)
        {
            using (NpgsqlConnection pgsqlConnection = DBConnect.NewConnect())
            {
                NpgsqlTransaction pgsqlTransaction = null;
                try
                {
                    pgsqlTransaction = pgsqlConnection.BeginTransaction();
                    using (NpgsqlCommand cmdUpdate = pgsqlConnection.CreateCommand())
                    using (NpgsqlCommand cmdInsert = pgsqlConnection.CreateCommand())
                    using (NpgsqlCommand cmdCheck = pgsqlConnection.CreateCommand())
                    {
                        cmdUpdate.Transaction = pgsqlTransaction;
                        cmdInsert.Transaction = pgsqlTransaction;
                        cmdCheck.Transaction = pgsqlTransaction;
                        if (isUser)
                        {
                            cmdUpdate.CommandText = "UPDATE RDUSERTMPLUSING SET INUSE=:INUSE WHERE TMPLCODE = :TMPLCODE ";
                            cmdInsert.CommandText = "INSERT INTO RDUSERTMPLUSING(TMPLCODE, INUSE) VALUES(:TMPLCODE, :INUSE) ";
                            cmdCheck.CommandText = "select 1 from RDUSERTMPLUSING where TMPLCODE = :TMPLCODE ";
                        }
                        else
                        {
                            cmdUpdate.CommandText = "UPDATE RDSYSTMPLUSING SET INUSE=:INUSE WHERE TMPLCODE = :TMPLCODE ";
                            cmdInsert.CommandText = "INSERT INTO RDSYSTMPLUSING(TMPLCODE, INUSE) VALUES(:TMPLCODE, :INUSE) ";
                            cmdCheck.CommandText = "select 1 from RDSYSTMPLUSING where TMPLCODE = :TMPLCODE ";
                        }
                        cmdCheck.Parameters.AddWithValue("TMPLCODE", tmplCode);
                        object val = cmdCheck.ExecuteScalar();
                        if (val == null || val == DBNull.Value)
                        {
                            cmdInsert.Parameters.AddWithValue("INUSE", inUse);
                            cmdInsert.Parameters.AddWithValue("TMPLCODE", tmplCode);
                            cmdInsert.ExecuteNonQuery();
                        }
                        else
                        {
                            cmdUpdate.Parameters.AddWithValue("INUSE", inUse);
                            cmdUpdate.Parameters.AddWithValue("TMPLCODE", tmplCode);
                            cmdUpdate.ExecuteNonQuery();
                        }
                    }
                    pgsqlTransaction.Commit();
                }
                catch
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Rollback();
                    }
                }
                finally
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Loads one card's operations, the RDTMPLOPERS rows pointing at them, and the RDTMPLOPREFS
        /// rows under those, following RDCARD.CODE to RDOPERS.RDCODE, RDOPERS.CODE to
        /// RDTMPLOPERS.REFCODE and RDTMPLOPERS.CODE to RDTMPLOPREFS.OPTMPLCODE. Rows go into the
        /// tables already in tmplDS; DataTable.Load merges with existing rows sharing a primary key
        /// when the table defines one.
        /// </summary>
        public void FillRtfOpers(RTFTmplDS tmplDS, long cardCode)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand selOpers = connect.CreateCommand())
                {
                    using (NpgsqlCommand selOpRefs = connect.CreateCommand())
                    {
                        using (NpgsqlCommand selOpDocType = connect.CreateCommand())
                        {

                            selOpers.CommandText = "SELECT RDOPERS.* FROM RDOPERS, RDCARD WHERE RDOPERS.RDCODE = RDCARD.CODE AND RDCARD.CARDCODE = :CARDCODE";
                            selOpRefs.CommandText = "SELECT RDTMPLOPERS.* FROM RDTMPLOPERS, RDOPERS, RDCARD WHERE RDTMPLOPERS.REFCODE = RDOPERS.CODE AND RDOPERS.RDCODE = RDCARD.CODE AND RDCARD.CARDCODE = :CARDCODE";
                            selOpDocType.CommandText = "SELECT RDTMPLOPREFS.* FROM RDTMPLOPREFS, RDTMPLOPERS, RDOPERS, RDCARD WHERE RDTMPLOPREFS.OPTMPLCODE = RDTMPLOPERS.CODE AND RDTMPLOPERS.REFCODE = RDOPERS.CODE AND RDOPERS.RDCODE = RDCARD.CODE AND RDCARD.CARDCODE = :CARDCODE";
                            selOpers.Parameters.AddWithValue("CARDCODE", cardCode);
                            selOpRefs.Parameters.AddWithValue("CARDCODE", cardCode);
                            selOpDocType.Parameters.AddWithValue("CARDCODE", cardCode);
                            
                            // Parents are loaded before children, the same order in which
                            // UpdateRTFOpers saves these tables.
                            using (NpgsqlDataReader rdr = selOpers.ExecuteReader(System.Data.CommandBehavior.Default))
                            {
                                tmplDS.RDOPERS.Load(rdr);
                            }
                            using (NpgsqlDataReader rdr = selOpRefs.ExecuteReader(System.Data.CommandBehavior.Default))
                            {
                                tmplDS.RDTMPLOPERATIONS.Load(rdr);
                            }
                            using (NpgsqlDataReader rdr = selOpDocType.ExecuteReader(System.Data.CommandBehavior.Default))
                            {
                                tmplDS.RDTMPLOPDOCTYPESREF.Load(rdr);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same three loads across all of a firm's cards, skipping cards whose SENDSTT is
        /// IsConfirmed and cards in the trash, where INTRASH NULL or below 1 counts as not in the
        /// trash. Operations come ordered by RDTMPLOPERS.INOUTTYPE and carry a DOCNAME built from
        /// the card number and name.
        /// </summary>
        public void FillRtfOpersByOrg(RTFTmplDS tmplDS, long orgCode)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand selOpers = connect.CreateCommand())
                {
                    using (NpgsqlCommand selOpRefs = connect.CreateCommand())
                    {
                        using (NpgsqlCommand selOpDocType = connect.CreateCommand())
                        {

                            // The operations query inner-joins RDTMPLOPERS, so an operation
                            // without a template row is left out and one with several comes back
                            // once per row. PostgreSQL concatenation with NULL yields NULL, so a
                            // NULL NUM or DOCNAME gives a NULL DOCNAME.
                            selOpers.CommandText = "SELECT RDOPERS.*, ('№' || RDCARD.NUM || ' ' || CARD.DOCNAME) as DOCNAME FROM RDOPERS, RDTMPLOPERS, RDCARD, CARD WHERE RDOPERS.CODE = RDTMPLOPERS.REFCODE AND RDOPERS.RDCODE = RDCARD.CODE AND RDCARD.CARDCODE = CARD.CODE AND CARD.IDORG = :ORGCODE AND CARD.SENDSTT <> :SENDSTT AND (CARD.INTRASH IS NULL OR CARD.INTRASH < 1) ORDER BY RDTMPLOPERS.INOUTTYPE";
                            selOpRefs.CommandText = "SELECT RDTMPLOPERS.* FROM RDTMPLOPERS, RDOPERS, RDCARD, CARD WHERE RDTMPLOPERS.REFCODE = RDOPERS.CODE AND RDOPERS.RDCODE = RDCARD.CODE AND RDCARD.CARDCODE = CARD.CODE AND CARD.IDORG = :ORGCODE AND CARD.SENDSTT <> :SENDSTT AND (CARD.INTRASH IS NULL OR CARD.INTRASH < 1)";
                            selOpDocType.CommandText = "SELECT RDTMPLOPREFS.* FROM RDTMPLOPREFS, RDTMPLOPERS, RDOPERS, RDCARD, CARD WHERE RDTMPLOPREFS.OPTMPLCODE = RDTMPLOPERS.CODE AND RDTMPLOPERS.REFCODE = RDOPERS.CODE AND RDOPERS.RDCODE = RDCARD.CODE AND RDCARD.CARDCODE = CARD.CODE AND CARD.IDORG = :ORGCODE AND CARD.SENDSTT <> :SENDSTT AND (CARD.INTRASH IS NULL OR CARD.INTRASH < 1)";
                            selOpers.Parameters.AddWithValue("ORGCODE", orgCode);
                            selOpRefs.Parameters.AddWithValue("ORGCODE", orgCode);
                            selOpDocType.Parameters.AddWithValue("ORGCODE", orgCode);
                            selOpers.Parameters.AddWithValue("SENDSTT", (int)DocSendStt.IsConfirmed);
                            selOpRefs.Parameters.AddWithValue("SENDSTT", (int)DocSendStt.IsConfirmed);
                            selOpDocType.Parameters.AddWithValue("SENDSTT", (int)DocSendStt.IsConfirmed);
                            
                            using (NpgsqlDataReader rdr = selOpers.ExecuteReader(System.Data.CommandBehavior.Default))
                            {
                                tmplDS.RDOPERS.Load(rdr);
                            }
                            using (NpgsqlDataReader rdr = selOpRefs.ExecuteReader(System.Data.CommandBehavior.Default))
                            {
                                tmplDS.RDTMPLOPERATIONS.Load(rdr);
                            }
                            using (NpgsqlDataReader rdr = selOpDocType.ExecuteReader(System.Data.CommandBehavior.Default))
                            {
                                tmplDS.RDTMPLOPDOCTYPESREF.Load(rdr);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Saves operations, their template rows and template references in one transaction and
        /// returns the same dataset. An empty dataset returns at once without opening a connection,
        /// and exceptions are rolled back and rethrown.
        /// </summary>
        public RTFTmplDS UpdateRTFOpers(RTFTmplDS tmplDS)
        {
            if (tmplDS.RDOPERS.Count == 0 && tmplDS.RDTMPLOPERATIONS.Count == 0 && tmplDS.RDTMPLOPDOCTYPESREF.Count == 0)
            {
                return tmplDS;
            }
            using (NpgsqlConnection pgsqlConnection = DBConnect.NewConnect())
            {
                #region Связи мастер-детайлы (для того, чтобы проставить правильные ссылки в детайлах
                // перед сохранением)
                Dictionary<RTFTmplDS.RDOPERSRow, List<RTFTmplDS.RDTMPLOPERATIONSRow>> dctOpRefs =
                    new Dictionary<RTFTmplDS.RDOPERSRow, List<RTFTmplDS.RDTMPLOPERATIONSRow>>();
                // Child rows refer to parents by CODE, and DBConnect.UpdatePrepare replaces row
                // codes, so parent-to-children links are captured here as row references while the
                // old codes still match. Parents already marked Deleted are skipped, and
                // DataTable.Select returns only current rows, so deleted children are left out as
                // well.
                foreach (RTFTmplDS.RDOPERSRow opRow in tmplDS.RDOPERS)
                {
                    if (opRow.RowState != DataRowState.Deleted)
                    {
                        if (!dctOpRefs.ContainsKey(opRow))
                            dctOpRefs.Add(opRow, new List<RTFTmplDS.RDTMPLOPERATIONSRow>());
                        // The filter embeds the parent's CODE as a number, so a placeholder code
                        // such as -5 gives REFCODE=-5.
                        DataRow[] drows = tmplDS.RDTMPLOPERATIONS.Select(
                            String.Format("REFCODE={0}", opRow.CODE));
                        if (drows != null && drows.Length > 0)
                        {
                            foreach (DataRow drow in drows)
                            {
                                dctOpRefs[opRow].Add((RTFTmplDS.RDTMPLOPERATIONSRow)drow);
                            }
                        }
                    }
                }
                // RDOPERS(parent) -> RDOPERS(child)
                Dictionary<RTFTmplDS.RDOPERSRow, List<RTFTmplDS.RDOPERSRow>> dctOpRefs2 =
                    new Dictionary<RTFTmplDS.RDOPERSRow, List<RTFTmplDS.RDOPERSRow>>();
                // The second map links operations to their child operations through IDPARENT
                // inside RDOPERS itself.
                foreach (RTFTmplDS.RDOPERSRow opRow in tmplDS.RDOPERS)
                {
                    if (opRow.RowState != DataRowState.Deleted)
                    {
                        if (!dctOpRefs2.ContainsKey(opRow))
                            dctOpRefs2.Add(opRow, new List<RTFTmplDS.RDOPERSRow>());
                        DataRow[] drows = tmplDS.RDOPERS.Select(
                            String.Format("IDPARENT={0}", opRow.CODE));
                        if (drows != null && drows.Length > 0)
                        {
                            foreach (DataRow drow in drows)
                            {
                                dctOpRefs2[opRow].Add((RTFTmplDS.RDOPERSRow)drow);
                            }
                        }
                    }
                }
                // RDTMPLOPERS(parent) -> RDTMPLOPDOCTYPESREF(child)
                Dictionary<RTFTmplDS.RDTMPLOPERATIONSRow, List<RTFTmplDS.RDTMPLOPDOCTYPESREFRow>>
                    dctOpRefs3 = new
                            Dictionary<RTFTmplDS.RDTMPLOPERATIONSRow, List<RTFTmplDS.RDTMPLOPDOCTYPESREFRow>>();
                // The third map links RDTMPLOPERATIONS rows to their RDTMPLOPDOCTYPESREF rows
                // through OPTMPLCODE.
                foreach (RTFTmplDS.RDTMPLOPERATIONSRow opRow in tmplDS.RDTMPLOPERATIONS)
                {
                    if (opRow.RowState != DataRowState.Deleted)
                    {
                        if (!dctOpRefs3.ContainsKey(opRow))
                            dctOpRefs3.Add(opRow, new List<RTFTmplDS.RDTMPLOPDOCTYPESREFRow>());
                        DataRow[] drows = tmplDS.RDTMPLOPDOCTYPESREF.Select(
                            String.Format("OPTMPLCODE={0}", opRow.CODE));
                        if (drows != null && drows.Length > 0)
                        {
                            foreach (DataRow drow in drows)
                            {
                                dctOpRefs3[opRow].Add((RTFTmplDS.RDTMPLOPDOCTYPESREFRow)drow);
                            }
                        }
                    }
                }
                #endregion

                #region Подготовка для обновления в БД
                // Key preparation has to follow the maps above and precede the link rewriting
                // below; each table is prepared with its own generator name.
                DBConnect.UpdatePrepare(pgsqlConnection, tmplDS.RDOPERS, "CODE", "GEN_RDOPERS_ID");
                DBConnect.UpdatePrepare(pgsqlConnection, tmplDS.RDTMPLOPERATIONS, "CODE", "GEN_RDTMPLOPERS_ID");
                DBConnect.UpdatePrepare(pgsqlConnection, tmplDS.RDTMPLOPDOCTYPESREF, "CODE", "GEN_RDTMPLOPREFS_ID");
                #endregion

                #region Обновление мастер-детайлов - мастер (RDOPERS -> RDTMPLOPERS)
                // Each captured child receives its parent's current CODE, which carries the
                // prepared key into REFCODE.
                foreach (KeyValuePair<RTFTmplDS.RDOPERSRow, List<RTFTmplDS.RDTMPLOPERATIONSRow>> elem in dctOpRefs)
                {
                    foreach (RTFTmplDS.RDTMPLOPERATIONSRow d in elem.Value)
                    {
                        d.REFCODE = elem.Key.CODE;
                    }
                }
                #endregion
                #region Обновление мастер-детайлов - мастер-мастер (RDOPERS(parent) -> RDOPERS(child))
                foreach (KeyValuePair<RTFTmplDS.RDOPERSRow, List<RTFTmplDS.RDOPERSRow>> elem in dctOpRefs2)
                {
                    // A parent that is Deleted by this point has its live children detached by
                    // clearing IDPARENT, rather than having them point at a row that is about to
                    // be removed.
                    if (elem.Key.RowState == DataRowState.Deleted)
                    {
                        foreach (RTFTmplDS.RDOPERSRow d in elem.Value)
                        {
                            if (d.RowState != DataRowState.Deleted)
                            {
                                d.SetIDPARENTNull(); //IDPARENT = null
                            }
                        }
                    }
                    else
                    {
                        foreach (RTFTmplDS.RDOPERSRow d in elem.Value)
                        {
                            if (d.RowState != DataRowState.Deleted)
                            {
                                d.IDPARENT = elem.Key.CODE;
                            }
                        }
                    }
                }
                #endregion
                #region RDTMPLOPERS(parent) -> RDTMPLOPDOCTYPESREF(child)
                foreach (KeyValuePair<RTFTmplDS.RDTMPLOPERATIONSRow, List<RTFTmplDS.RDTMPLOPDOCTYPESREFRow>> elem in
                                                                                                    dctOpRefs3)
                {
                    foreach (RTFTmplDS.RDTMPLOPDOCTYPESREFRow d in elem.Value)
                    {
                        // OPTMPLCODE is rewritten the same way, from the template row's prepared
                        // CODE.
                        d.OPTMPLCODE = elem.Key.CODE;
                    }
                }
                #endregion
                #region Обновление таблиц
                NpgsqlTransaction pgsqlTransaction = null;
                try
                {
                    pgsqlTransaction = pgsqlConnection.BeginTransaction();
                    // The adapters share one connection and transaction, and the tables go parents
                    // first: RDOPERS, then RDTMPLOPERATIONS, then RDTMPLOPDOCTYPESREF, so inserted
                    // children can reference inserted parents.
                    using (NpgsqlDataAdapter daOpers = this.GetOpersDBAdapter(pgsqlConnection, pgsqlTransaction))
                    {
                        using (NpgsqlDataAdapter daTmplOpers = this.GetTmplOpersDBAdapter(pgsqlConnection, pgsqlTransaction))
                        {
                            using (NpgsqlDataAdapter daTmplOpRef = this.GetTmplOpRefsDBAdapter(pgsqlConnection, pgsqlTransaction))
                            {
                                try
                                {
                                    daOpers.Update(tmplDS.RDOPERS);
                                    daTmplOpers.Update(tmplDS.RDTMPLOPERATIONS);
                                    daTmplOpRef.Update(tmplDS.RDTMPLOPDOCTYPESREF);
                                }
                                finally
                                {
                                    // The generated commands are disposed whether or not an update
                                    // throws; the outer catch then rolls back.
                                    DBConnect.DisposeAdapterCommands(daOpers);
                                    DBConnect.DisposeAdapterCommands(daTmplOpers);
                                    DBConnect.DisposeAdapterCommands(daTmplOpRef);
                                }
                            }
                        }
                    }

                    pgsqlTransaction.Commit();
                }
                catch
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Rollback();
                    }
                    throw;
                }
                finally
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Dispose();
                    }
                }
                #endregion
            }
            return tmplDS;
        }

        /// <summary>
        /// Lists the firm's user templates and the non-test system templates (TEST NULL or 0) of
        /// one part and type. rtfDocGrpType picks both the part and the column matched against
        /// opType: AgreementSchedule uses JournalOpSend and OPTYPE, RTFProvodki uses Card and
        /// PCTTYPE, RTFDocs uses Document and SDOCTYPE. Only ORGCODE = idOrg counts on the user
        /// side, so shared ORGCODE -1 templates are not included.
        /// </summary>
        public RTFDocDS.RDTEMPLATEDataTable GetTemplateListByDocType(short opType, long idOrg, RtfDocGrpType rtfDocGrpType)
        {
            RTFDocDS.RDTEMPLATEDataTable templates = new RTFDocDS.RDTEMPLATEDataTable();
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(@"select RDUSERTMPL.CODE, CHARCODE, NAME, 1 as ISUSER, PARTCODE,                               
                              CRTUSER,
                              CRTDATE,
                              MODUSER,
                              MODDATE,
                              COMMENT,
                              STATE,
                              SDOCTYPE,
                              PCTTYPE,
                              OPTYPE,
                              IDGRP
                             from RDUSERTMPL where ORGCODE = :ORG");

                    sb.Append(" and PARTCODE = :PART");

                    switch (rtfDocGrpType)
                    {
                        case RtfDocGrpType.AgreementSchedule:
                            {
                                cmd.Parameters.AddWithValue("PART", (int)RTFDocPart.JournalOpSend);
                                sb.Append(" and OPTYPE = :OPTYPE");
                                cmd.Parameters.AddWithValue("OPTYPE", opType);
                                break;
                            }
                        case RtfDocGrpType.RTFProvodki:
                            {
                                cmd.Parameters.AddWithValue("PART", (int)RTFDocPart.Card);
                                sb.Append(" and PCTTYPE = :PCTTYPE");
                                cmd.Parameters.AddWithValue("PCTTYPE", opType);
                                break;
                            }
                        case RtfDocGrpType.RTFDocs:
                            {
                                cmd.Parameters.AddWithValue("PART", (int)RTFDocPart.Document);
                                sb.Append(" and SDOCTYPE = :SDOCTYPE");
                                cmd.Parameters.AddWithValue("SDOCTYPE", opType);
                                break;
                            }

                    }
                    // Both halves of the UNION ALL reuse the same :PART and type parameter, bound
                    // once in the first switch; the second switch repeats only the text.
                    sb.Append(" union all ");
                    sb.Append(@"select RDSYSTMPL.CODE, CHARCODE, NAME, 0 as ISUSER, PARTCODE,
                              CRTUSER,
                              CRTDATE,
                              MODUSER,
                              MODDATE,
                              COMMENT,
                              STATE,
                              SDOCTYPE,
                              PCTTYPE,
                              OPTYPE,
                              IDGRP
                             from RDSYSTMPL");
                    sb.Append(" where PARTCODE = :PART AND COALESCE(RDSYSTMPL.TEST, 0) = 0");
                    switch (rtfDocGrpType)
                    {
                        case RtfDocGrpType.AgreementSchedule:
                            {
                                sb.Append(" and OPTYPE = :OPTYPE");
                                break;
                            }
                        case RtfDocGrpType.RTFProvodki:
                            {
                                sb.Append(" and PCTTYPE = :PCTTYPE");
                                break;
                            }
                        case RtfDocGrpType.RTFDocs:
                            {
                                sb.Append(" and SDOCTYPE = :SDOCTYPE");
                                break;
                            }

                    }

                    cmd.CommandText = sb.ToString();

                    cmd.Parameters.AddWithValue("ORG", idOrg);
                    using (NpgsqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                    {
                        templates.Load(reader);
                    }
                }

            return templates;
        }


        /// <summary>
        /// Saves the appointments and notes in one transaction after UpdatePrepare assigns keys
        /// from their generators. An empty dataset returns at once, and errors are passed on after
        /// rollback.
        /// </summary>
        public RTFTmplDS UpdateRTFActivities(RTFTmplDS tmplDS)
        {
            if (tmplDS.RDAppointment.Count == 0 && tmplDS.RDNote.Count == 0)
            {
                return tmplDS;
            }
            using (NpgsqlConnection pgsqlConnection = DBConnect.NewConnect())
            {
                #region Подготовка для обновления в БД
                DBConnect.UpdatePrepare(pgsqlConnection, tmplDS.RDAppointment, "CODE", "GEN_RDAPPOINTMENT_ID");
                DBConnect.UpdatePrepare(pgsqlConnection, tmplDS.RDNote, "CODE", "GEN_RDNOTE_ID");
                #endregion

                #region Обновление таблиц
                NpgsqlTransaction pgsqlTransaction = null;
                try
                {
                    pgsqlTransaction = pgsqlConnection.BeginTransaction();
                    // Appointments are sent before notes on one connection and transaction, and
                    // the adapters' generated commands are disposed in finally before the commit
                    // or rollback.
                    using (NpgsqlDataAdapter daApp = this.GetAppointmentDBAdapter(pgsqlConnection, pgsqlTransaction))
                    {
                        using (NpgsqlDataAdapter daNote = this.GetNoteDBAdapter(pgsqlConnection, pgsqlTransaction))
                        {
                            try
                            {
                                daApp.Update(tmplDS.RDAppointment);
                                daNote.Update(tmplDS.RDNote);
                            }
                            finally
                            {
                                DBConnect.DisposeAdapterCommands(daApp);
                                DBConnect.DisposeAdapterCommands(daNote);
                            }
                        }
                    }
                    pgsqlTransaction.Commit();
                }
                catch
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Rollback();
                    }
                    throw;
                }
                finally
                {
                    if (pgsqlTransaction != null)
                    {
                        pgsqlTransaction.Dispose();
                    }
                }
                #endregion
            }
            return tmplDS;
        }


        /// <summary>
        /// Adds the card's appointments and notes to the dataset tables, matching on CARDCODE.
        /// </summary>
        public void FillRtfActivities(RTFTmplDS tmplDS, long cardCode)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand selApp = connect.CreateCommand())
                {
                    using (NpgsqlCommand selNote = connect.CreateCommand())
                    {
                        selApp.CommandText = "SELECT * FROM RDAPPOINTMENT WHERE RDAPPOINTMENT.CARDCODE = :CARDCODE";
                        selNote.CommandText = "SELECT * FROM RDNOTE WHERE RDNOTE.CARDCODE = :CARDCODE";
                        selApp.Parameters.AddWithValue("CARDCODE", cardCode);
                        selNote.Parameters.AddWithValue("CARDCODE", cardCode);
                        using (NpgsqlDataReader rdr = selApp.ExecuteReader(System.Data.CommandBehavior.Default))
                        {
                            tmplDS.RDAppointment.Load(rdr);
                        }
                        using (NpgsqlDataReader rdr = selNote.ExecuteReader(System.Data.CommandBehavior.Default))
                        {
                            tmplDS.RDNote.Load(rdr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the firm's own appointments and notes by IDORG with a NULL DOCNAME, plus those
        /// attached to the firm's non-trashed cards with a DOCNAME of card number and name. A row
        /// meeting both halves of a UNION ALL is returned twice, once per half.
        /// </summary>
        public void FillRtfActivitiesByOrg(RTFTmplDS tmplDS, long orgCode)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand selApp = connect.CreateCommand())
                {
                    using (NpgsqlCommand selNote = connect.CreateCommand())
                    {
                        // The second half joins RDCARD and CARD, so activities on a card without
                        // an RDCARD row appear only through the IDORG half.
                        selApp.CommandText = "SELECT RDAPPOINTMENT.*, null as DOCNAME FROM RDAPPOINTMENT WHERE RDAPPOINTMENT.IDORG = :ORGCODE\r\n" +
                                             "                                          UNION ALL\r\n" +
                                             "                                          SELECT RDAPPOINTMENT.*, ('№' || RDCARD.NUM || ' ' || CARD.DOCNAME) as DOCNAME FROM RDAPPOINTMENT, RDCARD, CARD WHERE RDAPPOINTMENT.CARDCODE = CARD.CODE AND RDCARD.CARDCODE = CARD.CODE AND CARD.IDORG = :ORGCODE AND (CARD.INTRASH IS NULL OR CARD.INTRASH < 1)";
                        selNote.CommandText = "SELECT RDNOTE.*, null as DOCNAME FROM RDNOTE WHERE RDNOTE.IDORG = :ORGCODE\r\n" +
                                              "                                   UNION ALL\r\n" +
                                              "                                   SELECT RDNOTE.*, ('№' || RDCARD.NUM || ' ' || CARD.DOCNAME) as DOCNAME FROM RDNOTE, RDCARD, CARD WHERE RDNOTE.CARDCODE = CARD.CODE AND RDCARD.CARDCODE = CARD.CODE AND CARD.IDORG = :ORGCODE AND (CARD.INTRASH IS NULL OR CARD.INTRASH < 1)";
                        selApp.Parameters.AddWithValue("ORGCODE", orgCode);
                        selNote.Parameters.AddWithValue("ORGCODE", orgCode);
                        using (NpgsqlDataReader rdr = selApp.ExecuteReader(System.Data.CommandBehavior.Default))
                        {
                            tmplDS.RDAppointment.Load(rdr);
                        }
                        using (NpgsqlDataReader rdr = selNote.ExecuteReader(System.Data.CommandBehavior.Default))
                        {
                            tmplDS.RDNote.Load(rdr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets UREAD to 1 on the row with CODE refCode in RDOPERS, RDAPPOINTMENT or RDNOTE, chosen
        /// by eventType. The register counts treat UREAD 1 as read and NULL or any other value as
        /// unread.
        /// </summary>
        public void MarkEventAsReaded(long refCode, EventType eventType)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    switch (eventType)
                    {
                        case EventType.RTFOperation:
                            cmd.CommandText = "UPDATE RDOPERS SET UREAD = 1 WHERE CODE = :CODE";
                            break;
                        case EventType.Appointment:
                            cmd.CommandText = "UPDATE RDAPPOINTMENT SET UREAD = 1 WHERE CODE = :CODE";
                            break;
                        case EventType.Note:
                            cmd.CommandText = "UPDATE RDNOTE SET UREAD = 1 WHERE CODE = :CODE";
                            break;
                    }
                    cmd.Parameters.AddWithValue("CODE", refCode);
                    cmd.ExecuteNonQuery();
                }
        }
        /// <summary>
        /// Returns the operation events of a card's version chain. When the card has a VERREF,
        /// events are read for that VERREF and joined to every RDCARD row with the same VERREF,
        /// ordered by VERSION, so each event appears once per version row. With no RDCARD row or a
        /// NULL VERREF, events are read by the card code directly.
        /// </summary>
        public RTFTmplDS.RDOPEVENTSDataTable GetOpEvents(long cardCode)
        {
            RTFTmplDS.RDOPEVENTSDataTable ret = new RTFTmplDS.RDOPEVENTSDataTable();
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    using (NpgsqlCommand cmd1 = connect.CreateCommand())
                    {
                        cmd.CommandText = @"SELECT VERREF FROM RDCARD WHERE RDCARD.CARDCODE = :CARDCODE";
                        // параметры
                        cmd.Parameters.AddWithValue("CARDCODE", cardCode);
                        object o = cmd.ExecuteScalar();
                        if (o == null || o == DBNull.Value)
                        {
                            cmd1.CommandText = @"SELECT * FROM RDOPEVENTS WHERE CARDCODE = :CARDCODE";
                        }
                        else
                        {
                            // cardCode is overwritten with VERREF here, so the parameter bound
                            // below is the chain reference, not the card code passed in.
                            cardCode = Convert.ToInt64(o);
                            // The user column is quoted because USER is a reserved word;
                            // PostgreSQL folds unquoted names to lower case, so the quoted name is
                            // lower case for it and upper case for the other database kind.
                            cmd1.CommandText = string.Format(@"SELECT E.CODE, E.CARDCODE, E.OPDATE,
                                 E.DESCRIPTION, E.""{0}""
                          FROM RDOPEVENTS E
                          inner join RDCARD C on C.VERREF = E.CARDCODE 
                          WHERE E.CARDCODE = :CARDCODE
                          ORDER BY C.VERSION", ZvData.DB.DbKind == RDBMS.rdbmsPgsql ? "user" : "USER");
                        }
                        cmd1.Parameters.AddWithValue("CARDCODE", cardCode);

                        using (NpgsqlDataReader rdr = cmd1.ExecuteReader(System.Data.CommandBehavior.Default))
                        {
                            ret.Load(rdr);
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Loads the RDOPERS row with this CODE, giving an empty table when there is none.
        /// </summary>
        public RTFTmplDS.RDOPERSDataTable GetRDOpByOpCode(long opCode)
        {
            RTFTmplDS.RDOPERSDataTable ret = new RTFTmplDS.RDOPERSDataTable();
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd1 = connect.CreateCommand())
                {
                    cmd1.CommandText = @"SELECT * FROM RDOPERS WHERE CODE = :CODE";

                    cmd1.Parameters.AddWithValue("CODE", opCode);

                    using (NpgsqlDataReader rdr = cmd1.ExecuteReader(System.Data.CommandBehavior.Default))
                    {
                        ret.Load(rdr);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns every latest-version Document-part card with CHARCODE LETTER for the firm, with
        /// no date range and no row limit, together with UREADCNT for the user computed as in the
        /// register query.
        /// </summary>
        public RTFDocDS.RDRSTDataTable GetWebCorrespondenceRst(long orgCode, long userID)
        {
            RTFDocDS.RDRSTDataTable rstTable = new RTFDocDS.RDRSTDataTable();
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {

                    cmd.CommandText = @"select R.CODE, R.CARDCODE,
                                 R.DOCDATE, R.NUM, R.PEDRPOU, R.PNAME, R.DOCSUM,
                                 R.PARTCODE PARTCODE, R.SDOCTYPE, R.PCTTYPE, R.ROUTE, C.MODDATE MODDATE,
                                 C.STATUS STATUS, C.SENDSTT SENDSTT, C.DOCNAME,
                                 case when CU.DOCID > 0
                                  then 1
                                  else 0
                                 end as UREADCNT
                            from RDCARD R
                            inner join CARD C on C.CODE = R.CARDCODE
                            left join CARDUREAD2 CU on R.CARDCODE = CU.DOCID and CU.DOCTYPE = 2 and CU.USR = :USR and CU.OPERTYPE = C.SENDSTT
                            where C.IDORG = :IDORG
                                and (R.ISLASTVER IS NULL or R.ISLASTVER > 0)
                            /*AND_FILTER*/";


                    StringBuilder sb = new StringBuilder();

                    // sb is empty at this point, so the first clause gets no leading AND.
                    if (sb.Length > 0)
                        sb.Append(" and ");
                    sb.Append(" R.PARTCODE = :PARTCODE");
                    cmd.Parameters.AddWithValue("PARTCODE", (int)RTFDocPart.Document);

                    if (sb.Length > 0) sb.Append(" and ");
                    sb.Append(" R.CHARCODE IN ('LETTER')");


                    cmd.Parameters.AddWithValue("USR", userID);
                    cmd.Parameters.AddWithValue("IDORG", orgCode);
                    SQLTools.InsertFilters(cmd, sb.ToString());
                    using (NpgsqlDataReader rdr = cmd.ExecuteReader())
                    {
                        rstTable.Load(rdr);
                    }
                }
            return rstTable;

        }

        /// <summary>
        /// Returns -1 when no RDCARD row has this CODE or its CARDCODE is NULL.
        /// </summary>
        public long GetCardCodeByRDCode(long rdCode)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = " SELECT CARDCODE FROM RDCARD WHERE CODE= :CODE ";
                    cmd.Parameters.AddWithValue("CODE", rdCode);
                    object val = cmd.ExecuteScalar();
                    if (val != null)
                    {
                        if (val != DBNull.Value)
                        {
                            return Convert.ToInt64(val);
                        }
                    }
                }
            return -1;

        }

        /// <summary>
        /// Returns string.Empty when the card has no RDCARD row or its CHARCODE is NULL.
        /// </summary>
        public string GetCharcodeByCardcode(long cardcode)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = "SELECT CHARCODE FROM RDCARD WHERE CARDCODE = :CARDCODE";
                    cmd.Parameters.AddWithValue("CARDCODE", cardcode);
                    object val = cmd.ExecuteScalar();
                    if (val != null)
                    {
                        if (val != DBNull.Value)
                        {
                            return val.ToString();
                        }
                    }
                }
            return string.Empty;
        }

        /// <summary>
        /// Lists the operations of Card-part documents whose card SENDSTT is 20 and whose operation
        /// STT differs from 2, one row per RDTMPLOPREFS row, with the type name from HBSDOC. OP.STT
        /// &lt;&gt; 2 is not true for a NULL STT, so operations without a status are left out here,
        /// while the register counts in GetGalsaRix2 include them. DOCDATE uses the same half-open
        /// range as the register.
        /// </summary>
        public RTFDocDS.RDOPWAITRSTDataTable GetWaitOpRst(RTFGalsaRixParams prms)
        {
            RTFDocDS.RDOPWAITRSTDataTable waitTable = new RTFDocDS.RDOPWAITRSTDataTable();
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @"select OP.CODE,
                                R.CARDCODE,
                                R.DOCDATE,
                                OP.PEDRPOU as POPEDRPOU,
                                COALESCE (OP.PNAME, (SELECT first 1 NAME FROM hbpartner WHERE NUM = OP.PEDRPOU )) as POPNAME,
                                OPTR.SDOCCODE as DOCTYPE,
                                OP.NAME as OPNAME,
                                C.DOCNAME as PCTNAME,                                
                                OPT.INOUTTYPE as ROUTE,
                                SDOC.NAME as DOCTYPENAME
                                from RDCARD R
                                inner join CARD C on C.CODE = R.CARDCODE
                                inner join rdopers OP on OP.rdcode = R.code
                                inner join rdtmplopers OPT on OPT.refcode = OP.code
                                inner join rdtmploprefs OPTR on OPTR.optmplcode = OPT.code
                                inner join hbsdoc SDOC on SDOC.code = OPTR.sdoccode
                            where C.IDORG = :IDORG
                                and R.DOCDATE >= :DBEG
                                and R.DOCDATE < :DEND                        
                                and (R.ISLASTVER IS NULL or R.ISLASTVER > 0)
                                and C.SENDSTT = 20 
                                and OP.STT <> 2
                            /*AND_FILTER*/";
                    StringBuilder sb = new StringBuilder();
                    // Route is compared here with RDTMPLOPERS.INOUTTYPE, not with the card's
                    // ROUTE.
                    if (prms.Route.HasValue)
                    {
                        if (sb.Length > 0)
                            sb.Append(" and ");
                        sb.Append(" OPT.INOUTTYPE = :ROUTE");
                        cmd.Parameters.AddWithValue("ROUTE", (int)prms.Route.Value);
                    }
                    if (sb.Length > 0)
                        sb.Append(" and ");
                    sb.Append(" R.PARTCODE = :PARTCODE");
                    cmd.Parameters.AddWithValue("PARTCODE", RTFDocPart.Card);

                    // A single DocTypeCode takes precedence over the list; both filter
                    // OPTR.SDOCCODE whatever the part.
                    if ((int)prms.DocTypeCode > 0)
                    {
                        
                            if (sb.Length > 0)
                                sb.Append(" and ");
                            sb.Append(" OPTR.SDOCCODE = :SDOCTYPE");
                            cmd.Parameters.AddWithValue("SDOCTYPE", prms.DocTypeCode);
                        
                    }
                    else if (prms.DocTypeFilterList != null && prms.DocTypeFilterList.Count > 0)
                    {
                        
                            if (sb.Length > 0) sb.Append(" and ");
                            sb.Append(" OPTR.SDOCCODE IN ( ");
                        
                        int docTypeIdx = 0;
                        foreach (SDoc docType in prms.DocTypeFilterList)
                        {
                            if (docTypeIdx++ > 0) sb.Append(",");
                            sb.Append(((int)docType).ToString());
                        }
                        sb.Append(" )");
                    }

                    if (prms.IsJournalAutoProc)
                    {
                        if (sb.Length > 0) sb.Append(" and ");
                        sb.Append(" EXISTS (SELECT 1 FROM LOGSEVENT WHERE CARDCODE = R.CARDCODE) ");
                    }
                    
                    cmd.Parameters.AddWithValue("IDORG", prms.IDOrg);
                    cmd.Parameters.AddWithValue("DBEG", prms.DateBeg);
                    cmd.Parameters.AddWithValue("DEND", prms.DateEnd);
                    SQLTools.InsertFilters(cmd, sb.ToString());
                    using (NpgsqlDataReader rdr = cmd.ExecuteReader())
                    {
                        waitTable.Load(rdr);
                    }

                }
            return waitTable;
        }

        /// <summary>
        /// Writes the new STT straight into the RDOPERS row; no other table is touched.
        /// </summary>
        public void SetNewPctOpStt(long opCode, short newStt)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = " UPDATE RDOPERS SET STT = :STT WHERE CODE = :CODE ";
                    cmd.Parameters.AddWithValue("STT", newStt);
                    cmd.Parameters.AddWithValue("CODE", opCode);
                    cmd.ExecuteNonQuery();
                }
        }

        /// <summary>
        /// Reports whether any DOCRESLINKS row points at cardCode from a card of the JournalOpSend
        /// part (hasOpLink) or of the Card part (hasDocResLink). The same command runs twice with
        /// only PARTCODE changed; the select returns the literal 1, so any found row sets the flag.
        /// </summary>
        public void CheckDocForExistingLinks(long cardCode, out bool hasOpLink, out bool hasDocResLink)
        {
            hasOpLink = hasDocResLink = false;
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = "SELECT 1 FROM DOCRESLINKS, CARD, RDCARD WHERE DOCRESLINKS.SRCCODE = CARD.CODE AND CARD.CODE = RDCARD.CARDCODE AND DSTCODE = :DSTCODE AND RDCARD.PARTCODE = :PARTCODE";
                    cmd.Parameters.AddWithValue("DSTCODE", cardCode);
                    cmd.Parameters.AddWithValue("PARTCODE", (int)RTFDocPart.JournalOpSend);
                    object val = cmd.ExecuteScalar();
                    if (val != null && val != DBNull.Value)
                    {
                        hasOpLink = Convert.ToInt32(val) == 1;
                    }
                    cmd.Parameters["PARTCODE"].Value = (int)RTFDocPart.Card;
                    val = cmd.ExecuteScalar();
                    if (val != null && val != DBNull.Value)
                    {
                        hasDocResLink = Convert.ToInt32(val) == 1;
                    }
                }
        }

        /// <summary>
        /// Deletes the links between two cards when both codes are given, all links into
        /// dstCardCode or all links out of srcCardCode when only one is, and nothing when both are
        /// null.
        /// </summary>
        public void DeleteResLinksByCardCode(long? dstCardCode, long? srcCardCode)
        {
            if (dstCardCode == null && srcCardCode == null)
            {
                return;
            }
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    if (dstCardCode != null && srcCardCode != null)
                    {
                        cmd.CommandText = "DELETE FROM DOCRESLINKS WHERE SRCCODE = :SRCCARDCODE AND DSTCODE = :DSTCARDCODE";
                        cmd.Parameters.AddWithValue("SRCCARDCODE", srcCardCode.Value);
                        cmd.Parameters.AddWithValue("DSTCARDCODE", dstCardCode.Value);
                    }
                    else if (dstCardCode != null)
                    {
                        cmd.CommandText = "DELETE FROM DOCRESLINKS WHERE DSTCODE = :DSTCARDCODE";
                        cmd.Parameters.AddWithValue("DSTCARDCODE", dstCardCode.Value);
                    }
                    else
                    {
                        cmd.CommandText = "DELETE FROM DOCRESLINKS WHERE SRCCODE = :SRCCARDCODE";
                        cmd.Parameters.AddWithValue("SRCCARDCODE", srcCardCode.Value);
                    }
                    cmd.ExecuteNonQuery();
                }
        }


        /// <summary>
        /// Returns the DATA column of the card's RDCARD row as bytes, or null when there is no row
        /// or DATA is NULL.
        /// </summary>
        public byte[] GetRTFScalarTmplData(long cardCode)
        {
            byte[] data = null;
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = " select DATA from RDCARD where CARDCODE = :CARDCODE ";
                    cmd.Parameters.AddWithValue("CARDCODE", cardCode);
                    object val = cmd.ExecuteScalar();
                    if (val != null)
                    {
                        if (val != DBNull.Value)
                        {
                            data = (byte[])val;
                        }
                    }
                }
            return data;
        }
        /// <summary>
        /// Reads last_value of the sequence without advancing it. After setval with false,
        /// last_value equals the set value but the next nextval returns that same value, so after
        /// SetIdGenDOCEXPPDF(500) this returns 500 and the next nextval also gives 500.
        /// Convert.ToInt32 throws for a value above Int32.MaxValue.
        /// </summary>
        public int GetIdGenDOCEXPPDF()
        {
            int code = 0;
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = connect.CreateCommand())
            {
                cmd.CommandText = 
@"SELECT last_value FROM GEN_DOCEXPPDF_ID2";
                
                object val = null;
                val = cmd.ExecuteScalar();

                if (val != null && val != DBNull.Value)
                {
                    code = Convert.ToInt32(val);
                }
            }
            return code;
        }
        /// <summary>
        /// setval with false makes code the value the next nextval call will return.
        /// </summary>
        public void SetIdGenDOCEXPPDF(int code)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @"select setval( 'GEN_DOCEXPPDF_ID2', :code, false)";
                    cmd.Parameters.AddWithValue("code", code);

                    cmd.ExecuteNonQuery();                
                }
        }
        /// <summary>
        /// Inserts a DOCEXPPDF row with only CARDCODE and IDORG; the other columns take their
        /// defaults or NULL.
        /// </summary>
        public void InsertDocExpPdf(long cardcode, long idOgr)
        {
            using (NpgsqlConnection connect = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @" INSERT INTO DOCEXPPDF (CARDCODE, IDORG) VALUES (:codeval, :orgval)";
                    cmd.Parameters.AddWithValue("codeval", cardcode);
                    cmd.Parameters.AddWithValue("orgval", idOgr);
                    cmd.ExecuteNonQuery();
                }
        }
        /// <summary>
        /// Returns the highest BARCODE_COUNT recorded for the card as text. MAX always yields one
        /// row, which is NULL when the card has no DOCEXPPDF rows, and that gives an empty string.
        /// </summary>
        public string GetBarcodeByCardcode(long cardcode)
        {
            string ret = "";
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = connect.CreateCommand())
            {
                cmd.CommandText = @" select MAX(BARCODE_COUNT) from docexppdf where cardcode = :codeval ";
                cmd.Parameters.AddWithValue("codeval", cardcode);
                object val = null;
                val = cmd.ExecuteScalar();

                if (val != null && val != DBNull.Value)
                {
                    ret = val.ToString();
                }
            }
            return ret;

        }
        #endregion
    }
}
