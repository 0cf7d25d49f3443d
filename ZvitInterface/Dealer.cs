using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// A dealer that sells the program's licences, with the details an invoice needs, and the licences it offers.
	/// </summary>
	[Serializable]
	public class Dealer
	{
		public string EDRPOU { get; set; }

		public string Name { get; set; }

		public string Adress { get; set; }

		public string Phone { get; set; }

		public string NameBank { get; set; }

		public string IBAN { get; set; }

		public string FIO { get; set; }

		public string TaxSystem { get; set; }

		public List<License> Licenses { get; set; } = new List<License>();
	}
}
