namespace ZvitShared.Helpers
{
	/// <summary>
	/// What the dialog of the documents printed beside a document is asked with and answers
	/// (Ctx.CallFormPrintOtherDocInfoHandler): whether the second receipt is offered (Val1), whether
	/// the document itself is printed (Val2, answered), what is printed beside it (Val3, answered),
	/// whether the receipts are hidden (Val4).
	/// </summary>
	public class PrintOtherDocInfoArgs
	{
		public bool Val1;
		public bool Val2;
		public PrintDocAddInfo Val3;
		public bool Val4;
	}
}
