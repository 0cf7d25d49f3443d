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
	}
}
