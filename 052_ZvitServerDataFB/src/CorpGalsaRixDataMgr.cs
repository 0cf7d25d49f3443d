/*
 * Reads and writes Firebird data for a document navigator and for history rows that link a source
 * card to destination cards. Each public method opens its own connection through DBConnect, and
 * the class holds no state between calls. Most methods build their SQL in a StringBuilder, append
 * one filter per argument and bind values as named parameters. Period filters follow one pattern:
 * Year (All in GetDocsRst) selects the whole calendar year of the date, and any other type selects
 * the exact type and date. The history count and the history list share one private query builder,
 * which either loads rows or wraps the query in a count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface;
using ZvitServerData;
using RepDS = ZvitData.RepDS;

namespace ZvitServerDataFB
{
    public class CorpGalsaRixDataMgr : ICorpGalsaRixData
    {
        #region ICorpGalsaRixData Members
        /// <summary>
        /// Returns one row per folder-and-organisation pair from the folder tree, plus one row per
        /// organisation that has no folder, counting only organisations with qualifying cards in
        /// the period and subsystem. In the first half the organisation conditions sit in the left
        /// join, so a folder with no matching organisation still yields a row with null
        /// organisation columns. The second half yields null folder columns. idorg is used only to
        /// look up the user's roles, and only when isAdm is false.
        /// </summary>
        public DataTable GetOrgsWithFolders(long userId, EPeriodType perType, DateTime perDate, ZFormPartSubSys subSys, bool isAdm, long idorg)
        {
            // Columns are declared up front, so the caller gets this schema even when the query
            // returns no rows, and the adapter fills them by column name.
            var result = new DataTable();

            result.Columns.Add("FOLDERCODE", typeof(long));
            result.Columns.Add("FOLDERIDPARENT", typeof(long));
            result.Columns.Add("FOLDERNAME", typeof(string));
            result.Columns.Add("CODE", typeof(long));
            result.Columns.Add("EDRPOU", typeof(string));
            result.Columns.Add("DEPT", typeof(string));
            result.Columns.Add("NAME", typeof(string));
            result.Columns.Add("CHILDCOUNT", typeof(long));

            using (var conn = DBConnect.NewConnect())
            {
                using(var cmd=DBConnect.CreateCommand(conn))
                {
                    StringBuilder query = new StringBuilder();
                    // Conditions appended to query go into the foldered half of the UNION, and the
                    // same conditions with O2/C2 aliases go into secondPart. Both halves share
                    // parameter names, so each parameter is added once.
                    StringBuilder secondPart = new StringBuilder();
                    string cnt = string.Empty;
                    string roles = string.Empty;
                    int rolescnt = 0;
                    if (!isAdm)
                    {
                        DbDataReader dr = null;
                        List<long> lstrol = new List<long>();
                        // Fetches the roles the user holds within the given organisation.
                        // Duplicates are dropped, so rolescnt counts distinct roles.
                        cmd.CommandText = " select idrole from rel_user_role_org rel where   rel.iduser=@iduser  and rel.idorg =@idorg ";
                        cmd.Parameters.AddWithValue("iduser", userId);
                        cmd.Parameters.AddWithValue("idorg", idorg);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            if (!lstrol.Contains(Convert.ToInt64(dr["IDROLE"])))
                            {
                                lstrol.Add(Convert.ToInt64(dr["IDROLE"]));
                            }
                        }
                        // Clearing here keeps the role lookup's parameters out of the main query,
                        // which reuses the same command.
                        cmd.Parameters.Clear();

                        foreach (long id in lstrol)
                        {
                            // Builds a comma list for the IN clause, e.g. roles 5 and 9 give
                            // "5,9". If the user has no roles here, the clause names NULL (below):
                            // no role restricts an organization.
                            if (roles == string.Empty)
                            {
                                roles = id.ToString();
                            }
                            else
                            {
                                roles = roles + "," + id.ToString();
                            }
                        }

                        rolescnt = lstrol.Count;

                        // Appended right after the recursive CTE, so it begins with a comma. vt
                        // counts settings rows per organisation for the user's roles in this
                        // subsystem and settings type. The role list is put into the text because
                        // its length varies, and it holds only numbers read back as longs.
                        cnt = string.Format("  ,vt as ( select   rs.IDSV orgcodes, count ( rs.idsv) cnt" +
                                                       "\r\n                                                        from rolesubsystem_settings rs " +
                                                       "\r\n                                                        where rs.idrole in ( {0} )  " +
                                                       "\r\n                                                              and rs.idsubsystem = @idsubsystem" +
                                                       "\r\n                                                              and rs.idst = @idsettingstype" +
                                                       "\r\n                                                        group by   RS.IDSV ) ", roles.Length == 0 ? "NULL" : roles);


                    }
                    
                    // Walks ABFOLDERS from the root folders (null IDPARENT) down through every
                    // level, so R holds the folder tree. A folder whose parent chain never reaches
                    // a root is not included.
                    query.Append(@"with recursive R as
                     ( select T1.CODE, T1.IDPARENT, T1.FOLDERNAME
                         from ABFOLDERS T1
                        where T1.IDPARENT is null

                       union all

                       select T2.CODE, T2.IDPARENT, T2.FOLDERNAME
                         from ABFOLDERS T2
                         join R on r.CODE = T2.IDPARENT ) " + cnt);

                    // The exists clause is left open: the subsystem, role and period conditions
                    // below are appended inside it, and the period branch closes it.
                    query.Append(@"select R.CODE FOLDERCODE, 
                           R.IDPARENT FOLDERIDPARENT, 
                           R.FOLDERNAME,
                           O1.CODE, 
                           O1.EDRPOU, 
                           O1.DEPT, 
                           coalesce( O1.SHORTNAME, O1.NAME ) NAME,
                           coalesce( O1.CHILDCOUNT, 0 ) CHILDCOUNT
                    from R
                    left outer join ORG O1 on O1.IDFOLDER = R.CODE
                                              and exists( select null
                                                          from CARD C1
                                                          inner join FORM on FORM.CODE = C1.FORM
                                                          where C1.IDORG = O1.CODE 
                                                            and (C1.MOVETYPE = 1 OR C1.CONSOLED > 0)
                                                            and C1.CONSOLED<>3");
                    secondPart.Append(@" union all
                    select 
                        null, null, null,
                        O2.CODE, 
                        O2.EDRPOU, 
                        O2.DEPT, 
                        coalesce( O2.SHORTNAME, O2.NAME ) NAME,
                        coalesce( O2.CHILDCOUNT, 0 ) CHILDCOUNT 
                    from ORG O2
                    where O2.IDFOLDER is null
                          and exists( select null
                                      from CARD C2
                                      inner join FORM on FORM.CODE = C2.FORM
                                      where C2.IDORG = O2.CODE and ((C2.MOVETYPE = 1 OR C2.CONSOLED > 0) and C2.CONSOLED <> 3) ");
                    // Only cards whose form's SIGNCMPL equals the subsystem's numeric value count,
                    // with a null SIGNCMPL treated as 0.
                    query.Append(" and coalesce( FORM.SIGNCMPL, 0 ) = @SIGNCMPL ");
                    secondPart.Append(" and coalesce( FORM.SIGNCMPL, 0 ) = @SIGNCMPL ");
                    cmd.Parameters.AddWithValue("SIGNCMPL", (int)subSys);

                    if (!isAdm)
                    {
                        // An organisation is dropped when vt's count for it equals the number of
                        // roles. Example: roles 5 and 9 both having settings rows for organisation
                        // 42 give cnt 2 = RolesCNT 2, so 42 is hidden. A row under role 5 only
                        // gives cnt 1, and 42 stays.
                        query.Append(" and O1.CODE not in (  select vt.orgcodes from vt where vt.cnt=@RolesCNT ) ");
                        secondPart.Append(" and O2.CODE not in (  select vt.orgcodes from vt where vt.cnt=@RolesCNT ) ");
                        cmd.Parameters.AddWithValue("idsubsystem", 53264L);// ВЗЯТЫ ИЗ БАЗЫ Подсистема КЗ
                        cmd.Parameters.AddWithValue("idsettingstype", 100);//Ограничения по организации
                        cmd.Parameters.AddWithValue("RolesCNT", rolescnt);
                    }

                    

                    // Year is a half-open range: any day in year Y gives Y-01-01 up to, but not
                    // including, Y+1-01-01. Other types need the exact type and the date without
                    // its time part. The trailing parenthesis closes the exists clause.
                    if (perType == EPeriodType.Year)
                    {
                        query.Append(" and C1.PERDATE >= @DTBEG and C1.PERDATE < @DTEND ) ");
                        secondPart.Append(" and C2.PERDATE >= @DTBEG and C2.PERDATE < @DTEND ) ");
                        cmd.Parameters.AddWithValue("DTBEG", new DateTime(perDate.Year, 1, 1));
                        cmd.Parameters.AddWithValue("DTEND", new DateTime(perDate.Year + 1, 1, 1));
                    }
                    else
                    {
                        query.Append(" and C1.PERTYPE = @PERTYPE and C1.PERDATE = @PERDATE ) ");
                        secondPart.Append(" and C2.PERTYPE = @PERTYPE and C2.PERDATE = @PERDATE ) ");
                        cmd.Parameters.AddWithValue("PERTYPE", (int)perType);
                        cmd.Parameters.AddWithValue("PERDATE", perDate.Date);
                    }

                    // The folderless organisations follow the folder rows via UNION ALL, so
                    // duplicates are kept and the column order must match between the halves.
                    query.Append(secondPart);

                    cmd.CommandText = query.ToString();

                    using (var da = new FbDataAdapter(cmd))
                    {
                        da.Fill(result);
                    }
                    
                }
            }

            return result;
        }

        #endregion ICorpGalsaRixData Members

        #region ICorpGalsaRixData Members

        /// <summary>
        /// Replaces the stored history of source card srcCode inside one transaction: it deletes
        /// every row with that SRCCODE, then writes the table's pending changes through the
        /// adapter. A table without pending changes returns at once, leaving the stored history
        /// untouched.
        /// </summary>
        public void SaveCorpConsHistory(RepDS.CORPFLDCONSHISTDataTable corpTable, Int64 srcCode)
        {
            if (corpTable.GetChanges() == null) return;

            using (var conn = DBConnect.NewConnect())
            {
                FbTransaction tra = null;
                FbDataAdapter da = null;
                FbCommand cmd = null;

                try
                {
                    tra = conn.BeginTransaction();
                    da = new FbDataAdapter();
                    // This select only gives FbCommandBuilder a schema from which to derive the
                    // insert, update and delete commands. The true arguments make the generated
                    // parameters use column names.
                    FbCommand selectCommand = new FbCommand(string.Format("SELECT FIRST 1 * FROM CORPFLDCONSHIST"), conn, tra);

                    da.SelectCommand = selectCommand;

                    FbCommandBuilder cb = new FbCommandBuilder(da);

                    da.InsertCommand = cb.GetInsertCommand(true);
                    da.UpdateCommand = cb.GetUpdateCommand(true);
                    da.DeleteCommand = cb.GetDeleteCommand(true);

                    cmd = new FbCommand("DELETE FROM CORPFLDCONSHIST WHERE SRCCODE = @CARDCODE", conn, tra);
                    cmd.Parameters.AddWithValue("CARDCODE", srcCode);

                    DBConnect.UpdatePrepare(conn, corpTable, "CODE", "GEN_CORPFLDCONSHIST_ID");

                    // The delete must run before da.Update, because running it afterwards would
                    // also remove any newly written row whose SRCCODE is srcCode.
                    cmd.ExecuteNonQuery();
                    da.Update(corpTable);

                    tra.Commit();
                }
                catch
                {
                    // Any failure rolls back, so the old history stays. The exception is then
                    // passed on to the caller.
                    if (tra != null) tra.Rollback();
                    throw;
                }
                finally
                {
                    // Runs whether or not the save succeeded. The adapter's commands are handed to
                    // DisposeAdapterCommands before the adapter itself is disposed.
                    if (cmd != null) cmd.Dispose();

                    if (da != null)
                    {
                        DBConnect.DisposeAdapterCommands(da);
                        da.Dispose();
                    }

                    if (tra != null) tra.Dispose();
                }
            }
        }
        /// <summary>
        /// Counts the history rows that match the same filters as GetConsHistory, by running the
        /// private overload in count mode; a null count gives 0.
        /// </summary>
        private int GetConsHistoryCNT(Int64 cardCode, bool includeFloatVal, bool includeLongVal, bool includeStringVal, string TABLENAME, string FIELDNAME, long? LINE)
        {
            int? rowNo = 0;
            GetConsHistory(cardCode, includeFloatVal, includeLongVal, includeStringVal, TABLENAME, FIELDNAME, LINE, true, out rowNo);
            if (!rowNo.HasValue) return 0;
            return Convert.ToInt32(rowNo);
        }
        /// <summary>
        /// List mode of the private overload; the count is discarded.
        /// </summary>
        public RepDS.CORPFLDCONSHISTDataTable GetConsHistory(Int64 cardCode, bool includeFloatVal, bool includeLongVal, bool includeStringVal, string TABLENAME, string FIELDNAME, long? LINE)
        {
            int? rowNo;
            return GetConsHistory(cardCode, includeFloatVal, includeLongVal, includeStringVal, TABLENAME, FIELDNAME, LINE, false, out rowNo);
        }
        /// <summary>
        /// Builds one query for both modes. List mode loads typed rows joined with the names of the
        /// table, the field, the destination document, the classifier and the organisation. Count
        /// mode wraps the same query in select count(*), sets only RowCnt and returns an empty
        /// table.
        /// </summary>
        private RepDS.CORPFLDCONSHISTDataTable GetConsHistory(Int64 cardCode, bool includeFloatVal, bool includeLongVal, bool includeStringVal, string TABLENAME, string FIELDNAME, long? LINE, bool getRowCount, out int? RowCnt)
        {
            var result = new RepDS.CORPFLDCONSHISTDataTable();
            RowCnt = 0;
            // With no value kind requested the OR group would be empty, so the method returns an
            // empty table and a count of 0 without touching the database.
            if (!includeFloatVal && !includeLongVal && !includeStringVal) return result;

            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = conn.CreateCommand())
                {
                    StringBuilder query = new StringBuilder();

                    query.Append(@"SELECT CORPFLDCONSHIST.*, 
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
                                    WHERE CORPFLDCONSHIST.SRCCODE = @SRCCODE");

                    query.Append(" AND ( ");

                    // needOr puts OR only between the chosen kinds. Example: requesting float and
                    // string gives ( FLOATVAL IS NOT NULL OR STRVAL IS NOT NULL ), so a row
                    // matches when it holds a value of any chosen kind.
                    bool needOr = false;

                    if (includeFloatVal)
                    {
                        if (needOr) query.Append(" OR ");
                        query.Append(" CORPFLDCONSHIST.FLOATVAL IS NOT NULL ");
                        needOr = true;
                    }

                    if (includeLongVal)
                    {
                        if (needOr) query.Append(" OR ");
                        query.Append(" CORPFLDCONSHIST.LONGVAL IS NOT NULL ");
                        needOr = true;
                    }

                    if (includeStringVal)
                    {
                        if (needOr) query.Append(" OR ");
                        query.Append(" CORPFLDCONSHIST.STRVAL IS NOT NULL ");
                        needOr = true;
                    }

                    query.Append(" ) ");

                    // The name filters apply only when both names are non-empty. They use LIKE, so
                    // wildcards in the arguments act as patterns. LINE narrows the result to one
                    // destination row index, and only together with the names.
                    if (!String.IsNullOrEmpty(TABLENAME) && !String.IsNullOrEmpty(FIELDNAME))
                    {
                        query.Append(" AND CORPTABNAMEIDX.NAME like (@Tablename) ");
                        query.Append(" AND CORPFLDNAMEIDX.NAME like (@Fieldname) ");
                        cmd.Parameters.AddWithValue("Tablename", TABLENAME);
                        cmd.Parameters.AddWithValue("Fieldname", FIELDNAME);
                        if (LINE.HasValue)
                        {
                            query.Append(" and corpfldconshist.dstrowidx = @LINE ");
                            cmd.Parameters.AddWithValue("LINE", LINE);
                        }
                    }

                    if (getRowCount)
                    {
                        // Wrapping the list query as a derived table counts exactly the rows it
                        // would return, e.g. "select count(*) from ( SELECT ... ) t".
                        query.Insert(0," select count(*) from (");
                        query.Append("\n) t ");
                    }

                    cmd.CommandText = query.ToString();

                    // Named parameters can be added after the text is set. SRCCODE restricts every
                    // result to the source card.
                    cmd.Parameters.AddWithValue("SRCCODE", cardCode);

                    using (var dr = cmd.ExecuteReader())
                    {
                        if (getRowCount)
                        {
                            // RowCnt stays 0 when no row or a null value comes back.
                            if (dr.Read() && !dr.IsDBNull(0))   RowCnt = dr.GetInt32(0);
                        }
                        else result.Load(dr);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// True when at least one history row of the chosen kinds exists for the source card. Null
        /// names and a null line apply no name or line filter, and all three flags false gives
        /// false.
        /// </summary>
        public bool CheckDocHasConsHistory(Int64 cardCode, bool includeFloatVal, bool includeLongVal, bool includeStringVal)
        {
            return GetConsHistoryCNT(cardCode, includeFloatVal, includeLongVal, includeStringVal, null, null, null) > 0;
        }
        /// <summary>
        /// Sets the card's CONSOLED to 0 and MOVETYPE to 1. Any exception, including a failed
        /// connection, becomes false. True is returned even if no card has that code, because the
        /// affected row count is not checked.
        /// </summary>
        public bool ChangeConsoledForCopy(Int64 cardCode)
        {
            string updateStr = @"UPDATE CARD 
                                     SET CONSOLED = 0 , MOVETYPE = 1 
                                     WHERE CODE = @cardcode ";
            try
            {
                using (var conn = DBConnect.NewConnect())
                {
                    using (var cmd = new FbCommand(updateStr, conn))
                    {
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
        /// Tells whether any destination card linked to source cardCode through the history was
        /// modified after crtdate. The source card's IDREPCODE picks the route: 1 goes through the
        /// destinations one at a time, and any other value runs a single count.
        /// </summary>
        public bool CheckDstDocsChanged(Int64 cardCode, DateTime crtdate)
        {
            bool result = false;
            RepDS.CARDDataTable currentCardTable = new RepDS.CARDDataTable();
            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (var cd = conn.CreateCommand())
                {
                    
                    string strCommand = @" select IDREPCODE from CARD WHERE CODE =@psrccode ";// nrec.idRepCode == 1
                    bool ffnowGK = false;

                    cd.CommandText = strCommand;
                    cd.Parameters.AddWithValue("psrccode", cardCode);
                    object uu = cd.ExecuteScalar();

                    // A missing card and a null IDREPCODE both take the single-count route.
                    if (uu == null || uu == DBNull.Value)
                    {
                        ffnowGK = false;
                    }
                    else
                    {
                        if (Convert.ToInt16(uu) == 1)
                        {
                            ffnowGK = true;
                        }
                    }

                    StringBuilder strcmd = new StringBuilder();
                    if (ffnowGK)
                    {
                        cd.CommandText = @"
                            select cth.dstcode 
                            from corpfldconshist cth
                            where cth.srccode = @psrccode
                            group by cth.dstcode";

                        using (var rrRow = cd.ExecuteReader())
                        {
                            using (var cdFF = conn.CreateCommand())
                            {
                                cdFF.CommandText = @" 
                                        select Count(*)
                                        from corpfldconshist  
                                        inner join card  on card.code = corpfldconshist.dstcode
                                        where corpfldconshist.srccode =@psrccode
                                        and card.moddate > @pdate";
                                cdFF.Parameters.AddWithValue("psrccode", cardCode);
                                cdFF.Parameters.AddWithValue("pdate", crtdate);
                                // Returns true as soon as one count is positive; if the loop ends
                                // without one, the result stays false.
                                while (rrRow.Read())
                                {

                                    object ptt = rrRow.GetValue(0);
                                    (cdFF.Parameters[0] as FbParameter).Value = ptt;
                                    object ffucnt = cdFF.ExecuteScalar();
                                    if (ffucnt != null && ffucnt != DBNull.Value && Convert.ToInt64(ffucnt) > 0)
                                    {
                                        result = true;
                                        return result;
                                    }

                                }
                            }
                        }


                        return result;

                    }
                    else
                    {
                        strcmd.Append(@" select Count(*)
                                     from corpfldconshist  inner join card  on card.code = corpfldconshist.dstcode
                                     where
                                     corpfldconshist.srccode =@psrccode
                                     and card.moddate > @pdate");

                        cd.CommandText = strcmd.ToString();
                        // cd still carries psrccode from the IDREPCODE lookup, so only pdate is
                        // added. Each history row whose destination card's MODDATE is later than
                        // crtdate adds 1, e.g. three rows pointing at one such card give 3, hence
                        // true.
                        cd.Parameters.AddWithValue("pdate", crtdate);

                        object uuu = cd.ExecuteScalar();

                        // A null count is treated as no change.
                        if (uuu == null || uuu == DBNull.Value)
                        {
                            result = false;
                            return result;
                        }
                        if (Convert.ToInt64(uuu) > 0)
                            result = true;
                        else
                            result = false;
                        return result;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Lists the cards of one form and one organisation in the period that can be offered as
        /// additional reports: MOVETYPE 0, not consolidated, IDREPCODE below 2 (null as 0), form
        /// not marked unused, and not in trash. A non-null NOTUSED from FORMUS overrides the form's
        /// own flag. USED is a constant 0 column.
        /// </summary>
        public DataTable GetAddReps(Int64 idOrg, EPeriodType perType, DateTime perDate, Int64 formcode,bool isTest)
        {
            DataTable result = new DataTable();

            using (FbConnection FConn = DBConnect.NewConnect())
            {
                using (var command = DBConnect.CreateCommand(FConn))
                {
                    StringBuilder query = new StringBuilder();
                    query.Append(@" select 0 USED, 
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
                              C.FLAGS,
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
                        and C.FORM = @pFORM 
                        and C.IDORG = @pIDORG 
                    ");
                    command.Parameters.AddWithValue("pFORM", formcode);
                    command.Parameters.AddWithValue("pIDORG", idOrg);

                    // Year spans the calendar year of perDate. Other types match PERDATE exactly,
                    // including perDate's time part, because it is passed without .Date.
                    if (perType == EPeriodType.Year)
                    {
                        query.Append(" AND C.PERDATE >= @DTBEG AND C.PERDATE < @DTEND ");
                        command.Parameters.AddWithValue("DTBEG", new DateTime(perDate.Year, 1, 1));
                        command.Parameters.AddWithValue("DTEND", new DateTime(perDate.Year + 1, 1, 1));
                    }
                    else
                    {
                        query.Append(" AND C.PERDATE = @PERDATE AND C.PERTYPE = @PERTYPE ");
                        command.Parameters.AddWithValue("PERDATE", perDate);
                        command.Parameters.AddWithValue("PERTYPE", (int)perType);
                    }

                    // Outside test mode, cards of forms marked TEST are left out; with isTest,
                    // both kinds are returned.
                    if (!isTest)
                    {
                        query.Append(" and coalesce(F.TEST, 0) = 0 ");
                    }

                    command.CommandText = query.ToString();

                    using (var dr = command.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the forms listed as children (c_formcode) of form formcode in spr_appendix_doc,
        /// with their char code and name. A form with no links gives an empty table.
        /// </summary>
        public DataTable GetRelatedFormCodes(Int64 formcode)
        {
            DataTable result = new DataTable();
            using (FbConnection FConn = DBConnect.NewConnect())
            {
                using (var command = FConn.CreateCommand())
                {
                    StringBuilder query = new StringBuilder();
                    query.Append(@"select s.c_formcode  formcode
                                        ,fp.charcode   charcode
                                        ,fp.name 
                                 from  spr_appendix_doc s
                                        inner join form fp on  s.c_formcode = fp.code
                                 where s.p_formcode = @pFORM ");
                    command.Parameters.AddWithValue("pFORM", formcode);
                    command.CommandText = query.ToString();
                    using (var dr = command.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The incoming register's received documents of the period, with their navigator's folder in NAVKIND.
        /// </summary>
        public DataTable GetDocsRst(CorpGalsaRixDSParams pars)
        {
            DataTable result = new DataTable();
            using (FbConnection FConn = DBConnect.NewConnect())
            {
                using (var command = DBConnect.CreateCommand(FConn))
                {
                    StringBuilder query = new StringBuilder();
                    // The cast nulls reserve typed columns that this query leaves empty, so the
                    // result keeps a fixed schema. NAVKIND comes from the first case that matches:
                    // a trashed card that was also rejected gets the trash kind, and a rejected
                    // card with an error status gets the garbage kind.
                    query.Append(@"select C.CODE, C.IDPARENT, F.CODE FORMCODE, F.CHARCODE, coalesce( C.DOCNAME, F.NAME ) NAME,
                              G.NAME GRPNAME, C.CRTDATE IMPDATE, cast( null as integer ) KIND, cast( null as varchar(100) ) KINDNAME,
                              O.CODE ORG, coalesce( O.SHORTNAME, O.NAME ) ORGNAME, O.EDRPOU ORGEDRPOU,
                              FP.PART PARTCODE, P.NAME PARTNAME, coalesce( C.SENDSTT, -1 ) STAN, STT.NAME STANNAME, C.SENDSTT,
                              STT.NAME SENDSTTNAME, coalesce( C.STATUS, -1 ) STATUS, C.DPACD, cast( null as varchar(20) ) ORIGDPACD,
                              cast( null as varchar(100) ) SP_TO, cast( null as varchar(100) ) SPATO, C.NOTATION,
                              U.NAME MODUSERNAME, C.MODDATE, cast( null as timestamp ) DATA_R, cast( null as varchar(50) ) NOM_R,
                              C.PERTYPE, C.PERDATE, C.CONSOLED, FCLS.IDCLASSIF, cast( null as integer ) UREADMARK,
                              case when coalesce( C.INTRASH, 0 ) > 0 then cast( @NKTRASH as integer )
                                   when C.SENDSTT = @STTREJECTED then cast( @NKGARBAGE as integer )
                                   when C.STATUS = @STERROR then cast( @NKERROR as integer )
                                   else cast( @NKPART as integer ) end NAVKIND
                      from CARD C
                           inner join FORM        F    on F.CODE = C.FORM
                           inner join ORG         O    on O.CODE = C.IDORG
                           left  join FORMPRT     FP   on FP.FORM = C.FORM
                           left  join PART        P    on P.CODE = FP.PART
                           left  join GROUPS      G    on G.CODE = FP.GRP
                           left  join CARDSENDSTT STT  on STT.CODE = C.SENDSTT
                           left  join FORMCLS     FCLS on FCLS.IDFORM = C.FORM and FCLS.CFGNMR = 0
                           left  join IUSER       U    on U.RCD = C.MODUSER
                      where C.MOVETYPE = @MOVETYPE
                        and coalesce( F.SIGNCMPL, 0 ) = @SIGNCMPL ");
                    // The kinds and states are bound as parameters, so the CASE follows the enums'
                    // numeric values.
                    command.Parameters.AddWithValue("NKTRASH", (int)CorpGalsaRixFilterKind.RootTrash);
                    command.Parameters.AddWithValue("STTREJECTED", (int)DocSendStt.Rejected);
                    command.Parameters.AddWithValue("NKGARBAGE", (int)CorpGalsaRixFilterKind.Garbage);
                    command.Parameters.AddWithValue("STERROR", (int)DocStatus.Error);
                    command.Parameters.AddWithValue("NKERROR", (int)CorpGalsaRixFilterKind.ImportedDocsWithError);
                    command.Parameters.AddWithValue("NKPART", (int)CorpGalsaRixFilterKind.Part);
                    command.Parameters.AddWithValue("MOVETYPE", (int)DocMoveType.dmtIN);
                    command.Parameters.AddWithValue("SIGNCMPL", (int)pars.subSys);

                    // ALL: the whole calendar year of perDate.
                    if (pars.perType == EPeriodType.All)
                    {
                        query.Append(" and C.PERDATE >= @DTBEG and C.PERDATE < @DTEND ");
                        command.Parameters.AddWithValue("DTBEG", new DateTime(pars.perDate.Year, 1, 1));
                        command.Parameters.AddWithValue("DTEND", new DateTime(pars.perDate.Year + 1, 1, 1));
                    }
                    else
                    {
                        query.Append(" and C.PERTYPE = @PERTYPE and C.PERDATE = @PERDATE ");
                        command.Parameters.AddWithValue("PERTYPE", (int)pars.perType);
                        command.Parameters.AddWithValue("PERDATE", pars.perDate.Date);
                    }
                    // The navigator's node of all organisations has code 0.
                    if (pars.code.HasValue && pars.code.Value != 0)
                    {
                        // isFolder decides whether CODE names a folder, matched against the
                        // organisation's IDFOLDER, or a single organisation.
                        query.Append(pars.isFolder ? " and O.IDFOLDER = @CODE " : " and C.IDORG = @CODE ");
                        command.Parameters.AddWithValue("CODE", pars.code.Value);
                    }
                    // -1 means no part filter. With a part filter, cards whose form has no FORMPRT
                    // row drop out, because FP.PART is then null.
                    if (pars.partFilter != -1)
                    {
                        query.Append(" and FP.PART = @PART ");
                        command.Parameters.AddWithValue("PART", pars.partFilter);
                    }
                    // The organisations that every one of the user's roles hides.
                    if (!pars.isAdm)
                    {
                        // The role list and the role count come from subqueries, so no earlier
                        // lookup is needed. With no roles the IN set is empty, so no organisation
                        // is hidden.
                        query.Append(@" and C.IDORG not in ( select RS.IDSV from ROLESUBSYSTEM_SETTINGS RS
                                        where RS.IDROLE in ( select IDROLE from REL_USER_ROLE_ORG where IDUSER = @IDUSER and IDORG = @IDORG )
                                          and RS.IDSUBSYSTEM = @IDSUBSYSTEM
                                        group by RS.IDSV
                                        having count( RS.IDSV ) = ( select count(*) from REL_USER_ROLE_ORG where IDUSER = @IDUSER and IDORG = @IDORG ) ) ");
                        command.Parameters.AddWithValue("IDUSER", pars.userId);
                        command.Parameters.AddWithValue("IDORG", pars.currentorg);
                        command.Parameters.AddWithValue("IDSUBSYSTEM", 53264L);
                    }
                    command.CommandText = query.ToString();
                    using (var dr = command.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }
            return result;
        }
    }
}
