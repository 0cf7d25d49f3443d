using System;

namespace ZvitInterface
{
	/// <summary>The kind of a pension fund receipt (OPERTYPE).</summary>
	public enum EPFUKindDoc
	{
		EPFU_KVT_PK,
		EPFU_KVT_PRIZN,
		EPFU_KVT_SK,
	}
}
