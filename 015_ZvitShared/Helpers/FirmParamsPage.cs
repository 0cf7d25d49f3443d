namespace ZvitShared.Helpers
{
	/// <summary>The page the firm's parameters open at (Ctx.ShowFirmParamsHandler).</summary>
	public enum FirmParamsPage
	{
		Common,
		Sings
	}
}
