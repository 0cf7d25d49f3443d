namespace ZvitInterface
{
	/// <summary>
	/// Kinds of primary documents (SDOCTYPE) the register UCDFDocsRstNew asks apart; no file gives their codes, so they are
	/// numbered in the order it names them.
	/// </summary>
	public enum AdditionalDocumentsTypes
	{
		RST_WAYBILL_INLAND_UA,
		IFACT,
		AnnulledDocument,
		CIPF_RECEIPT
	}
}
