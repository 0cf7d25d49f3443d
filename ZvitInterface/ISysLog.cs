using System;

namespace ZvitInterface
{
	public interface ISysLog
	{
	}
}
