using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZSprImpResult
	{
		public int DuplicateCount;
		public bool MoreItems;
		public int RecordsProcessed;
		public int SuccessullyImported;
	}
}
