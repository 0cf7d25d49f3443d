using System;

namespace ZvitInterface.Doc
{
	[Serializable]
	public class DocData
	{
		/// <summary>The document's field of the invoice's move type (0 incoming), as the editors and the server's
		/// invoice tables name it.</summary>
		public const string NAKL_TYPE = "NAKL_TYPE";
	}
}
