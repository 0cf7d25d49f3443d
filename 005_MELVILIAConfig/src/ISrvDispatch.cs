using System.Diagnostics;

namespace MELVILIA.Config
{
	/// <summary>
	/// The application server's dispatcher: the services it runs (its own and its children), its
	/// signalling, and the settings block the monitoring keeps over a restart. The server publishes
	/// it as SrvDispatchMgr; the monitor and the data factory reach it here.
	/// </summary>
	public interface ISrvDispatch
	{
		byte[] Config { get; set; }

		/// <summary>
		/// The mail that a monitor asks to be sent when the service it watches is lost: the sender's mailbox
		/// (EDRPOU, DEPT), the recipient, the message and subject.
		/// </summary>
		SendMailParams SendParams { get; set; }

		void RegisterService(ServiceDescription service);
		void RegisterService(ServiceDescription service, Process process);

		/// <summary>
		/// The service that dispatches (this process's application service); null when none is registered.
		/// </summary>
		ServiceDescription GetDispatcher();

		void TerminateChildServices();
		void ActivateSignaling();
		void StopSignalling();
		void StopSysLogModule();

		void StopService();
		bool IsServiceStoped();

		/// <summary>
		/// Moves the current connection's information to the data factory; false when there is none.
		/// </summary>
		bool MoveConnectionInfo();
	}
}
