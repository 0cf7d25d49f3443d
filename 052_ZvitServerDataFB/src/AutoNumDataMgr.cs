/*
 * Issues sequential document numbers from a Firebird table, one series per organisation, document
 * type, period date and part hash. Each call opens its own connection and reads the stored next
 * number for that key. It returns that number as a string and writes back the value one higher.
 * When no row exists, it inserts a row holding 2 and returns "1".
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataFB
{
    public class AutoNumDataMgr : IAutoNumData
    {
        public string GetNextNumber(long idOrg, SDoc docType, DateTime docPerDate, uint partHash)
        {
            string outdata;
            using (FbConnection con = DBConnect.NewConnect())
            {
                using (FbCommand cmd = DBConnect.CreateCommand(con))
                {
                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    cmd.Parameters.AddWithValue("DOCTYPE", docType);
                    cmd.Parameters.AddWithValue("PERDATE", docPerDate);
                    cmd.Parameters.AddWithValue("PARTHASH", partHash);
                    cmd.CommandText = @"select NEXTNUMBER from AUTONUMDATA
                      where IDORG = @IDORG
                            and DOCTYPE = @DOCTYPE
                            and PERDATE = @PERDATE
                            and PARTHASH = @PARTHASH";
                    var lastnum = cmd.ExecuteScalar();
                    // ExecuteScalar gives null when no row matches and DBNull when the column is
                    // null, and both cases start the series at 1.
                    if (lastnum == null || lastnum == DBNull.Value)
                    {
                        outdata = "1";
                        cmd.CommandText = @"insert into AUTONUMDATA
                          ( IDORG, DOCTYPE, PERDATE, PARTHASH, NEXTNUMBER )
                          values
                          ( @IDORG, @DOCTYPE, @PERDATE, @PARTHASH, @NEXTNUMBER )";
                        // Number 1 is handed out by this call, so the stored next value begins at
                        // 2.
                        cmd.Parameters.AddWithValue("NEXTNUMBER", 2);
                        cmd.ExecuteScalar();
                    }
                    else
                    {
                        outdata = lastnum.ToString();
                        cmd.CommandText = @"update AUTONUMDATA set NEXTNUMBER = @NEXTNUMBER
                          where IDORG = @IDORG
                                and DOCTYPE = @DOCTYPE
                                and PERDATE = @PERDATE
                                and PARTHASH = @PARTHASH";
                        // For example, a stored 7 returns "7" and stores 8. The four key
                        // parameters added earlier stay on the command, so only NEXTNUMBER is
                        // added here.
                        cmd.Parameters.AddWithValue("NEXTNUMBER", Convert.ToInt64(lastnum) + 1);
                        cmd.ExecuteScalar();
                    }
                }
            }
            return outdata;
        }
    }
}
