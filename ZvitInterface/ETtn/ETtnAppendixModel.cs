using System;

namespace ZvitInterface.ETtn
{
	[Serializable]
	public class ETtnAppendixModel
	{
	}
}
