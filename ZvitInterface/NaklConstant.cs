using System;

namespace ZvitInterface
{
	/// <summary>
	/// The conditional tax numbers (IPN) that tax invoices and the partner book use in place of a party's own number.
	/// </summary>
	public static class NaklConstant
	{
		/// <summary>The IPN written for a party that is not a VAT payer.</summary>
		public const string MOCK1 = "100000000000";

		/// <summary>The conditional IPNs a counterparty may carry instead of its own (the list UCDocEdit2 checks).</summary>
		public static readonly string[] OtherOrgNonResident = new string[]
		{
			"100000000000", "200000000000", "300000000000",
			"400000000000", "500000000000", "600000000000"
		};

		/// <summary>The conditional IPNs offered for the firm's own side of an invoice (the consolidated and
		/// out-from-in invoice forms).</summary>
		public static readonly string[] ThisOrgNonResident = new string[] { "400000000000", "600000000000" };

		/// <summary>Conditional IPNs of earlier rules; no file of the tree names one.</summary>
		public static readonly string[] OtherOrgNonResidentOld = new string[0];
	}
}
