using System;

namespace ZvitInterface
{
	public interface IMonthPers
	{
	}
}
