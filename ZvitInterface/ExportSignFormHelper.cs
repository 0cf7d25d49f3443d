namespace ZvitInterface
{
	/// <summary>
	/// Which forms' signing data the sending and the export load without the signed file itself (the file comes in
	/// portions just before it is needed): the registers of tax invoices, whose signed data the server keeps in
	/// portions (DocManager's export counts the register's rows against its portion size).
	/// </summary>
	public static class ExportSignFormHelper
	{
		public static bool IsLazySigningDataLoadForm(long formCode)
		{
			return NaklFunction.IsRNNForm(formCode);
		}
	}
}
