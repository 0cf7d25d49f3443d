namespace EvreTix.Backup
{
	/// <summary>
	/// Texts of the backup tab. The first commit holds no texts for them; each text is the plain wording of its
	/// name and of the place that shows it.
	/// </summary>
	internal static class BackupRes
	{
		public static string BakCaption { get { return "Резервні копії"; } }
		public static string CreateBackup { get { return "Створити резервну копію"; } }
		public static string RestoreBackup { get { return "Відновити з резервної копії"; } }
		public static string DeleteBackup { get { return "Видалити резервну копію"; } }
		public static string DelQry { get { return "Видалити резервну копію?"; } }
		public static string DelQrys { get { return "Видалити вибрані резервні копії?"; } }
		public static string DelFailed { get { return "Не вдалося видалити файл {0}. Продовжити?"; } }
		public static string SelBackUpTypeCaption { get { return "Вид резервної копії"; } }
		public static string FullBackUp { get { return "Усієї бази даних"; } }
		public static string PartialBackUp { get { return "Вибраних підприємств"; } }
		public static string ShowBkFirmsCaption { get { return "Підприємства резервної копії"; } }
	}
}
