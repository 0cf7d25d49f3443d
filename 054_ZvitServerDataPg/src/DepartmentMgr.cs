using System;
using Npgsql;
using ZvitData;
using ZvitServerData;

namespace ZvitServerDataPg
{
    /// <summary>
    /// The departments of an organisation (HBDEPART), as the Firebird layer's DepartmentMgr keeps them.
    /// </summary>
    public class DepartmentMgr : IDepartmetData
    {
        /// <summary>
        /// The organisation's departments under the department of depCode (at the top for none); EXS
        /// holds the code of a department under each one, null when it has none.
        /// </summary>
        public DepartmentDS.HBDEPARTDataTable GetDepartmentsByIDOrgAndDepCode(long idorg, long? depCode)
        {
            DepartmentDS data = new DepartmentDS();
            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand com = con.CreateCommand())
            {
                string depParam = "IS NULL";
                if (depCode.HasValue)
                {
                    depParam = "= :DEPCODE";
                    com.Parameters.AddWithValue("DEPCODE", depCode.Value);
                }
                // One row a department: the smallest code of those under it stands for them all.
                com.CommandText = "SELECT d1.CODE, d1.DEPCODE, d1.NUM, d1.NAME, d1.COMMENT, d1.IDORG, " +
                    "(SELECT CAST(MIN(d2.CODE) AS varchar) FROM HBDEPART d2 WHERE d2.DEPCODE = d1.CODE) EXS " +
                    "FROM HBDEPART d1 WHERE d1.IDORG = :IDORG AND d1.DEPCODE " + depParam + " ORDER BY d1.NUM";
                com.Parameters.AddWithValue("IDORG", idorg);
                using (NpgsqlDataReader rd = com.ExecuteReader())
                    data.HBDEPART.Load(rd);
            }
            return data.HBDEPART;
        }

        /// <summary>
        /// Stores the table's added, changed and deleted departments; an added one takes its code from
        /// GEN_HBDEPART_ID.
        /// </summary>
        public void UpdateDept(DepartmentDS.HBDEPARTDataTable dt)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlDataAdapter da = DBConnect.GetDataAdpter(con, "HBDEPART"))
            {
                DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_HBDEPART_ID");
                da.Update(dt);
                DBConnect.DisposeAdapterCommands(da);
            }
        }

        /// <summary>
        /// True when a department of idorg already has this number.
        /// </summary>
        public bool CheckDublicate(long idorg, string num)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand com = new NpgsqlCommand("SELECT 1 FROM HBDEPART WHERE IDORG = :IDORG AND NUM = :NUM", con))
            {
                com.Parameters.AddWithValue("IDORG", idorg);
                com.Parameters.AddWithValue("NUM", num);
                object found = com.ExecuteScalar();
                return found != null && found != DBNull.Value;
            }
        }

        public void Dispose()
        {
        }
    }
}
