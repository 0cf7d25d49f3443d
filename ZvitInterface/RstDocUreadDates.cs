/*
 * Serializable pair of a date and a period type, passed as one value.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class RstDocUreadDates
	{
		public System.DateTime PerDate;
		public ZvitInterface.EPeriodType PerType;
	}
}
