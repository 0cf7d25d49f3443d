/*
 * Pairs a portion type with a number; a new instance holds Consolidate and 0.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class RNNPortionVal
	{
		public ZvitInterface.RNNPortionType Type;
		public int PortionNum;
	}
}
