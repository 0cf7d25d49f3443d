namespace ZvitShared.Helpers
{
	/// <summary>The page the firm's parameters open at (Ctx.ShowFirmParamsHandler).</summary>
	public enum FirmParamsPage
	{
		Common,
		Sings,
		/// <summary>The signers' page, under the name the primary documents' answers use (RtfRpl).</summary>
		SIGNERS = Sings
	}
}
