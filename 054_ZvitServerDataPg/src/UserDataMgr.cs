/*
 * Reads and writes user, role and access data in PostgreSQL through Npgsql. It covers role
 * membership, module access per role and organisation, template access, workgroup removal, the
 * subsystem and module lists behind a user's main menu, and one option value in KCPFR. Each data
 * method opens its own connection from DBConnect.NewConnect and disposes it before returning, so
 * no connection or transaction state is shared and calls need no particular order. Multi-row
 * writes each run in one transaction and delete old rows before inserting, so a call replaces
 * earlier rows rather than adding to them. Error handling differs by method: some rethrow, some
 * wrap NpgsqlException in a plain Exception carrying only its message, some return false, and one
 * falls back to 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;
using NpgsqlTypes;
using ZvitServerData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitData;

namespace ZvitServerDataPg
{
    /// <summary>
    /// Менеджер для работы с таблицами Пользователей
    /// </summary>
    public class UserDataMgr : IUserData, IDisposable
    {
        /// <summary>
        /// Role code written as IDROLE by both SetUserIDAsAdm overloads; being a long, it is sent
        /// as a bigint parameter.
        /// </summary>
        private readonly long roleAdministratorID = 1000000001;
        public UserDataMgr()
        { }

        #region IUserData Members

        /// <summary>
        /// Возвращает True если существует доступ к модулям по полученной роли
        /// </summary>
        /// <param name="role">Код Роли</param>
        /// <returns>True если существует доступ к модулям по полученной роли</returns>
        public bool ExistAccessToModuleForRole(int role)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = con.CreateCommand())
                {
                    // Only idrole is filtered, so a row for any module in any organisation counts.
                    cmd.CommandText = "select count(*) from roleaccess where idrole = :idrole";
                    cmd.Parameters.AddWithValue("idrole", role);
                    int recordCount;
                    try
                    {
                        // count(*) comes back as a boxed Int64; Convert.ToInt32 narrows it, and an
                        // OverflowException from that is not caught by the NpgsqlException
                        // handler.
                        recordCount = System.Convert.ToInt32(cmd.ExecuteScalar());
                    }
                    catch (NpgsqlException e)
                    {
                        // Callers get a plain Exception with only the database message; the
                        // original exception is not attached as InnerException.
                        throw new Exception(e.Message);
                    }

                    // One or more rows gives true; a role with no roleaccess rows gives false.
                    return (recordCount > 0);
                }//using
            }//using
        }
        /// <summary>
        /// Устанавливает доступ к шаблонам Досье для роли 
        /// </summary>
        /// <param name="idRole">Код роли</param>
        /// <param name="dogAccessToTmpl">Доступ к шаблонам Досье</param>
        public void SetAccessToTmplDog(string idRole, DogAccessToTmpl dogAccessToTmpl)
        {
            // Leaves the role with at most one DOGTMPLACCESS row: old rows are deleted and a new
            // one is inserted only for a non-zero access, both inside one transaction.
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlTransaction tran = null;
                try
                {
                    // Begun before any command so the delete and insert commit or roll back
                    // together; if BeginTransaction itself throws, tran stays null, which the
                    // catch checks.
                    tran = con.BeginTransaction();

                    //Удаление доступа к шаблонам для данных ролей 
                    NpgsqlCommand commandDelete = new NpgsqlCommand()
                    {
                        Transaction = tran,
                        Connection = con,
                        CommandText = " delete from DOGTMPLACCESS where IDROLE = :IDROLE "
                    };

                    // The role code is sent as a number, as IDROLE is an integer column.
                    commandDelete.Parameters.AddWithValue("IDROLE", Convert.ToInt32(idRole));
                    // Runs even when the new access is zero, so passing zero clears the role's
                    // access; a non-numeric idRole throws FormatException just above and is rolled
                    // back and rethrown.
                    commandDelete.ExecuteNonQuery();

                    //Вставка новой строки если есть доступ 
                    if ((int)dogAccessToTmpl != 0)
                    {
                        // Example: an access whose integer value is 3 replaces the old row with
                        // (role, 3); value 0 skips this block and the role ends with no row.
                        NpgsqlCommand commandInsert = new NpgsqlCommand()
                        {
                            Transaction = tran,
                            Connection = con,
                            CommandText = " insert into DOGTMPLACCESS ( IDROLE, ACCESS ) "
                                        + " values( :IDROLE, :ACCESS ) "
                        };

                        commandInsert.Parameters.AddWithValue("IDROLE", Convert.ToInt32(idRole));
                        // The enum value is sent as its number (Npgsql maps no CLR enum of its own).
                        commandInsert.Parameters.AddWithValue("ACCESS", (int)dogAccessToTmpl);
                        commandInsert.ExecuteNonQuery();
                    }

                    tran.Commit();
                }
                catch
                {
                    // Any failure rolls back and is passed on to the caller.
                    if (tran != null)
                    {
                        tran.Rollback();
                    }
                    // throw; keeps the original exception and its stack for the caller.
                    throw;
                }
            }//using
        }
        /// <summary>
        /// Устанавливает роли для пользователя 
        /// </summary>
        /// <param name="idUser">Код пользователя</param>
        /// <param name="codes">Список кодов ролей для установки пользователю</param>
        /// <returns>Результат операции-successful(True) или нет(False)</returns>
        public bool SetRoleOfTheUser(string idUser, List<int> codes)
        {
            // Becomes true only after Commit, so any exception, including a non-numeric idUser or
            // a null codes list, ends as false instead of reaching the caller.
            bool result = false;
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlTransaction tran = null;
                NpgsqlCommand command = null;
                try
                {
                    tran = con.BeginTransaction();
                    // One command object serves the delete and every insert; its parameters are
                    // cleared and added again for each statement.
                    command = new NpgsqlCommand();
                    command.Connection = con;
                    command.Transaction = tran;

                    // All current roles of the user are removed first, so the list replaces the
                    // membership.
                    command.CommandText = @"DELETE FROM RELATIONS_ROLEUSER where IDUSER = :IDUSER";
                    command.Parameters.AddWithValue("IDUSER", Convert.ToInt64(idUser));
                    command.ExecuteNonQuery();

                    // An empty list skips the inserts but still commits the delete, leaving the
                    // user with no roles.
                    if (codes.Count > 0)
                    {
                        command.CommandText = @"INSERT INTO RELATIONS_ROLEUSER (IDUSER, IDROLE) VALUES(:IDUSER, :IDROLE)";

                        // Each code, duplicates included, is inserted as its own row; if any
                        // insert fails, the whole call rolls back, including the delete, and
                        // returns false.
                        foreach (int i in codes)
                        {
                            // Clearing is needed because the IDUSER parameter from the delete or
                            // previous insert is still attached; adding it again without clearing
                            // would give two parameters of that name.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("IDUSER", Convert.ToInt64(idUser));
                            command.Parameters.AddWithValue("IDROLE", i);
                            command.ExecuteNonQuery();
                        }
                    }

                    tran.Commit();
                    result = true;
                }
                catch (System.Exception)
                {
                    // The exception is not rethrown; the caller only sees result still false.
                    if (tran != null)
                    {
                        tran.Rollback();
                    }
                }
                finally
                {
                    // Runs on success and failure; the connection is disposed afterwards by the
                    // outer using.
                    if (command != null)
                    {
                        command.Dispose();
                    }

                    if (tran != null)
                    {
                        tran.Dispose();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Сохраняет изменения доступа к модулям по заданной роли
        /// </summary>
        /// <param name="idRole">Код роли</param>
        /// <param name="changesAccess">Изменения кодов модулей доступных для заданной роли</param>
        public bool SetRoleAccess(string idRole, DictionaryAccess<string> changesAccess)
        {
            // Applies only entries flagged as modified: each one's row for the role, organisation
            // and module is deleted, then re-inserted if its New flag is set, all in one
            // transaction.
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlTransaction tran = null;
                try
                {
                    tran = con.BeginTransaction();
                    NpgsqlCommand commandDel = new NpgsqlCommand();
                    commandDel.Transaction = tran;
                    commandDel.Connection = con;
                    commandDel.CommandText = " delete from roleaccess "
                                            + " where idrole = :idRole "
                                            + " and edrpoudept_org = :codeOrg "
                                            + " and idmodule = :idModule ";
                    // Parameters are declared once with type and size and only their values change
                    // per entry, so both commands are built once and reused inside the loops.
                    commandDel.Parameters.Add("idRole", NpgsqlDbType.Integer);
                    commandDel.Parameters.Add("codeOrg", NpgsqlDbType.Varchar, 14);
                    commandDel.Parameters.Add("idModule", NpgsqlDbType.Varchar, 50);

                    NpgsqlCommand commandInsert = new NpgsqlCommand();
                    commandInsert.Transaction = tran;
                    commandInsert.Connection = con;
                    commandInsert.CommandText = " insert into roleaccess ( idrole, edrpoudept_org, idmodule ) "
                                            + " values( :idRole, :codeOrg, :idModule ) ";
                    commandInsert.Parameters.Add("idRole", NpgsqlDbType.Integer);
                    commandInsert.Parameters.Add("codeOrg", NpgsqlDbType.Varchar, 14);
                    commandInsert.Parameters.Add("idModule", NpgsqlDbType.Varchar, 50);

                    // The cast views the changes as organisation codes matched against
                    // edrpoudept_org, each mapping module ids to Boo flags; an empty map commits
                    // nothing and returns true.
                    foreach (KeyValuePair<string, Dictionary<string, Boo>> item in (Dictionary<string, Dictionary<string, Boo>>)changesAccess)
                    {
                        foreach (KeyValuePair<string, Boo> nch in item.Value)
                        {
                            // Entries not modified are skipped, so unchanged access rows are never
                            // touched.
                            if (nch.Value.IsModified)
                            {
                                //Удаление старого доступа
                                commandDel.Parameters["idRole"].Value = Convert.ToInt32(idRole);
                                commandDel.Parameters["codeOrg"].Value = item.Key;
                                commandDel.Parameters["idModule"].Value = nch.Key;
                                // The delete runs for both granting and revoking, so a grant
                                // through this call leaves one row, not an extra copy.
                                commandDel.ExecuteNonQuery();

                                // New true grants the module; false leaves the row deleted.
                                // Example: organisation "123" and module "M1" flagged modified
                                // with New false deletes just that row.
                                if (nch.Value.New)
                                {
                                    //Вставка нового доступа
                                    commandInsert.Parameters["idRole"].Value = Convert.ToInt32(idRole);
                                    commandInsert.Parameters["codeOrg"].Value = item.Key;
                                    commandInsert.Parameters["idModule"].Value = nch.Key;
                                    commandInsert.ExecuteNonQuery();
                                }
                            }//if
                        }//foreach
                    }//foreach
                    tran.Commit();
                }
                catch
                {
                    if (tran != null)
                    {
                        // After the rollback the method returns false.
                        tran.Rollback();
                    }
                    // Every exception ends here with nothing committed. idRole is converted only
                    // inside the loop, so a non-numeric idRole returns false only when some entry
                    // is modified; with none modified the method returns true.
                    return false;
                }
            }//using

            // Reached only after Commit.
            return true;
        }

        /// <summary>
        /// Создание учетной записи Администратора
        /// </summary>
        /// <param name="drs">Строка аутентификации Администратора</param>
        /// <returns>Код учетной записи Администратора</returns>
        public System.Int64 CreateUserAdm(DataTable drs)
        {
            // drs needs at least one row with an RCD column; an empty table throws here before any
            // database work.
            Int64 code = Convert.ToInt64(drs.Rows[0]["RCD"]);

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand();
                // The inserted row is fixed (rcd 0, cd 0, name 'Admin') and does not take its
                // values from drs.
                cmd.CommandText = "insert into iuser (rcd, cd,name) values (0,0,'Admin')";

                try
                {
                    cmd.Connection = con;
                    cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
            }

            //Для любой БД кроме DB2 результат не важен
            return Convert.ToInt64(drs.Rows[0]["RCD"]);
        }

        /// <summary>
        /// Взять коды и имена ролей пользователя
        /// </summary>
        /// <param name="idUser">Код пользователя</param>
        /// <returns>Набор кодов и имен ролей</returns>
        public RoleOfTheUser GetRoleOfTheUser(string idUser)
        {
            // Each row appends to Codes and Names in step, so one index in both refers to one
            // role, ordered by role name; a user with no roles adds nothing.
            RoleOfTheUser codesNames = new RoleOfTheUser();

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = con.CreateCommand())
                {
                    // The subquery gathers the user's role ids, so a role linked more than once
                    // still appears once; VW_ROLE supplies the names.
                    cmd.CommandText = @" select t.CODE, t.NAME from VW_ROLE t 
                                        where t.code in 
                                        (select distinct(IDROLE) from RELATIONS_ROLEUSER where IDUSER = :IDUSER) 
                                        order by t.NAME ";

                    // idUser must fit in Int32 here; a larger or non-numeric value throws from
                    // Convert.ToInt32 before the query runs.
                    cmd.Parameters.Add("IDUSER", NpgsqlDbType.Integer).Value = Convert.ToInt32(idUser);

                    using (NpgsqlDataReader sdr = cmd.ExecuteReader())
                    {
                        while (sdr.Read())
                        {
                            codesNames.Codes.Add(Convert.ToInt32(sdr["CODE"]));
                            codesNames.Names.Add(sdr["NAME"].ToString());
                        }//while
                    }//using
                }//using
            }//using

            return codesNames;
        }

        /// <summary>
        /// Проверяет на наличие пользователей в данной группе и удаляет группу если таких нет
        /// </summary>
        /// <returns>True - если группа удалена, False - если есть пользователи принадлежащие этой группе</returns>
        public bool DeleteWorkgroup(Int64 code)
        {
            // -1 is only a start value; it is replaced by the count, or an exception is thrown
            // first.
            int coutsUsers = -1;

            //Проверка на наличие принадлежащих пользователей
            const string SCountUsers = @" SELECT COUNT(*) FROM iuser WHERE iuser.IDWG = :IDWG ";
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                // The count and the delete run as separate statements on this one connection.
                NpgsqlCommand cmd = new NpgsqlCommand(SCountUsers, con);
                cmd.Parameters.AddWithValue("IDWG", code);

                try
                {
                    coutsUsers = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
                // Any member, for example a count of 1, stops the method before the delete and
                // returns false.
                if (coutsUsers > 0) return false;

                //Удаление группы
                NpgsqlCommand cmdDel = new NpgsqlCommand(@" DELETE FROM WORKGROUPS WHERE WORKGROUPS.CODE = :Code ", con);
                cmdDel.Parameters.AddWithValue("Code", code);

                try
                {
                    // The number of deleted rows is not checked, so a code with no WORKGROUPS row
                    // still returns true.
                    cmdDel.ExecuteNonQuery();
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
            }

            return true;
        }

        /// <summary>
        ///  Метод возвращает множество названий подсистем, доступных заданному пользователю
        /// </summary>
        public List<string> GetMainMenuByLogin(Int64 iduser, Int64 idorg)
        {

            List<string> module = new List<string>();

            string inStatement = string.Empty;
            int roleCnt = 0;
            List<object> roleIds = new List<object>();
            // {0} receives parameter placeholders, not values. A subsystem is returned only if its
            // row count across the user's roles equals RolesCnt, meaning it is linked to every
            // role. Example: roles 5 and 7; subsystem A linked to both counts 2 and is returned, B
            // linked only to 5 counts 1 and is left out.
            const string SQuery =  @"   with vt as ( select rs.subsystem, count(rs.subsystem) cnt
                                                  from rel_role_subsystem rs
                                                  where rs.idrole in ( {0} )
                                                  group by rs.subsystem )
                                    select vt.subsystem from vt
                                    where vt.cnt= :RolesCnt";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand command = con.CreateCommand())
                {
                    // First query: the roles the user holds in the given organisation.
                    command.CommandText = @"select idrole from rel_user_role_org rel where rel.iduser=:iduser and rel.idorg=:idorg";

                    command.Parameters.AddWithValue("iduser", iduser);
                    command.Parameters.AddWithValue("idorg", idorg);

                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (inStatement == string.Empty)
                            {
                                // Builds ":role0,:role1,..." one name per role while reading; the
                                // ids go into roleIds because the reader must be closed before
                                // this command and connection can run the next query.
                                inStatement = ":role" + roleCnt;
                            }
                            else
                            {
                                inStatement = inStatement + ",:role" + roleCnt;
                            }
                            roleIds.Add(reader[0]);
                            roleCnt++;
                        }
                    }

                    // No roles means no subsystems; returning here also avoids an empty IN ()
                    // list, which PostgreSQL rejects.
                    if (roleCnt == 0)
                    {
                        return module;
                    }

                    // Removes the iduser and idorg parameters of the first query before the new
                    // ones are bound.
                    command.Parameters.Clear();
                    command.CommandText = string.Format(SQuery, inStatement);                   
                    // Example: three roles give "in ( :role0,:role1,:role2 )" and RolesCnt 3.
                    command.Parameters.AddWithValue("RolesCnt", roleCnt);
                    for (int i = 0; i < roleIds.Count; i++)
                    {
                        // The ids are bound as read from reader[0], so each parameter's type
                        // follows the idrole column.
                        command.Parameters.AddWithValue("role" + i, roleIds[i]);
                    }

                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            module.Add(reader[0].ToString());
                        }
                    }

                    return module;

                }//using
            }//using
        }

        /// <summary>
        /// Метод возвращает множество названий подсистем, доступных заданному пользователю
        /// </summary>
        public List<string> GetMainMenuByLogin(Int64 iduser)
        {
            List<string> module = new List<string>();
            // Same every-role rule as the overload above, done entirely in SQL. vt0 holds the
            // user's roles across all organisations, vtcnt counts them, and a subsystem is kept
            // when its count in vt equals that number. A user with no roles yields an empty vt and
            // an empty list.
            const string SQuery =  "    with vt0 as( select idrole from rel_user_role_org rel where\r\n                        rel.iduser=:iduser),\r\n                 vt as (select rs.subsystem, count(rs.subsystem)  cnt\r\n                      from rel_role_subsystem rs\r\n                      where rs.idrole in (select idrole from vt0)\r\n            group by rs.subsystem ),\r\n             vtcnt as ( select count(*) cntR from vt0   )\r\n             select vt.subsystem from vt, vtcnt\r\n             where vt.cnt=vtcnt.cntR";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand command = new NpgsqlCommand(SQuery, con))
                {
                    command.Parameters.AddWithValue("iduser", iduser);

                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            module.Add(reader[0].ToString());
                        }
                    }

                    return module;

                }//using
            }//using
        }

        /// <summary>
        ///  Метод возвращает множество названий подсистем доступных заданному пользователю по edrpou и коду пользователя
        /// </summary>
        public List<string> GetMainMenuByLogin(Int64 iduser, string edrpou)
        {
            List<string> module = new List<string>();
            // Reads ROLEACCESS and RELATIONS_ROLEUSER and returns a module when any of the user's
            // roles grants it. EDRPOUDEPT_ORG is matched against edrpou joined with DEPT, a NULL
            // DEPT counting as empty: edrpou "123" with DEPT "45" matches "12345", and with DEPT
            // NULL matches "123". All departments of the given edrpou are included, and without
            // DISTINCT a module granted by two roles or departments appears twice.
            const string SQuery = @" SELECT ra.IDMODULE  FROM ROLEACCESS ra " +
                                   "  inner join ORG orgs on orgs.edrpou || coalesce(orgs.DEPT, '') = ra.EDRPOUDEPT_ORG" +
                                   "  inner join RELATIONS_ROLEUSER rel_rol on rel_rol.idrole = ra.IDROLE" +
                                   "  WHERE rel_rol.IDUSER = :iduser and  orgs.EDRPOU = :edrpou";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand command = new NpgsqlCommand(SQuery, con))
                {
                    command.Parameters.AddWithValue("iduser", iduser);
                    command.Parameters.AddWithValue("edrpou", edrpou);

                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            module.Add(reader[0].ToString());
                        }
                    }
                }//using            
            }//using

            return module;
        }

        /// <summary>
        ///  Присваеваем пользователю код администратора по idorg
        /// </summary>
        public void SetUserIDAsAdm(Int64 iduser, Int64 idorg)
        {
            // Adds one row to rel_user_role_org, the table the first two GetMainMenuByLogin
            // overloads read; nothing checks for an existing row first.
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand command = new NpgsqlCommand(@"insert into 
                                                rel_user_role_org(iduser,idrole,idorg)
                                                values(:iduser,:idrole,:idorg)", con);

                command.Parameters.AddWithValue("iduser", iduser);
                command.Parameters.AddWithValue("idorg", idorg);
                // Parameters are bound by name, so the order of these calls need not match the
                // column list.
                command.Parameters.AddWithValue("idrole", roleAdministratorID);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        ///  Присваеваем пользователю код администратора по iduser
        /// </summary>
        public void SetUserIDAsAdm(Int64 iduser)
        {
            // Writes to RELATIONS_ROLEUSER, the table SetRoleOfTheUser replaces, so a later
            // SetRoleOfTheUser call whose list lacks this role code removes it again.
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand command = new NpgsqlCommand(@"INSERT INTO RELATIONS_ROLEUSER(IDUSER, IDROLE) VALUES(:iduser, :idrole)", con);

                command.Parameters.AddWithValue("iduser", iduser);
                command.Parameters.AddWithValue("idrole", roleAdministratorID);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Делает запрос в базу данных и возвращает значение опции информирования о запросе авторизации 
        /// </summary>
        /// <returns>значение опции информирования о запросе авторизации</returns>
        public int GetAskPwdOpt()
        {
            // 0 is the result for every failure case: a database error, no row, NULL, or a value
            // that does not parse as Int32.
            int askPwd = 0;

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand command = con.CreateCommand())
                {
                    // ExecuteScalar returns the first column of the first row, so if KCPFR holds
                    // several rows only one is read.
                    command.CommandText = "SELECT NPT FROM KCPFR";

                    Object result = null;
                    try
                    {
                        result = command.ExecuteScalar();
                    }
                    catch (NpgsqlException)
                    {
                    }

                    if (result != null)
                    {
                        // TryParse sets askPwd to 0 when parsing fails; a NULL column comes back
                        // as DBNull, whose text is empty, so it also gives 0.
                        Int32.TryParse(result.ToString(), out askPwd);
                        return askPwd;
                    }

                    return askPwd;
                }//using
            }//using
        }

        /// <summary>
        /// Устанавливает значение опции информирования о запросе авторизации 
        /// в соответствии с полученым значением
        /// </summary>
        /// <param name="askPwd">Значение опции информирования о запросе авторизации</param>
        public void SetAskPwdOpt(int askPwd)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand command = con.CreateCommand())
                {
                    // There is no WHERE clause, so every KCPFR row gets the value, and an empty
                    // table is left unchanged without error.
                    command.CommandText = "UPDATE KCPFR SET NPT = :NPT";
                    command.Parameters.AddWithValue("NPT", askPwd);
                    command.ExecuteNonQuery();
                }//using
            }//using
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// There is nothing to release; each method disposes its own connection.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion
    }
}
