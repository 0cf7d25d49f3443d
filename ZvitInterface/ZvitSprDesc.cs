using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZvitSprDesc
	{
		/// <summary>
		/// The fields of the reference book, in the order of its description.
		/// </summary>
		public System.Collections.Generic.List<ZvitSprField> FieldList = new System.Collections.Generic.List<ZvitSprField>();
		public ZvitInterface.SubSysType AppType;
		public string ConnectionNameDictionary;
		public string CtxCodeName;
		public string Field_Child;
		public string Field_ORG;
		public string Field_Parent;
		public string Group;
		public string GroupName;
		public long HBMixType;
		public int IdDictionary;
		public int IdParentDictionary;
		public int LevelCount;
		public string NameDictionary;
		public bool NoDelete;
		public bool PreferRows;
		public string PreferRowsColName;
		public string PrimaryKeyField;
		public bool ReadOnly;
		public string TableNameDictionary;
		public string field_DataBegin;
		public string field_DataEnd;
		public string field_Filter;
		public string nameClass;
		public string nameLibrary;

		public ZvitSprDesc()
		{
		}

		/// <summary>
		/// A reference book as its description names it: id, name, table, fields and key field.
		/// </summary>
		public ZvitSprDesc(int idDictionary, string nameDictionary, string tableNameDictionary, System.Collections.Generic.List<ZvitSprField> fieldList, string primaryKeyField)
		{
			IdDictionary = idDictionary;
			NameDictionary = nameDictionary;
			TableNameDictionary = tableNameDictionary;
			FieldList = fieldList;
			PrimaryKeyField = primaryKeyField;
		}
	}
}
