namespace ZvitShared.AutomaticProcessing
{
	/// <summary>
	/// A view that the automatic processing refreshes when its jobs have changed the documents it shows.
	/// </summary>
	public interface IUCAutoRefreshView
	{
		void AutoRefreshView();
	}
}
