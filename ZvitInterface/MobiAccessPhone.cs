using System;

namespace ZvitInterface
{
	/// <summary>
	/// A phone that the firm registered for access from the mobile assistant, as the support service lists it.
	/// </summary>
	[Serializable]
	public class MobiAccessPhone
	{
		public string Phone;

		public string PhoneName;

		public DateTime? RegisterDate;
	}
}
