using System;

namespace ZvitInterface.RstCommon
{
	[Serializable]
	public class RstCommonConfig
	{
		public ZvitInterface.RstCommon.ConditionsCollection Conditions = new ZvitInterface.RstCommon.ConditionsCollection();
		public ZvitInterface.RstCommon.FieldDescriptionCollection Fields = new ZvitInterface.RstCommon.FieldDescriptionCollection();
		public ZvitInterface.RstCommon.GalsaRixTypes RstType;
		public bool IsDataSet;
	}
}
