namespace ZvitInterface
{
	/// <summary>
	/// The rules of the order in which an organisation's documents are signed (FORMSIGNSORG).
	/// </summary>
	public class RuleFormSignsOrg
	{
		/// <summary>The subsystem whose signing order a rule gives (FORMSIGNSORG.SUBSYSTEM).</summary>
		public enum SignsCode
		{
			DocFlow = 2
		}
	}
}
