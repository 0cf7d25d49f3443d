using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>The field mappings of a rule of the incoming QUAVOTRA documents, part by part.</summary>
	[Serializable]
	public class AutoIncomingQUAVOTRARuleItems : List<AutoIncomingQUAVOTRARuleItem>
	{
	}
}
