using ZvitInterface.Adm;

namespace ZvitInterface
{
	/// <summary>The access settings that the reference books' universal tools ask for (SubSystemAccess.IsAccess): the
	/// reports (printing a list) and the setting of a value over the chosen rows.</summary>
	public static class AdmRes
	{
		public const SettingsType UniSubReports_ID = SettingsType.Print;
		public const SettingsType UniSubset_ID = SettingsType.Change;
	}
}
