using System;
using ZvitShared.Helpers;

namespace ZvitShared.Services
{
	/// <summary>
	/// The special operator's handling of one firm's sending, held for the context it is made with.
	/// </summary>
	public class SpecOpHandler : IDisposable
	{
		public SpecOpHandler(Ctx context)
		{
			Ctx = context;
		}

		public Ctx Ctx { get; private set; }

		public void Dispose()
		{
			Ctx = null;
		}
	}
}
