namespace ZvitInterface
{
	/// <summary>The sign queue's question asked of the queue itself (SignQueue.ContainsState(state)), handed on to SignInfo.ContainsState.</summary>
	public static class SignInfoExtensions
	{
		public static bool ContainsState(this SignInfo[] queue, DocSignState state)
		{
			return SignInfo.ContainsState(queue, state);
		}
	}
}
