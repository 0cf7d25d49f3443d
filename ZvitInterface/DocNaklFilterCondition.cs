using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocNaklFilterCondition
	{
		public string CompareName;
		public object CompareValue;
		public NaklFilterComparisionOperator CompareOperator;

		/// <summary>The column is a check box: its value is compared as a flag.</summary>
		public bool IsBoolean;

		public DocNaklFilterCondition(bool isBoolean)
		{
			IsBoolean = isBoolean;
		}
	}
}
