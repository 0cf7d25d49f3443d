using System.Collections.Generic;

namespace ZvitShared.Helpers
{
	/// <summary>What the mail filter of the tax invoices keeps for the program while it runs.</summary>
	public static class NaklMailHelper
	{
		/// <summary>The cards of the tax invoices received from partners in this run of the program.</summary>
		public static List<long> recievedNaklList = new List<long>();
	}
}
