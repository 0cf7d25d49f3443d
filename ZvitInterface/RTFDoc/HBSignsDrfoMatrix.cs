using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class HBSignsDrfoMatrix
	{
		public int Code;
		public int? SendEmail;
		public int OrgSignsMatrixCode;
		public string SignerDrfo;
		public string Email;
		public string SignerName;
	}
}
