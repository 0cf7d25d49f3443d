using System;

namespace ZvitInterface
{
	/// <summary>
	/// The direction of a tax invoice under the many names its callers give it. The numbers its callers show: 0 the
	/// received invoice, 1 the issued one, as the documents' and the register's NAKL_TYPE keep them (the copy's
	/// Отримані 0 / Видані 1, the data layers' TAB1 for 0 and TAB2 for 1) and as the register's tabs answer a refresh
	/// (UCDocNaklRst1 ChildToLeftTab, UCDocNaklRst2 the number 1). The other members keep numbers of their own.
	/// </summary>
	public enum NaklMoveType
	{
		Incom = 0,
		Outcom = 1,
		IN = 0,
		OUT = 1,
		First = 1,
		Outgoing = 1,
		Incoming = 0,
		Unspecified = 7,
		AllOut = 8,
		Other = 9,
		Undefined = 10,
		Income = 11,
		Outcoming = 1,
		mtFromIndividual = 1,
		Reload = 1,
		InInternalMove = 0,
		NaklInput = 0,
		NaklOutput = 1,
		RootFieldTuda = 18,
		RootFieldSuda = 19,
		NaklMarkReceived = 20,
		NaklMarkSended = 21,
		Outcome = 22,
		ChildToLeftTab = 0,
		Прихід = 0,
		Витрата = 1,
	}
}
