using System;

namespace ZvitInterface
{
	/// <summary>An enterprise of the account: its code and whether its licence agreement (EULA) is signed.</summary>
	[Serializable]
	public class ResponseBratavexApiOrgs
	{
		public string Edrpou;
		public bool Eula;
	}
}
