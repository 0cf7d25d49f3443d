/*
 * Serves, through the IPayPosting interface on a MarshalByRefObject, the posting directory
 * ZRPHBPOSTING, the links that tie VO or fund codes to postings, and the calculated postings for a
 * period. Every method opens its own connection and command and disposes them before returning.
 * None of them opens an explicit transaction or catches exceptions, so errors go straight to the
 * caller. A bool flag chooses the fund tables when true and the VO tables when false in
 * GetPostings, AddPosting and DelPosting, so a link added with one flag value is only seen and
 * deleted through the same value. GetCalcPostingVo and GetCalcPostingFund return rows of the same
 * CALCPOSTDataTable shape.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;

using ZvData;
using ZvitInterface;
using ZvitServerData;
using static PayData.Posting;
using PayInterface;

namespace PayPublishedObjects.Server
{
   class PayPosting : MarshalByRefObject, IPayPosting
   {
      /// <summary>
      /// Returns the firm's posting directory entries, each with the account NUM of its debit and
      /// of its credit side.
      /// </summary>
      public ZRPHBPOSTINGDataTable GetPostings(long firm)
      {
         ZRPHBPOSTINGDataTable tab_fact = new ZRPHBPOSTINGDataTable();
         string sql = String.Empty;
         StringBuilder sql_cmd = new StringBuilder();
         using (DbConnection conn = DB.NewConnect())
         {
            using (DbCommand cmd = DB.Instance.GetCommand(conn))
            {
               // The debit account is joined inner and must belong to the same firm, so a posting
               // without a matching debit account of that firm is left out. The credit account is
               // joined with LEFT JOIN, so a posting whose KREDIT has no account still appears,
               // with KREDIT_NAME null.
               sql = @"SELECT ZRPHBPOSTING.CODE, ZRPHBPOSTING.NUM, ZRPHBPOSTING.DEBET, ZRPHBSCHET.NUM as DEBET_NAME, 
                               ZRPHBPOSTING.KREDIT, sc.NUM as KREDIT_NAME, ZRPHBPOSTING.NAME, ZRPHBPOSTING.POST_TYPE,
                               ZRPHBPOSTING.POST_SUM, ZRPHBPOSTING.POST_SUBDIV, ZRPHBPOSTING.POST_CALC 
                        FROM ZRPHBSCHET, ZRPHBPOSTING
                          LEFT JOIN ZRPHBSCHET sc ON (ZRPHBPOSTING.KREDIT = sc.CODE)
                        WHERE ZRPHBSCHET.FIRM = :FIRM AND ZRPHBPOSTING.FIRM = ZRPHBSCHET.FIRM
                          AND ZRPHBPOSTING.DEBET = ZRPHBSCHET.CODE";
               sql_cmd.Append(sql);
               DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
               cmd.CommandText = sql_cmd.ToString();
               using (DbDataReader dr = cmd.ExecuteReader())
               {
                  tab_fact.Load(dr);
               }
            }
         }
         return tab_fact;
      }

      /// <summary>
      /// Returns the firm's links between a code and a posting: from ZRPFUNDPOSTING when flag is
      /// true, from ZRPVOPOSTING when it is false.
      /// </summary>
      public POSTINGDataTable GetPostings(long firm, bool flag)
      {
         POSTINGDataTable tab_fact = new POSTINGDataTable();
         string sql = String.Empty;
         if (flag)
         {
            // CDFD and CDVO are both aliased to CODE, so either query fills the same
            // POSTINGDataTable columns.
            sql = "SELECT CDFD AS CODE, CDPOSTING FROM ZRPFUNDPOSTING WHERE FIRM = :FIRM";
         }
         else
         {
            sql = "SELECT CDVO AS CODE, CDPOSTING FROM ZRPVOPOSTING WHERE FIRM = :FIRM";
         }
         StringBuilder sql_cmd = new StringBuilder();
         using (DbConnection conn = DB.NewConnect())
         {
            using (DbCommand cmd = DB.Instance.GetCommand(conn))
            {
               sql_cmd.Append(sql);
               DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
               cmd.CommandText = sql_cmd.ToString();
               using (DbDataReader dr = cmd.ExecuteReader())
               {
                  tab_fact.Load(dr);
               }
            }
         }
         return tab_fact;
      }

      /// <summary>
      /// Adds one link between a fund code (flag true) or a VO code (flag false) and a posting for
      /// the firm.
      /// </summary>
      public void AddPosting(long firm, int code, int cdposting, bool flag)
      {
         using (DbConnection conn = DB.NewConnect())
         {
            using (DbCommand cmd = DB.Instance.GetCommand(conn))
            {
               if (flag)
               {
                  cmd.CommandText = @"INSERT INTO ZRPFUNDPOSTING (FIRM, CDFD, CDPOSTING) VALUES (:FIRM, :CODE, :CDPOSTING)";
               }
               else
               {
                  cmd.CommandText = @"INSERT INTO ZRPVOPOSTING (FIRM, CDVO, CDPOSTING) VALUES (:FIRM, :CODE, :CDPOSTING)";
               }
               DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
               // The int code is bound as Int64, the same way DelPosting binds it, so both
               // statements match on the same parameter type.
               DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
               DB.AddParam(cmd, "CDPOSTING", DbType.Int32).Value = cdposting;
               cmd.ExecuteNonQuery();
            }
         }
      }

      /// <summary>
      /// Adds a posting directory entry for the firm and returns its generated CODE. The result is
      /// 0 when no value comes back.
      /// </summary>
      public long AddPostingHB(long firm, int debet, int kredit, string name, int post_type, double post_sum, int post_subdiv, int post_calc)
      {
         long nRet = 0;
         using (DbConnection conn = DB.NewConnect())
         {
            using (DbCommand cmd = DB.Instance.GetCommand(conn))
            {
               cmd.CommandText = @"INSERT INTO ZRPHBPOSTING (FIRM, DEBET, KREDIT, NAME, POST_TYPE, POST_SUM, POST_SUBDIV, POST_CALC)
                      VALUES (:FIRM, :DEBET, :KREDIT, :NAME, :POST_TYPE, :POST_SUM, :POST_SUBDIV, :POST_CALC) returning CODE";
               // Under MSSQL the RETURNING clause is completed with an INTO target, and the code
               // arrives through an output parameter. For every other database kind the returned
               // CODE is read as a scalar.
               if (DB.Instance.DbKind == RDBMS.MSSQL)
               {
                  cmd.CommandText += " into :CODE";
               }
               DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
               DB.AddParam(cmd, "DEBET", DbType.Int32).Value = debet;
               DB.AddParam(cmd, "KREDIT", DbType.Int32).Value = kredit;
               DB.AddParam(cmd, "NAME", DbType.String).Value = name;
               DB.AddParam(cmd, "POST_TYPE", DbType.Int32).Value = post_type;
               DB.AddParam(cmd, "POST_SUBDIV", DbType.Int32).Value = post_subdiv;
               DB.AddParam(cmd, "POST_CALC", DbType.Int32).Value = post_calc;
               // POST_SUM is bound through Service.AddDoubleParam instead of DB.AddParam, and it
               // is added after the other inputs. This only works because parameters are matched
               // by name.
               Service.AddDoubleParam(cmd, "POST_SUM", post_sum);
               if (DB.Instance.DbKind != RDBMS.MSSQL)
               {
                  object repexc3 = cmd.ExecuteScalar();
                  if ((repexc3 != null) && repexc3 != DBNull.Value)
                  {
                     nRet = Convert.ToInt64(repexc3);
                  }
               }
               else
               {
                  // The output parameter has to exist before ExecuteNonQuery runs, because its
                  // value is read back from the parameter afterwards.
                  DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                  cmd.ExecuteNonQuery();
                  object repexc3 = cmd.Parameters["CODE"].Value;
                  if ((repexc3 != null) && repexc3 != DBNull.Value)
                  {
                     nRet = Convert.ToInt64(repexc3);
                  }
               }
            }
         }
         return nRet;
      }

      /// <summary>
      /// Deletes the link that matches firm, code and posting all at once, in the table chosen by
      /// flag. When nothing matches, no row is deleted and no error is raised.
      /// </summary>
      public void DelPosting(long firm, int code, int cdposting, bool flag)
      {
         using (DbConnection conn = DB.NewConnect())
         {
            using (DbCommand cmd = DB.Instance.GetCommand(conn))
            {
               if (flag)
               {
                  cmd.CommandText = @"DELETE FROM ZRPFUNDPOSTING WHERE FIRM = :FIRM AND CDFD = :CODE AND CDPOSTING = :CDPOSTING";
               }
               else
               {
                  cmd.CommandText = @"DELETE FROM ZRPVOPOSTING WHERE FIRM = :FIRM AND CDVO = :CODE AND CDPOSTING = :CDPOSTING";
               }
               DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
               DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
               DB.AddParam(cmd, "CDPOSTING", DbType.Int32).Value = cdposting;
               cmd.ExecuteNonQuery();
            }
         }
      }

      /// <summary>
      /// Returns the calculated VO postings for the reporting date dt_rp, each with its VO_TYPE,
      /// for one person or for everyone.
      /// </summary>
      public CALCPOSTDataTable GetCalcPostingVo(int idpers, DateTime dt_rp)
      {
         CALCPOSTDataTable tab_fact = new CALCPOSTDataTable();
         string sql = @"SELECT ZRPPOSTING.IDPERS, ZRPPOSTING.DT_RP, ZRPPOSTING.CD_POST,
                                  ZRPPOSTING.CDVO, ZRPPOSTING.RSUM, ZRPPOSTING.RSUMEXT, ZRPVO.VO_TYPE
                           FROM ZRPPOSTING, ZRPVO
                           WHERE ZRPPOSTING.CDVO = ZRPVO.CODE
                             AND ZRPPOSTING.DT_RP = :DT_RP";
         // Only a positive idpers narrows the rows to one person. For example, idpers 17 adds the
         // IDPERS filter, while 0 or a negative value returns every person's postings for that
         // date.
         if (idpers > 0)
         {
            sql += " AND ZRPPOSTING.IDPERS = :IDPERS";
         }
         // Rows are sorted by VO type and then by the VO's SORTCODE.
         sql += " ORDER BY ZRPVO.VO_TYPE, ZRPVO.SORTCODE";
         StringBuilder sql_cmd = new StringBuilder();
         using (DbConnection conn = DB.NewConnect())
         {
            using (DbCommand cmd = DB.Instance.GetCommand(conn))
            {
               sql_cmd.Append(sql);
               DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
               // The IDPERS parameter is added only when the SQL contains its placeholder, which
               // keeps the parameters in step with the text.
               if (idpers > 0)
               {
                  DB.AddParam(cmd, "IDPERS", DbType.Int32).Value = idpers;
               }
               cmd.CommandText = sql_cmd.ToString();
               using (DbDataReader dr = cmd.ExecuteReader())
               {
                  tab_fact.Load(dr);
               }
            }
         }
         return tab_fact;
      }

      /// <summary>
      /// Returns the calculated fund postings for dt_rp in the same shape as GetCalcPostingVo,
      /// optionally for one person.
      /// </summary>
      public CALCPOSTDataTable GetCalcPostingFund(int idpers, DateTime dt_rp)
      {
         CALCPOSTDataTable tab_fact = new CALCPOSTDataTable();
         // CDFD is aliased to CDVO and VO_TYPE is the fixed value 54, so fund rows fill the
         // CALCPOSTDataTable columns that VO rows use.
         string sql = @"SELECT ZRPPOSTINGF.IDPERS, ZRPPOSTINGF.DT_RP, ZRPPOSTINGF.CD_POST,
                                  ZRPPOSTINGF.CDFD AS CDVO, ZRPPOSTINGF.RSUM, ZRPPOSTINGF.RSUMEXT, 54 AS VO_TYPE
                           FROM ZRPPOSTINGF, ZRPFUND
                           WHERE ZRPPOSTINGF.CDFD = ZRPFUND.CODE
                             AND ZRPPOSTINGF.DT_RP = :DT_RP";
         // As in the VO variant, only an idpers above 0 adds the person filter, and the parameter
         // below is added under the same condition.
         if (idpers > 0)
         {
            sql += " AND ZRPPOSTINGF.IDPERS = :IDPERS";
         }
         // Rows are sorted by the fund's SORTCODE alone, because every row carries the same
         // VO_TYPE.
         sql += " ORDER BY ZRPFUND.SORTCODE";
         StringBuilder sql_cmd = new StringBuilder();
         using (DbConnection conn = DB.NewConnect())
         {
            using (DbCommand cmd = DB.Instance.GetCommand(conn))
            {
               sql_cmd.Append(sql);
               DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
               if (idpers > 0)
               {
                  DB.AddParam(cmd, "IDPERS", DbType.Int32).Value = idpers;
               }
               cmd.CommandText = sql_cmd.ToString();
               using (DbDataReader dr = cmd.ExecuteReader())
               {
                  tab_fact.Load(dr);
               }
            }
         }
         return tab_fact;
      }
   }
}
