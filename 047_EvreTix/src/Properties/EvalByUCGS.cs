namespace EvreTix.Properties
{
	/// <summary>
	/// Captions of the evaluation by the goods classification tabs. The first commit holds no texts for them; each text is the plain wording of its name in Ukrainian.
	/// </summary>
	internal static class EvalByUCGS
	{
		public static string Caption
		{
			get { return "Аналіз товарів/послуг за кодами УКТЗЕД/ДКПП"; }
		}

		public static string CaptionCustDeclar
		{
			get { return "Митні декларації"; }
		}
	}
}
