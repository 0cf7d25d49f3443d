/*
 * A serializable holder of four public fields: two codes typed as double and two integers.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class ExportFssParam
	{
		public double MAINDOCCODE;
		public double DODDOCCODE;
		public int FSSKIND;
		public int FSSNUM;
	}
}
