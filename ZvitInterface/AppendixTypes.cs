namespace ZvitInterface
{
	/// <summary>
	/// The kinds of a primary document's appendix as RtfDocManagerShared compares them (AppendixTypes.Origin):
	/// the names of the enum AppendixType.
	/// </summary>
	public static class AppendixTypes
	{
		public const AppendixType Origin = AppendixType.Origin;
	}
}
