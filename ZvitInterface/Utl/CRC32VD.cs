using System;

namespace ZvitInterface.Utl
{
	[Serializable]
	public class CRC32VD
	{
	}
}
