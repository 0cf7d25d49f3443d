using System;

namespace ZvitInterface
{
	public interface IPFU
	{
	}
}
