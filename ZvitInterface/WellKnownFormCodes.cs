using System;

namespace ZvitInterface
{
	/// <summary>Form codes that the code names, their values as the register of tax invoices notes them.</summary>
	public enum WellKnownFormCodes
	{
		none_id_nakl,
		paket_title_id_naklmc = 25271,
		paket_title_id_nakl_vat = 11345,
		paket_title_id_nakl_mc_fo = 13287,
		paket_title_id_utoch_nakl_mc = 13281,
		paket_title_id_nakl_vat_us_diff = 25279,
	}
}
