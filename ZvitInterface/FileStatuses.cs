namespace ZvitInterface
{
	/// <summary>
	/// The state a stored appendix file is given when it is added (IAppendixRD.AddFile); the stores that pass 0 give
	/// None. Nothing shows the stored numbers: None first, then the others in the order the files name them.
	/// </summary>
	public enum FileStatuses
	{
		None,
		OK,
		ErrorDisk,
		PartnerNoLicence,
		Primary
	}
}
