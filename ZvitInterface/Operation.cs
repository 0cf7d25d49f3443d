namespace ZvitInterface
{
	/// <summary>
	/// The operations of the document editor's buttons under the names the editor reads them by; each stands for
	/// its flag of <see cref="EnableOperations"/>, the mask a document carries (ZDocumentImplData.EnableOp).
	/// </summary>
	public static class Operation
	{
		public const EnableOperations opEditDoc = EnableOperations.Edit;
		public const EnableOperations opCheckDoc = EnableOperations.Check;
		public const EnableOperations opSignDoc = EnableOperations.Sign;
		public const EnableOperations opSendDoc = EnableOperations.SendDoc;
		public const EnableOperations opNotes = EnableOperations.Notes;
	}
}
