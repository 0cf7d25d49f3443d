using System;

namespace ZvitInterface.RTFDoc
{
	public static class PrimaryDocKind
	{
	}
}
