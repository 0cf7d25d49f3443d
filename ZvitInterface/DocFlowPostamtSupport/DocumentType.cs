namespace ZvitInterface.DocFlowPostamtSupport
{
	/// <summary>The kind of a document handed to the post office: a receipt's acknowledgement, a document of the flow.</summary>
	public enum DocumentType
	{
		ACKKVT,
		DocFlow
	}
}
