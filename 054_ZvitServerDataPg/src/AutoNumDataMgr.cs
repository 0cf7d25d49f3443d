/*
 * Hands out sequential document numbers, one counter per combination of organization, document
 * type, period date and part hash, kept as a row in the AUTONUMDATA table. GetNextNumber runs all
 * its steps inside one transaction on a single command. It locks the table, reads the stored next
 * number and returns it. It then either updates the row with the incremented value or inserts a
 * new row when none exists.
 */
using Npgsql;
using System;
using System.Linq;
using ZvitInterface;

namespace ZvitServerDataPg
{
    public class AutoNumDataMgr : ZvitServerData.IAutoNumData
    {
        public string GetNextNumber(long idOrg, SDoc docType, DateTime docPerDate, uint partHash)
        {
            string ret;
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            using (NpgsqlCommand command = connection.CreateCommand())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                command.Transaction = transaction;
                // SHARE ROW EXCLUSIVE conflicts with itself in PostgreSQL, so concurrent callers
                // wait here until the holder commits. Without it, two callers could read the same
                // NEXTNUMBER and hand out a duplicate.
                command.CommandText = "lock table AUTONUMDATA in share row exclusive mode";
                command.ExecuteNonQuery();

                // These parameters are added once and stay on the command, so the select and the
                // following insert or update all bind the same key values.
                command.Parameters.AddWithValue("IDORG", idOrg);
                command.Parameters.AddWithValue("DOCTYPE", docType);
                command.Parameters.AddWithValue("PERDATE", docPerDate);
                command.Parameters.AddWithValue("PARTHASH", partHash);

                command.CommandText = @"select NEXTNUMBER from AUTONUMDATA
                      where IDORG = :IDORG
                            and DOCTYPE = :DOCTYPE
                            and PERDATE = :PERDATE
                            and PARTHASH = :PARTHASH";
                object resObj = command.ExecuteScalar();
                // No matching row means this key has never been numbered, so the counter starts
                // here.
                if (resObj == null || resObj == DBNull.Value)
                {
                    // The first number is "1" and the stored next value is 2. The following call
                    // reads 2, returns "2" and stores 3.
                    ret = "1";
                    command.CommandText = @"insert into AUTONUMDATA
                          ( IDORG, DOCTYPE, PERDATE, PARTHASH, NEXTNUMBER )
                          values
                          ( :IDORG, :DOCTYPE, :PERDATE, :PARTHASH, :NEXTNUMBER )";
                    command.Parameters.AddWithValue("NEXTNUMBER", 2L);
                    command.ExecuteScalar();
                }
                else
                {
                    // The stored value is the number to hand out now, returned as its decimal
                    // text, and the value written back is that number plus one.
                    ret = resObj.ToString();
                    command.CommandText = @"update AUTONUMDATA set NEXTNUMBER = :NEXTNUMBER
                          where IDORG = :IDORG
                                and DOCTYPE = :DOCTYPE
                                and PERDATE = :PERDATE
                                and PARTHASH = :PARTHASH";
                    command.Parameters.AddWithValue("NEXTNUMBER", Convert.ToInt64(resObj) + 1);
                    command.ExecuteScalar();
                }
                // Committing releases the table lock; if anything above throws, the transaction is
                // disposed uncommitted and the counter is left unchanged.
                transaction.Commit();
            }
            return ret;
        }
    }
}
