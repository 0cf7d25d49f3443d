using System;

namespace ZvitInterface
{
	public interface IPartner
	{
	}
}
