using System;

namespace ZvitInterface.Zvb
{
	/// <summary>
	/// A document card of a classifier and the parent it is moved under (CARD.CODE and the new IDPARENT).
	/// </summary>
	[Serializable]
	public class DocClassifItem
	{
		public long CardCode;
		public long NewIDParent;
	}
}
