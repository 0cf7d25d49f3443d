using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The automatic processing service as its monitor controls it: the organisations and jobs it
	/// is configured with, their start and stop, and its state.
	/// </summary>
	public interface IAPServiceControl
	{
		AutoProcState State { get; }
		void Configure(AutoProcStartParamsList startParams);
		List<long> GetConfiguredOrgs();
		bool Start(OperationInitiator initiator);
		void Stop(OperationInitiator initiator, bool wait = true);
		void StopCurrent(long idOrg, OperationInitiator initiator);
		OperationInitiator GetOperationInitiator();
		string GetLastStartProtocol();
	}
}
