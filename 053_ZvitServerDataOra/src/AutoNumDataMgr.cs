/*
 * Hands out sequential numbers for each combination of organisation, document type, period date
 * and part hash, keeping the next free value in one AUTONUMDATA row per key. GetNextNumber reads
 * that value under a row lock, returns it as a string and writes back its successor, all inside
 * one transaction on a fresh connection.
 */
using System;
using System.Linq;
using ZvitServerData;
using ZvitInterface;
using Devart.Data.Oracle;

namespace ZvitServerDataOra
{
  public class AutoNumDataMgr : IAutoNumData
  {
    public string GetNextNumber(long idOrg, SDoc docType, DateTime docPerDate, uint partHash)
    {
      string result;
      using (OracleConnection connect = DBConnect.NewConnect(null)) 
      using (OracleCommand sel = connect.CreateCommand()) 
      using (OracleTransaction tr = connect.BeginTransaction())
      {
        sel.Transaction = tr;
        sel.Parameters.AddWithValue("IDORG", idOrg);
        sel.Parameters.AddWithValue("DOCTYPE", docType);
        sel.Parameters.AddWithValue("PERDATE", docPerDate);
        sel.Parameters.AddWithValue("PARTHASH", partHash);

        // FOR UPDATE locks the matching row until Commit, so concurrent callers on the same key
        // wait instead of reading the same number.
        sel.CommandText = @"select NEXTNUMBER from AUTONUMDATA
                      where IDORG = :IDORG
                            and DOCTYPE = :DOCTYPE
                            and PERDATE = :PERDATE
                            and PARTHASH = :PARTHASH
                      for update";
        var val = sel.ExecuteScalar();
        if ((val == null) || (val == DBNull.Value))
        {
          // No row yet means this key starts at 1, so 2 is stored as the next value.
          result = "1";
          sel.CommandText = @"insert into AUTONUMDATA
                          ( IDORG, DOCTYPE, PERDATE, PARTHASH, NEXTNUMBER )
                          values
                          ( :IDORG, :DOCTYPE, :PERDATE, :PARTHASH, :NEXTNUMBER )";
          sel.Parameters.AddWithValue("NEXTNUMBER", 2);
          sel.ExecuteScalar();
        }
        else
        {
          result = val.ToString();
          sel.CommandText = @"update AUTONUMDATA set NEXTNUMBER = :NEXTNUMBER
                          where IDORG = :IDORG
                                and DOCTYPE = :DOCTYPE
                                and PERDATE = :PERDATE
                                and PARTHASH = :PARTHASH";
          // For example, a stored 7 is returned as "7" and 8 is written back.
          sel.Parameters.AddWithValue("NEXTNUMBER", (Convert.ToInt64(val) + 1));
          sel.ExecuteScalar();
        }// if (val == null)... else...
        tr.Commit();
      } // using(connect)
      return result;
    }
  }
}
