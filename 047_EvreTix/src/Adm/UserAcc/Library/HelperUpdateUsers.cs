using System;
using System.Data;
using System.Linq;
using System.DirectoryServices;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Adm.UserAcc.Library
{
    /// <summary>
    /// Хелпер, который занимается обновлением информации о пользователях.
    /// 22.10.13
    /// </summary>
    public class HelperUpdateUsers
    {
        /// <summary>
        /// Обновление информации о пользователях по активной директории.
        /// </summary>
        /// <param name="domenActiveDirectory">Домен активной директории.</param>
        public void UpdateUsersByActiveDirectory(string domenActiveDirectory)
        {
            // The root binds with FastBind and the default credentials of the running process, so
            // the searcher sees only what that account may read.
            using (DirectoryEntry rootActiveDirectory = new DirectoryEntry { AuthenticationType = AuthenticationTypes.FastBind, Path = "LDAP://" + domenActiveDirectory })
            using (var directorySearcher = new DirectorySearcher(rootActiveDirectory))
            {
                //в данный момент фильтр: только группы и подразделения
                directorySearcher.Filter = "(|(objectCategory=organizationalUnit)(objectCategory=group))";

                // The group search must finish enumerating before checkWithUpdateWorkGroup runs,
                // because that call replaces the Filter on this same searcher with a user filter.
                using (var directorySearchResults = directorySearcher.FindAll())
                {
                    //Проверяем результаты поиска.
                    if (directorySearchResults == null || directorySearchResults.Count < 1)
                        return;

                    // The work group table is loaded once and shared by every directory group, so
                    // groups added to the database during the run are not seen.
                    var workGroupsDataTable = ZvitInterface.ObjHelper.GetManageUsersData.GetWorkGroups();
                    //Перебираем результаты поиска.
                    foreach (SearchResult searchResult in directorySearchResults)
                    {
                        //Перебираем список свойств(email, телефон и т.д.) объекта.
                        foreach (var property in searchResult.Properties.PropertyNames)
                        {
                            //Если свойство равно атрибуту name, то получаем необходимую информацию.
                            if (property.ToString() == "name")
                            {
                                // Only the first value of "name" is used, and the loop breaks
                                // after it, so each search result yields at most one group check.
                                string workGroupName = searchResult.Properties[property.ToString()][0].ToString();
                                // This call changes directorySearcher.Filter to the user filter,
                                // and the filter is never set back to the group filter here.
                                checkWithUpdateWorkGroup(directorySearcher, workGroupsDataTable, workGroupName);
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Проверить наличие группы в локальной БД и обновить информацию для всех пользователей, входящих в группу.
        /// </summary>
        /// <param name="directorySearcher">Директория активной директории. </param>
        /// <param name="workGroupsDataTable">Список существующих рабочих групп.</param>
        /// <param name="workGroupName">Имя рабочей группы.</param>
        private void checkWithUpdateWorkGroup(DirectorySearcher directorySearcher, ManageUsersDS.WorkgroupsDataTable workGroupsDataTable, string workGroupName)
        {
            //Меняем фильтр поиска объектов в АД. Теперь нам необходимо найти всех пользователей по имени группы.
            directorySearcher.Filter = "(&(objectCategory=person)(objectClass=user)(!userAccountControl:1.2.840.113556.1.4.803:=2))";
            // The administrator names in three languages all map to one local group, whose stored
            // name begins with a space, " Адміністратори".
            bool isAdminGroup = false;
            // With no work groups in the database, no directory group can match, so nothing is
            // synchronised.
            if (workGroupsDataTable == null || workGroupsDataTable.Count < 1) return;
            if(workGroupName == "Administrators" || workGroupName == "Администраторы" || workGroupName == "Адміністратори")
            {
                workGroupName = " Адміністратори";
                isAdminGroup = true;
            }

            // Single quotes are doubled because DataTable.Select parses the filter as an
            // expression, and a name such as O'Brien would otherwise end the string literal.
            var findWorkGroup = workGroupsDataTable.Select(string.Format("name = '{0}'", workGroupName.Replace("'", "''"))).FirstOrDefault();
            // Directory groups with no work group of the same name are skipped and their users are
            // left unchanged.
            if (findWorkGroup == null) return;
            updateWorkGroup(directorySearcher, Convert.ToInt64(findWorkGroup["code"]), workGroupName, isAdminGroup);
        }

        /// <summary>
        /// Поиск группы в параметрах, заданных пользователю.
        /// </summary>
        /// <param name="searchResult">Пользователь.</param>
        /// <param name="workGroupName">Имя рабочей группы.</param>
        /// <returns>true - если пользователь входит в группу, false - нет.</returns>
        private bool findMembers(SearchResult searchResult, string workGroupName, bool isAdminGroup)
        {
            foreach (var memberUser in searchResult.Properties["memberof"])
            {
                // The mapped admin name " Адміністратори" would not match a memberOf DN, so admin
                // membership is tested against the three directory spellings.
                if (isAdminGroup)
                {
                    if (!memberUser.ToString().Contains("=Administrators,") && !memberUser.ToString().Contains("=Администраторы,") && !memberUser.ToString().Contains("=Адміністратори,"))
                        continue;
                    return true;
                }
                else if (memberUser.ToString().Contains("=" + workGroupName + ","))
                    return true;
            }
            return false;
        }
        
        /// <summary>
        /// Структура свойств пользователя.
        /// </summary>
        private class UserInfo
        {
            public UserInfo()
            {
                // Every field starts empty rather than null, so the later comparisons with
                // database values and the Phones concatenation never meet a null.
                Login = FIO = Job = Email = Phones = string.Empty;
            }

            /// <summary>
            /// Логин пользователя.
            /// </summary>
            public string Login { get; set; }
            /// <summary>
            /// ФИО пользователя.
            /// </summary>
            public string FIO { get; set; }
            /// <summary>
            /// Должность пользователя.
            /// </summary>
            public string Job { get; set; }
            /// <summary>
            /// Email пользователя.
            /// </summary>
            public string Email { get; set; }
            /// <summary>
            /// Телефоны пользователя.
            /// </summary>
            public string Phones { get; set; }
        }
        
        /// <summary>
        /// Обновление информации о пользователях, входящих в рабочую группу.
        /// </summary>
        /// <param name="directorySearcher">Директория активной директории.</param>
        /// <param name="groupId">Id рабочей группы.</param>
        /// <param name="workGroupName">Имя рабочей группы.</param>
        private void updateWorkGroup(DirectorySearcher directorySearcher, long groupId, string workGroupName, bool isAdminGroup)
        {
            // The "OK" flag defaults to false, and any row not set to true during the directory
            // pass is moved out of this group afterwards.
            var usersByWorkGroup = ZvitInterface.ObjHelper.GetManageUsersData.GetUserListByWorkgroupId(groupId);
            usersByWorkGroup.Columns.Add(new DataColumn("OK", typeof(bool)) { DefaultValue = false });

            var editUsersDataSet = new ManageUsersDS();
            // The filter keeps only enabled person/user objects, because bit 2 of
            // userAccountControl marks a disabled account, so disabled users are never added or
            // updated.
            using (var usersFindedInAd = directorySearcher.FindAll())
            {
                //Если не нашлось ни одного пользователя, то выходим.
                if (usersFindedInAd == null || usersFindedInAd.Count <= 0)
                    return;
                //Получаем код для нового пользователя
                long maxUserId = ZvitInterface.ObjHelper.GetManageRolesData.GetMaxUserCode();

                //Пробегаем циклом всех найденных пользователей.
                foreach (SearchResult searchResult in usersFindedInAd)
                {
                    //Если у него есть атрибут memberOf, то он может являться искомым.
                    if (searchResult.Properties.Contains(@"memberof"))
                    {
                        //проверяем, входит ли пользователь в рабочую группу
                        if (!findMembers(searchResult, workGroupName, isAdminGroup)) continue;
                        UserInfo userInfo = new UserInfo();
                        // Property names may arrive in any case, so they are compared after
                        // ToLower.
                        foreach (var property in searchResult.Properties.PropertyNames)
                        {
                            //Т.к. к свойствам пользователя мы обращаемся через коллекцию, где отдельно цвета с верхним регистром, а также ключом без учета регистра,
                            //поэтому приходится проверять все варианты.
                            switch (property.ToString().ToLower())
                            {
                                //Логин.
                                case "samaccountname":
                                    userInfo.Login = getValueProperty(searchResult, property);
                                    // Here continue moves on to the next property, not the next
                                    // user, so a user with no sAMAccountName still goes on to the
                                    // existence check with an empty Login.
                                    if (string.IsNullOrEmpty(userInfo.Login)) continue;
                                    break;
                                //ФИО.
                                case "cn":
                                    userInfo.FIO = getValueProperty(searchResult, property);
                                    if (string.IsNullOrEmpty(userInfo.FIO)) continue;
                                    break;
                                //Должность. Длина 50, иначе обрезаем.
                                case "title":
                                    userInfo.Job = getValueProperty(searchResult, property);
                                    // Titles are cut to 50 characters, for example a 63-character
                                    // title keeps its first 50, so they fit the job column.
                                    if (!string.IsNullOrEmpty(userInfo.Job) && userInfo.Job.Length > 50)
                                        userInfo.Job = userInfo.Job.Substring(0, 50);
                                    break;
                                //Email.
                                case "mail":
                                    userInfo.Email = getValueProperty(searchResult, property);
                                    break;
                                //Телефоны.
                                case "mobile":
                                case "telephonenumber":
                                    // mobile and telephoneNumber are joined with ";" in whatever
                                    // order the properties are listed, for example "123;456", and
                                    // a change in that order counts as a change.
                                    userInfo.Phones += (userInfo.Phones.Length > 0 ? ";" : "") + getValueProperty(searchResult, property);
                                    break;
                            }
                        }
                        //Проверка наличия пользователя в БД.
                        if (!ZvitInterface.ObjHelper.GetManageUsersData.CheckUserIsExist(userInfo.Login))
                        {
                            //Если нет, добавляем.
                            addNewUser(editUsersDataSet, ref maxUserId, groupId, userInfo);
                        }
                        else
                        {
                            //Получаем id пользователя в БД.
                            long userId = ZvitInterface.ObjHelper.GetManageUsersData.GetUserIdByUserLogin(userInfo.Login);

                            //ставим пометку, что данный пользователь существует в БД, и если он не входит в выборку, его необходимо удалить из рабочей группы.
                            var userRows = usersByWorkGroup.Select(string.Format("rcd = {0}", userId));
                            // A user found in the directory but not yet in this group gets no
                            // flag, and updateUser moves them here.
                            if (userRows != null && userRows.Count() > 0)
                            {
                                userRows[0]["OK"] = true;
                            }
                            //Обновляем информацию о пользователе.
                            updateUser(editUsersDataSet, userInfo, userId, groupId, workGroupName);
                        }
                    }
                }
            }

            //Удаляем всех тех пользователей, которых нету в группе, но которые хранятся в БД.
            foreach (ManageUsersDS.IUserRow userRow in usersByWorkGroup.Select(string.Format("OK = '{0}'", false)))
            {
                // Each unflagged row is written with its own update and log entry, one after
                // another.
                deleteFromGroup(editUsersDataSet, userRow, workGroupName);
            }
        }
        
        /// <summary>
        /// Обновление информации о пользователе.
        /// </summary>
        /// <param name="manageUsers">Таблица, которая заполняется для обновления информации в БД.
        /// Т.к. обновление информации может привести к перемеще группам, а в функции перемещения входит запись в журнал
        /// не каждого пользователя, а для всей таблицы, то необходимо ее сначала заполнить, а уже после обновления данных по таблице
        /// выполнить обновленивие общим.</param>
        /// <param name="user">Информация о пользователе.</param>
        /// <param name="userId">Id пользователя.</param>
        /// <param name="groupId">Id группы.</param>
        /// <param name="groupName">Имя группы.</param>
        private void updateUser(ManageUsersDS manageUsers, UserInfo user, long userId, long groupId, string groupName)
        {
            var userRow = ObjHelper.GetManageUsersData.GetUserData(userId)[0];
            //Студент или учитель, обновлять нельзя.
            if (userRow.cd == -1 && userRow.rcd == 0)
                return;

            var oldUserInf = getOldUserInf(userRow);

            // The user's current group id comes from the database row; when it differs from this
            // group, the user is moved here.
            bool isMove = groupId != userRow.idwg; //переходит из одного подразделения в другое
            bool isChange = oldUserInf.FIO != user.FIO || oldUserInf.Job != user.Job || //является ли обновление данных изменением информации о пользователя
                oldUserInf.Email != user.Email || oldUserInf.Phones != user.Phones;
            // Nothing is written or logged unless the user moved or at least one of FIO, Job,
            // Email or Phones differs.
            if (!isMove && !isChange)//если нету никаких изменений, то и выводим из обновления
                return;

            
            // Only the fields taken from the directory are filled; the staging table holds this
            // one row for each update.
            ManageUsersDS.IUserRow newUserRow = manageUsers.IUser.NewIUserRow();
            newUserRow.idwg = groupId;
            newUserRow.rcd = userId;
            newUserRow.name = user.Login;
            newUserRow.fio = user.FIO;
            newUserRow.job = user.Job;
            newUserRow.email = user.Email;
            newUserRow.phones = user.Phones;
            manageUsers.IUser.AddIUserRow(newUserRow);

            // The update is sent before the log entries, so a failed update throws before anything
            // is logged.
            ObjHelper.GetManageUsersData.UpdateUserInfo(manageUsers.IUser);

            if (isChange)//изменяет данные пользователя
            {
                UCAdminUsers.AddLogUserEvent(LogEnum.cls_User_UpdateActiveDirectoryUser, user.Login, string.Empty);
            }

            if (isMove)//переходит из одного подразделения в другое
            {
                UCAdminUsers.AddLogUserEvent(LogEnum.cls_Users_MoveUserActiveDirectory, user.Login, groupName);
            }
            // The shared staging table is cleared so the next user's update does not send this row
            // again.
            manageUsers.IUser.Clear();
        }

        /// <summary>
        /// Выгрузка информации о пользователе из его строки в БД.
        /// </summary>
        /// <param name="user">Строка с пользователем.</param>
        /// <returns></returns>
        private UserInfo getOldUserInf(ManageUsersDS.IUserRow user)
        {
            return new UserInfo()
                {
                    Login = user.name,
                    FIO = user.IsfioNull() ? string.Empty : user.fio,
                    Job = user.IsjobNull() ? string.Empty : user.job,
                    Email = user.IsemailNull() ? string.Empty : user.email,
                    Phones = user.IsphonesNull() ? string.Empty : user.phones
                };
        }

        /// <summary>
        /// Удаление пользователя из рабочей группы, переводя его в "Всех".
        /// </summary>
        /// <param name="manageUsers">Таблица, которая заполняется для обновления информации в БД.
        /// Т.к. обновление информации может привести к перемеще группам, а в функции перемещения входит запись в журнал
        /// не каждого пользователя, а для всей таблицы, то необходимо ее сначала заполнить, а уже после обновления данных по таблице
        /// выполнить обновленивие общим.</param>
        /// <param name="userRow">Пользователь для перемещения.</param>
        /// <param name="groupName">Имя группы.</param>
        private void deleteFromGroup(ManageUsersDS manageUsers, ManageUsersDS.IUserRow userRow, string groupName)
        {
            ManageUsersDS.IUserRow newUserRow = manageUsers.IUser.NewIUserRow();
            // -1000 is the id of the common group "Всі", and the log entry below names it.
            newUserRow.idwg = -1000; //Все.
            newUserRow.rcd = userRow.rcd;
            newUserRow.name = userRow.name;
            // Null fields are written as empty strings, so a user who has been moved never has
            // null details again.
            newUserRow.fio = userRow.IsfioNull() ? string.Empty : userRow.fio;
            newUserRow.job = userRow.IsjobNull() ? string.Empty : userRow.job;
            newUserRow.email = userRow.IsemailNull() ? string.Empty : userRow.email;
            newUserRow.phones = userRow.IsphonesNull() ? string.Empty : userRow.phones;

            manageUsers.IUser.AddIUserRow(newUserRow);

            ObjHelper.GetManageUsersData.UpdateUserInfo(manageUsers.IUser);
            //добавляем запись в журнале о перемещении пользователя в подразделении
            UCAdminUsers.AddLogUserEvent(LogEnum.cls_Users_MoveUserActiveDirectory, userRow.name, "Всі");

            manageUsers.IUser.Clear();
        }

        /// <summary>
        /// Добавление нового пользователя.
        /// </summary>
        /// <param name="manageUsers">Таблица, в которую добавляется пользователь.</param>
        /// <param name="maxUserId">Код для нового пользователя.</param>
        /// <param name="groupId">Id группы, в которую входит пользователь.</param>
        /// <param name="user">Связанная с пользователем информация.</param>
        private void addNewUser(ManageUsersDS manageUsers, ref long maxUserId, long groupId, UserInfo user)
        {
            var newUserRow = manageUsers.IUser.NewIUserRow();
            // The user gets the current code and the counter moves on, for example 120 is given
            // and 121 is next.
            newUserRow.rcd = maxUserId++;
            newUserRow.cd = 0;
            newUserRow.cdst = 0;
            newUserRow.partcode = 0;
            newUserRow.idwg = groupId;
            newUserRow.name = user.Login;
            newUserRow.fio = user.FIO;
            newUserRow.job = user.Job;
            newUserRow.email = user.Email;
            newUserRow.phones = user.Phones;

            manageUsers.IUser.AddIUserRow(newUserRow);

            ObjHelper.GetManageUsersData.InsertUser(manageUsers.IUser); //Добавляем пользователя в БД.
            //добавляем запись в журнале о добавлении пользователя в подразделении
            UCAdminUsers.AddLogUserEvent(LogEnum.cls_Users_InsertUserActiveDirectory, user.Login, string.Empty);
            // Clearing after each insert keeps the next InsertUser from sending this row again.
            manageUsers.IUser.Clear();
        }

        /// <summary>
        /// Получение info of user.
        /// </summary>
        /// <param name="search">Пользователь с искомой информацией.</param>
        /// <param name="property">Искомое свойство (email, телефон и тд.).</param>
        /// <returns>Значение свойства.</returns>
        private string getValueProperty(SearchResult search, object property)
        {
            // Only the first value of a multi-valued attribute is read, and surrounding whitespace
            // is trimmed so that padded directory values do not show up as changes.
            return search.Properties[property.ToString()][0].ToString().Trim();
        }
    }
}
