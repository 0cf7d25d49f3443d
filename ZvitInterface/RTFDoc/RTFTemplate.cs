using System;

namespace ZvitInterface.RTFDoc
{
	public enum RTFTemplate
	{
		SDocType,
		TmplDS,
	}
}
