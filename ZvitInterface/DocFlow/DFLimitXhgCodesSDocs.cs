using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZvitInterface.DocFlow
{
	/// <summary>
	/// The exchange time limits of one route: for each document type, the limit in hours of each exchange code.
	/// </summary>
	[Serializable]
	public class DFLimitXhgCodesSDocs : Dictionary<SDoc, Dictionary<DFXchgCode, int>>
	{
		public DFLimitXhgCodesSDocs() { }

		protected DFLimitXhgCodesSDocs(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
