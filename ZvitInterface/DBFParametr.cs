namespace ZvitInterface
{
	/// <summary>The period's values of a DBF export (two digits of the year, the quarter) and the codes of the state body
	/// (KVK, KTVK) that the form editor gives the setup.</summary>
	public class DBFParametr
	{
		public string PerYear { get; set; }

		public string PerQuart { get; set; }

		public string KVK { get; set; }

		public string KTVK { get; set; }
	}
}
