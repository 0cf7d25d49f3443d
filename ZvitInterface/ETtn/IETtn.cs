using System;

namespace ZvitInterface.ETtn
{
	public interface IETtn
	{
	}
}
