/*
 * Serializable record of one appendix: its kind, its content bytes with file name and PDF flag,
 * its identifying codes, import date and optional signature.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class RtfAppendixe
	{
		public AppendixType AppendixType;
		public long Batch;
		public bool CadesUsed;
		public long CardCode;
		public long Code;
		public byte[] Data;
		public string FileName;
		public long IdOrg;
		public System.DateTime ImpDate;
		public bool IsPDF;
		/// <summary>The appendix's signature, when it is signed.</summary>
		public RtfSign Sign;
	}
}
