using System;

namespace ZvitInterface
{
	/// <summary>The web service's answer to a call on an enterprise (its creation, a document's import): 0 for success, else the code and message.</summary>
	[Serializable]
	public class ResponseBratavexApiEnterpriseSet
	{
		public int Code;
		public string Message;
	}
}
