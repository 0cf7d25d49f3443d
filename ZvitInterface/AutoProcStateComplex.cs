using System;

namespace ZvitInterface
{
	/// <summary>The state of the automatic processing service for one organisation, as a monitor asks for it.</summary>
	[Serializable]
	public class AutoProcStateComplex
	{
		public AutoProcState State;
		public OperationInitiator LastOperationInitiator;
		/// <summary>The progress and status of the organisation's processing; null while it does not run.</summary>
		public StateEventSubscriber SubscriptionStates;
	}
}
