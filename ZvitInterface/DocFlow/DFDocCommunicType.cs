namespace ZvitInterface.DocFlow
{
	/// <summary>
	/// Whom a document put into the flow's processing goes to: the private partner or the tax office (DPA); the
	/// tax invoices' manager hands it to IDFDocs.DirectAddToInProc as the exchange code.
	/// </summary>
	public enum DFDocCommunicType
	{
		toPrivatePartner,
		toDPA
	}
}
