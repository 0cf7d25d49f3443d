using System;

namespace ZvitInterface
{
	/// <summary>Where a consolidation takes its period from: asked of the user (inputed), or the choices of the
	/// properties' combo (the current period, ask for one, the period set in the properties).</summary>
	[Serializable]
	public enum ConsPeriodType
	{
		inputed,
		CurrentPeriod,
		SelectedPeriod,
		SetPeriod
	}
}
