namespace ZvitInterface
{
	/// <summary>
	/// The operations of the second document editor's buttons, under the names it reads them by; each stands for
	/// its flag of <see cref="EnableOperations"/>, as <see cref="Operation"/> does for the first editor.
	/// </summary>
	public static class DocEditOp
	{
		public const EnableOperations EditDoc = EnableOperations.Edit;
		public const EnableOperations CheckDoc = EnableOperations.Check;
		public const EnableOperations SignDoc = EnableOperations.Sign;
		public const EnableOperations SendDoc = EnableOperations.SendDoc;
	}
}
