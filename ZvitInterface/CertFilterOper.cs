using System;

namespace ZvitInterface
{
	/// <summary>
	/// The comparison of a certificate filter's condition; the certificate list maps its grid's
	/// filter operators onto these by name.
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
		Match,
		NotLike,
		DoesNotMatch,
		StartsWith,
		DoesNotStartWith,
		EndsWith,
		DoesNotEndWith,
		Contains,
		DoesNotContain,
		Custom
	}
}
