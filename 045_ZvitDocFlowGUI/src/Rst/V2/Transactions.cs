using System;

namespace ZvitDocFlowGUI.Rst.V2
{
	/// <summary>
	/// One entry of the PRRO fiscal server's (СОД РРО) list of transactions, as UCTaxBasedOnCheckRst
	/// reads it from the "TransactionsDetails" answer: the kind of the document, its fiscal number,
	/// the cash register's fiscal number and the time of the order.
	/// </summary>
	public class Transactions
	{
		public string DocumentType { get; set; }
		public string DocumentSubType { get; set; }
		public string NumFiscal { get; set; }
		public long RegistrarNumFiscal { get; set; }
		public DateTime OrderDateTime { get; set; }
		public bool Revoked { get; set; }
		public bool Storned { get; set; }
	}
}
