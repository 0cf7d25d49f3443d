namespace ZvitInterface.Backup
{
	/// <summary>
	/// Reports a backup's or a restore's progress: the main count (max, current) and the count within the
	/// current part (max, current); -1 leaves the main count as it is.
	/// </summary>
	public delegate void OnProgressHandler(int max, int current, int partMax, int partCurrent);
}
