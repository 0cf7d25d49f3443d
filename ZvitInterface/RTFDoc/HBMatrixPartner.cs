using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>A partner a signing rule is for, by EDRPOU (FormSSPtn).</summary>
	[Serializable]
	public class HBMatrixPartner
	{
		public int Code;
		public int MatrixCode;
		public string Edrpou;
		public string Name;
	}
}
