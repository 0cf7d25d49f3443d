using System;

namespace ZvitInterface
{
	public enum CurrentViewKind
	{
		AblinkSelect,
		NaklList,
		RstRows,
		Table,
		FormGR,
		FormGRS,
		FormSelect,
		View1,
		View2,
		Select,
		Searching,
		Reestr,
		Journal,
		IncomingView,
		OutgoingView,
		AbsentView,
		RST1,
		RST2,
		IN,
		NaklUndefined,
		NaklInput,
		NaklOutput,
	}
}
