using System;

namespace ZvitInterface.Zvb
{
	[Serializable]
	public class DocClassifItem
	{
	}
}
