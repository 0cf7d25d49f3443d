using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowInterface.Rst
{
	/// <summary>The call forms of IDFDocs that name the exchange and its route by their types.</summary>
	public static class DFDocsExtensions
	{
		/// <summary>Puts the documents into the flow's processing towards the partner or the tax office, on the route
		/// given; the exchange code and mode are their numbers.</summary>
		public static void DirectAddToInProc(this IDFDocs dfDocs, long[] docCodes, long idOrg, DFDocCommunicType communicType,
			RTFDocRoute route)
		{
			dfDocs.DirectAddToInProc(docCodes, idOrg, (int)communicType, (int)route);
		}
	}
}
