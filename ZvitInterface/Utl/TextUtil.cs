using System;

namespace ZvitInterface.Utl
{
	[Serializable]
	public class TextUtil
	{
	}
}
