namespace ZvitInterface
{
	/// <summary>
	/// The journal operations (CARDJOURNALOPER.OPERTYPE) of a document made from the ERP's data: the import of a tax
	/// invoice and of an excise invoice into the electronic document. No file or stored row shows their numbers: they
	/// take the next free journal codes above the highest the tree compares with (DocClientOperTypes.DocCloseOper 187).
	/// </summary>
	public enum DocOperType
	{
		otImportERPToED = 188,
		otImportERPExcise = 189,
	}
}
