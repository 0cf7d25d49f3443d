using System;

namespace ZvitInterface
{
	/// <summary>The parameters of an organisation's automatic processing common to all its jobs.</summary>
	[Serializable]
	public class AutoProcCommonParams
	{
		/// <summary>Milliseconds from the start of one pass over the jobs to the next.</summary>
		public int Interval;
		public bool UseOCSP_TSP;
		public bool UseGovTSP;
		public bool PrintDocRek;
		/// <summary>Whether the jobs' protocol messages are repeated in the status line.</summary>
		public bool DuplicateProtocolMessages;
		/// <summary>Documents are sent only with partners' data checked in the register of partners.</summary>
		public bool CheckEDK;
		/// <summary>The partners' data of the documents are replaced by the register's.</summary>
		public bool ReplaceDocDataWithEDKData;
		/// <summary>Whether mail is received, and which certificates the receiving asks for.</summary>
		public bool ReceiveMail;
		public bool ReceiveEmailCertAll;
		public bool QuerySignCert;
		public bool QueryCryptCert;
		/// <summary>The days of the month and the hours in which mail is received (null: any).</summary>
		public System.Collections.Generic.List<int> RcvMailDays;
		public DateTime? RcvMailTimeStart;
		public DateTime? RcvMailTimeEnd;
	}
}
