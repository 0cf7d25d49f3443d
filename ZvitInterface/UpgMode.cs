/*
 * Values run from 0 (Create) to 6 (UpdateReport) in declared order.
 */
using System;

namespace ZvitInterface
{
	public enum UpgMode
	{
		Create,
		BackRest,
		Form1,
		restore,
		ZvitData,
		OldCorp,
		UpdateReport,
	}
}
