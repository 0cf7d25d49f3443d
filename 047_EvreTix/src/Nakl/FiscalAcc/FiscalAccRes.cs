namespace EvreTix.Nakl.FiscalAcc
{
	/// <summary>
	/// Messages of the VAT accounting documents and their register. The first commit holds no texts for them; each text is the plain wording of its name.
	/// </summary>
	internal static class FiscalAccRes
	{
		public static string HandEditAutoLoad
		{
			get { return "Hand edit auto load"; }
		}

		public static string HandEdited
		{
			get { return "Hand edited"; }
		}

		public static string NoVATDocInPeriod
		{
			get { return "No VAT doc in period"; }
		}

		public static string RecalDoc
		{
			get { return "Recal doc"; }
		}

		public static string ReloadQRY
		{
			get { return "Reload QRY"; }
		}

		public static string ReloadRNN
		{
			get { return "Reload RNN"; }
		}

		public static string RNNAbsent
		{
			get { return "RNN absent"; }
		}

		public static string WaitLoadValues
		{
			get { return "Wait load values"; }
		}
	}
}
