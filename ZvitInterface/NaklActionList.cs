using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>The actions on tax invoices, one per document.</summary>
	[Serializable]
	public class NaklActionList : List<NaklAction>
	{
		/// <summary>The action on the document of that card code, or null.</summary>
		public NaklAction GetByCode(long cardCode)
		{
			return Find(a => a.CardCode == cardCode);
		}
	}
}
