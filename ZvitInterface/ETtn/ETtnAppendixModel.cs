using System;

namespace ZvitInterface.ETtn
{
	[Serializable]
	public class ETtnAppendixModel
	{
		public ZvitInterface.DocSendStt Status;
		public string FileName;
		/// <summary>The stored appendix's code, by which the e-waybill's service gives, sends, rejects and deletes it.</summary>
		public long Code;
		/// <summary>The appendix's kind, as the user chose it when adding the file.</summary>
		public ETtpAppendixKind Kind;
	}
}
