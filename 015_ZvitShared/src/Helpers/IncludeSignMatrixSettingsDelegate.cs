using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitShared.Helpers
{
	/// <summary>Adds the signing matrix's settings of the next sign to the send protocol of a document (Ctx.IncludeSignMatrixSettings).</summary>
	public delegate bool IncludeSignMatrixSettingsDelegate(SignInfo nextSign, long cardCode, ref SendProto proto, bool force);
}
