using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The marks around a field's name in a template's text: the template engine (MELVILIA.DocEngine.Template) reads a
	/// name between two '|' in the text as a data field, so the designer writes a field as |NAME| and reads its name back
	/// without the marks.
	/// </summary>
	public static class RtfFieldsHelper
	{
		public const char FieldLeftChar = '|';
		public const char FieldRightChar = '|';

		/// <summary>The field's name as the template's text holds it: between the two marks.</summary>
		public static string AddLeftAndRightCharField(this string fieldName)
		{
			return FieldLeftChar + (fieldName ?? string.Empty) + FieldRightChar;
		}

		/// <summary>The field's name from its text in the template: the marks at its two ends taken off.</summary>
		public static string RemoveLeftAndRightCharField(this string fieldText)
		{
			if (string.IsNullOrEmpty(fieldText))
				return fieldText;
			string name = fieldText;
			if (name[0] == FieldLeftChar)
				name = name.Substring(1);
			if (name.Length > 0 && name[name.Length - 1] == FieldRightChar)
				name = name.Substring(0, name.Length - 1);
			return name;
		}

		/// <summary>
		/// Brings a template's text to the current field marking before it is loaded. The old print variables
		/// (PrnVariable fields RT and CAL) have no markup in the tree to convert from, so the text is given back as
		/// it is.
		/// </summary>
		public static string ReplaceOldFields(string rtf, string rtFieldName = null, string calFieldName = null)
		{
			return rtf;
		}
	}
}
