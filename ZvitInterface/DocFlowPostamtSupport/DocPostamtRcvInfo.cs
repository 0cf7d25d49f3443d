using System;

namespace ZvitInterface.DocFlowPostamtSupport
{
	/// <summary>How a document came through the post office: its id there and the sender's EDRPOU and department.</summary>
	[Serializable]
	public class DocPostamtRcvInfo
	{
		public string DocId;
		public string Edrpou;
		public string Dept;
	}
}
