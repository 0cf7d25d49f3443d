using System;

namespace ZvitInterface
{
	[Serializable]
	public class PropertyInfoPrintAction
	{
		public ZvitInterface.FieldDocAction PropertyInfoAction;
		public object Value;
	}
}
