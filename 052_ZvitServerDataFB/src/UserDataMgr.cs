/*
 * Reads and writes users, roles, role-to-module access and a password option in a Firebird
 * database, serving the server's user-administration interface. Each database method opens its own
 * connection through DBConnect.NewConnect inside a using block, so no connection or transaction is
 * shared between calls and the class keeps no state beyond the administrator role code. The
 * methods that change sets of rows (template access, module access and a user's roles) delete and
 * insert inside one transaction, which is rolled back if any step throws. The three
 * GetMainMenuByLogin overloads differ in how roles are scoped: by organisation code through
 * ROLEACCESS, or by subsystem through rel_user_role_org and rel_role_subsystem.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using ZvitInterface;
using ZvitInterface.Adm;


namespace ZvitServerDataFB
{

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UserDataMgr : ZvitServerData.IUserData, System.IDisposable
    {
        #region Dispose
        /// <summary>
        /// Does nothing because the class holds no connection or command between calls; every
        /// method disposes its own.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion


        /// <summary>
        /// The administrator role code: SetRoleOfTheUser looks for it in the submitted codes,
        /// widening each int code to long for the comparison, and both SetUserIDAsAdm overloads
        /// insert it as the role.
        /// </summary>
        private readonly long roleAdministratorID = 1000000001;

        public UserDataMgr()
        {
            
        }
        /// <summary>
        /// Returns true when the role has at least one ROLEACCESS row for any organisation or
        /// module, and false for zero rows. A driver error is rethrown as a plain Exception that
        /// carries only the message, so callers cannot catch FbException or read its error code.
        /// </summary>
        public bool ExistAccessToModuleForRole(int role)
        {
            using (var fbConn = DBConnect.NewConnect())
            {
                using (FbCommand com = fbConn.CreateCommand())
                {
                    com.CommandText = "select count(*) from roleaccess where idrole = @idrole";
                    com.Parameters.AddWithValue("idrole", role);
                    var cnt = 0;
                    try
                    {
                        cnt = Convert.ToInt32(com.ExecuteScalar());
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    return cnt > 0;
                }
            }
        }
        /// <summary>
        /// Stores one template-access value per role. The delete clears every DOGTMPLACCESS row for
        /// the role, and an insert follows only for a value other than DogAccessToTmpl.No, so No is
        /// stored as the absence of a row. Both commands run in one transaction, so a failing
        /// insert leaves the old rows in place.
        /// </summary>
        public void SetAccessToTmplDog(string idRole, DogAccessToTmpl dogAccessToTmpl)
        {
            using (FbConnection conn = DBConnect.NewConnect())
            {
                FbTransaction trans = null;
                FbCommand comm1 = null;
                FbCommand comm2 = null;
                try
                {
                    trans = conn.BeginTransaction();
                    comm1 = new FbCommand();
                    comm1.Transaction = trans;
                    comm1.Connection = conn;

                    comm1.CommandText = " delete from DOGTMPLACCESS where IDROLE = @IDROLE ";

                    comm1.Parameters.AddWithValue("IDROLE", idRole);

                    comm1.ExecuteNonQuery();

                    //По умолчанию всегда не имеет доступа , и пишем доступ если имеет.
                    if (dogAccessToTmpl != DogAccessToTmpl.No)
                    {
                        comm2 = new FbCommand();
                        comm2.Transaction = trans;
                        comm2.Connection = conn;
                        comm2.CommandText = " insert into DOGTMPLACCESS ( IDROLE, ACCESS )  values( @IDROLE, @ACCESS ) ";
                        comm2.Parameters.AddWithValue("IDROLE", idRole);
                        comm2.Parameters.AddWithValue("ACCESS", dogAccessToTmpl);

                        comm2.ExecuteNonQuery();

                    }
                    // Commit runs only after the delete and the optional insert have both
                    // succeeded.
                    trans.Commit();


                }
                catch
                {
                    // trans is still null when BeginTransaction itself threw. The bare throw
                    // rethrows the original exception with its stack trace after the rollback.
                    if (trans != null)
                        trans.Rollback();
                    throw;
                }
                finally
                {
                    // Only the commands are disposed here; the using block releases the
                    // connection.
                    if (comm1 != null)
                        comm1.Dispose();

                    if (comm2 != null)
                        comm2.Dispose();
                }
            }
        }
        /// <summary>
        /// Applies only the entries flagged IsModified from a map of organisation code to a map of
        /// module id to state. Each such entry's row is deleted and is reinserted only when New is
        /// true, so a modified entry with New false ends up removed. Unlike SetAccessToTmplDog, any
        /// exception rolls back every change, and the method returns false instead of throwing.
        /// </summary>
        public bool SetRoleAccess(string idRole, DictionaryAccess<string> changesAccess)
        {
       
            using (FbConnection conn = DBConnect.NewConnect())
            {
                FbTransaction trans = null;
                FbCommand comm1 = null;
                FbCommand comm2 = null;
                try
                {
                    trans = conn.BeginTransaction();
                    comm1 = new FbCommand();
                    comm1.Transaction = trans;
                    comm1.Connection = conn;

                    comm1.CommandText = " delete from roleaccess " +
                    " where idrole = @idRole " +
                    " and edrpoudept_org = @codeOrg " +
                    " and idmodule = @idModule ";

                    // The parameters are declared once with types and sizes: 14 characters for the
                    // organisation code and 50 for the module id. Inside the loop only their
                    // values change. idRole arrives as a string but is bound to an Integer
                    // parameter.
                    comm1.Parameters.Add("idRole", FbDbType.Integer);
                    comm1.Parameters.Add("codeOrg", FbDbType.VarChar, 14);
                    comm1.Parameters.Add("idModule", FbDbType.VarChar, 50);


                    comm2 = new FbCommand();
                    comm2.Transaction = trans;
                    comm2.Connection = conn;
                    comm2.CommandText = " insert into roleaccess ( idrole, edrpoudept_org, idmodule ) " +
                        " values( @idRole, @codeOrg, @idModule ) ";
                    comm2.Parameters.Add("idRole", FbDbType.Integer);
                    comm2.Parameters.Add("codeOrg", FbDbType.VarChar, 14);
                    comm2.Parameters.Add("idModule", FbDbType.VarChar, 50);
                    //Цикл по организациям (главная организация)
                    foreach (var org in changesAccess)
                    {
                        //Цикл по модулям для заданной организации (Org)
                        foreach (var module in org.Value)
                        {
                            //Если Юз Изменялась
                            if (module.Value.IsModified)
                            {
                                    //Удаление
                                    comm1.Parameters["idRole"].Value = idRole;
                                    // org.Key is matched against edrpoudept_org, the column the
                                    // string overload of GetMainMenuByLogin compares with EDRPOU
                                    // joined to DEPT.
                                    comm1.Parameters["codeOrg"].Value = org.Key;
                                    comm1.Parameters["idModule"].Value = module.Key;
                                    // Deleting before inserting keeps one row per role,
                                    // organisation and module. For example, an entry that already
                                    // exists and is marked New deletes one row and inserts one,
                                    // leaving a single row.
                                    comm1.ExecuteNonQuery();

                                //Если новая строка , то добавляем
                                if (module.Value.New == true)
                                {
                                    comm2.Parameters["idRole"].Value = idRole;
                                    comm2.Parameters["codeOrg"].Value = org.Key;
                                    comm2.Parameters["idModule"].Value = module.Key;
                                    comm2.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                    trans.Commit();
                }
                catch
                {
                    if (trans != null)
                        trans.Rollback();
                    // The rollback has already run, and the finally block still disposes both
                    // commands before the false result is returned.
                    return false;
                }
                finally
                {
                    if (comm1 != null)
                        comm1.Dispose();

                    if (comm2 != null)
                        comm2.Dispose();
                }
            }
            return true;
        }
       
        /// <summary>
        /// Inserts a fixed iuser row with rcd 0, cd 0 and name 'Admin'. It then returns the RCD
        /// value from the first row of drs, not a value read back from the inserted row. A driver
        /// error is rethrown as a plain Exception with only the message.
        /// </summary>
        public long CreateUserAdm(DataTable drs)
        {
            // Rows[0] throws on an empty table before any insert is attempted.
            var customerID = Convert.ToInt64(drs.Rows[0]["RCD"]);
            using (var fbConn = DBConnect.NewConnect())
            {
                var command = new FbCommand();
                command.CommandText = @"insert into iuser (rcd, cd, name) values (0,0,'Admin')";
                try
                {
                    command.Connection = fbConn;
                    command.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return Convert.ToInt64(drs.Rows[0]["RCD"]);
        }

        /// <summary>
        /// Deletes a workgroup only when no iuser row references it through IDWG, and returns
        /// false, deleting nothing, when at least one user does. The count and the delete are
        /// separate statements on one connection with no explicit transaction. The method returns
        /// true after the delete even when no WORKGROUPS row had that code.
        /// </summary>
        public bool DeleteWorkgroup(long code)
        {
            // The -1 is never tested: the count either overwrites it or the catch throws.
            int users = -1;
            const string query1 = @" SELECT COUNT(*) FROM iuser WHERE iuser.IDWG = @IDWG ";
            using (var conn = DBConnect.NewConnect())
            {
                using (var command1 = new FbCommand(query1, conn))
                {
                    command1.Parameters.AddWithValue("IDWG", code);
                    try
                    {
                        users = Convert.ToInt32(command1.ExecuteScalar());
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    if (users > 0) return false;
                }
                const string query2 = @" DELETE FROM WORKGROUPS WHERE WORKGROUPS.CODE = @Code ";
                using (var command2 = new FbCommand(query2, conn))
                {
                    command2.Parameters.AddWithValue("Code", code);
                    try
                    {
                        command2.ExecuteNonQuery();
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Collects the codes and names of the roles linked to the user in RELATIONS_ROLEUSER,
        /// ordered by name, into two parallel lists, so Codes[i] and Names[i] describe the same
        /// role. A user with no links gets the object exactly as its constructor built it.
        /// </summary>
        public RoleOfTheUser GetRoleOfTheUser(string idUser)
        {
            RoleOfTheUser roleOfTheUser = new RoleOfTheUser();

            using (var conn = DBConnect.NewConnect())
            {
                using (FbCommand commandCodes = conn.CreateCommand())
                {
                    commandCodes.CommandText =
                        @" select t.CODE, t.NAME from VW_ROLE t " +
                         " where t.code in " +
                         " (select distinct(IDROLE) from RELATIONS_ROLEUSER where IDUSER = @IDUSER) " +
                         " order by t.NAME ";

                    // idUser is a string here but is bound to a BigInt parameter.
                    commandCodes.Parameters.Add("IDUSER", FbDbType.BigInt).Value = idUser;
                    using (FbDataReader dr = commandCodes.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // The unboxing cast needs CODE to come back as a 32-bit integer; any
                            // other column type throws InvalidCastException.
                            roleOfTheUser.Codes.Add((int)dr["CODE"]);
                            roleOfTheUser.Names.Add(dr["NAME"].ToString());
                        }
                    }
                }
            }

            return roleOfTheUser;
        }
        /// <summary>
        /// Replaces all of the user's RELATIONS_ROLEUSER links with the given codes, then sets
        /// IUSER.CD to -1 if the administrator code is among them and to NULL otherwise. For
        /// example, codes [5, 1000000001] insert two links and set CD to -1. An empty list only
        /// deletes the links and leaves CD unchanged. Any exception rolls back and yields false.
        /// </summary>
        public bool SetRoleOfTheUser(string idUser, List<int> codes)
        {
            bool bResult = false;
            using (FbConnection conn = DBConnect.NewConnect())
            {
                FbTransaction trans = null;
                FbCommand command = null;

                try
                {
                    trans = conn.BeginTransaction();

                    command = new FbCommand();
                    command.Connection = conn;
                    command.Transaction = trans;
                    command.CommandText = "DELETE FROM RELATIONS_ROLEUSER where IDUSER = @IDUSER";

                    command.Parameters.AddWithValue("IDUSER", idUser);
                    command.ExecuteNonQuery();

                    if (codes.Count > 0)
                    {
                        bool roleAdministratorFlag = false;

                        // One command is reused for every statement. Its parameters are cleared
                        // before each insert because AddWithValue appends, and repeated names
                        // would otherwise pile up.
                        command.CommandText = "INSERT INTO RELATIONS_ROLEUSER (IDUSER, IDROLE) VALUES(@IDUSER, @IDROLE)";
                        foreach (var code in codes)
                        {
                            if(code == roleAdministratorID)
                            {
                                roleAdministratorFlag = true;
                            }

                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("IDUSER", idUser);
                            command.Parameters.AddWithValue("IDROLE", code);
                            command.ExecuteNonQuery();

                            
                        }
                        // Clearing here leaves the UPDATE with only its own parameters.
                        command.Parameters.Clear();


                        if (roleAdministratorFlag)
                        {
                            command.CommandText = "UPDATE IUSER SET CD = @CD WHERE RCD = @RCD";
                            command.Parameters.AddWithValue("CD", -1);
                            command.Parameters.AddWithValue("RCD", idUser);
                        }
                        else
                        {
                            command.CommandText = "UPDATE IUSER SET CD = NULL WHERE RCD = @RCD";
                            command.Parameters.AddWithValue("RCD", idUser);
                        }

                        command.ExecuteNonQuery();
                    }

                    trans.Commit();
                    bResult = true;
                }
                catch (Exception)
                {
                    if (trans != null)
                        trans.Rollback();
                }
                finally
                {
                    if (command != null)
                        command.Dispose();
                    // The transaction is disposed here, after either the commit or the rollback.
                    if (trans != null)
                        trans.Dispose();
                }
            }
            return bResult;
        }
        
        /// <summary>
        /// Returns the module ids that the user's roles grant for every ORG row with this EDRPOU.
        /// The ROLEACCESS key is EDRPOU joined to DEPT, so access granted to any department of the
        /// organisation counts. There is no DISTINCT, so a module granted through two roles or two
        /// departments is listed more than once.
        /// </summary>
        public List<string> GetMainMenuByLogin(long iduser, string edrpou)
        {
            List<string> modules = new List<string>();
            string sql = " SELECT ra.IDMODULE " +
                         " FROM ROLEACCESS ra " +
                         " inner join ORG orgs on orgs.edrpou || coalesce(orgs.DEPT, '') = ra.EDRPOUDEPT_ORG " +
                         " inner join RELATIONS_ROLEUSER rel_rol on rel_rol.idrole = ra.IDROLE " +
                         " WHERE rel_rol.IDUSER = @iduser and  orgs.EDRPOU = @edrpou";
            using (var fbConn = DBConnect.NewConnect())
            {
                using (var command = new FbCommand(sql, fbConn))
                {
                    command.Parameters.AddWithValue("iduser", iduser);
                    command.Parameters.AddWithValue("edrpou", edrpou);

                    try
                    {
                        FbDataReader reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            modules.Add(reader[0].ToString());
                        }
                    }
                    catch (FbException)
                    {

                        throw;
                    }
                    
                }
                return modules;
            }
        }


        /// <summary>
        /// Returns the subsystems linked to every role the user holds in this organisation, not to
        /// any one of them. For example, roles 3 and 7 give rolesIds "3,7" and rolesCnt 2. A
        /// subsystem linked to both roles has cnt 2 and is returned, while one linked only to role
        /// 3 has cnt 1 and is dropped. The rule holds only while rel_role_subsystem has at most one
        /// row per role and subsystem.
        /// </summary>
        public List<string> GetMainMenuByLogin(long iduser, long idorg)
        {
            List<string> subsystems = new List<string>();
            string rolesIds = string.Empty;
            int rolesCnt = 0;

            // string.Format fills {0} with the comma-separated role ids read by the first query;
            // RolesCnt stays a bound parameter.
            string sql = @" with vt as ( select rs.subsystem, count(rs.subsystem)  cnt
                                                    from rel_role_subsystem rs
                                                    where rs.idrole in ( {0} )
                                                    group by rs.subsystem )
                                  select vt.subsystem from vt
                                  where vt.cnt= @RolesCnt";

            using (var fbConn = DBConnect.NewConnect())
            {
                using (var command = fbConn.CreateCommand())
                {
                    command.CommandText =
                        "select idrole from rel_user_role_org rel where rel.iduser=@iduser and rel.idorg=@idorg";
                    command.Parameters.AddWithValue("iduser", iduser);
                    command.Parameters.AddWithValue("idorg", idorg);
                    try
                    {
                        using (FbDataReader reader = command.ExecuteReader())
                            while (reader.Read())
                            {
                                // Builds the id list with no leading comma, for example "3", then
                                // "3,7".
                                if (rolesIds == string.Empty)
                                {
                                    rolesIds = reader[0].ToString();
                                }
                                else
                                {
                                    rolesIds = rolesIds + ',' + reader[0].ToString();
                                }

                                rolesCnt += 1;
                            }
                    }
                    catch (FbException)
                    {
                        throw;
                    }


                    // A user with no roles in this organisation gets an empty list, which also
                    // avoids building "in ( )", which Firebird rejects.
                    if (rolesCnt == 0)
                        return subsystems;

                    // The same command is reused for the second query, which needs only RolesCnt,
                    // so the user and organisation parameters are cleared first.
                    command.Parameters.Clear();
                    command.CommandText = string.Format(sql, rolesIds);
                    command.Parameters.AddWithValue("RolesCnt", rolesCnt);

                    try
                    {
                        using (FbDataReader reader = command.ExecuteReader())
                            while (reader.Read())
                            {
                                subsystems.Add(reader[0].ToString());
                            }
                    }
                    catch (FbException)
                    {
                        throw;
                    }

                }
                return subsystems;
            }
        }

        /// <summary>
        /// Applies the same rule across the user's roles in all organisations within one statement.
        /// vt0 holds the role ids, vt counts each subsystem's links to them, and vtcnt holds the
        /// number of rows in vt0. A user with no rows in vt0 gets an empty vt and therefore an
        /// empty list.
        /// </summary>
        public List<string> GetMainMenuByLogin(long iduser)
        {
            List<string> modules = new List<string>();
            string sql = @"    with vt0 as( select idrole from rel_user_role_org rel where
                        rel.iduser=@iduser),
                 vt as (select rs.subsystem, count(rs.subsystem)  cnt
                      from rel_role_subsystem rs
                      where rs.idrole in (select idrole from vt0)
            group by rs.subsystem ),
             vtcnt as ( select count(*) cntR from vt0   )
             select vt.subsystem from vt, vtcnt
             where vt.cnt=vtcnt.cntR";

            using (var fbConn = DBConnect.NewConnect())
            {
                using (var command = new FbCommand(sql, fbConn))
                {
                    command.Parameters.AddWithValue("iduser", iduser);

                    try
                    {
                        FbDataReader reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            modules.Add(reader[0].ToString());
                        }
                    }
                    catch (FbException)
                    {
                        throw;
                    }

                }
                return modules;
            }
        }
        /// <summary>
        /// Links the user to the administrator role for one organisation in rel_user_role_org, the
        /// table the organisation and user-only menu overloads read. It does not check for an
        /// existing link, so a repeat depends on the table's constraints, and any FbException
        /// reaches the caller unchanged.
        /// </summary>
        public void SetUserIDAsAdm(long iduser, long idorg)
        {
            using (var fbConn = DBConnect.NewConnect())
            {
                using (var command = new FbCommand(@"insert into 
                                                rel_user_role_org(iduser,idrole,idorg)
                                                values(@iduser,@idrole,@idorg)", fbConn))
                {
                    command.Parameters.AddWithValue("iduser", iduser);
                    command.Parameters.AddWithValue("idorg", idorg);
                    command.Parameters.AddWithValue("idrole", roleAdministratorID);

                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (FbException)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Writes to RELATIONS_ROLEUSER, the table GetRoleOfTheUser and SetRoleOfTheUser use.
        /// Unlike SetRoleOfTheUser, it leaves IUSER.CD untouched.
        /// </summary>
        public void SetUserIDAsAdm(long iduser)
        {
            using (var fbConn = DBConnect.NewConnect())
            {
                using (var command = new FbCommand(@"INSERT INTO RELATIONS_ROLEUSER(IDUSER, IDROLE) VALUES(@iduser, @idrole)", fbConn))
                {
                    command.Parameters.AddWithValue("iduser", iduser);
                    command.Parameters.AddWithValue("idrole", roleAdministratorID);

                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (FbException)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the rcd of a user named exactly 'Administrator'; ExecuteScalar takes the first
        /// row if several match. When no row matches, ExecuteScalar gives null and
        /// Convert.ToInt64(null) returns 0, so 0 means not found.
        /// </summary>
        public long CheckUserNameisAdministrator()
        {
            object obj = null;
            using (var fbConn = DBConnect.NewConnect())
            {
                using (var command = fbConn.CreateCommand())
                {
                    command.CommandText = "SELECT rcd "+
                        " FROM IUSER where name='Administrator' ";
                    try
                    {
                        obj = command.ExecuteScalar();
                    }
                    catch (FbException)
                    {
                        throw;
                    }
                }
            }
            return Convert.ToInt64(obj);
        }



        /// <summary>
        /// Reads NPT from the first KCPFR row. A database error is swallowed, and a missing row or
        /// a value that does not parse as an int both give 0, so a caller cannot tell a failure
        /// from a stored 0.
        /// </summary>
        public int GetAskPwdOpt()
        {
            var skpwd = 0;
            using (var fbConn = DBConnect.NewConnect())
            {
                using (var command = fbConn.CreateCommand())
                {
                    command.CommandText = "SELECT NPT FROM KCPFR";
                    object obj = null;
                    try
                    {
                        obj = command.ExecuteScalar();
                    }
                    catch (FbException)
                    {
                    }
                    if (obj != null)
                    {
                        // On failure TryParse also sets skpwd to 0, so the result matches the
                        // no-row case.
                        int.TryParse(obj.ToString(), out skpwd);
                        return skpwd;
                    }
                    return skpwd;
                }
            }
        }

        /// <summary>
        /// The UPDATE has no WHERE clause, so every KCPFR row gets the value. On an empty table
        /// nothing is stored and GetAskPwdOpt keeps returning 0. Unlike the getter, errors
        /// propagate to the caller.
        /// </summary>
        public void SetAskPwdOpt(int askPwd)
        {
            using (var fbConn = DBConnect.NewConnect())
            {
                using (var command = fbConn.CreateCommand())
                {
                    command.CommandText = "UPDATE KCPFR SET NPT = @NPT";
                    command.Parameters.AddWithValue("NPT", askPwd);
                    command.ExecuteNonQuery();
                }
            }
        }
    }









}
