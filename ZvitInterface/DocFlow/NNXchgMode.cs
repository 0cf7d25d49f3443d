/*
 * Enum without explicit values; numbers follow member order, starting from Undefined at 0.
 */
using System;

namespace ZvitInterface.DocFlow
{
	public enum NNXchgMode
	{
		Undefined,
		ElectronicalMode,
		WORK_WITHOUT_GOV,
		None,
		IIT,
		Supplier,
		Client,
		Storno,
		Nakl,
	}
}
