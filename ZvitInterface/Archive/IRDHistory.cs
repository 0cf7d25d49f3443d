using System;

namespace ZvitInterface.Archive
{
	public interface IRDHistory
	{
	}
}
