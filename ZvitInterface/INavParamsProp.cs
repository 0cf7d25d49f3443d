using System;

namespace ZvitInterface
{
	public interface INavParamsProp
	{
	}
}
