using System;

namespace ZvitInterface
{
	/// <summary>The web service's licence agreement (EULA) for the enterprise, as base64 text.</summary>
	[Serializable]
	public class ResponseBratavexApiEnterpriseEula
	{
		public string Eula;
	}
}
