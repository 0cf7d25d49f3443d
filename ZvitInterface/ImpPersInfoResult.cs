using System;

namespace ZvitInterface
{
	/// <summary>The counts of an import of persons: added, replaced, and rows in error or duplicated.</summary>
	[Serializable]
	public class ImpPersInfoResult
	{
		public int AddCnt;
		public int ReplaceCnt;
		public int ErrorCnt;
	}
}
