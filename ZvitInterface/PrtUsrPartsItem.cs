using System;

namespace ZvitInterface
{
	/// <summary>
	/// A section of the blanks the organisation uses: its code and name.
	/// </summary>
	[Serializable]
	public class PrtUsrPartsItem
	{
		public int Code { get; set; }

		public string Name { get; set; }
	}
}
