using System;

namespace ZvitInterface
{
	public interface ICertRefreshCtrl
	{
	}
}
