/*
 * Serializable element of HBSignsMatrix.Tags, with an optional Id.
 */
using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class HBmatrixTag
	{
		public int Code;
		public int? Id;
		public int MatrixCode;
		public string Name;
		public string Tag;
	}
}
