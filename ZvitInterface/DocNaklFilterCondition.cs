using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocNaklFilterCondition
	{
	}
}
