using System;

namespace ZvitInterface
{
	public enum VATKind
	{
		Regular,
		RefundUsingCEC,
		Reduced,
		Agricultural,
		MilkMeat,
		Individual,
		VATUANew01082016,
		VATUANew01012020,
		Balance,
		Sale,
		Purchase,
		Return,
		Fiz,
	}
}
