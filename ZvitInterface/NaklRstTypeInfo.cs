using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklRstTypeInfo
	{
		public int RstType;
	}
}
