using ZvitDocFlowInterface.Rst;

namespace ZvitShared.Helpers
{
	/// <summary>The one-card form of IDFDocs.DirectAddToInProc (the automatic sending's excise copies).</summary>
	public static class DFDocsCardExtensions
	{
		public static void DirectAddToInProc(this IDFDocs dfDocs, long docCode, long idOrg, int xchgCode, int xchgMode)
		{
			dfDocs.DirectAddToInProc(new[] { docCode }, idOrg, xchgCode, xchgMode);
		}
	}
}
