/*
 * Reads and writes role, user and access rows in an Oracle database for the administration side:
 * which roles a user holds, which modules a role may open per organisation, document-template
 * access per role, the administrator role and a password-prompt option. Each data method takes its
 * own connection from DBConnect.NewConnect inside a using block, so calls share no state beyond
 * the fixed administrator role code. Writes that replace a set of rows delete the old rows and
 * insert the new ones inside one transaction, and roll back when any step fails. Two of the
 * GetMainMenuByLogin overloads return a subsystem only when every role of the user lists it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Devart.Data.Oracle;
using System.Data;
using ZvitInterface.Adm;
using System;
using ZvitServerData;
using ZvitInterface;
using System.Data.Common;

namespace ZvitServerDataOra
{
/// <summary>
/// The two attributes keep the class out of the designer toolbox and design surface; instances
/// carry no connection between calls.
/// </summary>
[ToolboxItem(false), DesignTimeVisible(false)]
public class UserDataMgr : IUserData, IDisposable
{

    /// <summary>
    /// код администратора
    /// </summary>
    private readonly long roleAdministratorID = 1000000001;

    /// <summary>
    /// Nothing to release here, since every connection and command is scoped to the method that
    /// created it.
    /// </summary>
    public void Dispose() { }


    /// <summary>
    /// у роли есть к чему доступ
    /// </summary>
    public bool ExistAccessToModuleForRole(int role)
    {
        using (OracleConnection conn = DBConnect.NewConnect())
        {
            using (OracleCommand cmd = conn.CreateCommand())
            {
                // Counts the role's rows over all organisations and modules, so a single grant
                // anywhere makes the result true.
                cmd.CommandText = "select count(*) from roleaccess where idrole = :idrole" ;
                cmd.Parameters.AddWithValue("idrole", role);
                int count = 0;

                try
                {
                    count = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch (OracleException ex)
                {
                    // Only the message survives the rethrow; callers lose the Oracle error code
                    // and the original stack.
                    throw new Exception(ex.Message);
                }
                return count > 0;
            }
        }
    }

    /// <summary>
    /// добавить\изменить\удалить доступ к "Документу"
    /// </summary>
    public void SetAccessToTmplDog(string idRole, DogAccessToTmpl dogAccessToTmpl)
    {
        using (OracleConnection conn = DBConnect.NewConnect())
        {

            OracleTransaction tx = null;
            try
            {
                conn.Open();
                tx = conn.BeginTransaction();
                OracleCommand cmd = new OracleCommand();
                cmd.Transaction = tx;
                cmd.Connection = conn;
                // Removing every row of the role first turns the call into a replace, so the
                // inserts below never add to an earlier grant.
                cmd.CommandText =

                @" delete from DOGTMPLACCESS where IDROLE = :IDROLE ";
                cmd.Parameters.AddWithValue("IDROLE", idRole);
                cmd.ExecuteNonQuery();

                // None is stored as the absence of a row, so for None the method only deletes and
                // the role ends with no template access.
                if (dogAccessToTmpl != DogAccessToTmpl.None)
                {
                    OracleCommand cmd2 = new OracleCommand();
                    cmd2.Transaction = tx;
                    cmd2.Connection = conn;
                    cmd2.CommandText =

                    @" insert into DOGTMPLACCESS ( IDROLE, ACCESS )  values( :IDROLE, :ACCESS ) ";
                    cmd2.Parameters.AddWithValue("IDROLE", idRole);
                    cmd2.Parameters.AddWithValue("ACCESS", dogAccessToTmpl);
                    cmd2.ExecuteNonQuery();
                }
                tx.Commit();
            }
            catch
            {
                // tx is still null when Open or BeginTransaction failed, so the rollback is
                // skipped and the original exception is rethrown unchanged.
                if(tx != null)
                    tx.Rollback();
                throw;
            }
        }
    }

    /// <summary>
    /// Replaces the whole role set of a user in one transaction: one delete, then one insert per
    /// code. An empty list leaves the user with no roles. Any failure, including a null list
    /// reaching codes.Count inside the try, rolls back and returns false instead of throwing; true
    /// comes only after the commit.
    /// </summary>
    public bool SetRoleOfTheUser(string idUser, List<int> codes)
    {
        bool result = false;
        using (OracleConnection connection = DBConnect.NewConnect())
        {
            OracleTransaction tr = null;
            OracleCommand cmd = null;
            try
            {
                tr = connection.BeginTransaction();
                cmd = new OracleCommand();
                cmd.Connection = connection;
                cmd.Transaction = tr;
                cmd.CommandText = "DELETE FROM RELATIONS_ROLEUSER where IDUSER = :IDUSER";
                cmd.Parameters.AddWithValue("IDUSER", idUser);
                cmd.ExecuteNonQuery();
                // Duplicate codes in the list produce duplicate inserts; if the table rejects one,
                // the whole change is rolled back and false is returned.
                if (codes.Count > 0)
                {
                    //INSERT 
                    cmd.CommandText = "INSERT INTO RELATIONS_ROLEUSER (IDUSER, IDROLE) VALUES(:IDUSER, :IDROLE)";
                    foreach (int id in codes)
                    {
                        // The command is reused from the delete, so its IDUSER parameter is still
                        // bound; clearing and re-adding both parameters keeps the insert's binding
                        // exact on every pass.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("IDUSER", idUser);
                        cmd.Parameters.AddWithValue("IDROLE", id);
                        cmd.ExecuteNonQuery();
                    }
                }

                tr.Commit();
                result = true;
            }
            catch (Exception)
            {
                if (tr != null)
                    tr.Rollback();
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
                if (tr != null)
                    tr.Dispose();
            }

        }
        return result;
    }

	/// <summary>
	/// Applies a change set keyed first by organisation code and then by module id. Unmodified
	/// entries are skipped; a modified entry has its row deleted, and is inserted again only when
	/// New is set, so modified without New means revoke. Example: {"123": {modA: modified, new;
	/// modB: modified, not new}} leaves one modA row for "123" and none for modB. Any failure rolls
	/// back and returns false.
	/// </summary>
	public bool SetRoleAccess(string idRole, DictionaryAccess<string> changesAccess)
    {
        using (OracleConnection conn = DBConnect.NewConnect())
        {
            OracleTransaction tx = null;
            try
            {
                conn.Open();
                tx = conn.BeginTransaction();
                OracleCommand cmdDel = new OracleCommand();
                cmdDel.Transaction = tx;
                cmdDel.Connection = conn;
                cmdDel.CommandText =

                @" delete from roleaccess  where idrole = :idRole  and edrpoudept_org = :codeOrg  and idmodule = :idModule ";

                // The parameters are declared once with type and size, organisation code up to 14
                // characters and module id up to 50, and only their values change inside the loop.
                cmdDel.Parameters.Add("idRole", OracleDbType.Number);
                cmdDel.Parameters.Add("codeOrg", OracleDbType.NVarChar, 14);
                cmdDel.Parameters.Add("idModule", OracleDbType.NVarChar, 50);

                OracleCommand cmdInsert = new OracleCommand();
                cmdInsert.Transaction = tx;
                cmdInsert.Connection = conn;
                cmdInsert.CommandText =

                @" insert into roleaccess ( idrole, edrpoudept_org, idmodule )  values( :idRole, :codeOrg, :idModule ) ";

                cmdInsert.Parameters.Add("idRole", OracleDbType.Number);
                cmdInsert.Parameters.Add("codeOrg", OracleDbType.NVarChar, 14);
                cmdInsert.Parameters.Add("idModule", OracleDbType.NVarChar, 50);

                foreach (KeyValuePair<string, Dictionary<string, Boo>> orgAccess in changesAccess)
                {
                    foreach (KeyValuePair<string, Boo> modAccess in orgAccess.Value)
                    {
                        if (modAccess.Value.IsModified)
                        {
                            cmdDel.Parameters["idRole"].Value = idRole;
                            cmdDel.Parameters["codeOrg"].Value = orgAccess.Key;
                            cmdDel.Parameters["idModule"].Value = modAccess.Key;
                            cmdDel.ExecuteNonQuery();


                            // Because the delete has already run, a module that was granted before
                            // gets a single fresh row.
                            if (modAccess.Value.New)
                            {
                                cmdInsert.Parameters["idRole"].Value = idRole;
                                cmdInsert.Parameters["codeOrg"].Value = orgAccess.Key;
                                cmdInsert.Parameters["idModule"].Value = modAccess.Key;
                                cmdInsert.ExecuteNonQuery();
                            }
                        }
                    }
                }

                tx.Commit();
            }
            catch
            {
                if(tx!=null)
                    tx.Rollback();
                return false;
            }
        }


        return true;
    }

    /// <summary>
    /// Inserts a fixed user row with rcd 0, cd 0 and name Admin, then returns the RCD of the first
    /// row of drs rather than anything read from the database.
    /// </summary>
    public long CreateUserAdm(DataTable drs)
    {
        // Reading the first row before any database work means an empty table throws before the
        // insert runs.
        long iduser = Convert.ToInt64(drs.Rows[0]["RCD"]);

        using (OracleConnection conn = DBConnect.NewConnect())
        {
            OracleCommand cmd = new OracleCommand();
            cmd.CommandText = "insert into iuser (rcd, cd,name) values (0,0,'Admin')";
            try
            {
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
            }
            catch (OracleException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        return Convert.ToInt64(drs.Rows[0]["RCD"]);
    }
	/// <summary>
	/// Получить коды ролей и их имена пользователя 
	/// </summary>
	public RoleOfTheUser GetRoleOfTheUser(string idUser)
    {
        // Codes and Names are filled in step from the same reader row, so index i in one matches
        // index i in the other, in order of role name.
        RoleOfTheUser roleOfTheUser = new RoleOfTheUser();
		List<string> roles = new List<string>();
        using (OracleConnection conn = DBConnect.NewConnect())
        {
            using (OracleCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText =
                    @" select t.CODE, t.NAME from VW_ROLE t  where t.code in  (select distinct(IDROLE) from RELATIONS_ROLEUSER where IDUSER = :IDUSER)  order by t.NAME ";
                // Bound as VarChar because the user id arrives as a string.
                OracleParameter prm = cmd.Parameters.Add("IDUSER", OracleDbType.VarChar);
                prm.Value = idUser;
                using (OracleDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        roleOfTheUser.Codes.Add(Convert.ToInt32(rdr["CODE"]));
                        roleOfTheUser.Names.Add(rdr["NAME"].ToString());
                    }
                }
            }
        }


        return roleOfTheUser;
    }

    /// <summary>
    /// Удалить группу, если на нее не закреплены пользователи. Если группа удалена метод возвращает true
    /// </summary>
    /// <param name="code">Код группы</param>
    public bool DeleteWorkgroup(long code)
    {
        int count = -1;
        string sqlQuery =
            @" SELECT COUNT(*) FROM iuser WHERE iuser.IDWG = :IDWG ";
        using (OracleConnection conn = DBConnect.NewConnect())
        {
            OracleCommand cmd = new OracleCommand(sqlQuery, conn);
            cmd.Parameters.AddWithValue("IDWG", code);

            try
            {
                count = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (OracleException ex)
            {
                throw new Exception(ex.Message);
            }

            // Any user still assigned to the group blocks the delete and returns false with
            // nothing removed.
            if (count > 0) return false;

            OracleCommand cmd1 = new OracleCommand(" DELETE FROM WORKGROUPS WHERE WORKGROUPS.CODE = :Code ", conn);
            cmd1.Parameters.AddWithValue("Code", code);
            try
            {
                cmd1.ExecuteNonQuery();
            }
            catch (OracleException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        // True is also returned when no WORKGROUPS row had the code, since the affected row count
        // is not checked.
        return true;
    }

    /// <summary>
    /// Список подсистем к которым доступ пользователю в определённой посадочной
    /// </summary>
    public List<string> GetMainMenuByLogin(long iduser, long idorg)
    {
        List<string> roleSubsystem = new List<string>();

        string strRolesId = string.Empty;
        int rolesCnt = 0;

        // First step: the user's roles in one organisation, read from rel_user_role_org.
        string sql0 = @"select idrole from rel_user_role_org rel where rel.iduser=:iduser and rel.idorg=:idorg";


        // Second step counts, per subsystem, how many of those roles list it and keeps only counts
        // equal to the role count. Example: roles 5 and 7, subsystem A listed for both gives cnt
        // 2, B listed only for 5 gives cnt 1; with RolesCnt 2 only A is returned.
        string sql = @"   with vt as ( select rs.subsystem, count(rs.subsystem) cnt
                                                  from rel_role_subsystem rs
                                                  where rs.idrole in ( {0} )
                                                  group by rs.subsystem )
                                    select vt.subsystem from vt
                                    where vt.cnt= :RolesCnt";

        using (OracleConnection conn = DBConnect.NewConnect())
        {
            using (OracleCommand cmd = conn.CreateCommand())
            {

                cmd.CommandText = sql0;
                cmd.Parameters.AddWithValue("iduser", iduser);
                cmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    using (OracleDataReader rdr = cmd.ExecuteReader())
                        while (rdr.Read())
                        {
                            // Builds the comma-separated id list, for example "5,7", that is
                            // placed into the IN clause.
                            if (strRolesId == string.Empty)
                            {
                                strRolesId = rdr[0].ToString();
                            }
                            else
                            {
                                strRolesId = strRolesId + "," + rdr[0].ToString();
                            }
                            rolesCnt++;
                        }
  
                }
                catch (OracleException)
                {
                    throw;
                }

                // With no roles the second query is skipped and an empty list is returned, which
                // also avoids running an empty IN ().
                if (rolesCnt == 0)
                    return roleSubsystem;

                // The second statement binds only :RolesCnt, so the user and organisation
                // parameters must be removed first.
                cmd.Parameters.Clear();


                // The ids go into the SQL text because the length of the IN list varies; they are
                // exactly the values read by the first query.
                cmd.CommandText = string.Format(sql, strRolesId);
                cmd.Parameters.AddWithValue("RolesCnt", rolesCnt);
                try
                {
                    using (OracleDataReader rdr = cmd.ExecuteReader())
                        while (rdr.Read())
                        {
                            roleSubsystem.Add(rdr[0].ToString());
                        }
                }
                catch (OracleException)
                {
                    throw;
                }

                return roleSubsystem;
            }
        }
    }

    /// <summary>
    /// Получить подсистемы, доступные пользователю.
    /// </summary>
    /// <param name="iduser">ID пользователя</param>  
    public List<string> GetMainMenuByLogin(long iduser)
    {

        List<string> roleSubsystem = new List<string>();

        // Same every-role rule as the two-argument overload, in one statement over all
        // organisations: vt0 holds the user's role rows, vtcnt their count, and a subsystem is
        // kept when its count in vt equals that count. A user with no roles gets an empty list.
        string sql = @"
    with vt0 as( select idrole from rel_user_role_org rel where
                        rel.iduser=:iduser),
                 vt as (select rs.subsystem, count(rs.subsystem)  cnt
                      from rel_role_subsystem rs
                      where rs.idrole in (select idrole from vt0)
            group by rs.subsystem ),
             vtcnt as ( select count(*) cntR from vt0   )
             select vt.subsystem from vt, vtcnt
             where vt.cnt=vtcnt.cntR";

        using (OracleConnection conn = DBConnect.NewConnect())
        {
            using (OracleCommand cmd = new OracleCommand(sql, conn))
            {

                cmd.Parameters.AddWithValue("iduser", iduser);

                try
                {
                    OracleDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        roleSubsystem.Add(rdr[0].ToString());
                    }
                }
                catch (OracleException)
                {
                    throw;
                }

                return roleSubsystem;
            }
        }

   
        
    }

    public List<string> GetMainMenuByLogin(long iduser, string edrpou)
    {
        List<string> result = new List<string>();
        // Draws on other tables: ROLEACCESS joined to the user's roles in RELATIONS_ROLEUSER. An
        // organisation key is edrpou followed by DEPT, or edrpou alone when DEPT is null, so every
        // department of the given edrpou matches; for example edrpou "123" with DEPT "01" gives
        // key "12301". Any one role granting a module is enough, and with no DISTINCT a module can
        // appear more than once.
        string sql =
            @" SELECT ra.IDMODULE " +

            @" FROM ROLEACCESS ra " +
            @" inner join ORG orgs on orgs.edrpou || coalesce(orgs.DEPT, '') = ra.EDRPOUDEPT_ORG " +
            @" inner join RELATIONS_ROLEUSER rel_rol on rel_rol.idrole = ra.IDROLE " +

            @" WHERE rel_rol.IDUSER = :iduser and " +
                  @" orgs.EDRPOU = :edrpou";

        using (OracleConnection conn = DBConnect.NewConnect())
        {
            OracleCommand cmd = new OracleCommand(sql, conn);
            cmd.Parameters.AddWithValue("iduser", iduser);
            cmd.Parameters.AddWithValue("edrpou", edrpou);
            try
            {
                OracleDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    result.Add(rdr[0].ToString());
                }
            }
            catch (OracleException)
            {
                throw;
            }
        }

        return result;
    }

    /// <summary>
    /// Grants the administrator role within one organisation through rel_user_role_org, the table
    /// the first two GetMainMenuByLogin overloads read. Calling it twice inserts a second row
    /// unless the table rejects it.
    /// </summary>
    public void SetUserIDAsAdm(long iduser, long idorg)
    {
        using (OracleConnection conn = DBConnect.NewConnect())
        {
            OracleCommand cmd = new OracleCommand(
                @"insert into 
                                                rel_user_role_org(iduser,idrole,idorg)
                                                values(:iduser,:idrole,:idorg)"
                , conn);

            cmd.Parameters.AddWithValue("iduser", iduser);
            cmd.Parameters.AddWithValue("idorg", idorg);
            cmd.Parameters.AddWithValue("idrole", roleAdministratorID);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (OracleException)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Grants the administrator role through RELATIONS_ROLEUSER, the table GetRoleOfTheUser and the
    /// edrpou overload of GetMainMenuByLogin read.
    /// </summary>
    public void SetUserIDAsAdm(long iduser)
    {
        using (OracleConnection conn = DBConnect.NewConnect())
        {
            OracleCommand cmd = new OracleCommand("INSERT INTO RELATIONS_ROLEUSER(IDUSER, IDROLE) VALUES(:iduser, :idrole)", conn);
            cmd.Parameters.AddWithValue("iduser", iduser);
            cmd.Parameters.AddWithValue("idrole", roleAdministratorID);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (OracleException)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Yields 0 whenever the value cannot be had: a failed query, no row (null scalar), a database
    /// null (empty string after ToString) or text that does not parse as an integer.
    /// </summary>
    public int GetAskPwdOpt()
    {
        int result = 0;
        using (OracleConnection conn = DBConnect.NewConnect())
        {
            using (OracleCommand cmd = conn.CreateCommand())
            {
                // No WHERE clause; ExecuteScalar takes the first column of the first row returned.
                cmd.CommandText = "SELECT NPT FROM KCPFR";
                object o = null;
                try
                {
                    o = cmd.ExecuteScalar();
                }
                catch (OracleException)
                {                    
                }

                if (o != null)
                {
                    int.TryParse(o.ToString(), out result);
                    return result;
                }

                return result;
            }
        }
    }
	/// <summary>
	/// Updates NPT in every row of KCPFR; on an empty table nothing is stored and GetAskPwdOpt
	/// keeps returning 0.
	/// </summary>
	public void SetAskPwdOpt(int askPwd)
    {
        using (OracleConnection conn = DBConnect.NewConnect())
        {
            using (OracleCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "UPDATE KCPFR SET NPT = :NPT";
                cmd.Parameters.AddWithValue("NPT", askPwd);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
}
