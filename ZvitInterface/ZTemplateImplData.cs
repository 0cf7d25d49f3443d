using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZTemplateImplData
	{
		public string DocTemp;
	}
}
