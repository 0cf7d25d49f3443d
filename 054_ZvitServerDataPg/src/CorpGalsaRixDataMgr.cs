/*
 * Serves the data behind a consolidation view in PostgreSQL. It builds a folder tree of
 * organisations that have matching cards, stores and reads consolidation history keyed by source
 * card, and checks that history for changed destination documents. It also lists cards that can be
 * added, related form codes and a register of incoming documents. Each public method opens its own
 * connection from DBConnect.NewConnect, builds SQL text with ":name" parameters, and returns a
 * DataTable or a plain result, so no state carries over between calls. The history count and the
 * history rows share one private GetConsHistory overload, which either loads the rows or wraps the
 * same query in a count. For non-admin users, GetOrgsWithFolders and GetDocsRst drop organisations
 * that every one of the user's roles lists for the same subsystem code.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Npgsql;
using static ZvitData.RepDS;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataPg
{
    /// <summary>
    /// Stateless implementation of ICorpGalsaRixData; each call opens and disposes its own
    /// connection and command.
    /// </summary>
    public class CorpGalsaRixDataMgr : ICorpGalsaRixData
    {
        //список организаций с их подразделениями и документами, сгруппированными в папки
        public DataTable GetOrgsWithFolders(long userId, EPeriodType perType, DateTime perDate, ZFormPartSubSys subSys, bool isAdm, long idorg)
        {
            // The columns are declared before Fill so the result keeps this schema and these types
            // even when the query returns no rows.
            DataTable table = new DataTable();
            table.Columns.Add("FOLDERCODE", typeof(long));
            table.Columns.Add("FOLDERIDPARENT", typeof(long));
            table.Columns.Add("FOLDERNAME", typeof(string));
            table.Columns.Add("CODE", typeof(long));
            table.Columns.Add("EDRPOU", typeof(string));
            table.Columns.Add("DEPT", typeof(string));
            table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("CHILDCOUNT", typeof(long));

            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = conn.CreateCommand())
                {
                    StringBuilder sqlBegin = new StringBuilder();
                    StringBuilder sqlEnd = new StringBuilder();

                    // Stays empty for admins, so the query then has only the recursive folder CTE
                    // and no clause refers to vt or vt1.
                    string withSub = "";

                    if (!isAdm)
                    {
                        // vt counts, for each organisation code in ROLESUBSYSTEM_SETTINGS, how
                        // many of the user's roles for idorg list it under the subsystem, and vt1
                        // does the same for the second branch; vt0, vt00, vt01 and vt02 all select
                        // the same role set, and each branch reads its own pair. Example: with 3
                        // roles, an organisation listed by all 3 gets cnt 3 and is dropped below,
                        // and one listed by 2 is kept.
                        withSub = @"        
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
                    // R starts at the root folders (IDPARENT null) and adds their descendants
                    // level by level, so folders not reachable from a root are left out.
                    sqlBegin.Append("with recursive R as\r\n"
                        + @"                     ( select T1.CODE, T1.IDPARENT, T1.FOLDERNAME
                         from ABFOLDERS T1
                        where T1.IDPARENT is null
                       union all
                       select T2.CODE, T2.IDPARENT, T2.FOLDERNAME
                         from ABFOLDERS T2
                         join R on r.CODE = T2.IDPARENT ) " + withSub);
                    // First branch: one row per folder and matching organisation. Because the card
                    // test sits in the join, a folder with no matching organisation still yields
                    // one row with null organisation columns. The exists subquery is left open
                    // here and closed by the period condition below.
                    sqlBegin.Append(@"select 
                        R.CODE FOLDERCODE, 
                        R.IDPARENT FOLDERIDPARENT, 
                        R.FOLDERNAME,
                        O1.CODE, 
                        O1.EDRPOU, 
                        O1.DEPT, 
                        coalesce( O1.SHORTNAME, O1.NAME ) as NAME,
                        COALESCE(O1.CHILDCOUNT, 0) CHILDCOUNT
                    from r
                    left outer join ORG O1 on O1.IDFOLDER = R.CODE
                                              and exists( select null
                                                          from CARD C1
                                                          inner join FORM on FORM.CODE = C1.FORM
                                                          where C1.IDORG = O1.CODE");
                    // Second branch: organisations with no folder, with null folder columns. This
                    // subquery is also left open until the period condition.
                    sqlEnd.Append(@" union all
                    select 
                        null, null, null,
                        O2.CODE, 
                        O2.EDRPOU, 
                        O2.DEPT, 
                        coalesce( O2.SHORTNAME, O2.NAME ) as NAME,
                        COALESCE(O2.CHILDCOUNT, 0) CHILDCOUNT
                    from ORG O2
                    where O2.IDFOLDER is null
                          and exists( select null
                                      from CARD C2
                                      inner join FORM on FORM.CODE = C2.FORM
                                      where C2.IDORG = O2.CODE");

                    // Both open subqueries get the same conditions in the same order, and the
                    // period block appends their closing ")", so it has to stay the last thing
                    // added before the branches are joined.
                    sqlBegin.Append(" and coalesce( FORM.SIGNCMPL, 0 ) = :SIGNCMPL ");
                    sqlEnd.Append(" and coalesce( FORM.SIGNCMPL, 0 ) = :SIGNCMPL ");
                    // The coalesce makes forms with a null SIGNCMPL match the subsystem whose
                    // value is 0.
                    cmd.Parameters.AddWithValue("SIGNCMPL", (int)subSys);
                    if (!isAdm)
                    {
                        // Drops organisations whose cnt equals the number of roles, that is,
                        // organisations listed by every role. If the user has no roles for idorg,
                        // vt is empty and nothing is dropped.
                        sqlBegin.Append(" and O1.CODE not in (  select vt.orgcodes from vt, (select count(*) cntR from vt01) vtcnt  where vt.cnt=vtcnt.cntR)     ");
                        sqlEnd.Append(" and O2.CODE not in (  select vt1.orgcodes from vt1, (select count(*) cntR from vt02) vtcnt1  where vt1.cnt=vtcnt1.cntR)  ");
                        cmd.Parameters.AddWithValue("iduser", userId);
                        cmd.Parameters.AddWithValue("idsubsystem", 53264L);
                        cmd.Parameters.AddWithValue("idorg", idorg);
                    }
                    // All covers the whole calendar year of perDate: a date in year Y selects
                    // cards from 1 January of Y up to, but not including, 1 January of Y+1.
                    if (perType == EPeriodType.All)
                    {
                        sqlBegin.Append(" and C1.PERDATE >= :DTBEG and C1.PERDATE < :DTEND ) ");
                        sqlEnd.Append(" and C2.PERDATE >= :DTBEG and C2.PERDATE < :DTEND ) ");
                        cmd.Parameters.AddWithValue("DTBEG", new DateTime(perDate.Year, 1, 1));
                        cmd.Parameters.AddWithValue("DTEND", new DateTime(perDate.Year + 1, 1, 1));
                    }
                    else
                    {
                        // Other period types need an exact type and date match; perDate.Date
                        // removes the time part so the date alone is compared.
                        sqlBegin.Append(" and C1.PERTYPE = :PERTYPE and C1.PERDATE = :PERDATE ) ");
                        sqlEnd.Append(" and C2.PERTYPE = :PERTYPE and C2.PERDATE = :PERDATE ) ");
                        cmd.Parameters.AddWithValue("PERTYPE", (int)perType);
                        cmd.Parameters.AddWithValue("PERDATE", perDate.Date);
                    }
                    // The final text is R, then the role CTEs, then the folder branch, then "union
                    // all" and the branch for organisations with no folder.
                    sqlBegin.Append(sqlEnd.ToString());
                    cmd.CommandText = sqlBegin.ToString();
                    using (NpgsqlDataAdapter dad = new NpgsqlDataAdapter(cmd))
                    {
                        dad.Fill(table);
                    }
                }
            }
            return table;
        }
        //сохранение истории заполнения документа-приемника (в колонку с параметрами подключения)
        public void SaveCorpConsHistory(CORPFLDCONSHISTDataTable corpTable, long srcCode)
        {
            // GetChanges returns null when no row is added, modified or deleted; the method then
            // returns without touching the database, so the stored history for srcCode stays as it
            // is.
            if (corpTable.GetChanges() == null) return;

            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                NpgsqlTransaction trans = null;
                NpgsqlDataAdapter dad = null;
                NpgsqlCommand cmdDel = null;

                try
                {
                    // The delete and the adapter writes share this transaction, so they are
                    // committed together or rolled back together.
                    trans = conn.BeginTransaction();
                    dad = new NpgsqlDataAdapter();

                    // The "limit 1" select only gives the command builder the table schema to
                    // generate its commands; passing true makes the generated parameters use
                    // column names.
                    NpgsqlCommand cmdSel = new NpgsqlCommand(string.Format("SELECT * FROM CORPFLDCONSHIST limit 1"), conn, trans);
                    dad.SelectCommand = cmdSel;
                    NpgsqlCommandBuilder cmdBldr = new NpgsqlCommandBuilder(dad);
                    dad.InsertCommand = cmdBldr.GetInsertCommand(true);
                    dad.UpdateCommand = cmdBldr.GetUpdateCommand(true);
                    dad.DeleteCommand = cmdBldr.GetDeleteCommand(true);

                    // Every history row of the source card is deleted before Update writes
                    // corpTable, so the save replaces the stored set for srcCode instead of
                    // merging with it.
                    cmdDel = new NpgsqlCommand("DELETE FROM CORPFLDCONSHIST WHERE SRCCODE = :CARDCODE", conn, trans);
                    cmdDel.Parameters.AddWithValue("CARDCODE", srcCode);

                    DBConnect.UpdatePrepare(conn, corpTable, "CODE", "GEN_CORPFLDCONSHIST_ID");
                    cmdDel.ExecuteNonQuery();
                    dad.Update(corpTable);
                    trans.Commit();
                }
                catch
                {
                    // Rolls back, then rethrows the original exception to the caller.
                    if (trans != null) trans.Rollback();
                    throw;
                }
                finally
                {
                    // The commands, adapter and transaction are disposed here whether or not the
                    // save succeeded; the connection is disposed by its using block.
                    if (cmdDel != null) cmdDel.Dispose();
                    if (dad != null)
                    {
                        DBConnect.DisposeAdapterCommands(dad);
                        dad.Dispose();
                    }
                    if (trans != null) trans.Dispose();
                }
            }
        }
        //Получить кол-во истории
        private int GetConsHistoryCNT(long cardCode, bool includeFloatVal, bool includeLongVal,
                                      bool includeStringVal, string TABLENAME, string FIELDNAME, long? LINE)
        {

            // Runs the shared query in count mode and ignores the table it returns; a null count
            // is reported as 0.
            int? rowCnt = 0;
            GetConsHistory(cardCode, includeFloatVal, includeLongVal,
                           includeStringVal, TABLENAME, FIELDNAME, LINE,
                           true, out rowCnt);
            if (!rowCnt.HasValue)
                return 0;
            return Convert.ToInt32(rowCnt);
        }



        //история заполнения документа-приемника (из колонки с параметрами подключения)
        public CORPFLDCONSHISTDataTable GetConsHistory(long cardCode, bool includeFloatVal, bool includeLongVal,
                                                       bool includeStringVal, string TABLENAME, string FIELDNAME, long? LINE)
        {
            // Row mode; the count output stays unused here.
            int? rowCnt = 0;
            CORPFLDCONSHISTDataTable historyDataTable = GetConsHistory(cardCode, includeFloatVal, includeLongVal,
                                                                       includeStringVal, TABLENAME, FIELDNAME, LINE,
                                                                       false, out rowCnt);

            return historyDataTable;
        }
        //История загрузки
        private CORPFLDCONSHISTDataTable
            GetConsHistory(long cardCode, bool includeFloatVal, bool includeLongVal,
                           bool includeStringVal, string TABLENAME, string FIELDNAME, long? LINE,
                           bool getRowCount, out int? RowCnt)
        {
            // When no value kind is selected, an empty table and a count of 0 come back without a
            // query, which also avoids emitting an empty "AND ( )".
            var historyDataTable = new CORPFLDCONSHISTDataTable();
            RowCnt = 0;
            if (!includeFloatVal && !includeLongVal && !includeStringVal) return historyDataTable;

            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = conn.CreateCommand())
                {
                    StringBuilder sql = new StringBuilder();

                    // The inner joins drop history rows whose destination card, organisation,
                    // table index or field index has no matching row; only REPCODE is optional.
                    sql.Append(@"SELECT CORPFLDCONSHIST.*, 
                                           CORPTABNAMEIDX.NAME as TABLENAME, 
                                           CORPFLDNAMEIDX.NAME  as FIELDNAME, 
                                           CARD.DOCNAME as DOCNAME, 
                                           REPCODE.NUM as CLASSIFNUM, 
                                           REPCODE.NAME as CLASSIFNAME, 
                                           ORG.EDRPOU as ORGEDRPOU, 
                                           ORG.DEPT as ORGDEPT, 
                                           ORG.SHORTNAME as ORGNAME, 
                                           CARD.IDORG as ORGID
                                    FROM CORPFLDCONSHIST
                                    INNER JOIN CARD ON CORPFLDCONSHIST.DSTCODE = CARD.CODE
                                    INNER JOIN ORG ON CARD.IDORG = ORG.CODE
                                    INNER JOIN CORPTABNAMEIDX ON CORPFLDCONSHIST.TABLEIDX = CORPTABNAMEIDX.CODE
                                    INNER JOIN CORPFLDNAMEIDX ON CORPFLDCONSHIST.FIELDIDX = CORPFLDNAMEIDX.CODE 
                                    LEFT JOIN REPCODE ON CARD.IDREPCODE = REPCODE.CODE                
                                    WHERE CORPFLDCONSHIST.SRCCODE = :SRCCODE");
                    // The selected value kinds are joined with OR inside one pair of parentheses
                    // so they bind before the AND conditions that follow. Example: float and
                    // string give "( FLOATVAL IS NOT NULL OR STRVAL IS NOT NULL )".
                    sql.Append(" AND ( ");
                    bool areAnyCondition = false;
                    if (includeFloatVal)
                    {
                        if (areAnyCondition) sql.Append(" OR ");
                        sql.Append(" CORPFLDCONSHIST.FLOATVAL IS NOT NULL ");
                        areAnyCondition = true;
                    }
                    if (includeLongVal)
                    {
                        if (areAnyCondition) sql.Append(" OR ");
                        sql.Append(" CORPFLDCONSHIST.LONGVAL IS NOT NULL ");
                        areAnyCondition = true;
                    }
                    if (includeStringVal)
                    {
                        if (areAnyCondition) sql.Append(" OR ");
                        sql.Append(" CORPFLDCONSHIST.STRVAL IS NOT NULL ");
                        areAnyCondition = true;
                    }
                    sql.Append(" ) ");

                    // The name filter applies only when both names are given; with only one,
                    // neither is used. LIKE lets callers pass % patterns, and otherwise it works
                    // as an exact match.
                    if (!string.IsNullOrEmpty(TABLENAME) && !string.IsNullOrEmpty(FIELDNAME))
                    {
                        sql.Append(" AND CORPTABNAMEIDX.NAME like (:Tablename) ");
                        sql.Append(" AND CORPFLDNAMEIDX.NAME like (:Fieldname) ");
                        cmd.Parameters.AddWithValue("Tablename", TABLENAME);
                        cmd.Parameters.AddWithValue("Fieldname", FIELDNAME);

                        // если таблица и поле заданы, дополнительно сравниваем номер строки
                        // документа-приемника
                        if (LINE.HasValue)
                        {
                            sql.Append(" and corpfldconshist.dstrowidx = :LINE ");
                            cmd.Parameters.AddWithValue("LINE", LINE);
                        }
                    }
                    if (getRowCount)
                    {
                        // Count mode wraps the finished query as derived table t, so the count
                        // uses the same filters and parameters as row mode.
                        sql.Insert(0, " select count(*) from (");
                        sql.Append("\n) t ");
                    }
                    cmd.CommandText = sql.ToString();
                    // Parameters are bound by name, so adding SRCCODE last does not matter.
                    cmd.Parameters.AddWithValue("SRCCODE", cardCode);

                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        if (getRowCount)
                        {
                            // The count query returns one row; a null value leaves RowCnt at 0.
                            if (reader.Read())
                                if (!reader.IsDBNull(0))
                                    RowCnt = reader.GetInt32(0);
                        }
                        else
                        {
                            historyDataTable.Load(reader);
                        }
                    }
                }
            }
            return historyDataTable;
        }
        //проверка наличия истории
        public bool CheckDocHasConsHistory(long cardCode, bool includeFloatVal, bool includeLongVal, bool includeStringVal)
        {
            // Passes no table, field or line, so any history row of the card with a selected value
            // kind makes this true.
            return GetConsHistoryCNT(cardCode, includeFloatVal, includeLongVal, includeStringVal, null, null, null) > 0;
        }

        //изменение свойств документа при копировании
        public bool ChangeConsoledForCopy(long cardCode)
        {
            // After this update MOVETYPE is 1 and CONSOLED is 0, so the card no longer meets
            // GetAddReps' condition MOVETYPE = 0.
            const string SQL = @"UPDATE CARD 
                                     SET CONSOLED = 0 , MOVETYPE = 1 
                                     WHERE CODE = :cardcode ";
            // Any exception, including a failed connection, gives false. An update that matches no
            // card still gives true.
            try
            {
                using (NpgsqlConnection conn = DBConnect.NewConnect())
                using (NpgsqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = SQL;
                    cmd.Parameters.AddWithValue("cardcode", cardCode);
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch { return false; }
        }
        //проверка документов приемников на изменения
        public bool CheckDstDocsChanged(long cardCode, DateTime crtdate)
        {
            bool result = false;
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = conn.CreateCommand())
            {
                //вычистить по кодам привязанных документов. т.е где в привязанных документах
                //CODE = cardCode
                string sqlg = " select IDREPCODE from CARD WHERE CODE =:psrccode ";

                bool idRCexist = false;
                cmd.CommandText = sqlg;
                cmd.Parameters.AddWithValue("psrccode", cardCode);
                object oidr = cmd.ExecuteScalar();
                // A missing card or a null IDREPCODE uses the direct check. Only IDREPCODE 1 uses
                // the two-level check, and every other value uses the direct one.
                if (oidr == null || oidr == DBNull.Value)
                {
                    idRCexist = false;
                }
                else if (Convert.ToInt16(oidr) == 1)
                {
                    idRCexist = true;
                }
                StringBuilder sbc = new StringBuilder();

                if (idRCexist)
                {
                    // Two-level check: it counts history rows whose source is itself a destination
                    // of psrccode. Example: with history A→B and B→C and cardCode A, the B→C row
                    // counts when card C's MODDATE is later than crtdate.
                    sbc.Append(@" select Count(*)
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
                    // Direct check: it counts destinations of cardCode whose MODDATE is later than
                    // crtdate.
                    sbc.Append(@" select Count(*)
                                     from corpfldconshist  inner join card  on card.code = corpfldconshist.dstcode
                                     where
                                     corpfldconshist.srccode =:psrccode
                                     and card.moddate > :pdate");
                }

                cmd.CommandText = sbc.ToString();
                cmd.Parameters.AddWithValue("pdate", crtdate);
                object o = cmd.ExecuteScalar();
                if (o == null || o == DBNull.Value)
                {
                    result = false;
                }
                else
                {
                    // True when at least one row matches; a null result keeps false.
                    if (Convert.ToInt64(o) > 0)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Метод для получения доступных для добавления в архив документов
        /// </summary>
        /// <param name="idOrg">ид организации пользователя</param>
        /// <param name="perType">тип периодичности документа (квартальный, за год и тд)</param>
        /// <param name="perDate">перидо документа</param>
        /// <param name="formcode">код формы на основе которой делаеться документ (по умолчанию 1000000 т.е общий файл)</param>
        #region " GetAddReps"

        public DataTable GetAddReps(long idOrg, EPeriodType perType, DateTime perDate, long formcode, bool isTest)
        {
            // No columns are declared here, so Load takes the schema from the reader.
            DataTable table = new DataTable();

            using (NpgsqlConnection conn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = conn.CreateCommand())
            {
                StringBuilder sqlBegin = new StringBuilder();

                // USED starts at 0 for each row. Cards must have MOVETYPE 0, must not be
                // consolidated or in the trash, must have IDREPCODE null, 0 or 1, and their form
                // must not be marked unused; a FORMUS.NOTUSED value takes precedence over
                // F.NOTUSED. Because FORMPRT and GROUPS are inner joins, a form with no FORMPRT
                // row shows no cards, and a form with several FORMPRT or FORMUS rows repeats each
                // card.
                sqlBegin.Append(" select 0 USED, \r\n" // признак выбрано/нет
                    + @"                              C.CODE CODE, 
                              F.CODE FORMCODE, 
                              F.CHARCODE CHARCODE, 
                              coalesce( C.DOCNAME, F.NAME ) as NAME, 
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

                // The same calendar-year range as GetOrgsWithFolders.
                if (perType == EPeriodType.All)
                {
                    sqlBegin.Append(" AND C.PERDATE >= :DTBEG AND C.PERDATE < :DTEND ");
                    cmd.Parameters.AddWithValue("DTBEG", new DateTime(perDate.Year, 1, 1));
                    cmd.Parameters.AddWithValue("DTEND", new DateTime(perDate.Year + 1, 1, 1));
                }
                else
                {
                    // Unlike the other methods, perDate is passed with its time part, so any time
                    // part must equal the stored value.
                    sqlBegin.Append(" AND C.PERDATE = :PERDATE AND C.PERTYPE = :PERTYPE ");
                    cmd.Parameters.AddWithValue("PERDATE", perDate);
                    cmd.Parameters.AddWithValue("PERTYPE", (int)perType);
                }
                // When isTest is true, forms whose TEST is nonzero are left out.
                if (isTest)
                {
                    sqlBegin.Append(" and coalesce(F.TEST, 0) = 0 ");
                }
                cmd.CommandText = sqlBegin.ToString();
                using (
                    NpgsqlDataReader dr = cmd.ExecuteReader())
                {
                    table.Load(dr);
                }
            }
            return table;
        }

        #endregion

        /// <summary>
        /// Метод возвращает коды форм, документы по которым можуть бути приєднані до документу 
        /// із даним кодом форми. Зв'язки зберігаються в spr_appendix_doc
        /// </summary>
        /// <param name="formcode">код форми</param>
        public DataTable GetRelatedFormCodes(long formcode)
        {
            // The inner join drops links whose child form code has no FORM row.
            DataTable result = new DataTable();

            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = cn.CreateCommand())
            {
                StringBuilder str = new StringBuilder();
                str.Append(@"select s.c_formcode  formcode
                                        ,fp.charcode   charcode
                                        ,fp.name 
                                 from  spr_appendix_doc s
                                        inner join form fp on  s.c_formcode = fp.code
                                 where s.p_formcode = :pFORM ");
                cmd.Parameters.AddWithValue("pFORM", formcode);

                cmd.CommandText = str.ToString();
                using (
                    NpgsqlDataReader dRead = cmd.ExecuteReader())
                {
                    result.Load(dRead);
                }
            }

            return result;
        }

        //реестр входящих документов: полученные документы периода с папкой навигатора (NAVKIND)
        public DataTable GetDocsRst(CorpGalsaRixDSParams pars)
        {
            // The null-typed columns give the result these columns with fixed types, even though
            // this query leaves them empty.
            DataTable table = new DataTable();

            using (NpgsqlConnection conn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = conn.CreateCommand())
            {
                StringBuilder sql = new StringBuilder();
                // NAVKIND is chosen in CASE order: trash first, then the rejected send state, then
                // the error status, else the part. Example: a card that is both in the trash and
                // rejected gets RootTrash. FORMPRT is a left join, so cards without it stay unless
                // a part filter is set, and several FORMPRT rows repeat a card.
                sql.Append(@"select C.CODE, C.IDPARENT, F.CODE FORMCODE, F.CHARCODE, coalesce( C.DOCNAME, F.NAME ) as NAME,
                              G.NAME GRPNAME, C.CRTDATE IMPDATE, null::integer KIND, null::varchar KINDNAME,
                              O.CODE ORG, coalesce( O.SHORTNAME, O.NAME ) ORGNAME, O.EDRPOU ORGEDRPOU,
                              FP.PART PARTCODE, P.NAME PARTNAME, coalesce( C.SENDSTT, -1 ) STAN, STT.NAME STANNAME, C.SENDSTT,
                              STT.NAME SENDSTTNAME, coalesce( C.STATUS, -1 ) STATUS, C.DPACD, null::varchar ORIGDPACD, null::varchar SP_TO,
                              null::varchar SPATO, C.NOTATION, U.NAME MODUSERNAME, C.MODDATE, null::timestamp DATA_R,
                              null::varchar NOM_R, C.PERTYPE, C.PERDATE, C.CONSOLED, FCLS.IDCLASSIF, null::integer UREADMARK,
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
                // Only incoming cards (dmtIN) are listed.
                cmd.Parameters.AddWithValue("MOVETYPE", (int)DocMoveType.dmtIN);
                cmd.Parameters.AddWithValue("SIGNCMPL", (int)pars.subSys);

                // ALL: the whole calendar year of perDate, as GetOrgsWithFolders reads it.
                if (pars.perType == EPeriodType.All)
                {
                    sql.Append(" and C.PERDATE >= :DTBEG and C.PERDATE < :DTEND ");
                    cmd.Parameters.AddWithValue("DTBEG", new DateTime(pars.perDate.Year, 1, 1));
                    cmd.Parameters.AddWithValue("DTEND", new DateTime(pars.perDate.Year + 1, 1, 1));
                }
                else
                {
                    sql.Append(" and C.PERTYPE = :PERTYPE and C.PERDATE = :PERDATE ");
                    cmd.Parameters.AddWithValue("PERTYPE", (int)pars.perType);
                    cmd.Parameters.AddWithValue("PERDATE", pars.perDate.Date);
                }
                // The navigator's organisation, or the organisations of its folder (its node of all organisations: code 0).
                if (pars.code.HasValue && pars.code.Value != 0)
                {
                    // A folder code matches only organisations whose IDFOLDER is that folder;
                    // subfolders are not included, unlike the recursive walk in
                    // GetOrgsWithFolders.
                    sql.Append(pars.isFolder ? " and O.IDFOLDER = :CODE " : " and C.IDORG = :CODE ");
                    cmd.Parameters.AddWithValue("CODE", pars.code.Value);
                }
                // -1 means no part filter.
                if (pars.partFilter != -1)
                {
                    sql.Append(" and FP.PART = :PART ");
                    cmd.Parameters.AddWithValue("PART", pars.partFilter);
                }
                // The organisations that every one of the user's roles hides, as GetOrgsWithFolders drops them.
                if (!pars.isAdm)
                {
                    // This is the same test written with HAVING. If the user has no roles for the
                    // organisation, the required count is 0, which no group reaches, so nothing is
                    // excluded. The organisation comes from pars.currentorg.
                    sql.Append(@" and C.IDORG not in ( select RS.IDSV from ROLESUBSYSTEM_SETTINGS RS
                                        where RS.IDROLE in ( select IDROLE from REL_USER_ROLE_ORG where IDUSER = :IDUSER and IDORG = :IDORG )
                                          and RS.IDSUBSYSTEM = :IDSUBSYSTEM
                                        group by RS.IDSV
                                        having count( RS.IDSV ) = ( select count(*) from REL_USER_ROLE_ORG where IDUSER = :IDUSER and IDORG = :IDORG ) ) ");
                    cmd.Parameters.AddWithValue("IDUSER", pars.userId);
                    cmd.Parameters.AddWithValue("IDORG", pars.currentorg);
                    cmd.Parameters.AddWithValue("IDSUBSYSTEM", 53264L);
                }
                cmd.CommandText = sql.ToString();
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                {
                    table.Load(dr);
                }
            }
            return table;
        }
    }

}
