/*
 * Enum without explicit values, numbered by position, so default(DocImpCancelled) is
 * dociErrorImpRefuseInArchive, not AllOk or None.
 */
using System;

namespace ZvitInterface
{
	public enum DocImpCancelled
	{
		dociErrorImpRefuseInArchive,
		dociErrSDOAlreadyReceivedVersion,
		dociError,
		dociDefault,
		AllOk,
		NoAccessCode,
		Duplicate,
		ObsoleteForm,
		Rejected,
		Cancelled,
		Error,
		CancelledByUser,
		bwJournalCanc,
		NotCancelled,
		DocProcessingItemError,
		SignLoadCertUnableToBuildChain,
		SignRevoked,
		FileLoadError,
		DocBlocked,
		NoDuplicates,
		None,
		CancelledNotForm,
		CancelledUserTaskNotSet,
		CancelledDocImportNotSupported,
	}
}
