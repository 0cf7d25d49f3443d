using System;

namespace ZvitInterface.Backup
{
	/// <summary>
	/// The kinds of backup file, known by their extension (BakFileExt). The callers name each kind under several
	/// names, which are the same value: the program's own backup of chosen organisations (.ZBK: BAK, ZBk,
	/// ZalsariaBackup), its backup of the whole base (.ZBF: BAKF, Bak, Zbk, PrimeBackup), the earlier program's
	/// backup of reports (.ZVB: ZVB, Zvb, NativeAppBackup) and the corporate program's backups (.ZFM, .ZFC, .ZG2).
	/// </summary>
	public enum BackupFileType
	{
		NativeAppBackup,
		CorporateBackup,
		CorporatePrimeBackup,
		CorporateZalsariaBackup,
		ZalsariaBackup,
		PrimeBackup,
		BAK = ZalsariaBackup,
		BAKF = PrimeBackup,
		ZVB = NativeAppBackup,
		Bak = PrimeBackup,
		Zvb = NativeAppBackup,
		ZBk = ZalsariaBackup,
		Zbk = PrimeBackup,
		Zfm = CorporateBackup,
		Zfc = CorporatePrimeBackup,
		Zg2 = CorporateZalsariaBackup,
	}
}
