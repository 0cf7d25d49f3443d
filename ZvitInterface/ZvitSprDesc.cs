using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZvitSprDesc
	{
		public ZvitInterface.SubSysType AppType;
		public bool ReadOnly;
		public bool NoDelete;
		public bool PreferRows;
		public int IdDictionary;
		public int IdParentDictionary;
		public int LevelCount;
		public long HBMixType;
		public string TableNameDictionary;
		public string PreferRowsColName;
		public string Field_Child;
		public string CtxCodeName;
		public string Field_ORG;
		public string nameClass;
		public string field_DataEnd;
		public string field_Filter;
		public string Field_Parent;
		public string nameLibrary;
		public string ConnectionNameDictionary;
		public string NameDictionary;
		public string Group;
		public string GroupName;
		public string field_DataBegin;
	}
}
