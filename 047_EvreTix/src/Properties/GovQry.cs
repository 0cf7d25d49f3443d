namespace EvreTix.Properties
{
	/// <summary>
	/// Texts of the register of the requests to the tax office (GovQry) and of its budget settlements. The first commit
	/// holds no texts for them; each text is the plain wording of its name.
	/// </summary>
	internal static class GovQry
	{
		public static string AccCaption
		{
			get { return "Acc caption"; }
		}

		public static string Caption
		{
			get { return "Caption"; }
		}

		public static string DelQry
		{
			get { return "Del qry"; }
		}

		public static string DelQry2
		{
			get { return "Del qry2"; }
		}
	}
}
