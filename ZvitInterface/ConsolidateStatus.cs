/*
 * The Consoled state of a ConsolidationProperty; Document, being 0, is a new setup's default.
 */
using System;

namespace ZvitInterface
{
	public enum ConsolidateStatus
	{
		Document,
		All,
		WithoutSecurity,
		SelectedForms,
		Contribution,
		NOT,
		ConsolidationAsConOrg,
		ConsolidateNone,
		ConsolidateReceive,
		ConsolidatePrepared,
		Undefined,
		Error,
		NotActual,
	}
}
