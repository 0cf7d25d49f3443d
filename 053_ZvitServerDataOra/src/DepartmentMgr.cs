using System;
using System.Data;
using Devart.Data.Oracle;
using ZvitData;
using ZvitServerData;

namespace ZvitServerDataOra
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
            using (OracleConnection con = DBConnect.NewConnect())
            using (OracleCommand com = con.CreateCommand())
            {
                string depParam = "IS NULL";
                if (depCode.HasValue)
                {
                    depParam = "= :DEPCODE";
                    com.Parameters.AddWithValue("DEPCODE", depCode.Value);
                }
                // One row a department: the smallest code of those under it stands for them all.
                com.CommandText = "SELECT d1.CODE, d1.DEPCODE, d1.NUM, d1.NAME, d1.\"COMMENT\", d1.IDORG, " +
                    "(SELECT TO_CHAR(MIN(d2.CODE)) FROM HBDEPART d2 WHERE d2.DEPCODE = d1.CODE) EXS " +
                    "FROM HBDEPART d1 WHERE d1.IDORG = :IDORG AND d1.DEPCODE " + depParam + " ORDER BY d1.NUM";
                com.Parameters.AddWithValue("IDORG", idorg);
                using (OracleDataReader rd = com.ExecuteReader())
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
            using (OracleConnection con = DBConnect.NewConnect())
            using (OracleDataAdapter da = new OracleDataAdapter())
            {
                da.SelectCommand = new OracleCommand("SELECT CODE, DEPCODE, IDORG, NUM, NAME, \"COMMENT\" FROM HBDEPART", con);
                OracleCommandBuilder cmdBuilder = new OracleCommandBuilder(da);
                cmdBuilder.ConflictOption = ConflictOption.OverwriteChanges;
                da.InsertCommand = cmdBuilder.GetInsertCommand();
                da.UpdateCommand = cmdBuilder.GetUpdateCommand();
                da.DeleteCommand = cmdBuilder.GetDeleteCommand();
                DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_HBDEPART_ID");
                da.Update(dt);
            }
        }

        /// <summary>
        /// True when a department of idorg already has this number.
        /// </summary>
        public bool CheckDublicate(long idorg, string num)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            using (OracleCommand com = new OracleCommand("SELECT 1 FROM HBDEPART WHERE IDORG = :IDORG AND NUM = :NUM", con))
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
