using System;

namespace ZvitInterface
{
	[Serializable]
	public class OperationInitiator
	{
		public ZvitInterface.AutoProcState State;
	}
}
