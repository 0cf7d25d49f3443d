namespace ZvitInterface
{
	/// <summary>
	/// File names of the exports: VATReturnKVTFName, the DBF file the receipts of the VAT returns are gathered in,
	/// which IReps.ExportVATReturnKvtToDBF is handed again to add to (thin evidence: the name alone; worded from it).
	/// </summary>
	public static class ExportConst
	{
		public const string VATReturnKVTFName = "VATRETKVT.DBF";
	}
}
