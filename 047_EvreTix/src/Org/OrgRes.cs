namespace EvreTix.Org
{
	/// <summary>
	/// Messages of the organisation's card and of its wizard. The first commit holds no texts for them; each text is
	/// the plain wording of its name and of the check that shows it.
	/// </summary>
	internal static class OrgRes
	{
		/// <summary>A branch whose parent organisation's name is empty, before it is saved.</summary>
		public static string MainOrgNameInfo
		{
			get { return "Не вказано назву головної організації. Продовжити?"; }
		}

		/// <summary>The KOATUU code of the chosen locality differs from the one entered.</summary>
		public static string WrongKOATUU
		{
			get { return "Код КОАТУУ населеного пункту не збігається з введеним"; }
		}
	}
}
