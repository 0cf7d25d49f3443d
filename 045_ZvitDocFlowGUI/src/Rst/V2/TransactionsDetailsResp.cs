using System.Collections.Generic;

namespace ZvitDocFlowGUI.Rst.V2
{
	/// <summary>
	/// The PRRO fiscal server's answer to "TransactionsDetails": the transactions, or a request id with
	/// an error code while the server still prepares them ("RequestProcessing"), or an error message.
	/// </summary>
	public class TransactionsDetailsResp
	{
		public string RequestId { get; set; }
		public string ErrorCode { get; set; }
		public string ErrorMessage { get; set; }
		public List<Transactions> Transactions { get; set; }
	}
}
