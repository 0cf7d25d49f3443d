using System;

namespace ZvitInterface
{
	/// <summary>
	/// One signer of a DPI02001 document: the signer's tax number (DRFO), the signing level and, where the document
	/// names it, the certificate's serial that signs (else the level's certificate of that signer).
	/// </summary>
	[Serializable]
	public class DPI02001Vals
	{
		public string DRFO;
		public int SignLevel;
		public string Serial;

		public DPI02001Vals()
		{
		}

		public DPI02001Vals(string drfo, int signLevel, string serial)
		{
			DRFO = drfo;
			SignLevel = signLevel;
			Serial = serial;
		}
	}
}
