using System.Collections.Generic;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// An answer to a partner's primary document (signature, rejection, receipt) that is built but not yet
	/// signed and sent: its body, the file it goes under, the signature number it takes, and the route sides
	/// it goes to.
	/// </summary>
	[System.Serializable]
	public class UncompletedReply
	{
		public long CardCode;
		public byte[] Body;
		public int SignNum;
		public OperFileType FileType;
		public string FileName;
		public ZFormPartSubSys ZFormPart;
		public string EDRPOU;
		public string SNDDEPT;
		public DocSendStt SendStt;
		public bool HasReplyError;
		public string ErrorText;
		public bool Multisided;
		public List<DocRouteSide> Sides;
		public int CurrentPositionInRoute;
		public bool HaveToPassForward;
		public string Charcode;
		public string GUID;
		public string OwnerEdrpou;
	}
}
