using System;

namespace ZvitInterface
{
	[Serializable]
	public class PropertyInfoPrintAction
	{
		public object Value;
	}
}
