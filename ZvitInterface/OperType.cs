/*
 * Operation kinds numbered 0 to 23 in order; case variants such as Equal and EQUAL are distinct
 * values.
 */
using System;

namespace ZvitInterface
{
	public enum OperType
	{
		Equal,
		Like,
		More,
		Less,
		MoreStrict,
		LessStrict,
		KVT_RETURN,
		KVT_PDTV,
		KVT_ACCEPT,
		NotInList,
		EXIST,
		EQUAL,
		LIKE,
		GREATER_OR_EQ,
		LESS_OR_EQ,
		LESS,
		GREATER,
		LikeRight,
		GreaterOrEqual,
		LessOrEqual,
		Greater,
		EqualTo,
		OverEqwReNot,
		operIn,
	}
}
