namespace ZvitInterface
{
	/// <summary>
	/// The document kinds under the names the RTF view compares its document's kind with: a cancellation document is
	/// SDoc.RTFDocCancelingDoc, the primary document that cancels another (the view checks that the document it cancels
	/// exists before sending it, and archives that one after).
	/// </summary>
	public static class SDocTypes
	{
		public const SDoc Cancellation = SDoc.RTFDocCancelingDoc;
	}
}
