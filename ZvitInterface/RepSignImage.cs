using System;

namespace ZvitInterface
{
	/// <summary>
	/// A signature's or stamp's picture of a received document (a DOC_SIGN_IMAGE item or an IMAGE node), as the mail
	/// filters hand it to IReps.SaveDocSignImages.
	/// </summary>
	[Serializable]
	public class RepSignImage
	{
		public byte[] Data { get; set; }

		public DocSignState SignState { get; set; }

		public string SignerDrfo { get; set; }

		public string SignerPosName { get; set; }

		public string SignerName { get; set; }

		/// <summary>The side of a many-sided route the picture belongs to (-1 none).</summary>
		public int Side { get; set; } = -1;
	}
}
