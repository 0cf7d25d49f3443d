using System;

namespace ZvitInterface
{
	[Serializable]
	public class LightweightSerializableDS
	{
		public System.Data.DataSet DS;
	}
}
