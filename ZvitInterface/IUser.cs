using System;

namespace ZvitInterface
{
	public interface IUser
	{
	}
}
