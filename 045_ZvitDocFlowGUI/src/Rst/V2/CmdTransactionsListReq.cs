using System.Collections.Generic;

namespace ZvitDocFlowGUI.Rst.V2
{
	/// <summary>
	/// The PRRO fiscal server's request of the transactions of a period (dates as yyyy-MM-dd), of one
	/// document class, optionally of the given fiscal numbers only.
	/// </summary>
	public class CmdTransactionsListReq
	{
		public string Command { get; set; }
		public string Edrpou { get; set; }
		public string Drfo { get; set; }
		public string From { get; set; }
		public string To { get; set; }
		public string DocumentClass { get; set; }
		public List<long> NumsFiscal { get; set; }
	}
}
