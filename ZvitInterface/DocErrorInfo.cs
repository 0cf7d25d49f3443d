using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocErrorInfo
	{
		public int line;
		public long cardCode;
		public string docName;
	}
}
