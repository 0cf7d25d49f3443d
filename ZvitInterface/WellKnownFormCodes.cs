using System;

namespace ZvitInterface
{
	public enum WellKnownFormCodes
	{
		none_id_nakl,
		paket_title_id_naklmc,
		paket_title_id_nakl_vat,
		paket_title_id_nakl_mc_fo,
		paket_title_id_utoch_nakl_mc,
		paket_title_id_nakl_vat_us_diff,
	}
}
