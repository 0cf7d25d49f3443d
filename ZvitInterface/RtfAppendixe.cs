using System;

namespace ZvitInterface
{
	[Serializable]
	public class RtfAppendixe
	{
		public byte[] Data;
		public System.DateTime ImpDate;
		public bool CadesUsed;
		public bool IsPDF;
		public long Batch;
		public long CardCode;
		public string FileName;
	}
}
