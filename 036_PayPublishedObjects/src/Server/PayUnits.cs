/*
 * Server-side reads and writes of per-person payroll records (charges, deductions, funds,
 * seniority, privileges, insurance categories and price-indexation dates), each kept in its own
 * table keyed by a generated CODE and linked to a person through IDPERS. The Get methods join each
 * record table to PHYSPERSONS so they can filter by organization and, optionally, by department
 * and person, then load the rows into typed tables. The Add methods insert a row and return its
 * new CODE, read back through an Oracle output parameter or, on other databases, through
 * ExecuteScalar. Upd and Del methods change or remove rows by CODE. Every call opens its own
 * connection through DB.NewConnect, and no state is shared between calls.
 */
using System;
using System.Text;

namespace PayPublishedObjects.Server 
{
  using System.Data;
  using System.Data.Common;

  using PayInterface;
  using DB = ZvData.DB;
  using RDBMS = ZvitServerData.RDBMS;
  using UNITITEM = PayInterface.Units.UNITITEM;
  using LICCHARGEDataTable = PayData.LicSchet.LICCHARGEDataTable;
  using LICDEDUCATEDataTable = PayData.LicSchet.LICDEDUCATEDataTable;
  using LICFUNDDataTable = PayData.LicSchet.LICFUNDDataTable;
  using LICSENIORITYDataTable = PayData.LicSchet.LICSENIORITYDataTable;
  using LICPILGIDataTable = PayData.LicSchet.LICPILGIDataTable;
  using LICCATZODataTable = PayData.LicSchet.LICCATZODataTable;
  using INDPRICESDataTable = PayData.LicSchet.INDPRICESDataTable;

  /// <summary>
  /// Deriving from MarshalByRefObject lets remoting clients call an instance by reference, so every
  /// IPayUnits call runs here on the server against the database.
  /// </summary>
  internal class PayUnits : MarshalByRefObject, IPayUnits
  {
    #region IPayUnits Members

    /// <summary>
    /// Returns the charge rows for people in organization firm; a depart or person value of zero or
    /// below drops that filter, so GetCharges(7, 0, 0) returns every charge row for organization 7.
    /// </summary>
    public LICCHARGEDataTable GetCharges(long firm, int depart, int person)
    {
      LICCHARGEDataTable ret = new LICCHARGEDataTable();

      // The base query always ends inside the WHERE clause with the FIRM condition, so optional
      // conditions can be appended as plain AND clauses.
      string sql = 
@"SELECT L.CODE, L.IDPERS, L.CDVO, L.DT_BEG, L.DT_END, L.CLASSVO, L.DAYS, L.HOURS,
                         L.RPERCENT, L.RSUM, L.ACCOUNT, L.GRAPHIC, L.FILLTN, L.INTT, L.ISCALCALL, L.AUTOADD, 
                         L.ISUNCHECK
                  FROM ZRPLICCHARGE L, PHYSPERSONS P
                  WHERE P.CODE = L.IDPERS AND P.IDORG = :FIRM ";

      // Each appended clause starts with spaces so it stays separate from the previous text; the
      // parameter added later is guarded by the same test, which keeps placeholders and bound
      // parameters matched.
      if (depart > 0)
      {
        sql += "  AND P.DEPID = :DEPART";
      }

      if (person > 0)
      {
        sql += "  AND P.CODE = :PERSON";
      }

      StringBuilder sb = new StringBuilder();

      using (DbConnection conn = DB.NewConnect())
      {
        using (DbCommand comm = DB.Instance.GetCommand(conn))
        {
          sb.Append(sql);

          // FIRM is bound in every case because the FIRM condition is always present in the query
          // text.
          DB.AddParam(comm, "FIRM", DbType.Int64).Value = firm;

          // For depart = 0 and person = 15 the query ends with "IDORG = :FIRM AND P.CODE =
          // :PERSON", and only FIRM and PERSON are bound.
          if (depart > 0)
          {
            DB.AddParam(comm, "DEPART", DbType.Int32).Value = depart;
          }

          if (person > 0)
          {
            DB.AddParam(comm, "PERSON", DbType.Int32).Value = person;
          }

          comm.CommandText = sb.ToString();

          // DataTable.Load fills the typed table from the reader; the reader, command and
          // connection are then disposed in reverse order by the using blocks.
          using (IDataReader IDR = comm.ExecuteReader())
          {
            ret.Load(IDR);
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Same filtering scheme as GetCharges, over deduction rows; these rows carry recipient tax
    /// number and name columns in place of the charge-only FILLTN, INTT and AUTOADD columns.
    /// </summary>
    public LICDEDUCATEDataTable GetDeducates(long firm, int depart, int person)
    {
      LICDEDUCATEDataTable ret = new LICDEDUCATEDataTable();

      string sql =
@"SELECT L.CODE, L.IDPERS, L.CDVO, L.DT_BEG, L.DT_END, L.CLASSVO, L.DAYS, L.HOURS,
                         L.RPERCENT, L.RSUM, L.ACCOUNT, L.GRAPHIC, L.TINRECIPIENT, L.NAMERECIPIENT, L.ISCALCALL, 
                         L.ISUNCHECK
                  FROM ZRPLICDEDUCATE L, PHYSPERSONS P
                  WHERE P.CODE = L.IDPERS AND P.IDORG = :FIRM ";

      if (depart > 0)
      {
        sql += "  AND P.DEPID = :DEPART";
      }

      if (person > 0)
      {
        sql += "  AND P.CODE = :PERSON";
      }

      StringBuilder sb = new StringBuilder();

      using (DbConnection conn = DB.NewConnect())
      {
        using (DbCommand comm = DB.Instance.GetCommand(conn))
        {
          sb.Append(sql);

          DB.AddParam(comm, "FIRM", DbType.Int64).Value = firm;

          if (depart > 0)
          {
            DB.AddParam(comm, "DEPART", DbType.Int32).Value = depart;
          }

          if (person > 0)
          {
            DB.AddParam(comm, "PERSON", DbType.Int32).Value = person;
          }

          comm.CommandText = sb.ToString();

          using (IDataReader IDR = comm.ExecuteReader())
          {
            ret.Load(IDR);
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns only the CODE, person and CDFD columns of the fund links, filtered by organization
    /// and optionally by department and person.
    /// </summary>
    public LICFUNDDataTable GetFunds(long firm, int depart, int person)
    {
      LICFUNDDataTable ret = new LICFUNDDataTable();

      string sql = @"SELECT L.CODE, L.IDPERS, L.CDFD FROM ZRPLICFUNDS L, PHYSPERSONS P WHERE P.CODE = L.IDPERS AND P.IDORG = :FIRM ";

      if (depart > 0)
      {
        sql += "  AND P.DEPID = :DEPART";
      }

      if (person > 0)
      {
        sql += "  AND P.CODE = :PERSON";
      }

      StringBuilder sb = new StringBuilder();

      using (DbConnection conn = DB.NewConnect())
      {
        using (DbCommand comm = DB.Instance.GetCommand(conn))
        {
          sb.Append(sql);

          DB.AddParam(comm, "FIRM", DbType.Int64).Value = firm;

          if (depart > 0)
          {
            DB.AddParam(comm, "DEPART", DbType.Int32).Value = depart;
          }

          if (person > 0)
          {
            DB.AddParam(comm, "PERSON", DbType.Int32).Value = person;
          }

          comm.CommandText = sb.ToString();

          using (IDataReader IDR = comm.ExecuteReader())
          {
            ret.Load(IDR);
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns seniority rows with the NUM and NAME columns taken from the ZRPHBSENIORITY entry
    /// that each row's CD_SENIORITY points to; a row whose CD_SENIORITY matches no entry is dropped
    /// by the inner join.
    /// </summary>
    public LICSENIORITYDataTable GetSenioritis(long firm, int depart, int person)
    {
      LICSENIORITYDataTable ret = new LICSENIORITYDataTable();

      // This base query ends with the ZRPHBSENIORITY join condition rather than the FIRM
      // condition, so the appended AND clauses follow that instead.
      string sql = 
@"SELECT L.CODE, L.IDPERS,Z.NUM, Z.NAME, L.CD_SENIORITY, L.DT_BEG, L.YEARS, L.MONTHS, L.DAYS
                  FROM ZRPLICSENIORITY L, PHYSPERSONS P, ZRPHBSENIORITY Z
                  WHERE P.CODE = L.IDPERS AND P.IDORG = :FIRM AND Z.CODE = L.CD_SENIORITY";

      if (depart > 0)
      {
        sql += "  AND P.DEPID = :DEPART";
      }

      if (person > 0)
      {
        sql += "  AND P.CODE = :PERSON";
      }

      StringBuilder sb = new StringBuilder();

      // Declared outside the try so the catch block can reach the transaction that was opened.
      DbTransaction trans = null;
      using (DbConnection conn = DB.NewConnect())
      {
        try
        {
          // Unlike the other Get methods, this read runs inside an explicit transaction, and the
          // command is created from that transaction instead of from the bare connection.
          trans = DB.BeginTrans(conn);
          using (DbCommand comm = DB.Instance.GetCommand(trans))
          {
            sb.Append(sql);

            DB.AddParam(comm, "FIRM", DbType.Int64).Value = firm;

            if (depart > 0)
            {
              DB.AddParam(comm, "DEPART", DbType.Int32).Value = depart;
            }

            if (person > 0)
            {
              DB.AddParam(comm, "PERSON", DbType.Int32).Value = person;
            }

            comm.CommandText = sb.ToString();

            using (IDataReader IDR = comm.ExecuteReader())
            {
              ret.Load(IDR);
            }
          }
          DB.CommitTrans(trans);
        }
        catch
        {
          // A failure is rolled back and not rethrown: the caller gets back whatever rows were
          // loaded before the error, which may be none.
          DB.RollbackTrans(trans);
          return ret;
        }
      }

      return ret;
    }

    /// <summary>
    /// Looks up the seniority-period row that applies to one person's accumulated service under
    /// handbook number num, returning an untyped table with months, percent, start date and the
    /// handbook CODE.
    /// </summary>
    public DataTable GetLicSeniorityByNum(long firm, long idpers, int num)
    {
      DataTable ret = new DataTable();

      // The innermost query takes the person's largest service length in months (years * 12 +
      // months) over the entries with handbook number NUM. The middle query finds the largest
      // CNT_MONTH threshold not above that length, and the outer query returns the period rows at
      // that threshold. For example, 3 years 4 months is 40 months, and with thresholds 12, 36 and
      // 60 the rows at 36 are returned. When the person has no such entries, the maximum is NULL,
      // no threshold compares true, and the table is empty.
      string sql =@" select res.CNT_MONTH, res.RPERCENT, res.DT_BEG, hbSen.CODE 
                            from ZRPHBSENPERIODS res
                                join ZRPHBSENIORITY hbSen on res.SENIORITY = hbSen.NUM and hbSen.firm = :FIRM
                            where res.SENIORITY = :NUM and  CNT_MONTH in(
                                select max(senp.CNT_MONTH) CNT_MONTH
                                from ZRPHBSENPERIODS senp 
                                where senp.SENIORITY = :NUM and senp.CNT_MONTH <= (
                                    select max(lics.years * 12 + lics.months)  SENIORITY  
                                    from zrplicseniority lics 
                                        join ZRPHBSENIORITY hbs on hbs.code = lics.cd_seniority
                                    where lics.idpers = :IDPERS and hbs.num = :NUM))";


      using (DbConnection conn = DB.NewConnect())
      {
        using (DbCommand comm = DB.Instance.GetCommand(conn))
        {
          // NUM appears three times in the query text but is added only once; FIRM restricts the
          // handbook join to the organization's own handbook rows.
          DB.AddParam(comm, "FIRM", DbType.Int64).Value = firm;
          DB.AddParam(comm, "IDPERS", DbType.Int64).Value = idpers;
          DB.AddParam(comm, "NUM", DbType.Int32).Value = num;
          comm.CommandText = sql;

          using (IDataReader IDR = comm.ExecuteReader())
          {
            ret.Load(IDR);
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns privilege rows (CD_PRIV with start and end dates), filtered the same way as
    /// GetCharges.
    /// </summary>
    public LICPILGIDataTable GetPilgis(long firm, int depart, int person)
    {
      LICPILGIDataTable ret = new LICPILGIDataTable();

      string sql =
@"SELECT L.CODE, L.IDPERS, L.CD_PRIV, L.DT_BEG, L.DT_END
                  FROM ZRPLICPILGI L, PHYSPERSONS P
                  WHERE P.CODE = L.IDPERS AND P.IDORG = :FIRM ";

      if (depart > 0)
      {
        sql += "  AND P.DEPID = :DEPART";
      }

      if (person > 0)
      {
        sql += "  AND P.CODE = :PERSON";
      }

      StringBuilder sb = new StringBuilder();

      using (DbConnection conn = DB.NewConnect())
      {
        using (DbCommand comm = DB.Instance.GetCommand(conn))
        {
          sb.Append(sql);

          DB.AddParam(comm, "FIRM", DbType.Int64).Value = firm;

          if (depart > 0)
          {
            DB.AddParam(comm, "DEPART", DbType.Int32).Value = depart;
          }

          if (person > 0)
          {
            DB.AddParam(comm, "PERSON", DbType.Int32).Value = person;
          }

          comm.CommandText = sb.ToString();

          using (IDataReader IDR = comm.ExecuteReader())
          {
            ret.Load(IDR);
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns the STSTRAX and INVALID category rows with their date ranges, filtered the same way
    /// as GetCharges.
    /// </summary>
    public LICCATZODataTable GetCatZo(long firm, int depart, int person)
    {
      LICCATZODataTable ret = new LICCATZODataTable();

      string sql = 
@"SELECT L.CODE, L.IDPERS, L.STSTRAX, L.INVALID, L.DT_BEG, L.DT_END
                  FROM ZRPLICCATZO L, PHYSPERSONS P
                  WHERE P.CODE = L.IDPERS AND P.IDORG = :FIRM ";

      if (depart > 0)
      {
        sql += "  AND P.DEPID = :DEPART";
      }

      if (person > 0)
      {
        sql += "  AND P.CODE = :PERSON";
      }

      StringBuilder sb = new StringBuilder();

      using (DbConnection conn = DB.NewConnect())
      {
        using (DbCommand comm = DB.Instance.GetCommand(conn))
        {
          sb.Append(sql);

          DB.AddParam(comm, "FIRM", DbType.Int64).Value = firm;

          if (depart > 0)
          {
            DB.AddParam(comm, "DEPART", DbType.Int32).Value = depart;
          }

          if (person > 0)
          {
            DB.AddParam(comm, "PERSON", DbType.Int32).Value = person;
          }

          comm.CommandText = sb.ToString();

          using (IDataReader IDR = comm.ExecuteReader())
          {
            ret.Load(IDR);
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns the indexation start dates recorded per person, filtered the same way as GetCharges.
    /// </summary>
    public INDPRICESDataTable GetIndPrices(long firm, int depart, int person)
    {
      INDPRICESDataTable ret = new INDPRICESDataTable();

      string sql =@"SELECT L.CODE, L.IDPERS, L.DT_BEG FROM ZRPLICINDPRICES L, PHYSPERSONS P WHERE P.CODE = L.IDPERS AND P.IDORG = :FIRM ";

      if (depart > 0)
      {
        sql += "  AND P.DEPID = :DEPART";
      }

      if (person > 0)
      {
        sql += "  AND P.CODE = :PERSON";
      }

      StringBuilder sb = new StringBuilder();

      using (DbConnection conn = DB.NewConnect())
      {
        using (DbCommand comm = DB.Instance.GetCommand(conn))
        {
          sb.Append(sql);

          DB.AddParam(comm, "FIRM", DbType.Int64).Value = firm;

          if (depart > 0)
          {
            DB.AddParam(comm, "DEPART", DbType.Int32).Value = depart;
          }

          if (person > 0)
          {
            DB.AddParam(comm, "PERSON", DbType.Int32).Value = person;
          }

          comm.CommandText = sb.ToString();

          using (IDataReader IDR = comm.ExecuteReader())
          {
            ret.Load(IDR);
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Inserts one charge row inside a transaction and returns its generated CODE. If anything
    /// fails, the error is logged, the transaction is rolled back and 0 is returned, so callers
    /// must treat 0 as "not inserted".
    /// </summary>
    public int AddCharge(int cdvo, long idpers, DateTime dt_beg, DateTime dt_end, short class_vo, short days, double hours, double rpercent, double rsum, string account, int graphic, int filltn, int intt, bool iscalcall, bool autoadd, short isuncheck)
    {
      // Stays 0 unless the database hands back a non-null CODE.
      long RetVal = 0;
      object obj;

      DbTransaction trans = null;
      using (DbConnection cnConnection = DB.NewConnect())
      {
        try
        {
          trans = DB.BeginTrans(cnConnection);

          using (DbCommand cmdCommand = DB.Instance.GetCommand(trans))
          {
            // RETURNING CODE makes the insert report the key the database generated for the new
            // row.
            cmdCommand.CommandText = @"INSERT INTO ZRPLICCHARGE (IDPERS, CDVO, DT_BEG, DT_END, CLASSVO, DAYS, HOURS, RPERCENT, RSUM, ACCOUNT, GRAPHIC, FILLTN, INTT, ISCALCALL, AUTOADD, ISUNCHECK)
                      VALUES (:IDPERS, :CDVO, :DT_BEG, :DT_END, :CLASSVO, :DAYS, :HOURS, :RPERCENT, :RSUM, :ACCOUNT, :GRAPHIC, :FILLTN, :INTT, :ISCALCALL, :AUTOADD, :ISUNCHECK) returning CODE";

            // On Oracle, the returned value has to be written into a bind variable, so " into
            // :CODE" is appended; on other databases the RETURNING clause yields a result row
            // instead.
            if (DB.Instance.DbKind == RDBMS.Oracle)
            {
              cmdCommand.CommandText += " into :CODE";
            }

            DB.AddParam(cmdCommand, "IDPERS", DbType.Int64).Value = idpers;
            // cdvo arrives as an int but is bound as Int64, the same type used when charges are
            // deleted by CDVO.
            DB.AddParam(cmdCommand, "CDVO", DbType.Int64).Value = cdvo;
            DB.AddParam(cmdCommand, "DAYS", DbType.Int32).Value = days;
            DB.AddParam(cmdCommand, "HOURS", DbType.Double).Value = hours;
            DB.AddParam(cmdCommand, "RSUM", DbType.Double).Value = rsum;
            DB.AddParam(cmdCommand, "RPERCENT", DbType.Double).Value = rpercent;
            DB.AddParam(cmdCommand, "CLASSVO", DbType.Int16).Value = class_vo;
            // Boolean flags are stored as 0 or 1 in Int16 columns; true becomes 1.
            DB.AddParam(cmdCommand, "ISCALCALL", DbType.Int16).Value = iscalcall ? 1 : 0;
            DB.AddParam(cmdCommand, "FILLTN", DbType.Int32).Value = filltn;
            DB.AddParam(cmdCommand, "INTT", DbType.Int32).Value = intt;
            DB.AddParam(cmdCommand, "AUTOADD", DbType.Int16).Value = autoadd ? 1 : 0;
            Service.AddDateParam(cmdCommand, "DT_BEG", dt_beg);
            Service.AddDateParam(cmdCommand, "DT_END", dt_end);
            Service.AddStringParam(cmdCommand, "ACCOUNT", account);
            Service.AddIntParam(cmdCommand, "GRAPHIC", graphic);
            DB.AddParam(cmdCommand, "ISUNCHECK", DbType.Int16).Value = isuncheck;

            // On databases other than Oracle, ExecuteScalar reads the first column of the row that
            // RETURNING produces.
            if (DB.Instance.DbKind != RDBMS.Oracle)
            {
              obj = cmdCommand.ExecuteScalar();
              if (obj != null && obj != DBNull.Value)
              {
                RetVal = Convert.ToInt64(obj);
              }
            }
            else
            {
              // The CODE output parameter is added only on the Oracle branch, after the inputs and
              // before execution, so the statement can write the new key into it; its value is
              // read back from the parameter collection once the statement has run.
              DB.AddParam(cmdCommand, "CODE", DbType.Int64, ParameterDirection.Output);
              cmdCommand.ExecuteNonQuery();
              obj = cmdCommand.Parameters["CODE"].Value;
              if (obj != null && obj != DBNull.Value)
              {
                RetVal = Convert.ToInt64(obj);
              }
            }
          }

          // The commit happens only after the key has been read, so a failed read of the key also
          // rolls back the insert.
          DB.CommitTrans(trans);
        }
        catch (Exception _e)
        {
          // The exception is logged and then absorbed instead of rethrown, which is why a failed
          // insert shows up only as a return value of 0.
          MELVILIA.Config.Logger.LogException("AddCharge", _e);
          DB.RollbackTrans(trans);
        }
      }

      // The key is kept as a long while it is read and is narrowed to int here to match the
      // method's return type.
      return (int)RetVal;
    }

    /// <summary>
    /// Overwrites the editable fields of the charge row with the given CODE inside a transaction;
    /// IDPERS, CDVO and ISUNCHECK are not in the SET list and keep their stored values.
    /// </summary>
    public void UpdCharge(int code, DateTime dt_beg, DateTime dt_end, short class_vo, short days, double hours, double rpercent, double rsum, string account, int graphic, int filltn, int intt, bool iscalcall, bool autoadd)
    {

      DbTransaction trans = null;
      using (DbConnection cnConnection = DB.NewConnect())
      {
        try
        {
          trans = DB.BeginTrans(cnConnection);

          using (DbCommand cmdCommand = DB.Instance.GetCommand(trans))
          {
            cmdCommand.CommandText =
              @"UPDATE ZRPLICCHARGE SET DT_BEG = :DT_BEG, DT_END = :DT_END, CLASSVO = :CLASSVO,
                            DAYS = :DAYS, HOURS = :HOURS, RPERCENT = :RPERCENT, RSUM = :RSUM, ACCOUNT = :ACCOUNT,
                            GRAPHIC = :GRAPHIC, FILLTN = :FILLTN, INTT = :INTT, ISCALCALL = :ISCALCALL, AUTOADD = :AUTOADD
                      WHERE CODE = :CODE";

            // An update whose CODE matches no row changes nothing and raises no error.
            DB.AddParam(cmdCommand, "CODE", DbType.Int64).Value = code;
            DB.AddParam(cmdCommand, "DAYS", DbType.Int32).Value = days;
            DB.AddParam(cmdCommand, "HOURS", DbType.Double).Value = hours;
            DB.AddParam(cmdCommand, "RSUM", DbType.Double).Value = rsum;
            DB.AddParam(cmdCommand, "RPERCENT", DbType.Double).Value = rpercent;
            DB.AddParam(cmdCommand, "CLASSVO", DbType.Int16).Value = class_vo;
            DB.AddParam(cmdCommand, "ISCALCALL", DbType.Int16).Value = iscalcall ? 1 : 0;
            DB.AddParam(cmdCommand, "FILLTN", DbType.Int32).Value = filltn;
            DB.AddParam(cmdCommand, "INTT", DbType.Int32).Value = intt;
            DB.AddParam(cmdCommand, "AUTOADD", DbType.Int16).Value = autoadd ? 1 : 0;
            Service.AddDateParam(cmdCommand, "DT_BEG", dt_beg);
            Service.AddDateParam(cmdCommand, "DT_END", dt_end);
            Service.AddStringParam(cmdCommand, "ACCOUNT", account);
            Service.AddIntParam(cmdCommand, "GRAPHIC", graphic);

            cmdCommand.ExecuteNonQuery();
          }

          DB.CommitTrans(trans);
        }
        catch (Exception _e)
        {
          // Unlike the Add methods, the Update methods log, roll back and then rethrow, so callers
          // do see the failure.
          MELVILIA.Config.Logger.LogException("UpdCharge", _e);
          DB.RollbackTrans(trans);
          throw;
        }
      }
    }

    /// <summary>
    /// Inserts a deduction row and returns its new CODE, or 0 after logging and rolling back on any
    /// failure. The Oracle and non-Oracle ways of reading the key are the same as in AddCharge.
    /// </summary>
    public int AddDeducate(int cdvo, long idpers, DateTime dt_beg, DateTime dt_end, short class_vo, short days, double hours, double rpercent, double rsum, string account, int graphic, string tinrecipient, string namerecipient, bool iscalcall, short isuncheck)
    {
      long RetVal = 0;
      object obj;

      DbTransaction trans = null;
      using (DbConnection cnConnection = DB.NewConnect())
      {
        try
        {
          trans = DB.BeginTrans(cnConnection);

          using (DbCommand cmdCommand = DB.Instance.GetCommand(trans))
          {
            cmdCommand.CommandText = @"INSERT INTO ZRPLICDEDUCATE (IDPERS, CDVO, DT_BEG, DT_END, CLASSVO, DAYS, HOURS, RPERCENT, RSUM, ACCOUNT, GRAPHIC, ISCALCALL, TINRECIPIENT, NAMERECIPIENT, ISUNCHECK)
                      VALUES (:IDPERS, :CDVO, :DT_BEG, :DT_END, :CLASSVO, :DAYS, :HOURS, :RPERCENT, :RSUM, :ACCOUNT, :GRAPHIC, :ISCALCALL, :TINRECIPIENT, :NAMERECIPIENT, :ISUNCHECK) returning CODE";

              if (DB.Instance.DbKind == RDBMS.Oracle)
              {
                cmdCommand.CommandText += " into :CODE";
              }

              DB.AddParam(cmdCommand, "IDPERS", DbType.Int64).Value = idpers;
              DB.AddParam(cmdCommand, "CDVO", DbType.Int64).Value = cdvo;
              DB.AddParam(cmdCommand, "DAYS", DbType.Int32).Value = days;
              DB.AddParam(cmdCommand, "HOURS", DbType.Double).Value = hours;
              DB.AddParam(cmdCommand, "RSUM", DbType.Double).Value = rsum;
              DB.AddParam(cmdCommand, "RPERCENT", DbType.Double).Value = rpercent;
              DB.AddParam(cmdCommand, "CLASSVO", DbType.Int16).Value = class_vo;
              DB.AddParam(cmdCommand, "ISCALCALL", DbType.Int16).Value = iscalcall ? 1 : 0;
              Service.AddDateParam(cmdCommand, "DT_BEG", dt_beg);
              Service.AddDateParam(cmdCommand, "DT_END", dt_end);
              Service.AddStringParam(cmdCommand, "ACCOUNT", account);
              // The recipient tax number and name are extra columns that only the deduction table
              // has.
              Service.AddStringParam(cmdCommand, "TINRECIPIENT", tinrecipient);
              Service.AddStringParam(cmdCommand, "NAMERECIPIENT", namerecipient);
              Service.AddIntParam(cmdCommand, "GRAPHIC", graphic);
              DB.AddParam(cmdCommand, "ISUNCHECK", DbType.Int16).Value = isuncheck;

              if (DB.Instance.DbKind != RDBMS.Oracle)
              {
                obj = cmdCommand.ExecuteScalar();
                if (obj != null && obj != DBNull.Value)
                {
                  RetVal = Convert.ToInt64(obj);
                }
              }
              else
              {
                DB.AddParam(cmdCommand, "CODE", DbType.Int64, ParameterDirection.Output);
                cmdCommand.ExecuteNonQuery();
                obj = cmdCommand.Parameters["CODE"].Value;
                if (obj != null && obj != DBNull.Value)
                {
                  RetVal = Convert.ToInt64(obj);
                }
              }

          }

          DB.CommitTrans(trans);
        }
        catch(Exception _e)
        {
          MELVILIA.Config.Logger.LogException("AddDeducate", _e);
          DB.RollbackTrans(trans);
        }
      }

      return (int)RetVal;
    }

    /// <summary>
    /// Full update of a deduction row by CODE; IDPERS, CDVO and ISUNCHECK are left unchanged.
    /// </summary>
    public void UpdDeducate(int code, DateTime dt_beg, DateTime dt_end, short class_vo, short days, double hours, double rpercent, double rsum, string account, int graphic, bool iscalcall, string tinrecipient, string namerecipient)
    {
      DbTransaction trans = null;
      using (DbConnection cnConnection = DB.NewConnect())
      {
        try
        {
          trans = DB.BeginTrans(cnConnection);

          using (DbCommand cmdCommand = DB.Instance.GetCommand(trans))
          {
            cmdCommand.CommandText =
              @"UPDATE ZRPLICDEDUCATE SET DT_BEG = :DT_BEG, DT_END = :DT_END, CLASSVO = :CLASSVO,
                          DAYS = :DAYS, HOURS = :HOURS, RPERCENT = :RPERCENT, RSUM = :RSUM, ACCOUNT = :ACCOUNT,
                          GRAPHIC = :GRAPHIC, ISCALCALL = :ISCALCALL, TINRECIPIENT = :TINRECIPIENT, NAMERECIPIENT = :NAMERECIPIENT
                      WHERE CODE = :CODE";

            DB.AddParam(cmdCommand, "CODE", DbType.Int64).Value = code;
            DB.AddParam(cmdCommand, "DAYS", DbType.Int32).Value = days;
            DB.AddParam(cmdCommand, "HOURS", DbType.Double).Value = hours;
            DB.AddParam(cmdCommand, "RSUM", DbType.Double).Value = rsum;
            DB.AddParam(cmdCommand, "RPERCENT", DbType.Double).Value = rpercent;
            DB.AddParam(cmdCommand, "CLASSVO", DbType.Int16).Value = class_vo;
            DB.AddParam(cmdCommand, "ISCALCALL", DbType.Int16).Value = iscalcall ? 1 : 0;
            Service.AddDateParam(cmdCommand, "DT_BEG", dt_beg);
            Service.AddDateParam(cmdCommand, "DT_END", dt_end);
            Service.AddStringParam(cmdCommand, "ACCOUNT", account);
            Service.AddStringParam(cmdCommand, "TINRECIPIENT", tinrecipient);
            Service.AddStringParam(cmdCommand, "NAMERECIPIENT", namerecipient);
            Service.AddIntParam(cmdCommand, "GRAPHIC", graphic);

            cmdCommand.ExecuteNonQuery();
          }

          DB.CommitTrans(trans);
        }
        catch (Exception _e)
        {
          MELVILIA.Config.Logger.LogException("UpdDeducate", _e);
          DB.RollbackTrans(trans);
          throw;
        }
      }
    }

    /// <summary>
    /// A narrower overload that changes only the quantity and amount fields (days, hours, percent
    /// and sum) of a deduction and takes a long CODE; it is chosen over the full update by its
    /// five-argument signature.
    /// </summary>
    public void UpdDeducate(long code, short days, double hours, double rpercent, double rsum)
    {
      DbTransaction trans = null;
      using (DbConnection cnConnection = DB.NewConnect())
      {
        try
        {
          trans = DB.BeginTrans(cnConnection);

          using (DbCommand cmdCommand = DB.Instance.GetCommand(trans))
          {
            cmdCommand.CommandText =
              @"UPDATE ZRPLICDEDUCATE SET DAYS = :DAYS, HOURS = :HOURS, RPERCENT = :RPERCENT, RSUM = :RSUM WHERE CODE = :CODE";

            DB.AddParam(cmdCommand, "CODE", DbType.Int64).Value = code;
            DB.AddParam(cmdCommand, "DAYS", DbType.Int32).Value = days;
            DB.AddParam(cmdCommand, "HOURS", DbType.Double).Value = hours;
            DB.AddParam(cmdCommand, "RSUM", DbType.Double).Value = rsum;
            DB.AddParam(cmdCommand, "RPERCENT", DbType.Double).Value = rpercent;

            cmdCommand.ExecuteNonQuery();
          }

          DB.CommitTrans(trans);
        }
        catch (Exception _e)
        {
          MELVILIA.Config.Logger.LogException("UpdDeducate", _e);
          DB.RollbackTrans(trans);
          throw;
        }
      }
    }

    /// <summary>
    /// Links a fund code to a person and returns the new link's CODE, or 0 if the insert failed and
    /// was rolled back.
    /// </summary>
    public int AddFund(int cdfd, long idpers)
    {
      long RetVal = 0;
      object obj;

      DbTransaction trans = null;
      using (DbConnection cnConnection = DB.NewConnect())
      {
        try
        {
          trans = DB.BeginTrans(cnConnection);

          using (DbCommand cmdCommand = DB.Instance.GetCommand(trans))
          {
            cmdCommand.CommandText = @"INSERT INTO ZRPLICFUNDS (IDPERS, CDFD) VALUES (:IDPERS, :CDFD) returning CODE";

            if (DB.Instance.DbKind == RDBMS.Oracle)
            {
              cmdCommand.CommandText += " into :CODE";
            }

            DB.AddParam(cmdCommand, "IDPERS", DbType.Int64).Value = idpers;
            DB.AddParam(cmdCommand, "CDFD", DbType.Int32).Value = cdfd;

            if (DB.Instance.DbKind != RDBMS.Oracle)
            {
              obj = cmdCommand.ExecuteScalar();
              if (obj != null && obj != DBNull.Value)
              {
                RetVal = Convert.ToInt64(obj);
              }
            }
            else
            {
              DB.AddParam(cmdCommand, "CODE", DbType.Int64, ParameterDirection.Output);
              cmdCommand.ExecuteNonQuery();
              obj = cmdCommand.Parameters["CODE"].Value;
              if (obj != null && obj != DBNull.Value)
              {
                RetVal = Convert.ToInt64(obj);
              }
            }
          }

          DB.CommitTrans(trans);
        }
        catch (Exception _e)
        {
          MELVILIA.Config.Logger.LogException("AddFund", _e);
          DB.RollbackTrans(trans);
        }
      }

      return (int)RetVal;
    }

    /// <summary>
    /// Inserts a seniority entry with a start date and a years/months/days length, and returns its
    /// CODE; the months part is what GetLicSeniorityByNum adds to years * 12.
    /// </summary>
    public int AddSeniority(int cd_seniority, long idpers, DateTime dt_beg, int years, int months, int days)
    {
      // This method keeps the key as an int from the start and converts it with Convert.ToInt32,
      // where the other Add methods read it as a long and narrow it only at return.
      int RetVal = 0;
      object obj;

      DbTransaction trans = null;
      using (DbConnection cnConnection = DB.NewConnect())
      {
        try
        {
          trans = DB.BeginTrans(cnConnection);

          using (DbCommand cmdCommand = DB.Instance.GetCommand(trans))
          {
            cmdCommand.CommandText = @"INSERT INTO ZRPLICSENIORITY (IDPERS, CD_SENIORITY, DT_BEG, YEARS, MONTHS, DAYS)
                      VALUES (:IDPERS, :CD_SENIORITY, :DT_BEG, :YEARS, :MONTHS, :DAYS) returning CODE";

            if (DB.Instance.DbKind == RDBMS.Oracle)
            {
              cmdCommand.CommandText += " into :CODE";
            }

            DB.AddParam(cmdCommand, "IDPERS", DbType.Int64).Value = idpers;
            DB.AddParam(cmdCommand, "CD_SENIORITY", DbType.Int32).Value = cd_seniority;
            DB.AddParam(cmdCommand, "YEARS", DbType.Int32).Value = years;
            DB.AddParam(cmdCommand, "MONTHS", DbType.Int32).Value = months;
            DB.AddParam(cmdCommand, "DAYS", DbType.Int32).Value = days;
            Service.AddDateParam(cmdCommand, "DT_BEG", dt_beg);

            if (DB.Instance.DbKind != RDBMS.Oracle)
            {
              obj = cmdCommand.ExecuteScalar();
              if (obj != null && obj != DBNull.Value)
              {
                RetVal = Convert.ToInt32(obj);
              }
            }
            else
            {
              DB.AddParam(cmdCommand, "CODE", DbType.Int64, ParameterDirection.Output);
              cmdCommand.ExecuteNonQuery();
              obj = cmdCommand.Parameters["CODE"].Value;
              if (obj != null && obj != DBNull.Value)
              {
                RetVal = Convert.ToInt32(obj);
              }
            }
          }

          DB.CommitTrans(trans);
        }
        catch(Exception e)
        {
          MELVILIA.Config.Logger.LogException("AddSeniority", e);
          DB.RollbackTrans(trans);
        }
      }

      return RetVal;
    }

    /// <summary>
    /// Updates the start date and length of a seniority entry by CODE; the handbook link
    /// CD_SENIORITY is not changed.
    /// </summary>
    public void UpdSeniority(int code, DateTime dt_beg, int years, int months, int days)
    {
      DbTransaction trans = null;
      using (DbConnection cnConnection = DB.NewConnect())
      {
        try
        {
          trans = DB.BeginTrans(cnConnection);

          using (DbCommand cmdCommand = DB.Instance.GetCommand(trans))
          {
            cmdCommand.CommandText =
              @"UPDATE ZRPLICSENIORITY SET DT_BEG = :DT_BEG, YEARS = :YEARS, MONTHS = :MONTHS, DAYS = :DAYS WHERE CODE = :CODE";

            DB.AddParam(cmdCommand, "CODE", DbType.Int64).Value = code;
            DB.AddParam(cmdCommand, "YEARS", DbType.Int32).Value = years;
            DB.AddParam(cmdCommand, "MONTHS", DbType.Int32).Value = months;
            DB.AddParam(cmdCommand, "DAYS", DbType.Int32).Value = days;
            Service.AddDateParam(cmdCommand, "DT_BEG", dt_beg);

            cmdCommand.ExecuteNonQuery();
          }

          DB.CommitTrans(trans);
        }
        catch (Exception _e)
        {
          MELVILIA.Config.Logger.LogException("UpdSeniority", _e);
          DB.RollbackTrans(trans);
          throw;
        }
      }
    }

    /// <summary>
    /// Records an indexation start date for a person and returns the new CODE, or 0 after a logged
    /// rollback.
    /// </summary>
    public int AddIndPrices(long idpers, DateTime dt_beg)
    {
      long RetVal = 0;
      object obj;

      DbTransaction trans = null;
      using (DbConnection cnConnection = DB.NewConnect())
      {
        try
        {
          trans = DB.BeginTrans(cnConnection);

          using (DbCommand cmdCommand = DB.Instance.GetCommand(trans))
          {
            cmdCommand.CommandText = @"INSERT INTO ZRPLICINDPRICES (IDPERS, DT_BEG) VALUES (:IDPERS, :DT_BEG) returning CODE";

            if (DB.Instance.DbKind == RDBMS.Oracle)
            {
              cmdCommand.CommandText += " into :CODE";
            }

            DB.AddParam(cmdCommand, "IDPERS", DbType.Int64).Value = idpers;
            Service.AddDateParam(cmdCommand, "DT_BEG", dt_beg);

            if (DB.Instance.DbKind != RDBMS.Oracle)
            {
              obj = cmdCommand.ExecuteScalar();
              if (obj != null && obj != DBNull.Value)
              {
                RetVal = Convert.ToInt64(obj);
              }
            }
            else
            {
              DB.AddParam(cmdCommand, "CODE", DbType.Int64, ParameterDirection.Output);
              cmdCommand.ExecuteNonQuery();
              obj = cmdCommand.Parameters["CODE"].Value;
              if (obj != null && obj != DBNull.Value)
              {
                RetVal = Convert.ToInt64(obj);
              }
            }
          }

          DB.CommitTrans(trans);
        }
        catch (Exception _e)
        {
          MELVILIA.Config.Logger.LogException("AddIndPrices", _e);
          DB.RollbackTrans(trans);
        }
      }

      return (int)RetVal;
    }

    /// <summary>
    /// Moves the start date of an existing indexation record; failures are logged, rolled back and
    /// rethrown.
    /// </summary>
    public void UpdIndPrices(int code, DateTime dt_beg)
    {
      DbTransaction trans = null;
      using (DbConnection cnConnection = DB.NewConnect())
      {
        try
        {
          trans = DB.BeginTrans(cnConnection);

          using (DbCommand cmdCommand = DB.Instance.GetCommand(trans))
          {
            cmdCommand.CommandText = "UPDATE ZRPLICINDPRICES SET DT_BEG = :DT_BEG WHERE CODE = :CODE";

            DB.AddParam(cmdCommand, "CODE", DbType.Int64).Value = code;
            Service.AddDateParam(cmdCommand, "DT_BEG", dt_beg);

            cmdCommand.ExecuteNonQuery();
          }

          DB.CommitTrans(trans);
        }
        catch (Exception _e)
        {
          MELVILIA.Config.Logger.LogException("UpdIndPrices", _e);
          DB.RollbackTrans(trans);
          throw;
        }
      }
    }

    /// <summary>
    /// Inserts a privilege row and returns its CODE; the Oracle and non-Oracle key handling matches
    /// AddCharge.
    /// </summary>
    public int AddPilgi(int cd_priv, long idpers, DateTime dt_beg, DateTime dt_end)
    {
      long RetVal = 0;
      object obj;

      // This method runs the statement on the connection without the explicit transaction or catch
      // used by AddCharge, so an exception reaches the caller instead of becoming a return value
      // of 0.
      using (DbConnection cnConnection = DB.NewConnect())
      {
        using (DbCommand cmdCommand = DB.Instance.GetCommand(cnConnection))
        {
          cmdCommand.CommandText = @"INSERT INTO ZRPLICPILGI (IDPERS, CD_PRIV, DT_BEG, DT_END)
                      VALUES (:IDPERS, :CD_PRIV, :DT_BEG, :DT_END) returning CODE";

          if (DB.Instance.DbKind == RDBMS.Oracle)
          {
            cmdCommand.CommandText += " into :CODE";
          }

          DB.AddParam(cmdCommand, "IDPERS", DbType.Int64).Value = idpers;
          DB.AddParam(cmdCommand, "CD_PRIV", DbType.Int32).Value = cd_priv;
          Service.AddDateParam(cmdCommand, "DT_BEG", dt_beg);
          Service.AddDateParam(cmdCommand, "DT_END", dt_end);

          if (DB.Instance.DbKind != RDBMS.Oracle)
          {
            obj = cmdCommand.ExecuteScalar();
            if (obj != null && obj != DBNull.Value)
            {
              RetVal = Convert.ToInt64(obj);
            }
          }
          else
          {
            DB.AddParam(cmdCommand, "CODE", DbType.Int64, ParameterDirection.Output);
            cmdCommand.ExecuteNonQuery();
            obj = cmdCommand.Parameters["CODE"].Value;
            if (obj != null && obj != DBNull.Value)
            {
              RetVal = Convert.ToInt64(obj);
            }
          }
        }
      }

      return (int)RetVal;
    }

    /// <summary>
    /// Inserts an insurance-category row (STSTRAX with a date range) for a person and returns its
    /// CODE. Like AddPilgi, it uses no explicit transaction and lets errors propagate.
    /// </summary>
    public int AddCatZo(int ststrax, long idpers, DateTime dt_beg, DateTime dt_end)
    {
      long RetVal = 0;
      object obj;

      using (DbConnection cnConnection = DB.NewConnect())
      {
        using (DbCommand cmdCommand = DB.Instance.GetCommand(cnConnection))
        {
          cmdCommand.CommandText = @"INSERT INTO ZRPLICCATZO (IDPERS, STSTRAX, DT_BEG, DT_END)
                      VALUES (:IDPERS, :STSTRAX, :DT_BEG, :DT_END) returning CODE";

          if (DB.Instance.DbKind == RDBMS.Oracle)
          {
            cmdCommand.CommandText += " into :CODE";
          }

          DB.AddParam(cmdCommand, "IDPERS", DbType.Int64).Value = idpers;
          DB.AddParam(cmdCommand, "STSTRAX", DbType.Int32).Value = ststrax;
          Service.AddDateParam(cmdCommand, "DT_BEG", dt_beg);
          Service.AddDateParam(cmdCommand, "DT_END", dt_end);

          if (DB.Instance.DbKind != RDBMS.Oracle)
          {
            obj = cmdCommand.ExecuteScalar();
            if (obj != null && obj != DBNull.Value)
            {
              RetVal = Convert.ToInt64(obj);
            }
          }
          else
          {
            DB.AddParam(cmdCommand, "CODE", DbType.Int64, ParameterDirection.Output);
            cmdCommand.ExecuteNonQuery();
            obj = cmdCommand.Parameters["CODE"].Value;
            if (obj != null && obj != DBNull.Value)
            {
              RetVal = Convert.ToInt64(obj);
            }
          }
        }
      }

      return (int)RetVal;
    }

    /// <summary>
    /// Changes only the date range of a privilege row; the privilege code CD_PRIV stays as it is.
    /// </summary>
    public void UpdPilgi(int code, DateTime dt_beg, DateTime dt_end)
    {
      using (DbConnection cnConnection = DB.NewConnect())
      {
        using (DbCommand cmdCommand = DB.Instance.GetCommand(cnConnection))
        {
          cmdCommand.CommandText =
            "UPDATE ZRPLICPILGI SET DT_BEG = :DT_BEG, DT_END = :DT_END WHERE CODE = :CODE";

          DB.AddParam(cmdCommand, "CODE", DbType.Int64).Value = code;
          Service.AddDateParam(cmdCommand, "DT_BEG", dt_beg);
          Service.AddDateParam(cmdCommand, "DT_END", dt_end);

          cmdCommand.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Changes the category value and date range of a row by CODE, with no explicit transaction;
    /// exceptions propagate to the caller.
    /// </summary>
    public void UpdCatZo(int code, int ststrax, DateTime dt_beg, DateTime dt_end)
    {
      using (DbConnection cnConnection = DB.NewConnect())
      {
        using (DbCommand cmdCommand = DB.Instance.GetCommand(cnConnection))
        {
          cmdCommand.CommandText =
            "UPDATE ZRPLICCATZO SET DT_BEG = :DT_BEG, DT_END = :DT_END, STSTRAX = :STSTRAX WHERE CODE = :CODE";

          DB.AddParam(cmdCommand, "CODE", DbType.Int64).Value = code;
          Service.AddDateParam(cmdCommand, "DT_BEG", dt_beg);
          Service.AddDateParam(cmdCommand, "DT_END", dt_end);
          Service.AddIntParam(cmdCommand, "STSTRAX", ststrax);

          cmdCommand.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Deletes one row by CODE from the table chosen by item, which is read as a UNITITEM value.
    /// </summary>
    public void DelUnitItem(int item, int code)
    {
      // Casting an int to an enum does not check it, so a number with no matching member simply
      // falls through the switch with no table chosen.
      UNITITEM u = (UNITITEM)item;
      string tablesName = string.Empty;

      switch (u)
      {
        case UNITITEM.CHARGE:
          tablesName = "ZRPLICCHARGE";
          break;
        case UNITITEM.DEDUCATE:
          tablesName = "ZRPLICDEDUCATE";
          break;
        case UNITITEM.FUND:
          tablesName = "ZRPLICFUNDS";
          break;
        case UNITITEM.INDPRICES:
          tablesName = "ZRPLICINDPRICES";
          break;
        case UNITITEM.PILGI:
          tablesName = "ZRPLICPILGI";
          break;
        case UNITITEM.CATZO:
          tablesName = "ZRPLICCATZO";
          break;
        case UNITITEM.SENIORITY:
          tablesName = "ZRPLICSENIORITY";
          break;
      }

      // When no table was chosen, the method returns without touching the database, so an unknown
      // item is a silent no-op.
      if(string.IsNullOrEmpty(tablesName))
      {
        return;
      }

      using (DbConnection cnConnection = DB.NewConnect())
      {
        using (DbCommand cmdCommand = DB.Instance.GetCommand(cnConnection))
        {
          // The table name comes only from the fixed names in the switch above, and the caller's
          // CODE is passed as a bound parameter.
          cmdCommand.CommandText = "DELETE FROM " + tablesName + " WHERE CODE = :CODE";

          DB.AddParam(cmdCommand, "CODE", DbType.Int64).Value = code;

          cmdCommand.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Deletes all charge or deduction rows flagged ISUNCHECK = 1 for the given CDVO, either for
    /// one person or, when idpers is 0, for every person. Other item values do nothing.
    /// </summary>
    public void DelUnitChrgDedUnCheck(int item, long idpers, int cdvo)
    {
      UNITITEM u = (UNITITEM)item;
      string tablesName = string.Empty;
      string querySql = string.Empty;
      switch (u)
      {
        case UNITITEM.CHARGE:

          tablesName = "ZRPLICCHARGE";
          break;
        case UNITITEM.DEDUCATE:
          tablesName = "ZRPLICDEDUCATE";
          break;
      }
     
      
      // The query text is built before the table check, so for an unsupported item it contains an
      // empty table name; it is never executed, because of the early return below.
      querySql = "DELETE FROM " + tablesName + " WHERE ISUNCHECK = 1  AND CDVO = :CDVO";
      // Using idpers 0 as the "all persons" signal means DelUnitChrgDedUnCheck(CHARGE, 0, 5)
      // removes every flagged charge with CDVO 5, whoever it belongs to.
      if(idpers != 0)
      {
        querySql += " AND IDPERS = :IDPERS";
      }

      // Placed after the query is built but before any connection is opened, so an unsupported
      // item returns without a database call.
      if (string.IsNullOrEmpty(tablesName))
      {
        return;
      }

      using (DbConnection cnConnection = DB.NewConnect())
      {
        using (DbCommand cmdCommand = DB.Instance.GetCommand(cnConnection))
        {
          cmdCommand.CommandText = querySql;

          DB.AddParam(cmdCommand, "CDVO", DbType.Int64).Value = cdvo;
          if (idpers != 0)
          {
            DB.AddParam(cmdCommand, "IDPERS", DbType.Int64).Value = idpers;
          }

          cmdCommand.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Returns the lowest deduction CODE that this person has for this CDVO, or 0 if there is none.
    /// </summary>
    public long GetDeducateCD(long idpers, int cdvo)
    {
      long RetVal = 0;
      object obj;
      // MIN(CODE) always yields exactly one row. When nothing matches, that row holds NULL, which
      // arrives as DBNull.
      string sql = "SELECT MIN(CODE) AS CODE FROM ZRPLICDEDUCATE WHERE IDPERS = :IDPERS AND CDVO = :CDVO";

      using (DbConnection cnConnection = DB.NewConnect())
      {
        using (DbCommand cmdCommand = DB.Instance.GetCommand(cnConnection))
        {
          cmdCommand.CommandText = sql;

          DB.AddParam(cmdCommand, "IDPERS", DbType.Int64).Value = idpers;
          DB.AddParam(cmdCommand, "CDVO", DbType.Int64).Value = cdvo;

          obj = cmdCommand.ExecuteScalar();
          // The DBNull check turns the "no matching deduction" case into a return value of 0
          // instead of a conversion error.
          if (obj != null && obj != DBNull.Value)
          {
            RetVal = Convert.ToInt64(obj);
          }
        }
      }

      return RetVal;
    }    

    #endregion
  }
}
