/*
 * Reads and writes corporate-consolidation data in Oracle through Devart commands. Each public
 * method opens its own connection from DBConnect.NewConnect and builds its SQL text in a
 * StringBuilder with named parameters. The period filters follow one scheme: EPeriodType.All
 * selects the whole calendar year of perDate as a half-open range, and any other type matches
 * PERTYPE and PERDATE exactly. For non-administrators, the organisation queries drop organisations
 * that are listed for the subsystem under every role the user holds in the current organisation.
 * Consolidation history in CORPFLDCONSHIST is replaced per source card inside a transaction, and
 * one private query builder either counts it or loads it.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Common;
using ZvitServerData;
using Devart.Data.Oracle;
using System.Data;
using static ZvitData.RepDS;
using ZvitInterface;

namespace ZvitServerDataOra
{
    /// <summary>
    /// Each method opens and disposes its own connection, so the class keeps no state between
    /// calls.
    /// </summary>
    public class CorpGalsaRixDataMgr : ICorpGalsaRixData
    {

        /// <summary>
        /// Returns the folder tree joined with the organisations that have at least one matching
        /// card in the period, plus the organisations that have no folder, all in one table with
        /// fixed columns. The first branch walks ABFOLDERS from its roots with CONNECT BY and
        /// left-joins organisations, so a folder without matching organisations still gives a row
        /// with null organisation columns. The second branch adds folderless organisations with
        /// null folder columns.
        /// </summary>
        public DataTable GetOrgsWithFolders(long userId, EPeriodType perType, DateTime perDate, ZFormPartSubSys subSys, bool isAdm, long idorg)
        {
            // Bound as :idsubsystem so that only this subsystem's role settings take part in the
            // rights filter.
            const long pGRIDIDSUBSYS = 53264L;
            var res = new DataTable();
            // The columns are declared before Fill, so the result keeps this schema and these
            // types even when the query returns no rows; Fill maps the query's column aliases onto
            // these names.
            res.Columns.Add("FOLDERCODE", typeof(long));
            res.Columns.Add("FOLDERIDPARENT", typeof(long));
            res.Columns.Add("FOLDERNAME", typeof(string));
            res.Columns.Add("CODE", typeof(long));
            res.Columns.Add("EDRPOU", typeof(string));
            res.Columns.Add("DEPT", typeof(string));
            res.Columns.Add("NAME", typeof(string));
            res.Columns.Add("CHILDCOUNT", typeof(long));
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = conn.CreateCommand())
                {
                    var sq1 = new StringBuilder();
                    var sq2 = new StringBuilder();
                    // Stays empty for administrators, so the WITH clause then holds only R and no
                    // rights parameters are bound.
                    string rightvText = "";
                    if (!isAdm)
                    {
                        // Extra common table expressions placed after R. vt0, vt00, vt01 and vt02
                        // each select the user's role ids in :idorg. vt and vt1 count, per
                        // organisation code IDSV, how many of those roles list it for
                        // :idsubsystem; vt serves the first branch and vt1 the second.
                        rightvText =
                        @"        
                 ,vt0 as( select idrole from rel_user_role_org rel where   rel.iduser=:iduser  and rel.idorg = :idorg )
                 ,vt00 as( select idrole from rel_user_role_org rel where   rel.iduser=:iduser and rel.idorg = :idorg )
                 ,vt01 as( select idrole from rel_user_role_org rel where   rel.iduser=:iduser and rel.idorg = :idorg )
                 ,vt02 as( select idrole from rel_user_role_org rel where   rel.iduser=:iduser and rel.idorg = :idorg )
                 ,vt as ( select   rs.IDSV orgcodes, count ( rs.idsv) cnt
                            from rolesubsystem_settings rs 
                            where rs.idrole in (select idrole from vt0)  
                            and rs.idsubsystem = :idsubsystem
                            group by   RS.IDSV   )  
                 ,vt1 as ( select   rs.IDSV orgcodes, count ( rs.idsv) cnt
                            from rolesubsystem_settings rs 
                            where rs.idrole in (select idrole from vt00)  
                            and rs.idsubsystem = :idsubsystem
                            group by   RS.IDSV   )";
                    }
                    // R lists every folder with its parent and LEVEL, starting from the folders
                    // that have no parent; the rights expressions follow it inside the same WITH.
                    sq1.Append(
                    @"with R as
                    ( 
                       SELECT t1.code, t1.idparent, t1.foldername, level
                        FROM abfolders t1
                        START WITH  idparent IS NULL
                        CONNECT BY PRIOR code = idparent
                    ) " + rightvText);

                    // The EXISTS subquery is left open here. The SIGNCMPL, rights and period
                    // conditions below are appended inside it, and the period clause supplies its
                    // closing parenthesis, so that clause must stay last.
                    sq1.Append(
                    @"select 
                        R.CODE FOLDERCODE, 
                        R.IDPARENT FOLDERIDPARENT, 
                        R.FOLDERNAME,
                        O1.CODE, 
                        O1.EDRPOU, 
                        O1.DEPT, 
                        coalesce( O1.SHORTNAME, O1.NAME ) NAME,
                        COALESCE(O1.CHILDCOUNT, 0) CHILDCOUNT
                    from r
                    left outer join ORG O1 on O1.IDFOLDER = R.CODE
                                              and exists( select null
                                                          from CARD C1
                                                          inner join FORM on FORM.CODE = C1.FORM
                                                          where C1.IDORG = O1.CODE"
                    );

                    // The folderless branch leaves its EXISTS open in the same way and receives
                    // the same conditions in the same order.
                    sq2.Append(
                    @" union all
                    select 
                        null, null, null,
                        O2.CODE, 
                        O2.EDRPOU, 
                        O2.DEPT, 
                        coalesce( O2.SHORTNAME, O2.NAME ) NAME,
                        COALESCE(O2.CHILDCOUNT, 0) CHILDCOUNT
                    from ORG O2
                    where O2.IDFOLDER is null
                          and exists( select null
                                      from CARD C2
                                      inner join FORM on FORM.CODE = C2.FORM
                                      where C2.IDORG = O2.CODE"
                    );

                    {
                        // Keeps only cards whose form has SIGNCMPL, read as 0 when null, equal to
                        // the subsystem's numeric value; both branches refer to the same :SIGNCMPL
                        // name, and one parameter is added for it.
                        sq1.Append(" and coalesce( FORM.SIGNCMPL, 0 ) = :SIGNCMPL ");
                        sq2.Append(" and coalesce( FORM.SIGNCMPL, 0 ) = :SIGNCMPL ");
                        cmd.Parameters.AddWithValue("SIGNCMPL", (int)subSys);
                    }

                    if (!isAdm)
                    {
                        // Drops an organisation when the number of the user's roles that list it
                        // equals the user's total role count in :idorg, that is, when every role
                        // hides it. Example: with three roles, an organisation listed by all three
                        // has cnt 3 equal to cntR 3 and is dropped, while one listed by two stays.
                        // A user with no roles leaves vt empty, so nothing is dropped.
                        sq1.Append(" and O1.CODE not in (  select vt.orgcodes from vt, (select count(*) cntR from vt01) vtcnt  where vt.cnt=vtcnt.cntR)     ");
                        sq2.Append(" and O2.CODE not in (  select vt1.orgcodes from vt1, (select count(*) cntR from vt02) vtcnt1  where vt1.cnt=vtcnt1.cntR)  ");
                        // These are bound only here because only the non-administrator SQL uses
                        // these names.
                        cmd.Parameters.AddWithValue("iduser", userId);
                        cmd.Parameters.AddWithValue("idsubsystem", pGRIDIDSUBSYS);
                        cmd.Parameters.AddWithValue("idorg", idorg);
                    }

                    // Example: any perDate in year Y gives DTBEG as 1 January of Y and DTEND as 1
                    // January of Y+1, so every card dated within Y matches.
                    if (perType == EPeriodType.All)
                    {
                        // The trailing parenthesis closes the EXISTS that each branch opened.
                        sq1.Append(" and C1.PERDATE >= :DTBEG and C1.PERDATE < :DTEND ) ");
                        sq2.Append(" and C2.PERDATE >= :DTBEG and C2.PERDATE < :DTEND ) ");
                        cmd.Parameters.AddWithValue("DTBEG", new DateTime(perDate.Year, 1, 1));
                        cmd.Parameters.AddWithValue("DTEND", new DateTime(perDate.Year + 1, 1, 1));
                    }
                    else
                    {
                        sq1.Append(" and C1.PERTYPE = :PERTYPE and C1.PERDATE = :PERDATE ) ");
                        sq2.Append(" and C2.PERTYPE = :PERTYPE and C2.PERDATE = :PERDATE ) ");
                        cmd.Parameters.AddWithValue("PERTYPE", (int)perType);
                        // .Date drops the time, so cards match only when PERDATE equals midnight
                        // of that day.
                        cmd.Parameters.AddWithValue("PERDATE", perDate.Date);
                    }

                    // The union branch is appended only after both builders are complete, because
                    // every condition above was added to each builder separately.
                    sq1.Append(sq2.ToString());

                    cmd.CommandText = sq1.ToString();
                    // The command is cast to OracleCommand so the Devart adapter can use it, and
                    // Fill loads all returned rows into the prepared table.
                    using (DbDataAdapter Adapter = new OracleDataAdapter((OracleCommand)cmd))
                    {
                        Adapter.Fill(res);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Replaces the whole stored history of source card srcCode with the rows of corpTable. It
        /// deletes every stored row for that source and then applies the table's pending changes,
        /// both in one transaction.
        /// </summary>
        public void SaveCorpConsHistory(CORPFLDCONSHISTDataTable corpTable, long srcCode)
        {
            // GetChanges returns null when no row has been added, modified or deleted; in that
            // case nothing is deleted either.
            if (corpTable.GetChanges() == null) return;

            using (var conn = DBConnect.NewConnect())
            {
                OracleTransaction transaction = null;
                OracleDataAdapter updateadp = null;
                OracleCommand delCmd = null;
                try
                {
                    transaction = conn.BeginTransaction();
                    updateadp = new OracleDataAdapter();
                    // This one-row select only gives the command builder the table's columns; no
                    // data from it is used.
                    updateadp.SelectCommand = new OracleCommand(string.Format("SELECT * FROM CORPFLDCONSHIST WHERE ROWNUM < 2"), conn, transaction);
                    var parsCmd = new OracleCommandBuilder(updateadp);

                    // Passing true makes the generated commands name their parameters after the
                    // columns.
                    updateadp.InsertCommand = parsCmd.GetInsertCommand(true);
                    updateadp.UpdateCommand = parsCmd.GetUpdateCommand(true);
                    updateadp.DeleteCommand = parsCmd.GetDeleteCommand(true);

                    delCmd = new OracleCommand("DELETE FROM CORPFLDCONSHIST WHERE SRCCODE = :CARDCODE", conn, transaction);
                    delCmd.Parameters.AddWithValue("CARDCODE", srcCode);

                    // Called with the CODE key column and the GEN_CORPFLDCONSHIST_ID name before
                    // anything is written.
                    DBConnect.UpdatePrepare(conn, corpTable, "CODE", "GEN_CORPFLDCONSHIST_ID");
                    // The delete must run before Update. In the reverse order, rows inserted from
                    // corpTable that carry the same SRCCODE would be removed again.
                    delCmd.ExecuteNonQuery();
                    updateadp.Update(corpTable);
                    transaction.Commit();
                }
                catch
                {
                    // Any failure rolls back both the delete and the writes. The exception is
                    // then passed on to the caller.
                    if (transaction != null) transaction.Rollback();
                    throw;
                }
                finally
                {
                    // The adapter's generated and select commands are disposed through
                    // DBConnect.DisposeAdapterCommands before the adapter itself is disposed.
                    if (delCmd != null) delCmd.Dispose();
                    if (updateadp != null)
                    {
                        DBConnect.DisposeAdapterCommands(updateadp);
                        updateadp.Dispose();
                    }
                    if (transaction != null) transaction.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs the shared query in count mode and returns the count, or 0 when the count is null.
        /// </summary>
        private int GetConsHistoryCNT(long cardCode, bool includeFloatVal, bool includeLongVal, bool includeStringVal, string TABLENAME, string FIELDNAME, long? LINE)
        {
            int? rowCnt = 0;
            GetConsHistory(cardCode, includeFloatVal, includeLongVal, includeStringVal, TABLENAME, FIELDNAME, LINE, true, out rowCnt);
            if (!rowCnt.HasValue) return 0;
            return Convert.ToInt32(rowCnt);
        }

        /// <summary>
        /// Loads the matching history rows and discards the count output of the shared query.
        /// </summary>
        public CORPFLDCONSHISTDataTable GetConsHistory(long cardCode, bool includeFloatVal, bool includeLongVal, bool includeStringVal, string TABLENAME, string FIELDNAME, long? LINE)
        {
            int? rowCnt;
            return GetConsHistory(cardCode, includeFloatVal, includeLongVal, includeStringVal, TABLENAME, FIELDNAME, LINE, false, out rowCnt);
        }

        /// <summary>
        /// Builds one query for two uses: the CORPFLDCONSHIST rows of source card cardCode, joined
        /// with the destination card, its organisation, the table and field names and the optional
        /// classifier, limited to rows whose selected value kinds are not null. With getRowCount
        /// the query is wrapped in count(*) and RowCnt receives the result while the returned table
        /// stays empty. Otherwise the rows are loaded and RowCnt stays 0.
        /// </summary>
        private CORPFLDCONSHISTDataTable GetConsHistory(long cardCode, bool includeFloatVal, bool includeLongVal, bool includeStringVal, string TABLENAME, string FIELDNAME, long? LINE, bool getRowCount, out int? RowCnt)
        {
            CORPFLDCONSHISTDataTable res = new CORPFLDCONSHISTDataTable();
            RowCnt = 0;
            // With no value kind selected the OR group would be empty, so an empty table and a
            // count of 0 are returned without touching the database.
            if (!includeFloatVal && !includeLongVal && !includeStringVal)
                return res;
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = conn.CreateCommand())
                {
                    StringBuilder sq = new StringBuilder();
                    sq.Append(@"SELECT CORPFLDCONSHIST.*, 
                                           CORPTABNAMEIDX.NAME as TABLENAME, 
                                           CORPFLDNAMEIDX.NAME  as FIELDNAME, 
                                           CARD.DOCNAME as DOCNAME, 
                                           REPCODE.NUM CLASSIFNUM, 
                                           REPCODE.NAME CLASSIFNAME, 
                                           ORG.EDRPOU ORGEDRPOU, 
                                           ORG.DEPT ORGDEPT, 
                                           ORG.SHORTNAME ORGNAME, 
                                           CARD.IDORG as ORGID
                                    FROM CORPFLDCONSHIST
                                    INNER JOIN CARD ON CORPFLDCONSHIST.DSTCODE = CARD.CODE
                                    INNER JOIN ORG ON CARD.IDORG = ORG.CODE
                                    INNER JOIN CORPTABNAMEIDX ON CORPFLDCONSHIST.TABLEIDX = CORPTABNAMEIDX.CODE
                                    INNER JOIN CORPFLDNAMEIDX ON CORPFLDCONSHIST.FIELDIDX = CORPFLDNAMEIDX.CODE 
                                    LEFT JOIN REPCODE ON CARD.IDREPCODE = REPCODE.CODE                
                                    WHERE CORPFLDCONSHIST.SRCCODE = :SRCCODE");
                    sq.Append(" AND ( ");
                    // needOr puts OR only between the selected terms. Example: with float and
                    // string selected, the group becomes ( FLOATVAL IS NOT NULL OR STRVAL IS NOT
                    // NULL ).
                    bool needOr = false;
                    if (includeFloatVal)
                    {
                        if (needOr)
                            sq.Append(" OR ");
                        sq.Append(" CORPFLDCONSHIST.FLOATVAL IS NOT NULL ");
                        needOr = true;
                    }
                    if (includeLongVal)
                    {
                        if (needOr)
                            sq.Append(" OR ");
                        sq.Append(" CORPFLDCONSHIST.LONGVAL IS NOT NULL ");
                        needOr = true;
                    }
                    if (includeStringVal)
                    {
                        if (needOr)
                            sq.Append(" OR ");
                        sq.Append(" CORPFLDCONSHIST.STRVAL IS NOT NULL ");
                        needOr = true;
                    }
                    sq.Append(" ) ");
                    // The table and field filters apply only when both names are given, and LIKE
                    // lets the caller pass % or _ patterns. LINE narrows the result to one
                    // destination row index and is ignored unless both names are present.
                    if ( !String.IsNullOrEmpty(TABLENAME) && !String.IsNullOrEmpty(FIELDNAME))
                    {
                        sq.Append(" AND CORPTABNAMEIDX.NAME like (:Tablename) ");
                        sq.Append(" AND CORPFLDNAMEIDX.NAME like (:Fieldname) ");
                        cmd.Parameters.AddWithValue("Tablename", TABLENAME);
                        cmd.Parameters.AddWithValue("Fieldname", FIELDNAME);
                        if (LINE != null)
                        {
                            sq.Append(" and corpfldconshist.dstrowidx = :LINE ");
                            cmd.Parameters.AddWithValue("LINE", LINE);
                        }
                    }
                    if (getRowCount)
                    {
                        // Inserting at position 0 wraps the complete select, so the count uses
                        // exactly the same filters as the row query.
                        sq.Insert(0, " select count(*) from (");
                        sq.Append("\n) t ");
                    }
                    cmd.CommandText = sq.ToString();
                    cmd.Parameters.AddWithValue("SRCCODE", cardCode);
                    using (var r = cmd.ExecuteReader())
                    {
                        if (getRowCount)
                        {
                            // Reads the single count value; a missing row or a null value leaves
                            // RowCnt at 0.
                            if (r.Read() && !r.IsDBNull(0))
                                RowCnt = r.GetInt32(0);
                        }
                        else
                        {
                            res.Load(r);
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// True when at least one history row of the selected kinds exists for the source card,
        /// whatever its table, field or line.
        /// </summary>
        public bool CheckDocHasConsHistory(long cardCode, bool includeFloatVal, bool includeLongVal, bool includeStringVal)
        {
            return GetConsHistoryCNT(cardCode, includeFloatVal, includeLongVal, includeStringVal, null, null, null) > 0;
        }

        /// <summary>
        /// Sets card cardCode to not consolidated with MOVETYPE 1. Any exception is caught and
        /// reported as false; true means only that the statement ran, even if no card has that
        /// code.
        /// </summary>
        public bool ChangeConsoledForCopy(long cardCode)
        {
            string query =
            @"UPDATE CARD 
                                     SET CONSOLED = 0 , MOVETYPE = 1 
                                     WHERE CODE = :cardcode ";

            try
            {
                using (var conn = DBConnect.NewConnect())
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = query;
                        cmd.Parameters.AddWithValue("cardcode", cardCode);
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }

            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Reports whether any destination card reached from source card cardCode through the
        /// history was modified after crtdate. When the source has IDREPCODE 1, the search goes one
        /// level further: the source's destinations are treated as sources of more history rows,
        /// and those rows' destination cards are checked. Otherwise the direct destinations are
        /// checked.
        /// </summary>
        public bool CheckDstDocsChanged(long cardCode, DateTime crtdate)
        {
            bool result = false;
            CARDDataTable resTable = new CARDDataTable();
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = conn.CreateCommand())
                {

                    string q1 = @" select IDREPCODE from CARD WHERE CODE =:psrccode ";
                    bool isconsolid = false;
                    cmd.CommandText = q1;
                    cmd.Parameters.AddWithValue("psrccode", cardCode);

                    // The same command is reused, so psrccode stays bound for the second query and
                    // pdate is added to it.
                    object idconsV = cmd.ExecuteScalar();
                    // A missing card or a null IDREPCODE counts as not consolidated.
                    if (idconsV == null || idconsV == DBNull.Value)
                    {
                        isconsolid = false;
                    }
                    else
                    {
                        if (Convert.ToInt16(idconsV) == 1)
                        {
                            isconsolid = true;
                        }
                    }
                    var q2 = new StringBuilder();

                    if (isconsolid)
                    {
                        // Example: if card A's history points to B and B's history points to C,
                        // the count includes C when C.MODDATE is later than crtdate.
                        q2.Append(@" select Count(*)
                                        from corpfldconshist ct   inner join card
                                            on card.code = ct.dstcode
                                        where exists (select null from corpfldconshist cth
                                        where cth.dstcode=ct.srccode and  cth.srccode=:psrccode
                                        group by cth.dstcode
                                        )
                                        and card.moddate > :pdate");
                    }
                    else
                    {
                        q2.Append(@" select Count(*)
                                     from corpfldconshist  inner join card  on card.code = corpfldconshist.dstcode
                                     where
                                     corpfldconshist.srccode =:psrccode
                                     and card.moddate > :pdate");
                    }
                    cmd.CommandText = q2.ToString();
                    cmd.Parameters.AddWithValue("pdate", crtdate);
                    object cntV = cmd.ExecuteScalar();

                    // Only a count above zero gives true.
                    if (cntV == null || cntV == DBNull.Value)
                    {
                        result = false;
                    }
                    else
                    {
                        if (Convert.ToInt64(cntV) > 0)
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Lists the cards of form formcode for organisation idOrg in the period that have MOVETYPE
        /// 0, are not consolidated, have IDREPCODE below 2 (null counted as 0), are not in the
        /// trash, and belong to a form not marked NOTUSED. Every row has USED preset to 0.
        /// </summary>
        public DataTable GetAddReps(long idOrg, EPeriodType perType, DateTime perDate, long formcode, bool isTest)
        {
            var res = new DataTable();
            using (var conn = DBConnect.NewConnect(null))
            {
                using (var cmd = conn.CreateCommand())
                {
                    var sq = new StringBuilder();

                    // FORMUS.NOTUSED takes precedence over FORM.NOTUSED, and when neither is set
                    // the form counts as used. FORMPRT and GROUPS are inner joins, so a form
                    // without a part row and group yields no cards.
                    sq.Append(
                    @" select 0 USED, 
                              C.CODE CODE, 
                              F.CODE FORMCODE, 
                              F.CHARCODE CHARCODE, 
                              coalesce( C.DOCNAME, F.NAME ) NAME, 
                              C.PERDATE PERDATE, 
                              C.PERTYPE PERTYPE, 
                              C.CRTDATE IMPDATE, 
                              C.MODDATE, 
                              G.NAME GRPNAME, 
                              O.CODE ORG, 
                              O.EDRPOU ORGEDRPOU, 
                              O.NAME ORGNAME, 
                              C.SENDSTT SENDSTT, 
                              STT.NAME STANNAME, 
                              C.STATUS STATUS, 
                              CS.NAME STATUSNAME,
                              C.IDPARENT 
                          from CARD C 
                               inner join FORM        F    on F.CODE = C.FORM 
                               inner join FORMPRT     FP   on FP.FORM = C.FORM 
                               left  join FORMUS      US   on US.FORM = C.FORM 
                               left  join FORMCLS     FCLS on FCLS.IDFORM = C.FORM and FCLS.CFGNMR = 0 
                               inner join GROUPS      G    on G.CODE = FP.GRP 
                               inner join ORG         O    on O.CODE = C.IDORG  
                               left  join CARDSENDSTT STT  on STT.CODE = C.SENDSTT 
                               left  join cardstatus  CS   on CS.code = C.STATUS  
                          where C.MOVETYPE = 0                     
                            and coalesce(C.CONSOLED, 0) = 0  
                            and coalesce(C.IDREPCODE, 0) < 2 
                            and coalesce(coalesce(US.NOTUSED, F.NOTUSED), 0) = 0 
                            and C.INTRASH = 0 
                            and C.FORM = :pFORM 
                            and C.IDORG = :pIDORG ");

                    cmd.Parameters.AddWithValue("pFORM", formcode);
                    cmd.Parameters.AddWithValue("pIDORG", idOrg);
                    if (perType == EPeriodType.All)
                    {
                        sq.Append(" AND C.PERDATE >= :DTBEG AND C.PERDATE < :DTEND ");
                        cmd.Parameters.AddWithValue("DTBEG", new DateTime(perDate.Year, 1, 1));
                        cmd.Parameters.AddWithValue("DTEND", new DateTime(perDate.Year + 1, 1, 1));
                    }
                    else
                    {
                        sq.Append(" AND C.PERDATE = :PERDATE AND C.PERTYPE = :PERTYPE ");
                        // Here perDate is bound with its time part, so a perDate that is not at
                        // midnight matches only cards stored with exactly that value.
                        cmd.Parameters.AddWithValue("PERDATE", perDate);
                        cmd.Parameters.AddWithValue("PERTYPE", (int)perType);
                    }
                    // With isTest set, forms whose TEST flag is non-null and non-zero are left
                    // out.
                    if (isTest)
                    {
                        sq.Append(" and coalesce(F.TEST, 0) = 0 ");
                    }
                    cmd.CommandText = sq.ToString();
                    using(var r = cmd.ExecuteReader())
                    {
                        res.Load(r);
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Returns the forms that SPR_APPENDIX_DOC lists as children (C_FORMCODE) of the parent
        /// form formcode, each with its CHARCODE and NAME; an unknown code gives an empty table.
        /// </summary>
        public DataTable GetRelatedFormCodes(long formcode)
        {
            var res = new DataTable();
            using (var conn = DBConnect.NewConnect(null))
            {
                using (var cmd = conn.CreateCommand())
                {
                    var sq = new StringBuilder();

                    sq.Append(
                    @"select s.c_formcode  formcode
                                        ,fp.charcode   charcode
                                        ,fp.name 
                                 from  spr_appendix_doc s
                                        inner join form fp on  s.c_formcode = fp.code
                                 where s.p_formcode = :pFORM ");

                    cmd.Parameters.AddWithValue("pFORM", formcode);
                    cmd.CommandText = sq.ToString();
                    using (var r = cmd.ExecuteReader())
                    {
                        res.Load(r);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// The incoming register's received documents of the period, with their navigator's folder in NAVKIND.
        /// </summary>
        public DataTable GetDocsRst(CorpGalsaRixDSParams pars)
        {
            var res = new DataTable();
            using (var conn = DBConnect.NewConnect(null))
            {
                using (var cmd = conn.CreateCommand())
                {
                    var sq = new StringBuilder();
                    // NAVKIND takes the first matching case in this order: a card in the trash
                    // gets RootTrash even if it is also rejected or has an error, then a rejected
                    // send status gets Garbage, then error status gets ImportedDocsWithError, and
                    // everything else gets Part. The cast null columns are typed but always null
                    // in this result.
                    sq.Append(@"select C.CODE, C.IDPARENT, F.CODE FORMCODE, F.CHARCODE, coalesce( C.DOCNAME, F.NAME ) NAME,
                              G.NAME GRPNAME, C.CRTDATE IMPDATE, cast( null as integer ) KIND, cast( null as varchar2(100) ) KINDNAME,
                              O.CODE ORG, coalesce( O.SHORTNAME, O.NAME ) ORGNAME, O.EDRPOU ORGEDRPOU,
                              FP.PART PARTCODE, P.NAME PARTNAME, coalesce( C.SENDSTT, -1 ) STAN, STT.NAME STANNAME, C.SENDSTT,
                              STT.NAME SENDSTTNAME, coalesce( C.STATUS, -1 ) STATUS, C.DPACD, cast( null as varchar2(20) ) ORIGDPACD,
                              cast( null as varchar2(100) ) SP_TO, cast( null as varchar2(100) ) SPATO, C.NOTATION,
                              U.NAME MODUSERNAME, C.MODDATE, cast( null as date ) DATA_R, cast( null as varchar2(50) ) NOM_R,
                              C.PERTYPE, C.PERDATE, C.CONSOLED, FCLS.IDCLASSIF, cast( null as integer ) UREADMARK,
                              case when coalesce( C.INTRASH, 0 ) > 0 then :NKTRASH
                                   when C.SENDSTT = :STTREJECTED then :NKGARBAGE
                                   when C.STATUS = :STERROR then :NKERROR
                                   else :NKPART end NAVKIND
                          from CARD C
                               inner join FORM        F    on F.CODE = C.FORM
                               inner join ORG         O    on O.CODE = C.IDORG
                               left  join FORMPRT     FP   on FP.FORM = C.FORM
                               left  join PART        P    on P.CODE = FP.PART
                               left  join GROUPS      G    on G.CODE = FP.GRP
                               left  join CARDSENDSTT STT  on STT.CODE = C.SENDSTT
                               left  join FORMCLS     FCLS on FCLS.IDFORM = C.FORM and FCLS.CFGNMR = 0
                               left  join IUSER       U    on U.RCD = C.MODUSER
                          where C.MOVETYPE = :MOVETYPE
                            and coalesce( F.SIGNCMPL, 0 ) = :SIGNCMPL ");
                    cmd.Parameters.AddWithValue("NKTRASH", (int)CorpGalsaRixFilterKind.RootTrash);
                    cmd.Parameters.AddWithValue("STTREJECTED", (int)DocSendStt.Rejected);
                    cmd.Parameters.AddWithValue("NKGARBAGE", (int)CorpGalsaRixFilterKind.Garbage);
                    cmd.Parameters.AddWithValue("STERROR", (int)DocStatus.Error);
                    cmd.Parameters.AddWithValue("NKERROR", (int)CorpGalsaRixFilterKind.ImportedDocsWithError);
                    cmd.Parameters.AddWithValue("NKPART", (int)CorpGalsaRixFilterKind.Part);
                    // Only cards of the incoming move type are read.
                    cmd.Parameters.AddWithValue("MOVETYPE", (int)DocMoveType.dmtIN);
                    cmd.Parameters.AddWithValue("SIGNCMPL", (int)pars.subSys);
                    if (pars.perType == EPeriodType.All)
                    {
                        sq.Append(" and C.PERDATE >= :DTBEG and C.PERDATE < :DTEND ");
                        cmd.Parameters.AddWithValue("DTBEG", new DateTime(pars.perDate.Year, 1, 1));
                        cmd.Parameters.AddWithValue("DTEND", new DateTime(pars.perDate.Year + 1, 1, 1));
                    }
                    else
                    {
                        sq.Append(" and C.PERTYPE = :PERTYPE and C.PERDATE = :PERDATE ");
                        cmd.Parameters.AddWithValue("PERTYPE", (int)pars.perType);
                        cmd.Parameters.AddWithValue("PERDATE", pars.perDate.Date);
                    }
                    // The navigator's node of all organisations has code 0.
                    if (pars.code.HasValue && pars.code.Value != 0)
                    {
                        // isFolder decides whether CODE names a folder, matching only
                        // organisations placed directly in it, or a single organisation.
                        sq.Append(pars.isFolder ? " and O.IDFOLDER = :CODE " : " and C.IDORG = :CODE ");
                        cmd.Parameters.AddWithValue("CODE", pars.code.Value);
                    }
                    // A partFilter of -1 means no part filter.
                    if (pars.partFilter != -1)
                    {
                        sq.Append(" and FP.PART = :PART ");
                        cmd.Parameters.AddWithValue("PART", pars.partFilter);
                    }
                    // The organisations that every one of the user's roles hides.
                    if (!pars.isAdm)
                    {
                        // Applies the same rule as GetOrgsWithFolders, written with HAVING: an
                        // organisation is dropped when the count of roles listing it equals the
                        // user's role count in currentorg. IDUSER and IDORG each appear twice in
                        // the text but are added once.
                        sq.Append(@" and C.IDORG not in ( select RS.IDSV from ROLESUBSYSTEM_SETTINGS RS
                                        where RS.IDROLE in ( select IDROLE from REL_USER_ROLE_ORG where IDUSER = :IDUSER and IDORG = :IDORG )
                                          and RS.IDSUBSYSTEM = :IDSUBSYSTEM
                                        group by RS.IDSV
                                        having count( RS.IDSV ) = ( select count(*) from REL_USER_ROLE_ORG where IDUSER = :IDUSER and IDORG = :IDORG ) ) ");
                        cmd.Parameters.AddWithValue("IDUSER", pars.userId);
                        cmd.Parameters.AddWithValue("IDORG", pars.currentorg);
                        // The same subsystem id as pGRIDIDSUBSYS in GetOrgsWithFolders.
                        cmd.Parameters.AddWithValue("IDSUBSYSTEM", 53264L);
                    }
                    cmd.CommandText = sq.ToString();
                    using (var r = cmd.ExecuteReader())
                    {
                        res.Load(r);
                    }
                }
            }
            return res;
        }
    }
}
