using ZvitInterface;

namespace ZvitShared.Helpers
{
	/// <summary>Asks the signer whether the document is accepted, and the text of the answer (Ctx.QueryDocResponse).</summary>
	public delegate bool QueryDocResponseDelegate(SignInfo signInfo, out bool responseAccept, out string responseText);
}
