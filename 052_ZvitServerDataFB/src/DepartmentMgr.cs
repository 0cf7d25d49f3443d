/*
 * Reads, saves and checks HBDEPART department rows for one organisation through the Firebird
 * client. Reads build a new command on a new connection and load the result into a DepartmentDS
 * table. Saves hand the typed table to the adapter built in InitializeComponent, whose insert,
 * update and delete commands are rebound to a new connection on every call. Each method opens and
 * disposes its own connection, so calls share no open connection.
 */
using System;
using FirebirdSql.Data.FirebirdClient;

namespace ZvitServerDataFB
{
    using ZvitServerData;
    using ZvitData;

    public partial class DepartmentMgr : DisposeBaseControl, IDepartmetData
    {
        public DepartmentMgr()
        {
            InitializeComponent();
        }

        #region IDepartmetData members

        public DepartmentDS.HBDEPARTDataTable GetDepartmentsByIDOrgAndDepCode(long idorg, long? depCode)
        {
            DepartmentDS data = new DepartmentDS();
            using (FbConnection con = DBConnect.NewConnect())
            {
                using (FbCommand com = new FbCommand())
                {
                    // A missing depCode selects top-level departments, which needs IS NULL because
                    // "= NULL" matches no row in SQL.
                    string depParam = string.Empty;
                    if (!depCode.HasValue)
                    {
                        depParam = "IS NULL";
                    }
                    else
                    {
                        depParam = "=@DEPCODE";
                        com.Parameters.AddWithValue("DEPCODE", depCode);
                    }

                    // The self left join fills EXS with the CODE of a child whose DEPCODE points
                    // at this row, or null when there is none. A department with several children
                    // can come back as one joined row per child.
                    com.CommandText = String.Format(
                    " SELECT d1.CODE, d1.DEPCODE, d1.NUM, d1.NAME, d1.COMMENT, d1.IDORG, d2.CODE EXS FROM HBDEPART d1 left join HBDEPART d2 on d1.CODE = d2.DEPCODE WHERE d1.IDORG = @IDORG AND d1.DEPCODE {0}",
                            depParam);
                    com.Parameters.AddWithValue("IDORG", idorg);
                    com.Connection = con;
                    FbDataReader rd = com.ExecuteReader();
                    data.HBDEPART.Load(rd);
                    rd.Close();
                }
            }
            return data.HBDEPART;
        }

        public void UpdateDept(DepartmentDS.HBDEPARTDataTable dt)
        {
            using (FbConnection con = DBConnect.NewConnect())
            {
                // The adapter's commands are shared fields, so they are pointed at this call's
                // connection before Update uses them.
                daDepartment.UpdateCommand.Connection = con;
                daDepartment.InsertCommand.Connection = con;
                daDepartment.DeleteCommand.Connection = con;

                // UpdatePrepare gets the key column CODE and the generator GEN_HBDEPART_ID, and
                // runs before Update while rows still hold their pending changes.
                DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_HBDEPART_ID");
                daDepartment.Update(dt);
            }
        }

        /// <summary>
        /// Returns true when any row of the organisation already has this NUM. ExecuteScalar yields
        /// null when nothing matches, which leaves the result false.
        /// </summary>
        public bool CheckDublicate(long idorg, string num)
        {
            bool exists = false;

            string checkExists = "SELECT 1 FROM HBDEPART WHERE IDORG = @IDORG AND NUM = @NUM";

            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand com = new FbCommand(checkExists, con))
            {
                com.Parameters.AddWithValue("NUM", num);
                com.Parameters.AddWithValue("IDORG", idorg);

                object ex = com.ExecuteScalar();

                if ((ex != null) && (ex != DBNull.Value))
                {
                    exists = true;
                }

            }
            return exists;
        }
        #endregion

    }
}
