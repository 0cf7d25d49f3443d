using System;

namespace ZvitInterface
{
	public interface IGlobalConfig
	{
		bool GetConnectionSettings(byte[] data, out string dbms, out string connection_str);
		int GetContragentRequestCount();
		byte[] GetOvlFile(string fileNameExt);
		bool GovIgnoreTspError(object idUser);
		ZvitInterface.PrgInteropMode InteropMode { get; set; }
		int MailLogLvl { get; set; }
		bool MailTestMode { get; set; }
		string MailTestRcvAddr { get; set; }
		bool MergedDocumentsEditAllow { get; set; }
		bool ModernView { get; set; }
		ZvitInterface.GlobalCfgPrgSubType PrgSubType { get; set; }
	}
}
