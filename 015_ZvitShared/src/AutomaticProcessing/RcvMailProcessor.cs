using ZvitInterface;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing
{
	/// <summary>
	/// The receiving of mail that a journal of mail starts and stops by itself: a runner of the automatic processing
	/// that only receives mail and refreshes the journal after each pass.
	/// </summary>
	public class RcvMailProcessor : AutoProcRunner
	{
		private RcvMailProcessor(Ctx context, IUCAutoRefreshView view)
			: base(context, view, null, null, SubSystems.CorrespondenceJournal)
		{
			AllowReceiveMail = true;
		}

		public static IRcvMailProcessorPresenter CreateInstance(Ctx context, IUCAutoRefreshView view)
		{
			return new RcvMailProcessor(context, view);
		}
	}
}
