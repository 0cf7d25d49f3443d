using System;

namespace ZvitInterface
{
	[Serializable]
	public class ErorrInfoImpl
	{
		public ZvitInterface.ErrorInfoKind Kind;
		public int line;
		public string filedName;
	}
}
