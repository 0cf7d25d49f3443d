using System;

namespace ZvitInterface
{
	/// <summary>
	/// A licence a dealer sells (a line of the invoice the program makes for it): its number, code, name and price.
	/// </summary>
	[Serializable]
	public class License
	{
		public int ID { get; set; }

		public int NumCode { get; set; }

		public string Nomenclature { get; set; }

		public decimal Price { get; set; }
	}
}
