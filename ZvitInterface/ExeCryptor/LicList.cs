using System;
using System.Collections.Generic;

namespace ZvitInterface.ExeCryptor
{
	/// <summary>The licence keys of a firm that the licence server lists.</summary>
	[Serializable]
	public class LicList : List<LicItem>
	{
	}
}
