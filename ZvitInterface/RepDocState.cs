namespace ZvitInterface
{
	/// <summary>
	/// A report's state in a register's STATUS column, as the registers colour their rows: 3 a report with errors,
	/// 4 an imported one, 5 a copy (the numbers UCPersonification's rows are coloured by).
	/// </summary>
	public enum RepDocState
	{
		Error = 3,
		Import = 4,
		Copy = 5,
	}
}
