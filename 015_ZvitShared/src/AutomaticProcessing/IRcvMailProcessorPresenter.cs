using ZvitInterface;

namespace ZvitShared.AutomaticProcessing
{
	/// <summary>
	/// The receiving of mail as a view starts and stops it: whether it receives, with which certificates, how often,
	/// and whether a pass is running now.
	/// </summary>
	public interface IRcvMailProcessorPresenter
	{
		bool AllowReceiveMail { get; set; }
		bool QuerySignCert { get; set; }
		bool QueryEncipherCert { get; set; }
		/// <summary>Milliseconds from one pass to the next.</summary>
		int Interval { get; set; }
		bool IsWorking { get; }
		bool CurrentlyInProcessing { get; }
		bool StartReceive(int? rcvInterval, bool savePwd, SubSystems subSystem = 0);
		void StopReceive();
		/// <summary>Stops the receiving and lets the view go.</summary>
		void DisposeUC();
	}
}
