namespace ZvitInterface
{
	/// <summary>
	/// The settings of a form's ZTP lookup (IZTPDocument.ZTPType): how many rows of a multi-row field it reads;
	/// the blank's view sets 100 before each lookup.
	/// </summary>
	public class ZTPType
	{
		public int MaxRowRestriction { get; set; }
	}
}
