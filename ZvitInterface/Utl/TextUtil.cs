using System;
using System.Collections.Generic;
using System.Text;

namespace ZvitInterface.Utl
{
	[Serializable]
	public class TextUtil
	{
		/// <summary>The Latin letters of the Cyrillic letters within a word (the official Ukrainian transliteration).</summary>
		private static readonly Dictionary<char, string> Latin = new Dictionary<char, string>
		{
			{ 'а', "a" }, { 'б', "b" }, { 'в', "v" }, { 'г', "h" }, { 'ґ', "g" }, { 'д', "d" }, { 'е', "e" }, { 'є', "ie" },
			{ 'ж', "zh" }, { 'з', "z" }, { 'и', "y" }, { 'і', "i" }, { 'ї', "i" }, { 'й', "i" }, { 'к', "k" }, { 'л', "l" },
			{ 'м', "m" }, { 'н', "n" }, { 'о', "o" }, { 'п', "p" }, { 'р', "r" }, { 'с', "s" }, { 'т', "t" }, { 'у', "u" },
			{ 'ф', "f" }, { 'х', "kh" }, { 'ц', "ts" }, { 'ч', "ch" }, { 'ш', "sh" }, { 'щ', "shch" }, { 'ь', "" }, { 'ю', "iu" },
			{ 'я', "ia" }, { '\'', "" }, { '’', "" }, { 'ʼ', "" },
			// Letters of Russian names met in the same texts.
			{ 'ё', "e" }, { 'ы', "y" }, { 'э', "e" }, { 'ъ', "" },
		};

		/// <summary>The Latin letters of the letters that differ at the start of a word.</summary>
		private static readonly Dictionary<char, string> LatinAtWordStart = new Dictionary<char, string>
		{
			{ 'є', "ye" }, { 'ї', "yi" }, { 'й', "y" }, { 'ю', "yu" }, { 'я', "ya" },
		};

		/// <summary>
		/// The text with its Cyrillic letters written in Latin ones (names and codes for the Latin fields and file names);
		/// other characters stay as they are, and a capital letter's Latin begins with a capital.
		/// </summary>
		public static string ConvertCyrillicToLatin(string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;
			StringBuilder result = new StringBuilder(text.Length);
			bool wordStart = true;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				char lower = char.ToLowerInvariant(c);
				string latin;
				if (!(wordStart && LatinAtWordStart.TryGetValue(lower, out latin)) && !Latin.TryGetValue(lower, out latin))
				{
					result.Append(c);
					wordStart = !char.IsLetter(c);
					continue;
				}
				// "зг" is written "zgh", so that it is not read as "zh".
				if (lower == 'г' && i > 0 && char.ToLowerInvariant(text[i - 1]) == 'з')
					latin = "gh";
				if (char.IsUpper(c) && latin.Length > 0)
				{
					bool nextUpper = i + 1 < text.Length && char.IsUpper(text[i + 1]);
					bool prevUpper = i > 0 && char.IsUpper(text[i - 1]);
					latin = nextUpper || (prevUpper && (i + 1 >= text.Length || !char.IsLetter(text[i + 1])))
						? latin.ToUpperInvariant()
						: char.ToUpperInvariant(latin[0]) + latin.Substring(1);
				}
				result.Append(latin);
				wordStart = false;
			}
			return result.ToString();
		}

		/// <summary>
		/// The form's name as the registers show it (the excise registers' DOCNAME). No file gives a rule of its expanding:
		/// the name as the server gives it.
		/// </summary>
		public static string DoExpandFormName(string formName)
		{
			return formName;
		}

		/// <summary>
		/// An HTML insert made ready for the HTML cleaner (the IFRS register's "clean and repair" reads it as UTF-8 bytes):
		/// an absent insert is an empty one; the text is otherwise passed as it is (thin: no file shows what else was done).
		/// </summary>
		public static string PreProcessingHTML(string html)
		{
			return html ?? string.Empty;
		}
	}
}
