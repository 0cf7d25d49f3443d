using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The partners' data as the address service hands it: one dictionary a partner, keyed by the service's names
	/// (org_edrpou, org_zip, and the parts of the address).
	/// </summary>
	public static class PartnerHelper
	{
		/// <summary>
		/// The partner's full address, as the data layers write it to HBPARTNERADR.ADDADDRESS: the dictionary's
		/// non-empty values in their order, save the code (org_edrpou) and the postal code (org_zip), which go to
		/// their own columns, joined with ", ".
		/// </summary>
		public static string GetFullPartnerAddressInfo(Dictionary<string, string> partner)
		{
			List<string> parts = new List<string>();
			foreach (KeyValuePair<string, string> item in partner)
			{
				if (item.Key == "org_edrpou" || item.Key == "org_zip" || String.IsNullOrWhiteSpace(item.Value))
					continue;
				parts.Add(item.Value.Trim());
			}
			return String.Join(", ", parts);
		}
	}
}
