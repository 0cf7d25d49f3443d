namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// A primary document's card code read as its texts, as the RTF view writes them into the journal's line
	/// (<c>cardCode.GetDocNameOnly()</c>, <c>cardCode.GetRDCardNumDate()</c>): the server's IRTFs members of the same names.
	/// </summary>
	public static class RDCardExtensions
	{
		public static string GetDocNameOnly(this long cardCode)
		{
			return ObjHelper.GetRTFs.GetDocNameOnly(cardCode);
		}

		public static string GetRDCardNumDate(this long cardCode)
		{
			return ObjHelper.GetRTFs.GetRDCardNumDate(cardCode);
		}
	}
}
