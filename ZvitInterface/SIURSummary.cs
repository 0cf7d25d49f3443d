using System;

namespace ZvitInterface
{
	/// <summary>One line of the totals of the excise fuel report's tables (ISIURSpr.GetHBTANKSTATESummary and
	/// GetHBPUMPSTATESummary): the fuel's code, its UKT ZED name, the sums of the previous and of the current period.
	/// SIURHelper reads the properties by name.</summary>
	[Serializable]
	public class SIURSummary
	{
		public string FuelCode { get; set; }
		public string UKTZEDName { get; set; }
		public decimal SumInPrevPeriod { get; set; }
		public decimal SumInCurrentPeriod { get; set; }

		/// <summary>The product's UKT ZED code followed by its name; the code alone when no name is given.</summary>
		public static string GetUKTZEDName(string uktzedCode, string productName)
		{
			if (String.IsNullOrEmpty(productName))
				return uktzedCode;
			if (String.IsNullOrEmpty(uktzedCode))
				return productName;
			return uktzedCode + " " + productName;
		}
	}
}
