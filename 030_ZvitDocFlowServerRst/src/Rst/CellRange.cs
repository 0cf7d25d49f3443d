namespace ZvitDocFlowServer.Rst
{
	/// <summary>A merged range of the exported sheet's cells (RDRSTExportExcelv2 keeps a list of them).</summary>
	public class CellRange
	{
	}
}
