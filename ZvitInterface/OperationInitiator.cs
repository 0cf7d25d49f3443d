/*
 * Records the machine, IP, user, state and time of an operation.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class OperationInitiator
	{
		public string MachineName;
		public string IP;
		/// <summary>
		/// Nullable, unlike OperTime, so it can hold no value.
		/// </summary>
		public System.DateTime? NextStart;
		public System.DateTime OperTime;
		public ZvitInterface.AutoProcState State;
		public long UserId;
		public string UserName;
	}
}
