using System;

namespace ZvitInterface.Utl
{
	/// <summary>
	/// The product's web client: its callers download texts through it and set its proxy.
	/// </summary>
	[Serializable]
	public class ZvitWebClient : System.Net.WebClient
	{
	}
}
