namespace ZvitInterface
{
	/// <summary>The part of the program a received message is processed for.</summary>
	public enum MessageTargetSubsystem
	{
		CertificateManagement,
		ReportService,
		StateDocOperation,
		SkskiPrg
	}
}
