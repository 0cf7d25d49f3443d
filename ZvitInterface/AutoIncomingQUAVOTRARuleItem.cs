using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The field mappings of a rule of the incoming QUAVOTRA documents between one part of the incoming document
	/// and one of the outgoing one: the document's fields (tab 0) or one of its tables (tab N), with their captions.
	/// </summary>
	[Serializable]
	public class AutoIncomingQUAVOTRARuleItem
	{
		public int InTab { get; set; }
		public string InName { get; set; }
		public int OutTab { get; set; }
		public string OutName { get; set; }
		public List<AutoIncomingQUAVOTRARuleField> Fields { get; set; }
	}
}
