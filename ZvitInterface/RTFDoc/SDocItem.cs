using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// A document kind of the book HBSDOC: its code, its name and its number (the registers quote the number).
	/// </summary>
	[Serializable]
	public class SDocItem
	{
		/// <summary>The kind's code of the acts of the excise registers' incoming documents (as the enum had it).</summary>
		public const int AN_MD = 0;

		public long Code;
		public string Name;
		public string Num;
	}
}
