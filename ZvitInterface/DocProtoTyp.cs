namespace ZvitInterface
{
	/// <summary>
	/// A card journal record's RCVTYPE as the document's protocol tab reads it: Answer, the record of an answer
	/// (thin evidence: only the name; the number after EDOC_RCV_TYPE.ReceivedByFile, the other RCVTYPE kind named).
	/// </summary>
	public enum DocProtoTyp : short
	{
		Answer = 2,
	}
}
