namespace ZvitDocFlowServer.Rst
{
	/// <summary>How an exported date column shows its values: the date only, or the date with the time of day.</summary>
	public enum CellDataTypeFormatting
	{
		GeneralDate,
		GeneralDateTime
	}
}
