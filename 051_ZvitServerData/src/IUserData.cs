/*
 * Declares user and role administration that a data layer supplies: role access, the roles of a
 * user, admin marking, main menu entries and the password-asking option. Some members take user
 * and role ids as strings, others as numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;

namespace ZvitServerData
{
    /// <summary>
    /// What the data layers (ZvitServerDataFB, ZvitServerDataPg, ZvitServerDataOra) offer for this job;
    /// DataFactory creates the class of the configured layer.
    /// </summary>
    public interface IUserData
    {
        bool ExistAccessToModuleForRole(int role);
        void SetAccessToTmplDog(string idRole, DogAccessToTmpl dogAccessToTmpl);
        bool SetRoleOfTheUser(string idUser, List<int> codes);
        bool SetRoleAccess(string idRole, DictionaryAccess<string> changesAccess);
        long CreateUserAdm(DataTable drs);
        RoleOfTheUser GetRoleOfTheUser(string idUser);
        bool DeleteWorkgroup(long code);
        /// <summary>
        /// GetMainMenuByLogin has three overloads that return menu entries as strings. They take a
        /// user alone, a user with an organisation id, or a user with an edrpou.
        /// </summary>
        List<string> GetMainMenuByLogin(long iduser, long idorg);
        List<string> GetMainMenuByLogin(long iduser);
        List<string> GetMainMenuByLogin(long iduser, string edrpou);
        void SetUserIDAsAdm(long iduser, long idorg);
        void SetUserIDAsAdm(long iduser);
        /// <summary>
        /// GetAskPwdOpt and SetAskPwdOpt read and write one int option.
        /// </summary>
        int GetAskPwdOpt();
        void SetAskPwdOpt(int askPwd);
    }
}
