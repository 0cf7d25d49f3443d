namespace ZvitInterface
{
	/// <summary>A named parameter of a DBF export's setup (DBFExport.Execute), as the form editor gives the period.</summary>
	public class DBFExportParametr
	{
		public string ParametrName { get; set; }

		public DBFParametr ParametrValue { get; set; }
	}
}
