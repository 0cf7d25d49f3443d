using System;

namespace ZvitInterface.Backup
{
	public enum BackupFileType
	{
		NativeAppBackup,
		CorporateBackup,
		CorporatePrimeBackup,
		CorporateZalsariaBackup,
		ZalsariaBackup,
		PrimeBackup,
		BAK,
		BAKF,
		ZVB,
		Bak,
		Zvb,
		ZBk,
		Zbk,
		Zfm,
		Zfc,
		Zg2,
	}
}
