namespace ZvitInterface
{
	/// <summary>
	/// Names and captions of the program. The first commit holds no texts for them; each text is the plain wording of its name in Ukrainian, with the
	/// places that the callers' string.Format fills.
	/// </summary>
	public static class PrgResource
	{
		public static string PrgName
		{
			get { return "Звітність"; }
		}

		public static string TELDANEXArmCaption
		{
			get { return "АРМ TELDANEX"; }
		}

		public static string ZalsariaCaption
		{
			get { return "ZALSARIA Звітність"; }
		}
	}
}
