using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklRstTypeItem
	{
		public ZvitInterface.NaklGalsaRixType ID;
		public string Text;

		/// <summary>The type's text: the register's type combo shows an item by it, and its Text is set to the type's text.</summary>
		public override string ToString()
		{
			return Text;
		}
	}
}
