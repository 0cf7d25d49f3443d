using System;

namespace ZvitInterface
{
	[Serializable]
	public class RtfAppendixe
	{
		public int AppendixType;
		public long Batch;
		public bool CadesUsed;
		public long CardCode;
		public long Code;
		public byte[] Data;
		public string FileName;
		public long IdOrg;
		public System.DateTime ImpDate;
		public bool IsPDF;
		/// <summary>The attachment's signature; null while it is not signed.</summary>
		public ZvitInterface.RtfSign Sign;
	}
}
