using System;
using System.Text;

namespace ZvitInterface.Utl
{
	[Serializable]
	public class Encoding866
	{
		// The letters that the Ukrainian DOS code page puts at 0xF0..0xF9.
		private const string UkrLetters = "ЁёҐґЄєІіЇї";

		/// <summary>
		/// The character of one byte of the Ukrainian DOS code page (866 with the Ukrainian letters).
		/// </summary>
		public static char UkrGetChar(byte b)
		{
			if (b >= 0xF0 && b < 0xF0 + UkrLetters.Length)
				return UkrLetters[b - 0xF0];
			return Encoding.GetEncoding(866).GetChars(new[] { b })[0];
		}

		/// <summary>
		/// The text of bytes in the Ukrainian DOS code page, byte by byte as UkrGetChar reads them.
		/// </summary>
		public static string UkrGetString(byte[] bytes)
		{
			StringBuilder text = new StringBuilder(bytes.Length);
			foreach (byte b in bytes)
				text.Append(UkrGetChar(b));
			return text.ToString();
		}
	}
}
