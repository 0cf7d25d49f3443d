/*
 * Reads and edits, per firm, a list of parts and subparts (ZRPLISTENTER) and the VO codes linked
 * to each subpart (ZRPLISTENTERVO), returning typed tables from the TableEntriece dataset. Readers
 * create a connection and command, bind FIRM and the other keys as named parameters, and load the
 * reader into a new typed table. Writers run one statement inside a transaction begun on their own
 * connection, commit on success, and on any exception roll back and rethrow. No fields are kept,
 * so calls share nothing but the database rows.
 */
using System;
using System.Text;
using System.Data;
using ZvData;
using PayInterface;
using PayData;

namespace PayPublishedObjects.Server
{
  /// <summary>
  /// Holds no instance state, so one proxied instance can serve calls in any order.
  /// </summary>
  class PayTableEntrieces : MarshalByRefObject, IPayTableEntrieces
  {
    public TableEntriece.LISTENTERPARTDataTable GetTableEntriecePart(Int64 pFirm)
    {
      TableEntriece.LISTENTERPARTDataTable retDataTable = new TableEntriece.LISTENTERPARTDataTable();

      string sSql = String.Empty;
      StringBuilder SQuery = new StringBuilder();

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(conn))
      {
        // Rows come back ordered by NUM, and a firm with no rows gives an empty typed table.
        sSql = "SELECT * FROM ZRPLISTENTERPART WHERE FIRM = :FIRM ORDER BY NUM";
        SQuery.Append(sSql);
        // FIRM matches the :FIRM placeholder in the text, and pFirm is bound as Int64.
        DB.AddParam(cmd, "FIRM", System.Data.DbType.Int64).Value = pFirm;
        cmd.CommandText = SQuery.ToString();

        using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader())
        {
          retDataTable.Load(reader);
        }
      }
      return retDataTable;
    }

    public TableEntriece.LISTENTERDataTable GetTableEntriece(Int64 pFirm)
    {
      TableEntriece.LISTENTERDataTable retDataTable = new TableEntriece.LISTENTERDataTable();

      string sSql = String.Empty;
      StringBuilder SQuery = new StringBuilder();

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(conn))
      {
        // Sorted by ENT_PART and then ENT_SUBPART, so the subparts of one part sit together, e.g.
        // (1,1), (1,2), (2,1).
        sSql = "SELECT * FROM ZRPLISTENTER WHERE FIRM = :FIRM ORDER BY ENT_PART, ENT_SUBPART";
        SQuery.Append(sSql);
        DB.AddParam(cmd, "FIRM", System.Data.DbType.Int64).Value = pFirm;
        cmd.CommandText = SQuery.ToString();

        using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader())
        {
          retDataTable.Load(reader);
        }
      }
      return retDataTable;
    }

    public TableEntriece.LISTENTERVODataTable GetTableEntrieceVo(Int64 pFirm)
    {
      TableEntriece.LISTENTERVODataTable retDataTable = new TableEntriece.LISTENTERVODataTable();

      string sSql = String.Empty;
      StringBuilder SQuery = new StringBuilder();

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(conn))
      {
        // Same ordering as GetTableEntriece, so all links for one subpart appear together.
        sSql = "SELECT * FROM ZRPLISTENTERVO WHERE FIRM = :FIRM ORDER BY ENT_PART, ENT_SUBPART";
        SQuery.Append(sSql);
        DB.AddParam(cmd, "FIRM", System.Data.DbType.Int64).Value = pFirm;
        cmd.CommandText = SQuery.ToString();

        using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader())
        {
          retDataTable.Load(reader);
        }
      }
      return retDataTable;
    }

    public TableEntriece.LISTVODataTable GetListVo(Int64 pFirm)
    {
      TableEntriece.LISTVODataTable retDataTable = new TableEntriece.LISTVODataTable();

      string sSql = String.Empty;
      StringBuilder SQuery = new StringBuilder();

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(conn))
      {
        // PCHECK is a constant 0 on every row, and CODE is renamed CDVO so the reader's columns
        // line up with the LISTVO table. Only VO_TYPE 51 and 52 rows are selected, and the CASE
        // turns 51 into one text label and anything else, which here can only be 52, into the
        // other. Ordering by VO_TYPE puts every 51 row before the 52 rows, each group sorted by
        // SORTCODE.
        sSql = @"SELECT 0 AS PCHECK, CODE AS CDVO, NUM, CHARCODE, NAME,
                               CASE WHEN VO_TYPE = 51 THEN 'Нарахування'
                               ELSE 'Утримання' END AS VO_TYPE
                        FROM ZRPVO WHERE FIRM = :FIRM AND (VO_TYPE = 51 OR VO_TYPE = 52)
                        ORDER BY VO_TYPE, SORTCODE";
        SQuery.Append(sSql);
        DB.AddParam(cmd, "FIRM", System.Data.DbType.Int64).Value = pFirm;
        cmd.CommandText = SQuery.ToString();

        using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader())
        {
          retDataTable.Load(reader);
        }
      }
      return retDataTable;
    }

    public TableEntriece.LISTVODataTable GetListVoByParam(Int64 pFIRM, int pCD_PARAM, double? pVAL_PARAM)
    {
      TableEntriece.LISTVODataTable retDataTable = new TableEntriece.LISTVODataTable();

      string sSql = String.Empty;
      StringBuilder SQuery = new StringBuilder();

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(conn))
      {
        sSql = @"SELECT 0 AS PCHECK, CODE AS CDVO, NUM, CHARCODE, NAME,
                               CASE WHEN VO_TYPE = 51 THEN 'Нарахування'
                               ELSE 'Утримання' END AS VO_TYPE
                        FROM ZRPVO
                        INNER JOIN ZRPVOPARAMS ON ZRPVO.CODE=ZRPVOPARAMS.CDVO
                        WHERE ZRPVO.FIRM = :FIRM AND ZRPVOPARAMS.CD_PARAM = :CD_PARAM ";
        // The VAL_PARAM filter and its parameter are added together only when a value is given;
        // with null, rows match on CD_PARAM alone whatever their VAL_PARAM. This query has no
        // VO_TYPE filter and no ORDER BY, so the CASE gives every type other than 51 the second
        // label, and row order is left to the database. A VO with several matching ZRPVOPARAMS
        // rows appears once per match.
        if (pVAL_PARAM.HasValue)
        {
          sSql += " AND ZRPVOPARAMS.VAL_PARAM = :VAL_PARAM";
          DB.AddParam(cmd, "VAL_PARAM", System.Data.DbType.Double).Value = pVAL_PARAM;
        }

        SQuery.Append(sSql);

        DB.AddParam(cmd, "FIRM", System.Data.DbType.Int64).Value = pFIRM;
        DB.AddParam(cmd, "CD_PARAM", System.Data.DbType.Int32).Value = pCD_PARAM;
        cmd.CommandText = SQuery.ToString();

        using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader())
        {
          retDataTable.Load(reader);
        }
      }
      return retDataTable;
    }

    /// <summary>
    /// Removes every VO link of one subpart in a single DELETE; a subpart with no links deletes
    /// zero rows and still commits.
    /// </summary>
    public void ClearPartVo(Int64 pFirm, int Part, int SubPart)
    {
      // Declared outside the try so the catch can roll it back; if BeginTrans itself throws, the
      // catch passes the still-null value to RollbackTrans.
      System.Data.Common.DbTransaction DBTransaction = null;

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      {
        try
        {
          DBTransaction = (System.Data.Common.DbTransaction)DB.BeginTrans(conn);

          // The command is built from DBTransaction rather than from conn, unlike the readers, so
          // the DELETE belongs to the transaction that is committed or rolled back below.
          using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(DBTransaction))
          {
            cmd.CommandText = "DELETE FROM ZRPLISTENTERVO WHERE FIRM = :FIRM AND ENT_PART = :PART AND ENT_SUBPART = :SUBPART";
            DB.AddParam(cmd, "FIRM", System.Data.DbType.Int64).Value = pFirm;
            DB.AddParam(cmd, "PART", System.Data.DbType.Int32).Value = Part; 
            DB.AddParam(cmd, "SUBPART", System.Data.DbType.Int32).Value = SubPart;
            cmd.ExecuteNonQuery();
          }
          DB.CommitTrans(DBTransaction);
        }
        catch
        {
          DB.RollbackTrans(DBTransaction);
          // A bare throw rethrows the original exception with its stack trace, so callers still
          // see the failure after the rollback.
          throw;
        }
      }
    }

    /// <summary>
    /// Inserts one link between a subpart and a VO code without checking for an existing one, so
    /// whether a repeat insert fails depends on the table's constraints; IsVoInTE can test for a
    /// link first.
    /// </summary>
    public void SavePartVo(Int64 pFirm, int Part, int SubPart, int CdVo)
    {
      System.Data.Common.DbTransaction DBTransaction = null;

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      {
        try
        {
          DBTransaction = (System.Data.Common.DbTransaction)DB.BeginTrans(conn);

          using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(DBTransaction))
          {
            cmd.CommandText = "INSERT INTO ZRPLISTENTERVO (FIRM, ENT_PART, ENT_SUBPART, CDVO) VALUES (:FIRM, :PART, :SUBPART, :CDVO)";
            DB.AddParam(cmd, "FIRM", System.Data.DbType.Int64).Value = pFirm;
            // CdVo is an int but is bound as Int64, the same way CDVO is bound in the other
            // methods.
            DB.AddParam(cmd, "CDVO", System.Data.DbType.Int64).Value = CdVo;
            DB.AddParam(cmd, "PART", System.Data.DbType.Int32).Value = Part;
            DB.AddParam(cmd, "SUBPART", System.Data.DbType.Int32).Value = SubPart;
            cmd.ExecuteNonQuery();
          }
          DB.CommitTrans(DBTransaction);
        }
        catch
        {
          DB.RollbackTrans(DBTransaction);
          throw;
        }
      }
    }

    /// <summary>
    /// Adds a named subpart under a part for the firm; the (FIRM, ENT_PART, ENT_SUBPART) triple is
    /// the key the other methods use to find it.
    /// </summary>
    public void AddSubPart(Int64 pFirm, int Part, int SubPart, string Name)
    {
      System.Data.Common.DbTransaction DBTransaction = null;

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      {
        try
        {
          DBTransaction = (System.Data.Common.DbTransaction)DB.BeginTrans(conn);

          using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(DBTransaction))
          {
            cmd.CommandText = "INSERT INTO ZRPLISTENTER (FIRM, ENT_PART, ENT_SUBPART, NAME) VALUES (:FIRM, :PART, :SUBPART, :NAME)";
            DB.AddParam(cmd, "FIRM", System.Data.DbType.Int64).Value = pFirm;
            DB.AddParam(cmd, "NAME", System.Data.DbType.String).Value = Name;
            DB.AddParam(cmd, "PART", System.Data.DbType.Int32).Value = Part;
            DB.AddParam(cmd, "SUBPART", System.Data.DbType.Int32).Value = SubPart;
            cmd.ExecuteNonQuery();
          }
          DB.CommitTrans(DBTransaction);
        }
        catch
        {
          DB.RollbackTrans(DBTransaction);
          throw;
        }
      }
    }

    /// <summary>
    /// Renames a subpart in place; if no row has that key, the UPDATE changes nothing and still
    /// commits without error.
    /// </summary>
    public void UpdSubPart(Int64 pFirm, int Part, int SubPart, string NewName)
    {
      System.Data.Common.DbTransaction DBTransaction = null;

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      {
        try
        {
          DBTransaction = (System.Data.Common.DbTransaction)DB.BeginTrans(conn);

          using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(DBTransaction))
          {
            cmd.CommandText = "UPDATE ZRPLISTENTER SET NAME = :NAME WHERE FIRM = :FIRM AND ENT_PART = :PART AND ENT_SUBPART = :SUBPART";
            DB.AddParam(cmd, "FIRM", System.Data.DbType.Int64).Value = pFirm;
            DB.AddParam(cmd, "NAME", System.Data.DbType.String).Value = NewName;
            DB.AddParam(cmd, "PART", System.Data.DbType.Int32).Value = Part;
            DB.AddParam(cmd, "SUBPART", System.Data.DbType.Int32).Value = SubPart;
            cmd.ExecuteNonQuery();
          }
          DB.CommitTrans(DBTransaction);
        }
        catch
        {
          DB.RollbackTrans(DBTransaction);
          throw;
        }
      }
    }

    /// <summary>
    /// Deletes the subpart row from ZRPLISTENTER only; its VO links are removed by ClearPartVo with
    /// the same firm, part and subpart.
    /// </summary>
    public void DelSubPart(Int64 pFirm, int Part, int SubPart)
    {
      System.Data.Common.DbTransaction DBTransaction = null;

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      {
        try
        {
          DBTransaction = (System.Data.Common.DbTransaction)DB.BeginTrans(conn);

          using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(DBTransaction))
          {
            cmd.CommandText = "DELETE FROM ZRPLISTENTER WHERE FIRM = :FIRM AND ENT_PART = :PART AND ENT_SUBPART = :SUBPART";
            DB.AddParam(cmd, "FIRM", System.Data.DbType.Int64).Value = pFirm;
            DB.AddParam(cmd, "PART", System.Data.DbType.Int32).Value = Part;
            DB.AddParam(cmd, "SUBPART", System.Data.DbType.Int32).Value = SubPart;
            cmd.ExecuteNonQuery();
          }
          DB.CommitTrans(DBTransaction);
        }
        catch
        {
          DB.RollbackTrans(DBTransaction);
          throw;
        }
      }
    }

    /// <summary>
    /// Delegates with isnullvo true, so every subpart of the firm is returned whether or not it is
    /// linked to cdvo.
    /// </summary>
    public TableEntriece.TABENTRVODataTable GetTabEntrVo(Int64 pFirm, int cdvo)
    {
      return GetTabEntrVo(pFirm, cdvo, true);
    }

    public TableEntriece.TABENTRVODataTable GetTabEntrVo(Int64 pFirm, int cdvo, bool isnullvo)
    {
      TableEntriece.TABENTRVODataTable retDataTable = new TableEntriece.TABENTRVODataTable();

      string sSql = String.Empty;
      StringBuilder SQuery = new StringBuilder();

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(conn))
      {
        // The CDVO match sits in the LEFT JOIN condition, not in WHERE, so every subpart of the
        // firm appears, with CDVO null when it has no link to :CDVO. Example: with subpart (1,1)
        // linked to 7, subpart (1,2) linked only to 8 and cdvo 7, the rows are (1,1,name,7) and
        // (1,2,name,null).
        sSql = @"SELECT ZRPLISTENTER.ENT_PART, ZRPLISTENTER.ENT_SUBPART, ZRPLISTENTER.NAME, ZRPLISTENTERVO.CDVO
                        FROM ZRPLISTENTER 
                          LEFT JOIN ZRPLISTENTERVO ON ZRPLISTENTER.FIRM = ZRPLISTENTERVO.FIRM
                                AND ZRPLISTENTER.ENT_PART = ZRPLISTENTERVO.ENT_PART 
                                AND ZRPLISTENTER.ENT_SUBPART = ZRPLISTENTERVO.ENT_SUBPART
                                AND ZRPLISTENTERVO.CDVO = :CDVO
                        WHERE ZRPLISTENTER.FIRM = :FIRM ";
        // With isnullvo false the null rows are dropped, leaving only subparts linked to cdvo; in
        // the example above only (1,1) remains.
        if (!isnullvo)
        {
          sSql += " AND NOT ZRPLISTENTERVO.CDVO IS NULL";
        }
        sSql += " ORDER BY ZRPLISTENTER.ENT_PART, ZRPLISTENTER.ENT_SUBPART";
  
        SQuery.Append(sSql);
        DB.AddParam(cmd, "FIRM", System.Data.DbType.Int64).Value = pFirm;
        DB.AddParam(cmd, "CDVO", System.Data.DbType.Int64).Value = cdvo;
        cmd.CommandText = SQuery.ToString();

        using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader())
        {
          retDataTable.Load(reader);
        }
      }
      return retDataTable;
    }

    /// <summary>
    /// Removes one specific subpart-to-VO link; other VO codes on the same subpart stay, unlike
    /// ClearPartVo, which removes all of them.
    /// </summary>
    public void DelVoFromTE(Int64 pFirm, int Part, int SubPart, int cdvo)
    {
      System.Data.Common.DbTransaction DBTransaction = null;

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      {
        try
        {
          DBTransaction = (System.Data.Common.DbTransaction)DB.BeginTrans(conn);

          using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(DBTransaction))
          {
            cmd.CommandText = "DELETE FROM ZRPLISTENTERVO WHERE FIRM = :FIRM AND ENT_PART = :PART AND ENT_SUBPART = :SUBPART AND CDVO = :CDVO";
            DB.AddParam(cmd, "FIRM", System.Data.DbType.Int64).Value = pFirm;
            DB.AddParam(cmd, "CDVO", System.Data.DbType.Int64).Value = cdvo;
            DB.AddParam(cmd, "PART", System.Data.DbType.Int32).Value = Part;
            DB.AddParam(cmd, "SUBPART", System.Data.DbType.Int32).Value = SubPart;
            cmd.ExecuteNonQuery();
          }
          DB.CommitTrans(DBTransaction);
        }
        catch
        {
          DB.RollbackTrans(DBTransaction);
          throw;
        }
      }
    }

    /// <summary>
    /// Counts the matching links and reports true for any count above zero, so a link stored twice
    /// still reads as true.
    /// </summary>
    public bool IsVoInTE(Int64 pFirm, int Part, int SubPart, int CdVo)
    {
      bool IsVo = false;

      using (System.Data.Common.DbConnection conn = DB.NewConnect())
      using (System.Data.Common.DbCommand iCmd = DB.Instance.GetCommand(conn))
      {
        iCmd.CommandText = "SELECT count(*) FROM ZRPLISTENTERVO WHERE FIRM = :FIRM AND ENT_PART = :PART AND ENT_SUBPART = :SUBPART AND CDVO = :CDVO";
        DB.AddParam(iCmd, "FIRM", System.Data.DbType.Int64).Value = pFirm;
        DB.AddParam(iCmd, "CDVO", System.Data.DbType.Int64).Value = CdVo;
        DB.AddParam(iCmd, "PART", System.Data.DbType.Int32).Value = Part;
        DB.AddParam(iCmd, "SUBPART", System.Data.DbType.Int32).Value = SubPart;
        object obj = iCmd.ExecuteScalar();
        // COUNT(*) returns one row, but the null and DBNull checks leave IsVo false if no value
        // comes back; Convert.ToInt64 accepts whichever numeric type the provider returns for the
        // count.
        if (obj != null && obj != DBNull.Value)
        {
          IsVo = Convert.ToInt64(obj) > 0;
        }
      }
      return IsVo;
    }
  }
}
