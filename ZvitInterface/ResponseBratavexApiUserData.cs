using System;

namespace ZvitInterface
{
	/// <summary>The account's data in a log-in answer: the enterprises it holds.</summary>
	[Serializable]
	public class ResponseBratavexApiUserData
	{
		public ResponseBratavexApiOrgs[] Orgs = new ResponseBratavexApiOrgs[0];
	}
}
