using System;

namespace ZvitInterface
{
	public interface IIssuers
	{
	}
}
