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
		/// <summary>The certificates the configured organisations' jobs sign with, proposed before a start, by organisation; throws (its message the start protocol) when an organisation's signing sets lack one.</summary>
		Dictionary<BasicOrgInfo, ProposedCertList> PreStart();
		/// <summary>The organisations' settings that the service keeps for its jobs (the use of OCSP and TSP, the printing of the document's requisites), as the monitor's settings dialog leaves them.</summary>
		void UpdateLocalStoredParams(bool useOCSP_TSP, bool printDocRek);
		/// <summary>The signing keys the monitor hands the service for the certificates chosen (all of them when none are named); kept beyond the session only when save is true.</summary>
		void AddSKeys(List<SendingKey> keys, bool save, List<string> selectedSerials);
		/// <summary>0 when the key (a key file's body) opens with the password and is the certificate's, on the service's crypto library; else its error.</summary>
		int CheckSKMatchCert(byte[] sKey, byte[] cert, string sKeyPwd);
		/// <summary>0 when the device opens with the password and holds the certificate's key, on the service's machine; else the error.</summary>
		int CheckSKMatchCert(UniCrypt.UADongleId token, byte[] cert, string password);
		/// <summary>The state of the device on the service's machine.</summary>
		void GetTokenInfo(UniCrypt.UADongleId token, ref UniCrypt.UADonglesTokenInfo info);
		/// <summary>The device on the service's machine that holds the certificate's key; null when none does.</summary>
		UniCrypt.UADonglesTokenInfo? FindToken(byte[] cert);
		/// <summary>The configuration of the organisations that run now, if its MD5 (AutoProcStartParamsList.GetMD5HashSum) is not the one given; else null.</summary>
		AutoProcStartParamsList GetAllRunnedTasksConfiguration(string md5);
		/// <summary>The service's state and the organisation's progress (null if it is not configured); the monitor of the run id counts as active.</summary>
		AutoProcStateComplex GetStateComplex(long idOrg, int runId, int activeIntervalMins);
		/// <summary>How many monitors (run ids) asked within the last minutes, the one asking included.</summary>
		int GetActiveUsersCount(int runId, int activeIntervalMins);
		/// <summary>The monitor of the run id has gone: it no longer counts as active.</summary>
		void OnUserExit(int runId);

		/// <summary>The service's folders of these kinds (those it has), for the clients whose paths the administrator set.</summary>
		Dictionary<LocalPathType, string> GetPaths(List<LocalPathType> pathTypes);

		/// <summary>Holds the service's import of the organisation's documents back while a client uploads them (a lease, renewed by each call); false if it cannot be held.</summary>
		bool ExtendImportBlocking(long idOrg);
		/// <summary>Lets the service import the organisation's documents again.</summary>
		void ReleaseImportBloking(long idOrg);
		/// <summary>Opens a file of the organisation's import folder on the service for an upload; the id names it in the calls that follow.</summary>
		System.Guid CreateServerPath(string fileName, string edrpou, string dept);
		/// <summary>Appends the first count bytes of the buffer to the uploaded file.</summary>
		void WriteBufferToTempFile(System.Guid fileId, byte[] buffer, int count);
		/// <summary>Ends the upload: the file takes its name in the import folder.</summary>
		void FileClose(System.Guid fileId);
	}
}
