namespace ZvitInterface
{
	/// <summary>The registers' service as the document flow register holds it (ObjHelper.GetReps); it asks nothing of it by this name.</summary>
	public interface IRTFDocReps
	{
	}
}
