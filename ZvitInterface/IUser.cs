/*
 * Declares user administration. This covers logins, roles and role access, workgroups, proxy
 * settings and security parameters, as well as print page-number settings. It also links a user to
 * a physical person and reads and sets the system log level. The user id is typed object, long,
 * int or string depending on the member.
 */
using System;

namespace ZvitInterface
{
	public interface IUser
	{
		void ChangeProxyForAllUsers(object @checked);
		/// <summary>
		/// Returns whether the login passed and hands back the user id through an out parameter.
		/// </summary>
		bool CheckLogin(string user, object text, out long userID);
		bool CheckUserAdministrator(long userID);
		bool CheckUserCanCreateBackupOrg(object userID, ZvitInterface.SubSystems p2);
		bool DeleteWorkgroup(long idUser);
		bool ExistAccessToModuleForRole(int codeRole);
		ZvitInterface.DogAccessToTmpl GetAccessToTmplDogForRole(int value);
		ZvitInterface.DogAccessToTmpl GetAccessToTmplDogForUser(object userID);
		ZvitData.UsersDS.UserDataTable GetAllUsers();
		/// <summary>
		/// Hands back both page-number flags through out parameters and returns nothing.
		/// </summary>
		void GetPrintPageNumsSettings(object userID, out bool pageNumbers, out bool firstPageNumber);
		ZvitData.UsersDS.RoleAccessDataTable GetRoleAccess(int? role);
		object GetRoleInfo(int? user, bool invers);
		ZvitInterface.Adm.RoleOfTheUser GetRoleOfTheUser(string idUser);
		ZvitInterface.Adm.SecureParams GetSecureParams();
		ZvitData.UsersDS.UserDataTable GetUserData(int cRTUSER);
		object GetUserInfo(int? role, bool invers);
		/// <summary>
		/// Returns a bool and hands back the person's drfo and name through out parameters.
		/// </summary>
		bool GetUserPhysPerson(long iDuser, object currentFirm, out string drfo, out string name);
		ZvitInterface.UserProxyDesc GetUserProxy(object userID);
		object GetWorkgroupInfo();
		bool IsProxyForAllUsers();
		void SetAccessToTmplDog(string codeRole, ZvitInterface.DogAccessToTmpl dogAccessToTmplCurrent);
		void SetAskPwdOpt(int p1);
		void SetPassDateChange(long userID, System.DateTime now);
		void SetPassDateExpireToAll();
		void SetRoleAccess(string codeRole, object getAccess);
		void SetRoleOfTheUser(string p1, object codes);
		void SetSecureParams(ZvitInterface.Adm.SecureParams param);
		/// <summary>
		/// The log level is read and set as MELVILIA.Config.LogLevel.
		/// </summary>
		MELVILIA.Config.LogLevel GetSystemLogLevel();
		void SetSystemLogLevel(MELVILIA.Config.LogLevel lev);
		void SetUserIDAsAdm(long p1);
		void SetUserProxy(object userID, ZvitInterface.UserProxyDesc proxyDescr);
		/// <summary>
		/// When p3 is left out it is null.
		/// </summary>
		void UpdatePrintPageNumsSettings(object userID, object @checked, object p3 = default);
		/// <summary>
		/// Takes the users as an untyped object and returns a long.
		/// </summary>
		long UpdateUser(object users);
		void UpdateUserPhysPerson(long iDuser, object currentFirm, string p3);
		string UpdateUserRole(System.Data.DataTable tmpl, System.Collections.Generic.List<int> codeUsers, bool modifyRoleUser);
		object UpdateWorkgroup(System.Data.DataTable table);
	}
}
