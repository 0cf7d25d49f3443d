using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Security.Cryptography;
using MELVILIA.Config;
using ZvData;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's users, published for IUser: the list that a log-in offers, the check of a
	/// user's password and the user's data, over the table IUSER of the database that global.xml
	/// names (through ZvitServerData.DataFactory); roles and access go to the data layer's IUserData.
	/// A password is kept as the client's change of password writes it: the Base64 of the SHA1 of
	/// its UTF-16 text, and no password as NULL. The password policy is kept in the server's config/SecureParams.xml.
	/// </summary>
	public class User : MarshalByRefObject, IUser
	{
		/// <summary>The code of the administrator's role, as the data layers grant it.</summary>
		private const long RoleAdministratorID = 1000000001;

		private const string SelectUsers = "SELECT RCD, CD, NAME, FIO, IDWG, PASSWD FROM IUSER";

		private static IUserData UserData
		{
			get { return DataFactory.GetZInterface<IUserData>(); }
		}

		private static string EncodePassword(string pass)
		{
			byte[] bytes = System.Text.Encoding.Unicode.GetBytes(pass);
			using (HashAlgorithm hash = SHA1.Create())
				return Convert.ToBase64String(hash.ComputeHash(bytes));
		}

		public UsersDS.UserDataTable GetAllUsers()
		{
			UsersDS.UserDataTable users = new UsersDS.UserDataTable();
			using (DbConnection con = DB.NewConnect())
				DB.FillTable(con, users, SelectUsers + " ORDER BY NAME");
			return users;
		}

		public UsersDS.UserDataTable GetUserData(int cRTUSER)
		{
			UsersDS.UserDataTable users = new UsersDS.UserDataTable();
			using (DbConnection con = DB.NewConnect())
				DB.FillTable(con, users, SelectUsers + " WHERE RCD = @rcd", "rcd", (long)cRTUSER);
			return users;
		}

		/// <summary>
		/// True when a user of that name has that password (an empty one for a user without a
		/// password); userID is then the user's code, else 0.
		/// </summary>
		public bool CheckLogin(string user, object text, out long userID)
		{
			userID = 0;
			string password = Convert.ToString(text);
			using (DbConnection con = DB.NewConnect())
			{
				DataTable found = new DataTable();
				DB.FillTable(con, found, "SELECT RCD, PASSWD FROM IUSER WHERE NAME = @name", "name", user);
				foreach (DataRow row in found.Rows)
				{
					string stored = row["PASSWD"] as string;
					bool match = string.IsNullOrEmpty(stored) ? string.IsNullOrEmpty(password) : stored == EncodePassword(password);
					if (match)
					{
						userID = Convert.ToInt64(row["RCD"]);
						return true;
					}
				}
			}
			Logger.LogTrace("User.CheckLogin", "log-in refused: {0}", user);
			return false;
		}

		/// <summary>
		/// True when the user holds the administrator's role over all organisations.
		/// </summary>
		public bool CheckUserAdministrator(long userID)
		{
			using (DbConnection con = DB.NewConnect())
				return Convert.ToInt64(DB.ExecuteScalar(con, "SELECT COUNT(*) FROM RELATIONS_ROLEUSER WHERE IDUSER = @user AND IDROLE = @role",
					"user", userID, "role", RoleAdministratorID)) > 0;
		}

		public bool ExistAccessToModuleForRole(int codeRole)
		{
			return UserData.ExistAccessToModuleForRole(codeRole);
		}

		public void SetAccessToTmplDog(string codeRole, DogAccessToTmpl dogAccessToTmplCurrent)
		{
			UserData.SetAccessToTmplDog(codeRole, dogAccessToTmplCurrent);
		}

		public RoleOfTheUser GetRoleOfTheUser(string idUser)
		{
			return UserData.GetRoleOfTheUser(idUser);
		}

		public void SetRoleOfTheUser(string p1, object codes)
		{
			UserData.SetRoleOfTheUser(p1, (List<int>)codes);
		}

		public bool DeleteWorkgroup(long idUser)
		{
			return UserData.DeleteWorkgroup(idUser);
		}

		public void SetUserIDAsAdm(long p1)
		{
			UserData.SetUserIDAsAdm(p1);
		}

		public void SetAskPwdOpt(int p1)
		{
			UserData.SetAskPwdOpt(p1);
		}

		/// <summary>
		/// The modules of the organisations that the role (or every role) may open (ROLEACCESS), in the columns IDROLE,
		/// EDRPOUDEPT_ORG and IDMODULE that the query brings (the typed table has none of its own).
		/// </summary>
		public UsersDS.RoleAccessDataTable GetRoleAccess(int? role)
		{
			var access = new UsersDS.RoleAccessDataTable();
			if (role == null)
				DB.FillTableNC(access, "SELECT IDROLE, EDRPOUDEPT_ORG, IDMODULE FROM ROLEACCESS");
			else
				DB.FillTableNC(access, "SELECT IDROLE, EDRPOUDEPT_ORG, IDMODULE FROM ROLEACCESS WHERE IDROLE = @role", "role", role.Value);
			DB.TabColsToUpper(access);
			return access;
		}

		/// <summary>Writes the role's changed access (by organisation, the modules with their old and new state).</summary>
		public void SetRoleAccess(string codeRole, object getAccess)
		{
			UserData.SetRoleAccess(codeRole, (DictionaryAccess<string>)getAccess);
		}

		/// <summary>The users of the role (invers: those not in it); all users without a role.</summary>
		public object GetUserInfo(int? role, bool invers)
		{
			if (role == null)
				return GetAllUsers();
			return TypedRows.Fill(new UsersDS.UserDataTable(), SelectUsers + " WHERE RCD " + (invers ? "NOT " : "")
				+ "IN (SELECT IDUSER FROM RELATIONS_ROLEUSER WHERE IDROLE = @role) ORDER BY NAME", "role", (long)role.Value);
		}

		/// <summary>The roles of the user (invers: those the user lacks), as CODE and NAME; all roles without a user.</summary>
		public object GetRoleInfo(int? user, bool invers)
		{
			var roles = new DataTable("ROLES");
			roles.Columns.Add("CODE", typeof(long));
			roles.Columns.Add("NAME", typeof(string));
			if (user == null)
				return TypedRows.Fill(roles, "SELECT CODE, NAME FROM ROLES ORDER BY NAME");
			return TypedRows.Fill(roles, "SELECT CODE, NAME FROM ROLES WHERE CODE " + (invers ? "NOT " : "")
				+ "IN (SELECT IDROLE FROM RELATIONS_ROLEUSER WHERE IDUSER = @user) ORDER BY NAME", "user", (long)user.Value);
		}

		/// <summary>The work groups, as CODE and NAME.</summary>
		public object GetWorkgroupInfo()
		{
			var groups = new DataTable("WORKGROUPS");
			groups.Columns.Add("CODE", typeof(long));
			groups.Columns.Add("NAME", typeof(string));
			return TypedRows.Fill(groups, "SELECT CODE, NAME FROM WORKGROUPS ORDER BY NAME");
		}

		/// <summary>The server's log level.</summary>
		public LogLevel GetSystemLogLevel()
		{
			return Logger.LogLevel;
		}

		/// <summary>Sets the server's log level, in force until the server restarts (its config file keeps the starting one).</summary>
		public void SetSystemLogLevel(LogLevel lev)
		{
			Logger.LogLevel = lev;
		}

		/// <summary>
		/// Writes the users' changed rows (a change of password: FormChgPass) to IUSER; the code of the first one, 0 when
		/// none changed.
		/// </summary>
		public long UpdateUser(object users)
		{
			long first = 0;
			using (DbConnection con = DB.NewConnect())
				foreach (UsersDS.UserRow row in ((UsersDS.UserDataTable)users).Rows)
					if (row.RowState == DataRowState.Modified)
					{
						DB.Execute(con, "UPDATE IUSER SET NAME = @name, FIO = @fio, PASSWD = @passwd WHERE RCD = @rcd", "name", row["NAME"], "fio", row["FIO"], "passwd", row["PASSWD"], "rcd", Convert.ToInt64(row.RCD));
						if (first == 0)
							first = Convert.ToInt64(row.RCD);
					}
			return first;
		}

		/// <summary>When the user's password was last changed (IUSER.PASSDATE).</summary>
		public void SetPassDateChange(long userID, DateTime now)
		{
			DB.ExecuteNC("UPDATE IUSER SET PASSDATE = @date WHERE RCD = @rcd", "date", now, "rcd", userID);
		}

		/// <summary>
		/// The person of the organisation's staff book the user is (USERPHYSPERSON: the DRFO; the name from PHYSPERSONS);
		/// false when none is set.
		/// </summary>
		public bool GetUserPhysPerson(long iDuser, object currentFirm, out string drfo, out string name)
		{
			DataTable found = new DataTable();
			DB.FillTableNC(found, "SELECT U.DRFO, P.NAME FROM USERPHYSPERSON U LEFT JOIN PHYSPERSONS P ON P.IDORG = U.IDORG AND P.NUM = U.DRFO WHERE U.IDUSER = @user AND U.IDORG = @org",
				"user", iDuser, "org", Convert.ToInt64(currentFirm));
			drfo = found.Rows.Count == 0 ? null : (string)found.Rows[0][0];
			name = found.Rows.Count == 0 ? null : found.Rows[0][1] as string;
			return drfo != null;
		}

		/// <summary>Sets the person (by DRFO) the user is in the organisation; none when empty.</summary>
		public void UpdateUserPhysPerson(long iDuser, object currentFirm, string p3)
		{
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "DELETE FROM USERPHYSPERSON WHERE IDUSER = @user AND IDORG = @org", "user", iDuser, "org", Convert.ToInt64(currentFirm));
				if (!string.IsNullOrEmpty(p3))
					DB.Execute(con, "INSERT INTO USERPHYSPERSON (IDUSER, IDORG, DRFO) VALUES (@user, @org, @drfo)", "user", iDuser, "org", Convert.ToInt64(currentFirm), "drfo", p3);
			}
		}

		// Not written yet: the members below need data-layer queries that the first commit does not show.
		/// <summary>Whether the administrator's proxy applies to every user, kept in the server's config/ProxyForAllUsers.xml (as the password policy is).</summary>
		public void ChangeProxyForAllUsers(object @checked)
		{
			string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "ProxyForAllUsers.xml");
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
			using (System.IO.FileStream fs = System.IO.File.Create(path))
				new System.Xml.Serialization.XmlSerializer(typeof(bool)).Serialize(fs, Convert.ToBoolean(@checked));
		}
		/// <summary>
		/// Whether the user may do what needs all the subsystems of p2 (the organisation wizard's new organisation, its load
		/// from a backup): not when the user holds roles (RELATIONS_ROLEUSER) and every one of them bans one of those
		/// subsystems (REL_ROLE_SUBSYSTEM), as the access checks refuse a subsystem every role of the user bans.
		/// </summary>
		public bool CheckUserCanCreateBackupOrg(object userID, SubSystems p2)
		{
			DataTable found = new DataTable();
			DB.FillTableNC(found, "SELECT R.IDROLE, S.SUBSYSTEM FROM RELATIONS_ROLEUSER R LEFT JOIN REL_ROLE_SUBSYSTEM S ON S.IDROLE = R.IDROLE WHERE R.IDUSER = @user",
				"user", Convert.ToInt64(userID));
			var banned = new Dictionary<long, List<long>>();
			foreach (DataRow row in found.Rows)
			{
				long role = Convert.ToInt64(row[0]);
				if (!banned.ContainsKey(role))
					banned[role] = new List<long>();
				if (row[1] != DBNull.Value)
					banned[role].Add(Convert.ToInt64(row[1]));
			}
			foreach (List<long> subSystems in banned.Values)
				foreach (long s in subSystems)
					if (s != 0 && ((long)p2 & s) == s && banned.Values.All(x => x.Contains(s)))
						return false;
			return true;
		}
		/// <summary>The role's access to the templates of contracts (its DOGTMPLACCESS row, as SetAccessToTmplDog writes it); None where it has none.</summary>
		public DogAccessToTmpl GetAccessToTmplDogForRole(int value)
		{
			return (DogAccessToTmpl)TypedRows.Long(DB.ExecuteScalarNC("SELECT MAX(ACCESS) FROM DOGTMPLACCESS WHERE IDROLE = @role", "role", value));
		}
		/// <summary>
		/// The user's access to the templates of contracts (a document's view reads it as it opens): what the rows of the
		/// user's roles in DOGTMPLACCESS grant together; No where none has a row (SetAccessToTmplDog writes none for No).
		/// </summary>
		public DogAccessToTmpl GetAccessToTmplDogForUser(object userID)
		{
			DataTable found = new DataTable();
			DB.FillTableNC(found, "SELECT A.ACCESS FROM DOGTMPLACCESS A JOIN RELATIONS_ROLEUSER R ON R.IDROLE = A.IDROLE WHERE R.IDUSER = @user",
				"user", Convert.ToInt64(userID));
			if (found.Rows.Count == 0)
				return DogAccessToTmpl.No;
			DogAccessToTmpl access = DogAccessToTmpl.None;
			foreach (DataRow row in found.Rows)
				access |= (DogAccessToTmpl)Convert.ToInt32(row[0]);
			return access;
		}
		/// <summary>The user's print settings (IUSER): pages numbered, and the first page too; none set: not numbered, the first page too.</summary>
		public void GetPrintPageNumsSettings(object userID, out bool pageNumbers, out bool firstPageNumber)
		{
			DataTable found = new DataTable();
			DB.FillTableNC(found, "SELECT PRINTPAGENUMS, PRINTFIRSTPAGENUM FROM IUSER WHERE RCD = @rcd", "rcd", Convert.ToInt64(userID));
			pageNumbers = found.Rows.Count > 0 && found.Rows[0][0] != DBNull.Value && Convert.ToInt32(found.Rows[0][0]) != 0;
			firstPageNumber = found.Rows.Count == 0 || found.Rows[0][1] == DBNull.Value || Convert.ToInt32(found.Rows[0][1]) != 0;
		}
		/// <summary>The users' password policy as the administrator last set it (config/SecureParams.xml of the server's folder); the defaults until then.</summary>
		public SecureParams GetSecureParams()
		{
			string path = SecureParamsFile();
			if (!System.IO.File.Exists(path))
				return new SecureParams();
			using (System.IO.FileStream fs = System.IO.File.OpenRead(path))
				return (SecureParams)new System.Xml.Serialization.XmlSerializer(typeof(SecureParams)).Deserialize(fs);
		}

		private static string SecureParamsFile()
		{
			return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "SecureParams.xml");
		}
		/// <summary>The user's proxy the settings window exported (config/UserProxy&lt;user&gt;.xml); none until then.</summary>
		public UserProxyDesc GetUserProxy(object userID)
		{
			string path = UserProxyFile(userID);
			if (!System.IO.File.Exists(path))
				return null;
			using (System.IO.FileStream fs = System.IO.File.OpenRead(path))
				return (UserProxyDesc)new System.Xml.Serialization.XmlSerializer(typeof(UserProxyDesc)).Deserialize(fs);
		}
		/// <summary>Whether the administrator's proxy applies to every user (config/ProxyForAllUsers.xml); not until it is set.</summary>
		public bool IsProxyForAllUsers()
		{
			string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "ProxyForAllUsers.xml");
			if (!System.IO.File.Exists(path))
				return false;
			using (System.IO.FileStream fs = System.IO.File.OpenRead(path))
				return (bool)new System.Xml.Serialization.XmlSerializer(typeof(bool)).Deserialize(fs);
		}
		/// <summary>Strong protection switched on (UCSecure): every user's password counts as never changed (IUSER.PASSDATE), so each expires.</summary>
		public void SetPassDateExpireToAll()
		{
			DB.ExecuteNC("UPDATE IUSER SET PASSDATE = NULL");
		}
		public void SetSecureParams(SecureParams param)
		{
			string path = SecureParamsFile();
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
			using (System.IO.FileStream fs = System.IO.File.Create(path))
				new System.Xml.Serialization.XmlSerializer(typeof(SecureParams)).Serialize(fs, param);
		}
		/// <summary>The user's proxy as the settings window exports it for the programs beside the client, kept in the server's
		/// config/UserProxy&lt;user&gt;.xml (as the password policy is).</summary>
		public void SetUserProxy(object userID, UserProxyDesc proxyDescr)
		{
			string path = UserProxyFile(userID);
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
			using (System.IO.FileStream fs = System.IO.File.Create(path))
				new System.Xml.Serialization.XmlSerializer(typeof(UserProxyDesc)).Serialize(fs, proxyDescr);
		}

		private static string UserProxyFile(object userID)
		{
			return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "UserProxy" + Convert.ToInt64(userID) + ".xml");
		}
		/// <summary>The user's print settings kept: pages numbered (the editors' menu tool), and the first page too where given (the firm's parameters).</summary>
		public void UpdatePrintPageNumsSettings(object userID, object @checked, object p3 = default)
		{
			DB.ExecuteNC("UPDATE IUSER SET PRINTPAGENUMS = @pages WHERE RCD = @rcd", "pages", Convert.ToBoolean(@checked) ? 1 : 0, "rcd", Convert.ToInt64(userID));
			if (p3 != null)
				DB.ExecuteNC("UPDATE IUSER SET PRINTFIRSTPAGENUM = @first WHERE RCD = @rcd", "first", Convert.ToBoolean(p3) ? 1 : 0, "rcd", Convert.ToInt64(userID));
		}
		public string UpdateUserRole(DataTable tmpl, List<int> codeUsers, bool modifyRoleUser) { throw new NotImplementedException(); }
		public object UpdateWorkgroup(DataTable table) { throw new NotImplementedException(); }
	}
}
