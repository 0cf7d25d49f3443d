using System;

namespace ZvitInterface
{
	public interface IPersonSpr
	{
	}
}
