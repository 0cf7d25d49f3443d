using System;

namespace ZvitInterface
{
	/// <summary>
	/// A document's stored file as the server answers it (IReps.GetRowBytes): its card and its bytes (null where the
	/// server could not store them).
	/// </summary>
	[Serializable]
	public class DocExp
	{
		public long CardCode;
		public byte[] DocBytes;

		/// <summary>Marks the card signed, now that its signed file is stored.</summary>
		public void SetSaveStatus()
		{
			ObjHelper.GetReps.SaveDocSTT(CardCode, (int)DocSendStt.Signed);
		}
	}
}
