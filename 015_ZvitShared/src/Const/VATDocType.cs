namespace ZvitShared.Const
{
	/// <summary>
	/// What a document of a VAT kind is: a new (main) report, one generated from the registers, one not sent
	/// electronically, or a contract.
	/// </summary>
	public enum VATDocType
	{
		News,
		vdt_Generated,
		NonElect,
		DocType_Dogovir,
	}
}
