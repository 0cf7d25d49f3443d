using ZvitInterface;

namespace ZvitClientInterface
{
	/// <summary>
	/// The progress of a long job as the client follows it: the server's progress (ProgressParam, read again by its Id
	/// while the job runs) and the client's own count of items (ClientProgressCur of ClientProgressMax).
	/// </summary>
	public class ProgressParamClient
	{
		public IProgressParam ProgressParam;
		public int ClientProgressCur;
		public int ClientProgressMax;
	}
}
