using System;

namespace ZvitInterface.Extension
{
	/// <summary>
	/// Conversions of the texts that the data layers read from rows and settings.
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// The date a text gives, read as the current culture reads it.
		/// </summary>
		public static DateTime ToDate(this string value)
		{
			return Convert.ToDateTime(value);
		}

		/// <summary>
		/// True for a null or empty text.
		/// </summary>
		public static bool IsEmpty(this string value)
		{
			return string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// The last <paramref name="length"/> characters of a longer text (a long path shown by its end), led by
		/// "..." when <paramref name="markCut"/>; a text no longer than that is given whole.
		/// </summary>
		public static string GetRightSubstring(this string value, int length, bool markCut)
		{
			if (value == null || value.Length <= length)
				return value;
			return (markCut ? "..." : string.Empty) + value.Substring(value.Length - length);
		}

		/// <summary>
		/// The whole number a text gives.
		/// </summary>
		public static int ToInt(this string value)
		{
			return Convert.ToInt32(value);
		}

		/// <summary>
		/// The texts with their blanks cut at both ends.
		/// </summary>
		public static string[] TrimItems(this string[] values)
		{
			string[] result = new string[values.Length];
			for (int i = 0; i < values.Length; i++)
				result[i] = values[i] == null ? null : values[i].Trim();
			return result;
		}

		/// <summary>
		/// The text without <paramref name="suffix"/> at its end, compared as asked; the text unchanged when it does
		/// not end with it.
		/// </summary>
		public static string TrimEnd(this string value, string suffix, StringComparison comparison)
		{
			if (value == null || string.IsNullOrEmpty(suffix) || !value.EndsWith(suffix, comparison))
				return value;
			return value.Substring(0, value.Length - suffix.Length);
		}
	}
}
