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
		public byte[] Data;
		public string FileName;
		public System.DateTime ImpDate;
		public bool IsPDF;
	}
}
