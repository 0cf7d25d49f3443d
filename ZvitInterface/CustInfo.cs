using System;

namespace ZvitInterface
{
	[Serializable]
	public class CustInfo
	{
		public ZvitInterface.DocSignState SignType;
	}
}
