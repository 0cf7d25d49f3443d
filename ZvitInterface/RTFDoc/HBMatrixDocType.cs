using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>A document kind a signing rule is for: the kinds' book (HBSDOC) code, number and name (FormSSDocType).</summary>
	[Serializable]
	public class HBMatrixDocType
	{
		public int Code;
		public int MatrixCode;
		public int DocType;
		public string Num;
		public string Name;
	}
}
