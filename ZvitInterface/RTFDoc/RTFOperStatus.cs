namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The state of a contract's operation (RDOPERS.STT): planned when made from the template, executed when the
	/// operations plan marks it so; numbered in the order the files name them.
	/// </summary>
	public enum RTFOperStatus
	{
		osPlanning,
		osExecuted
	}
}
