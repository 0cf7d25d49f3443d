using System;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// The settings of one job of the automatic processing, handed to the job by InitAfterCreate.
	/// </summary>
	[Serializable]
	public abstract class AutoProcItemSettBase
	{
	}
}
