namespace ZvitInterface.ETtn
{
	/// <summary>
	/// Texts of the electronic waybills' subsystem. The first commit holds no texts for them; each is the plain wording of
	/// its name.
	/// </summary>
	public static class ETtnRes
	{
		/// <summary>The title of the reference books' list in the waybills' subsystem.</summary>
		public static string DictTitle
		{
			get { return "Довідники е-ТТН"; }
		}
	}
}
