using System;

namespace ZvitInterface
{
	/// <summary>A document's processing state as the server saves it (SaveDocStatus).</summary>
	public enum DocStatusCode
	{
		DOC_IS_GOOD,
		DOC_IS_RUN,
	}
}
