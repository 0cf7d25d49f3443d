using System;

namespace ZvitInterface
{
	[Serializable]
	public class ConsResultItem
	{
		/// <summary>The card made by the consolidation.</summary>
		public long ConsCardCode;
		/// <summary>Its form's code.</summary>
		public long ConsForm;
	}
}
