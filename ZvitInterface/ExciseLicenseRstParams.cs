using System;

namespace ZvitInterface
{
	[Serializable]
	public class ExciseLicenseRstParams
	{
		public ZvitInterface.RstCommon.ConditionsCollection Conditions;
		public bool SingleRecord;
		public bool Summaries;
		/// <summary>The register asking (licences, fuel notices, equipment): the registers make their asks for their type.</summary>
		public ZvitInterface.RstCommon.GalsaRixTypes RstType;

		public ExciseLicenseRstParams(ZvitInterface.RstCommon.GalsaRixTypes rstType)
		{
			RstType = rstType;
		}
	}
}
