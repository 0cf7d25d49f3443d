namespace ZvitShared.Const
{
	/// <summary>
	/// How a document of a VAT kind is filled and exported: from the data or the accounting, kept static, not
	/// exported, one of the return's appendixes, or the registers' selections (not signed, in the unified register,
	/// in the lines of the return).
	/// </summary>
	public enum VATExportKind
	{
		NotExport,
		Static,
		ByData,
		ByAccounting,
		Dcl,
		Dod1,
		Dod5,
		Dod6,
		Dod8,
		EditData1,
		EditData7,
		EditData10,
		InLS,
		InP15,
		InP16,
		InRnn,
		NotSigned,
	}
}
