namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The period of a periodical operation (RDOPERS.PERINTERVALTYPE); days is what an operation gets when its template
	/// names none, the only period the files name.
	/// </summary>
	public enum RtfOperPerIntervalType
	{
		ptDays
	}
}
