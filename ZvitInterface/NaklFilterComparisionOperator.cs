using System;

namespace ZvitInterface
{
	/// <summary>
	/// The comparison of a condition of the register's filter: the grid's filter operators, taken over by name, and the
	/// tests for an empty and a filled cell.
	/// </summary>
	[Serializable]
	public enum NaklFilterComparisionOperator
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
		Custom,
		IsNull,
		NonNull
	}
}
