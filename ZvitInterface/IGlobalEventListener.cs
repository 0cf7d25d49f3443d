using System;

namespace ZvitInterface
{
	public interface IGlobalEventListener
	{
	}
}
