using System;

namespace ZvitInterface
{
	/// <summary>
	/// The comparison of a certificate filter's condition; the register's grid hands its filter operators over
	/// by name, so the names are those of the grid's operators that the server can compare by.
	/// </summary>
	[Serializable]
	public enum CertFilterOper
	{
		Equals,
		NotEquals,
		LessThan,
		LessThanOrEqualTo,
		GreaterThan,
		GreaterThanOrEqualTo,
		Like,
		NotLike,
		StartsWith,
		EndsWith,
		Contains,
		DoesNotContain
	}
}
