using System;

namespace ZvitInterface
{
	public interface IMonitorWindow
	{
	}
}
