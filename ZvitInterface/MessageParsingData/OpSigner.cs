using System;

namespace ZvitInterface.MessageParsingData
{
	[Serializable]
	public class OpSigner
	{
	}
}
