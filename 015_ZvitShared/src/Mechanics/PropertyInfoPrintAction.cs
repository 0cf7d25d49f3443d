using System;
using ZvitInterface;

namespace ZvitShared.Mechanics
{
	/// <summary>What the printing of a document does with one of its fields (the printed copies of a tax invoice).</summary>
	[Serializable]
	public class PropertyInfoPrintAction
	{
		public FieldDocAction PropertyInfoAction;
		public object Value;
	}
}
