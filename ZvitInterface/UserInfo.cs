using System;

namespace ZvitInterface
{
	/// <summary>Who holds a blocked resource, or starts or stops the automatic processing: the user's login, full name and the computer.</summary>
	[Serializable]
	public class UserInfo
	{
		public string userLogin;
		public string userName;
		public string computerName;
	}
}
