using System;

namespace ZvitInterface
{
	/// <summary>
	/// The kind of document whose unread operations a user is told of (CARDUREAD2.DOCTYPE); the
	/// callers name some kinds under more than one name, which are the same value.
	/// </summary>
	public enum UreadDocType
	{
		Document = 0,
		ByCard = 9,
		ByOper = 1,
		Unrd1 = 2,
		Nakl = 3,
		NAKL = Nakl,
		NAKLADNAY = Nakl,
		NaklKvt = 4,
		RTF = 5,
		SignFile = 6,
		AWP = 7,
		CardGKH = 8,
	}
}
