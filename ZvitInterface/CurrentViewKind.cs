using System;

namespace ZvitInterface
{
	/// <summary>
	/// The view of the tax invoice register. The pieces of the register name each of its three tabs
	/// in several ways, so the names of one tab share one value; the register's menu groups are
	/// numbered by that value plus one (1 received, 2 issued, 3 selection).
	/// </summary>
	public enum CurrentViewKind
	{
		NaklList,
		RstRows,
		AblinkSelect,
		Table,
		NaklUndefined,
		FormGR = NaklList,
		View1 = NaklList,
		Reestr = NaklList,
		IncomingView = NaklList,
		RST1 = NaklList,
		IN = NaklList,
		NaklInput = NaklList,
		FormGRS = RstRows,
		View2 = RstRows,
		Journal = RstRows,
		OutgoingView = RstRows,
		RST2 = RstRows,
		NaklOutput = RstRows,
		FormSelect = AblinkSelect,
		Select = AblinkSelect,
		Searching = AblinkSelect,
		AbsentView = AblinkSelect,
	}
}
