using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZvitInterface
{
	/// <summary>The default sets of signers offered for each area (ISignSettings.GetDefCmpl).</summary>
	[Serializable]
	public class DefSignCmplList : Dictionary<ZFormPartSubSys, DefSignCmpl[]>
	{
		public DefSignCmplList()
		{
		}

		protected DefSignCmplList(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
