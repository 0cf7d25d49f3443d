namespace ZvitInterface.DocFlowPostamtSupport
{
	/// <summary>A document handed to the document exchange's post office (IDocFlowPostamt) for one receiver.</summary>
	public class DocumentInData
	{
		public string docId;
		public string originalDocId;
		public byte[] document;
		/// <summary>The receipt's number (the post office's task).</summary>
		public int task;
		public string EDRPOU;
		/// <summary>The receiver's department code, to find the receiver faster.</summary>
		public int dept;
	}
}
