using System;

namespace ZvitInterface
{
	public interface IOrg
	{
	}
}
