using System;

namespace ZvitInterface
{
	/// <summary>
	/// One exported file: its name and contents.
	/// </summary>
	[Serializable]
	public class ZSprExportItem
	{
		public string FileName { get; set; }

		public byte[] FileBody { get; set; }
	}
}
