using System;

namespace ZvitInterface
{
	/// <summary>
	/// The context a job runs in: the firm and user it runs for; the client and the automatic processing each extend it.
	/// </summary>
	[Serializable]
	public abstract class CtxBase
	{
	}
}
