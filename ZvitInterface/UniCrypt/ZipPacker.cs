using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class ZipPacker
	{
	}
}
