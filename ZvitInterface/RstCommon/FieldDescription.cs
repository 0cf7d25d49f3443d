using System;

namespace ZvitInterface.RstCommon
{
	[Serializable]
	public class FieldDescription
	{
		public System.Type FieldType;
		public string Name;
		public bool Visual;
		public bool OnlyInSummaries;
		public bool Excluded;
	}
}
