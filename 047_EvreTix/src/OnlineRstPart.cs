namespace EvreTix
{
	/// <summary>
	/// The journal whose documents OnlineManager asks the site for (the "rstpart" of the
	/// getdocinfobydate / getdocinfobyperiod requests, sent as its number).
	/// </summary>
	public enum OnlineRstPart
	{
		One,
		Nakl,
		Alco,
		ESV_ESV1DF,
		RstSZV2ESS,
		TELDANEX_DOC_APPENDIX_5,
		AppTELDANEX6Reestr,
		REP_FIRM_DIRECT,
		_ordDocTaxCurrentClassif
	}
}
