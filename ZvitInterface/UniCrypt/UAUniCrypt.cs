namespace ZvitInterface.UniCrypt
{
	/// <summary>The crypto engine's answers, as its callers compare them.</summary>
	public static class UAUniCrypt
	{
		/// <summary>The result of an engine call: OK (0) is success, any other value an error.</summary>
		public enum ErrorCode
		{
			OK
		}
	}
}
