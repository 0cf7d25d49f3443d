/*
 * Travels as ZDocImpItem.pNaklImpInfo with the period's date and type and RNN options.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZDocNaklImpInfo
	{
		public bool CheckForBlockedRnn;
		public ZvitInterface.ImpRNNType ImpRnnType;
		public System.DateTime PerDate;
		public ZvitInterface.EPeriodType PerType;
		public long RstType;
	}
}
