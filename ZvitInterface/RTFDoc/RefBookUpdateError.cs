using System;

namespace ZvitInterface.RTFDoc
{
	public enum RefBookUpdateError
	{
		PartnerNotFound,
		PartnerUpdateMergeFailed,
		EmptyResidenceData,
		CantResolvePartner,
		RestrictedByDF,
		CantLookupCertif,
		EDKCantCheck,
	}
}
