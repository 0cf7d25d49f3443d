namespace EvreTix.CorrespondenceJournal.Settings
{
	/// <summary>
	/// The items of the common settings page of the automatic processing whose state (enabled or not) the journal
	/// sets.
	/// </summary>
	public enum CommonSettingsEnum
	{
		Interval,
		ReceiveMail,
		ReplacePartnerData,
		SendOnlyWithCorrectPartners,
		SetInERPN,
		ThreadCnt,
		SettingsEnabled,
		DisableReceiveEmail
	}
}
