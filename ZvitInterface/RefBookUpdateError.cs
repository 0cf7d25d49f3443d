/*
 * Seven error kinds numbered 0 to 6; SendMessageProtoItem.UpdateRefBookError carries one.
 */
using System;

namespace ZvitInterface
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
