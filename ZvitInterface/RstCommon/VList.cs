using System;
using System.Collections.Generic;

namespace ZvitInterface.RstCommon
{
	/// <summary>A register column's value list: the codes the column holds and what is shown for each.</summary>
	[Serializable]
	public class VList : List<VListItem>
	{
		public VListType Type;
	}
}
