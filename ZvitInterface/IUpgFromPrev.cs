using System;

namespace ZvitInterface
{
	public interface IUpgFromPrev
	{
	}
}
