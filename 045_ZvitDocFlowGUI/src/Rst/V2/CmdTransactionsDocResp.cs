using System.Collections.Generic;

namespace ZvitDocFlowGUI.Rst.V2
{
	/// <summary>
	/// The PRRO fiscal server's answer with the documents asked by CmdTransactionsDocReq (Base64), or a
	/// request id with an error code while they are prepared.
	/// </summary>
	public class CmdTransactionsDocResp
	{
		public string RequestId { get; set; }
		public string ErrorCode { get; set; }
		public string ErrorMessage { get; set; }
		public List<string> Documents { get; set; }
	}
}
