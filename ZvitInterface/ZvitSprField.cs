using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZvitSprField
	{
		public string Caption;
		public System.Data.DbType DataType;
		public string DefaultValue;
		public int DisplayPriority;
		public string Group;
		public string GroupName;
		public string InputMask;
		public bool IsUnique;
		public bool IsValidated;
		public string MaxLength;
		public decimal MaxValue;
		public decimal MinValue;
		public string Name;
		public bool Only_from_source_dict;
		public string RegExp;
		public string RegExpMsg;
		public bool isVisible_as_checkbox;
		public bool isVisible_in_grid;
		/// <summary>
		/// The field may stay empty.
		/// </summary>
		public bool Dont_req;
		/// <summary>
		/// The field takes its value from another reference book.
		/// </summary>
		public ZvitSprRef DictionaryRef;
		/// <summary>
		/// The field's values come from a group of another reference book.
		/// </summary>
		public ZvitSprSource DictionarySource;

		public ZvitSprField()
		{
		}

		/// <summary>
		/// A field as the description gives it; dont_req and visible_in_grid read "1" or "true" for yes.
		/// </summary>
		public ZvitSprField(string name, string caption, string dontReq, string visibleInGrid)
		{
			Name = name;
			Caption = caption;
			Dont_req = IsYes(dontReq);
			isVisible_in_grid = IsYes(visibleInGrid);
		}

		private static bool IsYes(string value)
		{
			return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
		}
	}
}
