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
	}
}
