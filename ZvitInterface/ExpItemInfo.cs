using System;

namespace ZvitInterface
{
	[Serializable]
	public class ExpItemInfo
	{
		public byte[] Data;
		public int CardCode;
		/// <summary>The name of the exported file.</summary>
		public string FileName;
	}
}
