using System;

namespace ZvitInterface
{
	public interface ISpecOpDataMgr
	{
	}
}
