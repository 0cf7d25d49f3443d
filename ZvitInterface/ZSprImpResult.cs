/*
 * Tallies of a reference-book import, with a list of ZSprImpItem partners that each carry their
 * own errors.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZSprImpResult
	{
		public int DuplicateCount;
		/// <summary>
		/// Starts as an empty list, so items can be added without creating it first.
		/// </summary>
		public System.Collections.Generic.List<ZSprImpItem> ImpItems = new System.Collections.Generic.List<ZSprImpItem>();
		public bool MoreItems;
		public int RecordsProcessed;
		public int SuccessullyImported;
	}
}
