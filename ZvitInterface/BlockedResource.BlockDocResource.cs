using System;

namespace ZvitInterface
{
	public partial class BlockedResource
	{
		/// <summary>The lock of a document for its period, as the automatic sending asks for many at once.</summary>
		[Serializable]
		public class BlockDocResource
		{
			public long CardCode;
			public string DocName;
			public DateTime PerDate;
			public EPeriodType PerType;

			public BlockDocResource(long cardCode, string docName, DateTime perDate, EPeriodType perType)
			{
				CardCode = cardCode;
				DocName = docName;
				PerDate = perDate;
				PerType = perType;
			}
		}
	}
}
