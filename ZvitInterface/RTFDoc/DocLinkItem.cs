using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// An imported primary document with the contract it names (date, number, name), as the import hands the
	/// documents of one contract to IRTFs.LinkDocsTogether to be linked.
	/// </summary>
	[Serializable]
	public class DocLinkItem
	{
		public long CardCode { get; set; }
		public DateTime? DogDate { get; set; }
		public string DogNum { get; set; }
		public string DogName { get; set; }
	}
}
