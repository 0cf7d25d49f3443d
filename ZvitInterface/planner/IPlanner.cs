using System;

namespace ZvitInterface.planner
{
	public interface IPlanner
	{
	}
}
