using System;

namespace ZvitInterface
{
	public interface IGlobalConfig
	{
		string SDOCertInn { get; set; }
		string SDOEMail { get; set; }
		string PrgName { get; }
		bool SaveDuplicatesForArchivedNakl { get; set; }
		bool UseOcspTsp { get; set; }

		bool ApStoreKeys { get; set; }
		string BratavexUrl { get; set; }
		bool CheckEDKDisabled();
		bool CheckPartnerBeforeSendPrimaryDoc { get; set; }
		bool GetConnectionSettings(byte[] data, out string dbms, out string connection_str);
		int GetContragentRequestCount();
		bool GetLim1CUsr();
		byte[] GetOvlFile(string fileNameExt);
		string GetValue(string p1);
		bool GovIgnoreTspError(object idUser);
		ZvitInterface.PrgInteropMode InteropMode { get; set; }
		bool IsEmbeddedFB { get; set; }
		bool IsFB { get; set; }
		bool IsNetVersion { get; set; }
		ZvitInterface.TMLogLvl MailLogLvl { get; set; }
		bool MailTestMode { get; set; }
		string MailTestRcvAddr { get; set; }
		bool MergedDocumentsEditAllow { get; set; }
		bool ModernView { get; set; }
		bool NewDocExchangeRules { get; set; }
		bool NewSignSetting { get; set; }
		ZvitInterface.GlobalCfgPrgSubType PrgSubType { get; set; }
		bool RetPrimaryDocToWideRoute { get; set; }
		void SaveLim1CUsr(object @checked);
		void SaveSdo2(object p1);
		void SaveUseDirectConnection(object @checked, object p2, ZvitInterface.MailAddrType ma2);
		string ServiceName { get; set; }
		bool UseDirectConnection { get; set; }
		bool UsePostConnection { get; set; }
		string AppData { get; }
		string SDOAddr { get; }
		string CMPHost { get; }
		int CMPPort { get; }
		bool TELDANEXArm { get; }
		/// <summary>The tax office's server of the exchange of invoices' registrations (the gates' check tries it).</summary>
		string PostamtAddr { get; }
		/// <summary>The remote signing service's address (the gates' check names it when it fails).</summary>
		string SmartIdUrl { get; }
		/// <summary>The program's version as it goes to the central partner directory (the client's Globals.PrgVersionRaw).</summary>
		string VersionRaw { get; }
	}
}
