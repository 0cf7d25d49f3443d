using System;

namespace ZvitInterface
{
	[Serializable]
	public class Esv1DfFunctions
	{
	}
}
