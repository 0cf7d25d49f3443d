using System;
using MELVILIA.Document.MetaInfo;

namespace ZvitInterface
{
	/// <summary>A column of a register's export to Excel: its key (the data column) and the type its cells are written as.</summary>
	[Serializable]
	public class ExportingColumn
	{
		public ExportingColumn(string key, TypeProperty type)
		{
			Key = key;
			Type = type;
		}

		public string Key { get; }

		public TypeProperty Type { get; }
	}
}
