using System;

namespace ZvitInterface
{
	/// <summary>One default set of signers of an area: its name, the signers in order, and whether it is
	/// only for legal entities (true), only for natural persons (false) or for both (null).</summary>
	[Serializable]
	public class DefSignCmpl
	{
		public string Name;
		public bool? IsJur;
		public DocSignState[] Signers;

		/// <summary>The place of an area in the signing settings' list; the first commit shows no order of its own,
		/// so the areas follow the order of ZFormPartSubSys.</summary>
		public static short GetSortOrderForSubSys(ZFormPartSubSys subSys)
		{
			return (short)subSys;
		}
	}
}
