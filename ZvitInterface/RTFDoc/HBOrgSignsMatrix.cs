/*
 * Serializable element of HBSignsMatrix.Signs: two codes, a name, an optional SignerCode and a
 * list of HBSignsDrfoMatrix signers.
 */
using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class HBOrgSignsMatrix
	{
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBSignsDrfoMatrix> Signers;
		public int Code;
		public int MatrixCode;
		public int? SignerCode;
		public string Name;
	}
}
