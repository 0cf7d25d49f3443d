using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZDocExpItem
	{
		public byte[] FileBody;
		public long CardCode;
		public string FileName;
		public ZvitInterface.ZFormPart xmlPart;
	}
}
