namespace ZvitInterface
{
	/// <summary>
	/// The state of a document's attached file (IAppendixRD.AddFile), numbered as the REST interface's file statuses
	/// (FileStatusesRestApi) number theirs: none -1, OK 0, a file with remarks 1 (here: the file could not be read from
	/// the disk), no licence for the document 3; the primary file, which that list lacks, the next number.
	/// </summary>
	public enum FileStatuses
	{
		None = -1,
		OK = 0,
		ErrorDisk = 1,
		PartnerNoLicence = 3,
		Primary = 4,
	}
}
