/*
 * Serves the server-side reads and writes on ZRPCALCMETHOD rows, and the checks of where a method
 * code is used, through the IPayMethods interface on a MarshalByRefObject, so callers in other
 * application domains work through a proxy. Each method opens its own connection from
 * DB.NewConnect, builds a parameterised command through DB.Instance and disposes both before
 * returning, so calls share no state and need no order. GetMaxCode, GetMaxNum and AddMethod run
 * inside a transaction, roll it back on any exception and return a default value instead of
 * throwing, while UpdMethod rolls back and rethrows. ChkMethodCalc and ChkMethodInVo read
 * ZRPCALCVO to report whether, and under which VO entries, a method code is referenced.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;

using ZvData;
using ZvitServerData;
using static PayData.Methods;
using PayInterface;

namespace PayPublishedObjects.Server
{
   class PayMethods : MarshalByRefObject, IPayMethods
   {
      /// <summary>
      /// Returns the calculation methods visible to the firm: rows with FIRM = -1, which every firm
      /// sees, plus the firm's own rows, each with the name of its type.
      /// </summary>
      public METHODSDataTable GetMethods(long firm)
      {
         string sql = String.Empty;
         StringBuilder sql_cmd = new StringBuilder();
         METHODSDataTable tab_fact = new METHODSDataTable();
         using (DbConnection conn = DB.NewConnect())
         {
            using (DbCommand cmd = DB.Instance.GetCommand(conn))
            {
               // The inner join on ZRPHBKEYWORD with PART = 5 supplies CM_TYPENAME, so a method
               // whose CM_TYPE has no keyword in part 5 is left out of the result. Rows come
               // sorted by type and then by name.
               sql = @"SELECT c.CODE, c.NUM, c.NAME, c.CM_TYPE, w.NAME AS CM_TYPENAME,
                               c.CM_SYS, c.PRG, c.EXPLAN, c.POSTPRG
                        FROM ZRPCALCMETHOD c, ZRPHBKEYWORD w
                        WHERE w.PART = 5 AND c.CM_TYPE = w.NUM
                          AND (c.FIRM = -1 OR c.FIRM = :FIRM)
                        ORDER BY c.CM_TYPE, c.NAME";
                sql_cmd.Append(sql);
                DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                cmd.CommandText = sql_cmd.ToString();
                using (DbDataReader dr = cmd.ExecuteReader())
                {
                   // Load fills the typed table from the reader's columns, and the reader is
                   // closed before the connection is disposed.
                   tab_fact.Load(dr);
                }
            }
         }
         return tab_fact;
      }

      /// <summary>
      /// Returns the highest CODE over all firms. It gives 0 when the table is empty, because MAX
      /// yields NULL, when the database is not Oracle, or when any step throws.
      /// </summary>
      public int GetMaxCode()
      {
         int nRet = 0;
         DbTransaction trans = null;
         using (DbConnection conn = DB.NewConnect())
         {
            try
            {
               trans = DB.BeginTrans(conn);
               using (DbCommand cmd = DB.Instance.GetCommand(trans))
               {
                  cmd.CommandText = "Select MAX(code) FROM ZRPCALCMETHOD";
                  // The query only runs under Oracle. For any other database kind nRet stays 0,
                  // and the transaction is committed with nothing done in it.
                  if (DB.Instance.DbKind == RDBMS.ORACLE)
                  {
                     object repexc = cmd.ExecuteScalar();
                     if ((repexc != null) && repexc != DBNull.Value)
                     {
                        // Convert.ToInt32 accepts whatever numeric type the provider returns. A
                        // maximum beyond the int range throws here, and the catch then returns 0.
                        nRet = Convert.ToInt32(repexc);
                     }
                  }
               }
               DB.CommitTrans(trans);
            }
            catch
            {
               // Any exception ends up here: the transaction is rolled back and nRet is returned,
               // which is still 0 unless the value was already read before the commit failed.
               DB.RollbackTrans(trans);
               return nRet;
            }
         }
         return nRet;
      }

      /// <summary>
      /// Works like GetMaxCode but on the NUM column, with the same Oracle-only execution and the
      /// same 0 default, so a change to one usually belongs in both.
      /// </summary>
      public int GetMaxNum()
      {
         int nRet = 0;
         DbTransaction trans = null;
         using (DbConnection conn = DB.NewConnect())
         {
            try
            {
               trans = DB.BeginTrans(conn);
               using (DbCommand cmd = DB.Instance.GetCommand(trans))
               {
                  cmd.CommandText = "Select MAX(num) FROM ZRPCALCMETHOD";
                  if (DB.Instance.DbKind == RDBMS.ORACLE)
                  {
                     object repexc = cmd.ExecuteScalar();
                     if ((repexc != null) && repexc != DBNull.Value)
                     {
                        nRet = Convert.ToInt32(repexc);
                     }
                  }
               }
               DB.CommitTrans(trans);
            }
            catch
            {
               DB.RollbackTrans(trans);
               return nRet;
            }
         }
         return nRet;
      }

      /// <summary>
      /// Inserts a method for the firm and returns the CODE the database generates for it, narrowed
      /// to int. NUM is not set by this insert. On any exception the insert is rolled back and the
      /// return is 0, unless the code was already read before the commit threw.
      /// </summary>
      public int AddMethod(long firm, string name, int cm_sys, int cm_type, string prg, string explan, string postprg)
      {
         long nRet = 0;
         DbTransaction trans = null;
         using (DbConnection conn = DB.NewConnect())
         {
            try
            {
               trans = DB.BeginTrans(conn);
               using (DbCommand cmd = DB.Instance.GetCommand(trans))
               {
                  cmd.CommandText = @"INSERT INTO ZRPCALCMETHOD (FIRM, NAME, CM_SYS, CM_TYPE, PRG, EXPLAN, POSTPRG)
                              VALUES (:FIRM, :NAME, :CM_SYS, :CM_TYPE, :PRG, :EXPLAN, :POSTPRG) returning CODE";
                  // For Oracle the clause is completed as "returning CODE into :CODE", and the
                  // value arrives through an output parameter.
                  if (DB.Instance.DbKind == RDBMS.ORACLE)
                  {
                     cmd.CommandText += " into :CODE";
                  }
                  DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                  DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                  DB.AddParam(cmd, "CM_SYS", DbType.Int32).Value = cm_sys;
                  DB.AddParam(cmd, "CM_TYPE", DbType.Int32).Value = cm_type;
                  DB.AddParam(cmd, "PRG", DbType.String).Value = prg;
                  DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
                  DB.AddParam(cmd, "POSTPRG", DbType.String).Value = postprg;
                  // Outside Oracle the returned CODE is read as a scalar. Under Oracle the output
                  // parameter must be added before the command runs, because its value is read
                  // from the parameter afterwards.
                  if (DB.Instance.DbKind != RDBMS.ORACLE)
                  {
                     object repexc = cmd.ExecuteScalar();
                     if ((repexc != null) && repexc != DBNull.Value)
                     {
                        nRet = Convert.ToInt64(repexc);
                     }
                  }
                  else
                  {
                     // The output parameter is declared with no value, so the provider fills it
                     // when the statement runs. It is read by the name it was added under.
                     DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                     cmd.ExecuteNonQuery();
                     object repexc = cmd.Parameters["CODE"].Value;
                     if ((repexc != null) && repexc != DBNull.Value)
                     {
                        nRet = Convert.ToInt64(repexc);
                     }
                  }
               }
               DB.CommitTrans(trans);
            }
            catch
            {
               DB.RollbackTrans(trans);
               return (int)nRet;
            }
         }
         return (int)nRet;
      }

      /// <summary>
      /// Overwrites every editable column of the method with the given CODE. An unknown code
      /// changes no rows, and errors are rolled back and passed on to the caller.
      /// </summary>
      public void UpdMethod(int code, string name, int cm_sys, int cm_type, string prg, string explan, string postprg)
      {
         DbTransaction trans = null;
         using (DbConnection conn = DB.NewConnect())
         {
            try
            {
               trans = DB.BeginTrans(conn);
               using (DbCommand cmd = DB.Instance.GetCommand(trans))
               {
                  cmd.CommandText = @"UPDATE ZRPCALCMETHOD SET NAME = :NAME, CM_SYS = :CM_SYS, CM_TYPE = :CM_TYPE,
                                                   PRG = :PRG, EXPLAN = :EXPLAN, POSTPRG = :POSTPRG
                              WHERE CODE = :CODE";
                  // CODE is bound first but only appears in the WHERE clause, so the binding
                  // relies on parameter names rather than on their position.
                  DB.AddParam(cmd, "CODE", DbType.Int32).Value = code;
                  DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                  DB.AddParam(cmd, "CM_SYS", DbType.Int32).Value = cm_sys;
                  DB.AddParam(cmd, "CM_TYPE", DbType.Int32).Value = cm_type;
                  DB.AddParam(cmd, "PRG", DbType.String).Value = prg;
                  DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
                  DB.AddParam(cmd, "POSTPRG", DbType.String).Value = postprg;
                  cmd.ExecuteNonQuery();
               }
               DB.CommitTrans(trans);
            }
            catch
            {
               DB.RollbackTrans(trans);
               throw;
            }
         }
      }

      /// <summary>
      /// Deletes the method by CODE. Any exception, including one raised because the method is
      /// still referenced, is passed on to the caller.
      /// </summary>
      public void DelMethod(int code)
      {
         try
         {
            DB.ExecuteNC(@"DELETE FROM ZRPCALCMETHOD WHERE CODE = :CODE", new object[] { "CODE", code });
         }
         catch (Exception)
         {
            throw;
         }
      }

      /// <summary>
      /// Returns true when at least one ZRPCALCVO row refers to the method code. The count covers
      /// the whole table and does not filter on firm, and a null or DBNull result gives false.
      /// </summary>
      public bool ChkMethodCalc(long firm, int code)
      {
         bool ret = false;
         using (DbConnection conn = DB.NewConnect())
         {
            using (DbCommand cmd = DB.Instance.GetCommand(conn))
            {
               cmd.CommandText = @"SELECT count(*) FROM ZRPCALCVO WHERE CDMETHOD = :CODE";
               DB.AddParam(cmd, "CODE", DbType.Int32).Value = code;
               object count_obj = cmd.ExecuteScalar();
               if ((count_obj != null) && count_obj != DBNull.Value)
               {
                  // The count is converted through Int64 because providers return COUNT(*) as
                  // different numeric types. Any value above zero, for example 3, gives true.
                  ret = Convert.ToInt64(count_obj) > 0;
               }
            }
         }
         return ret;
      }

      /// <summary>
      /// Lists the distinct VO entries, as CHARCODE and NAME, whose calculations for persons of the
      /// firm use the method. The result is an untyped DataTable whose columns come from the
      /// reader, and it is empty when nothing matches.
      /// </summary>
      public DataTable ChkMethodInVo(long firm, int code)
      {
         StringBuilder sql_cmd = new StringBuilder();
         DataTable ret = new DataTable();
         using (DbConnection conn = DB.NewConnect())
         {
            using (DbCommand cmd = DB.Instance.GetCommand(conn))
            {
               // The chain runs from person (PHYSPERSONS.IDORG = firm) to calculation row (IDPERS,
               // CDMETHOD) to VO (CDVO). DISTINCT folds the many persons who share one VO into a
               // single row.
               string sql = @"SELECT DISTINCT ZRPVO.CHARCODE, ZRPVO.NAME
                               FROM ZRPCALCVO, PHYSPERSONS, ZRPVO
                               WHERE PHYSPERSONS.IDORG = :FIRM
                                 AND ZRPCALCVO.IDPERS = PHYSPERSONS.CODE
                                 AND ZRPCALCVO.CDMETHOD = :CODE
                                 AND ZRPVO.CODE = ZRPCALCVO.CDVO";
               sql_cmd.Append(sql);
               DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
               DB.AddParam(cmd, "CODE", DbType.Int32).Value = code;
               cmd.CommandText = sql_cmd.ToString();
               using (DbDataReader dr = cmd.ExecuteReader())
               {
                  ret.Load(dr);
               }
            }
         }
         return ret;
      }
   }
}
