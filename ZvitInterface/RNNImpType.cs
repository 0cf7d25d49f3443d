/*
 * Declares an int enum of four members, valued 0 to 3 in order.
 */
using System;

namespace ZvitInterface
{
	public enum RNNImpType
	{
		SearchEDRPOUinData,
		Employee,
		RNN,
		UniImp,
	}
}
