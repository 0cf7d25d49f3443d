namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the errors the server's answers carry that the client looks for. The first commit holds none of
	/// them: DocFlow_LimitsExceeded is the wording the RTF view itself looks for in a send's error (UCDoc.7: "the free
	/// exchange's limit of this month is used").
	/// </summary>
	public static class ErrorResource
	{
		public static string DocFlow_LimitsExceeded
		{
			get { return "Використаний ліміт безкоштовного обміну документами в цьому місяці."; }
		}
	}
}
