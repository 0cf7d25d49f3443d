using System;

namespace ZvitInterface.planner
{
	[Serializable]
	public class PlannerItem
	{
	}
}
