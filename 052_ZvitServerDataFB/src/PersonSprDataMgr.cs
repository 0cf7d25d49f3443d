using System;
using FirebirdSql.Data.FirebirdClient;

namespace ZvitServerDataFB
{
    /// <summary>
    /// The insured persons of the Firebird layer, as far as its managers use them: the PFU registration mark
    /// (SPFU) of an organisation's person.
    /// </summary>
    public class PersonSprDataMgr : IDisposable
    {
        public void UpdatePhysPersonsSPFU(long idorg, string num, int spfu)
        {
            string sql = " UPDATE PHYSPERSONS SET SPFU = @spfu WHERE PHYSPERSONS.IDORG = @IDOrg AND PHYSPERSONS.NUM = @NUM ";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("IDOrg", idorg);
                cmd.Parameters.AddWithValue("NUM", num);
                cmd.Parameters.AddWithValue("spfu", spfu);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch { }
            }
        }

        public void Dispose()
        {
        }
    }
}
