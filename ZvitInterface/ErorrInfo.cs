using System;

namespace ZvitInterface
{
	[Serializable]
	public class ErorrInfo
	{
		public string errorMessage;
		public string filedName;
		public int line;
	}
}
