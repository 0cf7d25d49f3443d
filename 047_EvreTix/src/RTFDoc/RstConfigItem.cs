using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
	/// <summary>Where a register opens first: the part and type of documents, the route and the state filter.</summary>
	public class RstConfigItem
	{
		public RTFDocPart RstPart;
		public short DocTypeCode;
		public RTFDocRoute RstRoute;
		public PDRstFilter RstStateFilter;
	}
}
