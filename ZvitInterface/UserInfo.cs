using System;

namespace ZvitInterface
{
	/// <summary>Who holds a blocked resource: the user's login and the computer.</summary>
	[Serializable]
	public class UserInfo
	{
		public string userLogin;
		public string computerName;
	}
}
