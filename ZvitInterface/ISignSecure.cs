using System;

namespace ZvitInterface
{
	public interface ISignSecure
	{
	}
}
