using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>A template a signing rule is for, by the template's char code (FormSSCharCode).</summary>
	[Serializable]
	public class HBMatrixCharCode
	{
		public int Code;
		public int MatrixCode;
		public string CharCode;
	}
}
