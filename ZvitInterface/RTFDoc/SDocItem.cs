using System;

namespace ZvitInterface.RTFDoc
{
	public enum SDocItem
	{
		AN_MD,
	}
}
