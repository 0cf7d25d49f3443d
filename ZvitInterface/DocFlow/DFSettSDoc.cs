using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZvitInterface.DocFlow
{
	/// <summary>The document flow's settings of one route, for each document type.</summary>
	[Serializable]
	public class DFSettSDoc : Dictionary<SDoc, DFSettItem>
	{
		public DFSettSDoc() { }

		protected DFSettSDoc(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
