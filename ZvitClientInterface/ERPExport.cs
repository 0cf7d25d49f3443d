namespace ZvitClientInterface
{
	/// <summary>The documents' type codes the export to the accounting program takes (the primary documents' SDoc numbers).</summary>
	public static class ERPExport
	{
		/// <summary>The tax invoice.</summary>
		public const int Nakl = (int)ZvitInterface.SDoc.Nakl;
	}
}
