using ZvitInterface;

namespace EvreTix.Nakl
{
	/// <summary>
	/// The register types from which the tax invoices' register is one of goods taken in trade-in (ORT_TRADE_IN) up to
	/// the gifts' (ORT_PODAROK, not included): the register gives such rows the document type "ПН" and shows the
	/// incoming accounting tool. No numbered register type of NaklGalsaRixType is one of them: they follow its last.
	/// </summary>
	public static class OertRegistrType
	{
		public const NaklGalsaRixType ORT_TRADE_IN = NaklGalsaRixType.RstTypeTN + 1;
		public const NaklGalsaRixType ORT_PODAROK = ORT_TRADE_IN + 1;
	}
}
