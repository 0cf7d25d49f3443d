/*
 * A subscription's mail address, whether it is on, and what it sends.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class SubscribeParameters
	{
		public string Email;
		public bool Enabled;
		public ZvitInterface.SubscribeOptions Options;
	}
}
