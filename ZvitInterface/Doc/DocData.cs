using System;

namespace ZvitInterface.Doc
{
	[Serializable]
	public class DocData
	{
	}
}
