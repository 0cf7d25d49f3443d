using ZvitShared.Helpers;

namespace ZvitShared.Services
{
	/// <summary>
	/// The handling of the exchange through the special operator's platform for the firm of the context it is made with.
	/// </summary>
	public class SpecOpLikeHandler
	{
		public SpecOpLikeHandler(Ctx context)
		{
			Ctx = context;
		}

		public Ctx Ctx { get; private set; }
	}
}
