using System;
using System.Collections.Generic;

namespace ZvitDocFlowGUI.Rst.V2
{
	/// <summary>
	/// The PRRO fiscal server's request of the documents themselves (of one cash register and order
	/// date, by fiscal numbers), in the form Type names ("SignedBySenderXml": the signed XML as Base64).
	/// </summary>
	public class CmdTransactionsDocReq
	{
		public string Command { get; set; } = "TransactionsDocuments";
		public bool ForceSod { get; set; }
		public string Edrpou { get; set; }
		public string Drfo { get; set; }
		public string DocumentClass { get; set; }
		public long RegistrarNumFiscal { get; set; }
		public DateTime OrderDate { get; set; }
		public List<string> OrderNumsFiscal { get; set; }
		public string Type { get; set; }
	}
}
