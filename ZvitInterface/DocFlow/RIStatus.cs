namespace ZvitInterface.DocFlow
{
	/// <summary>
	/// The route information's state of a document in the flow: which signature it still waits for, whether it went,
	/// reached the partner or the tax office, and what stops its sending (the partner's certificate or licence, a
	/// refused flow). The document flow's registers filter by it (as a number, names by IDFDocParams.GetRIStatusNames),
	/// PossibleActionsPreparer offers the actions by it. The rst* names are the signers the tax invoices' older manager
	/// names (bookkeeper, director, stamp, the responsible person). No stored value shows the numbers: they follow in the
	/// order the files first name them.
	/// </summary>
	public enum RIStatus
	{
		rstBookkeeper,
		rstDirector,
		rstPrintSign,
		rstRespMsgSign,
		No,
		NotSigBuh,
		NotSigDir,
		NotSigEmolyee,
		NotSigStamp,
		WaitBuhAndStamp,
		NotSigHED,
		NotSend,
		Delivered,
		NotDelivered,
		PartnerCertAbs,
		PartnerCertOutdated,
		PartnerLicAbs,
		PartnerLicOutdated,
		DFDenied,
		NotAcceptedDPA,
		NotDeliveredDPA,
		NotDeliveredPartner,
		NotSentToCustomer,
		Received,
		Returned,
		Undefined
	}
}
