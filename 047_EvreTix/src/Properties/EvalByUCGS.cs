namespace EvreTix.Properties
{
	/// <summary>
	/// Captions of the evaluation by the goods classification tabs. The first commit holds no texts for them; each text is the plain wording of its name.
	/// </summary>
	internal static class EvalByUCGS
	{
		public static string Caption
		{
			get { return "Caption"; }
		}

		public static string CaptionCustDeclar
		{
			get { return "Caption cust declar"; }
		}
	}
}
