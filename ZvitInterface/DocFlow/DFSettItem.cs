using System;

namespace ZvitInterface.DocFlow
{
	/// <summary>The document flow's setting of one document type: the e-mail notice of documents stuck in the exchange.</summary>
	[Serializable]
	public class DFSettItem
	{
		public bool IsSendingEMailEnabled;
		public string EMailAddr;
	}
}
