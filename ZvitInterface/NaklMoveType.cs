using System;

namespace ZvitInterface
{
	public enum NaklMoveType
	{
		Incom,
		Outcom,
		IN,
		OUT,
		First,
		Outgoing,
		Incoming,
		Unspecified,
		AllOut,
		Other,
		Undefined,
		Income,
		Outcoming,
		mtFromIndividual,
		Reload,
		InInternalMove,
		NaklInput,
		NaklOutput,
		RootFieldTuda,
		RootFieldSuda,
		NaklMarkReceived,
		NaklMarkSended,
		Outcome,
		ChildToLeftTab,
		Прихід,
		Витрата,
	}
}
