namespace ZvitDocFlowGUI.SignSettings
{
	/// <summary>
	/// The texts of the signing settings that its files read. The first commit holds none of them: each is the plain
	/// wording of its name, with the place that the callers' string.Format fills (the settings' or signer's name).
	/// </summary>
	internal static class PDocSSRes
	{
		internal static string ErrAutoResponse
		{
			get { return "Err auto response"; }
		}

		internal static string ErrDuplRecord
		{
			get { return "Err dupl record"; }
		}

		internal static string ErrNoName
		{
			get { return "Err no name"; }
		}

		internal static string ErrNoPersons
		{
			get { return "Err no persons {0}"; }
		}

		internal static string ErrNoRoute
		{
			get { return "Err no route"; }
		}

		internal static string ErrNoSignersDrfo
		{
			get { return "Err no signers drfo"; }
		}

		internal static string ModuleCaption
		{
			get { return "Module caption"; }
		}

		internal static string QueryDel
		{
			get { return "Query del"; }
		}

		internal static string QueryDelCondition
		{
			get { return "Query del condition"; }
		}

		internal static string QueryDelSignCmpl
		{
			get { return "Query del sign cmpl {0}"; }
		}

		internal static string QuerySave
		{
			get { return "Query save"; }
		}
	}
}
