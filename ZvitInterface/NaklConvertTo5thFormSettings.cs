using System;

namespace ZvitInterface
{
	/// <summary>
	/// How an imported tax invoice is converted to the 5th form (IReps.ImportXMLDocToConvert5thForm): whether the
	/// imported goods' sign is taken, whether the goods' codes are filled, and the responsible person written in.
	/// </summary>
	[Serializable]
	public class NaklConvertTo5thFormSettings
	{
		public bool IsPropEnabled;
		public bool IsCodeFilled;
		public string ResponsiblePerson;
	}
}
