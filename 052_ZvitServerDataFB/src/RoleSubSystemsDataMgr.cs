/*
 * Keeps each role's banned subsystems and its subsystem settings in Firebird, and works out what a
 * user gets in an organisation from all the user's roles there. ReadRoleSubSystems and
 * SaveRoleSubSystems move a Role's two lists to and from the tables, and a save replaces
 * everything for the role inside one transaction. GetSubSystemSettings builds on
 * GetBannedSubSystems: it marks a subsystem unavailable only when every role bans it, then returns
 * the settings rows of all the roles. The shared UserRoles subquery supplies the user's roles, and
 * Execute binds the name/value parameter pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitServerData;

namespace ZvitServerDataFB
{
    /// <summary>
    /// A role's banned subsystems (REL_ROLE_SUBSYSTEM) and its settings in the subsystems (ROLESUBSYSTEM_SETTINGS), and
    /// what they give a user by the roles the user holds in an organisation (REL_USER_ROLE_ORG).
    /// </summary>
    public class RoleSubSystemsDataMgr : IRoleSubSystemsData
    {
        /// <summary>
        /// This subquery is spliced into other SQL, so any command that uses it must bind iduser
        /// and idorg.
        /// </summary>
        private const string UserRoles = "SELECT DISTINCT IDROLE FROM REL_USER_ROLE_ORG WHERE IDUSER = @iduser AND IDORG = @idorg";

        public void ReadRoleSubSystems(Role role)
        {
            // Both lists are cleared first, so reading a role again replaces its lists rather than
            // adding to them.
            role.BannedSubSystems.Clear();
            role.RoleSubSystemSettings.Clear();
            using (FbConnection con = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand("SELECT SUBSYSTEM FROM REL_ROLE_SUBSYSTEM WHERE IDROLE = @idrole ORDER BY SUBSYSTEM", con))
                {
                    cmd.Parameters.AddWithValue("idrole", (int)role.RoleId);
                    using (FbDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                            role.BannedSubSystems.Add((SubSystems)Convert.ToInt32(reader[0]));
                }
                using (FbCommand cmd = new FbCommand("SELECT IDSUBSYSTEM, IDST FROM ROLESUBSYSTEM_SETTINGS WHERE IDROLE = @idrole ORDER BY IDSUBSYSTEM, IDST", con))
                {
                    cmd.Parameters.AddWithValue("idrole", (int)role.RoleId);
                    using (FbDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                        {
                            // Settings rows are grouped into one entry per subsystem, created the
                            // first time that subsystem appears. Rows (3,10), (3,11), (5,2) give
                            // two entries, with settings [10,11] and [2].
                            var subSystem = (SubSystems)Convert.ToInt32(reader[0]);
                            RoleSubSystemSettings settings = role.RoleSubSystemSettings.FirstOrDefault(x => x.SubSystem == subSystem);
                            if (settings == null)
                                role.RoleSubSystemSettings.Add(settings = new RoleSubSystemSettings(role.RoleId, subSystem));
                            settings.Settings.Add(Convert.ToInt32(reader[1]));
                        }
                }
            }
        }

        /// <summary>Each setting of the role is written with the value 1, as the settings' screens read it back (an unticked box).</summary>
        public void SaveRoleSubSystems(Role role)
        {
            using (FbConnection con = DBConnect.NewConnect())
            using (FbTransaction trans = con.BeginTransaction())
            {
                // Rows are deleted and then inserted inside one transaction, and nothing is
                // committed unless every statement succeeds.
                Execute(con, trans, "DELETE FROM REL_ROLE_SUBSYSTEM WHERE IDROLE = @idrole", "idrole", (int)role.RoleId);
                Execute(con, trans, "DELETE FROM ROLESUBSYSTEM_SETTINGS WHERE IDROLE = @idrole", "idrole", (int)role.RoleId);
                // Distinct stops a ban or setting listed twice from producing a second identical
                // insert.
                foreach (SubSystems subSystem in role.BannedSubSystems.Distinct())
                    Execute(con, trans, "INSERT INTO REL_ROLE_SUBSYSTEM (IDROLE, SUBSYSTEM) VALUES (@idrole, @subsystem)",
                        "idrole", (int)role.RoleId, "subsystem", (int)subSystem);
                foreach (RoleSubSystemSettings settings in role.RoleSubSystemSettings)
                    foreach (int st in settings.Settings.Distinct())
                        Execute(con, trans, "INSERT INTO ROLESUBSYSTEM_SETTINGS (IDROLE, IDSUBSYSTEM, IDST, IDSV) VALUES (@idrole, @subsystem, @st, 1)",
                            "idrole", (int)role.RoleId, "subsystem", (int)settings.SubSystem, "st", st);
                trans.Commit();
            }
        }

        /// <summary>
        /// Deletes every setting of the role in that subsystem, outside any transaction. Returns
        /// true whenever the statement does not throw, including when no row matched.
        /// </summary>
        public bool DeleteSubSystemSettings(long idrole, long idsubsystem)
        {
            using (FbConnection con = DBConnect.NewConnect())
                Execute(con, null, "DELETE FROM ROLESUBSYSTEM_SETTINGS WHERE IDROLE = @idrole AND IDSUBSYSTEM = @subsystem",
                    "idrole", (int)idrole, "subsystem", (int)idsubsystem);
            return true;
        }

        /// <summary>
        /// Maps each of the user's roles in the organisation to the subsystems it bans. The LEFT
        /// JOIN keeps roles that ban nothing, as empty lists, and GetSubSystemSettings relies on
        /// this: one such role keeps every subsystem available.
        /// </summary>
        public Dictionary<long, List<long>> GetBannedSubSystems(long iduser, long idorg)
        {
            var banned = new Dictionary<long, List<long>>();
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand("SELECT R.IDROLE, S.SUBSYSTEM FROM (" + UserRoles + ") R LEFT JOIN REL_ROLE_SUBSYSTEM S ON S.IDROLE = R.IDROLE", con))
            {
                cmd.Parameters.AddWithValue("iduser", iduser);
                cmd.Parameters.AddWithValue("idorg", idorg);
                using (FbDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        long role = Convert.ToInt64(reader[0]);
                        List<long> subSystems;
                        if (!banned.TryGetValue(role, out subSystems))
                            banned[role] = subSystems = new List<long>();
                        if (!reader.IsDBNull(1))
                            subSystems.Add(Convert.ToInt64(reader[1]));
                    }
            }
            return banned;
        }

        public SubSystemSettingsCollection GetSubSystemSettings(long iduser, long idorg, long idsubsystem)
        {
            var found = new SubSystemSettingsCollection();
            Dictionary<long, List<long>> banned = GetBannedSubSystems(iduser, idorg);
            // IsAvailable is set to false only when the user has at least one role and every role
            // bans the subsystem; otherwise it is left as constructed. For example, role A banning
            // {4} and role B banning nothing leave subsystem 4 available.
            if (banned.Count > 0 && banned.Values.All(x => x.Contains(idsubsystem)))
                found.IsAvailable = false;
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand("SELECT IDROLE, IDST, IDSV FROM ROLESUBSYSTEM_SETTINGS WHERE IDSUBSYSTEM = @subsystem AND IDROLE IN (" + UserRoles + ") ORDER BY IDROLE, IDST", con))
            {
                cmd.Parameters.AddWithValue("subsystem", (int)idsubsystem);
                cmd.Parameters.AddWithValue("iduser", iduser);
                cmd.Parameters.AddWithValue("idorg", idorg);
                // Adds one entry per settings row of the user's roles, with IDST, IDSV and the
                // role taken from the row and 0 as the second argument.
                using (FbDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        found.Add(new SubSystemSettings(idsubsystem, 0, Convert.ToInt64(reader[1]), Convert.ToInt64(reader[2]), Convert.ToInt64(reader[0])));
            }
            return found;
        }

        /// <summary>
        /// prms holds name/value pairs, so ("idrole", 5, "subsystem", 2) binds two parameters.
        /// trans may be null when the command runs outside a transaction.
        /// </summary>
        private static void Execute(FbConnection con, FbTransaction trans, string sql, params object[] prms)
        {
            using (FbCommand cmd = new FbCommand(sql, con, trans))
            {
                for (int i = 0; i < prms.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)prms[i], prms[i + 1]);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
