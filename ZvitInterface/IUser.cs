using System;

namespace ZvitInterface
{
	public interface IUser
	{
		bool CheckLogin(string user, object text, out long userID);
		bool CheckUserAdministrator(long userID);
		bool CheckUserCanCreateBackupOrg(object userID, ZvitInterface.SubSystems p2);
		ZvitInterface.Adm.SecureParams GetSecureParams();
		ZvitInterface.UserProxyDesc GetUserProxy(object userID);
		void SetAskPwdOpt(int p1);
		void SetPassDateChange(long userID, System.DateTime now);
		void SetPassDateExpireToAll();
		void SetSecureParams(ZvitInterface.Adm.SecureParams param);
		void SetSystemLogLevel(object lev);
		void SetUserIDAsAdm(long p1);
		void UpdateUser(object users);
	}
}
