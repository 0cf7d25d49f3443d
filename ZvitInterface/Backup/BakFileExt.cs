using System;
using System.IO;

namespace ZvitInterface.Backup
{
	/// <summary>
	/// The extensions of the backup files and the kind each one names.
	/// </summary>
	public static class BakFileExt
	{
		public const string Zbk = ".ZBK";
		public const string Zbf = ".ZBF";
		public const string Zvb = ".ZVB";
		public const string Zfm = ".ZFM";
		public const string Zfc = ".ZFC";
		public const string Zg2 = ".ZG2";

		/// <summary>The kind of backup the file's extension names; ArgumentException for any other file.</summary>
		public static BackupFileType GetTypeByFileName(string fileName)
		{
			switch ((Path.GetExtension(fileName ?? String.Empty) ?? String.Empty).ToUpperInvariant())
			{
				case Zbk:
					return BackupFileType.ZalsariaBackup;
				case Zbf:
					return BackupFileType.PrimeBackup;
				case Zvb:
					return BackupFileType.NativeAppBackup;
				case Zfm:
					return BackupFileType.CorporateBackup;
				case Zfc:
					return BackupFileType.CorporatePrimeBackup;
				case Zg2:
					return BackupFileType.CorporateZalsariaBackup;
				default:
					throw new ArgumentException(String.Format("Файл {0} не є резервною копією.", fileName));
			}
		}
	}
}
