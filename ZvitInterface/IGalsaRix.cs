using System;

namespace ZvitInterface
{
	public interface IGalsaRix
	{
	}
}
