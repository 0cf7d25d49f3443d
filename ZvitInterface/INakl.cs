using System;

namespace ZvitInterface
{
	public interface INakl
	{
	}
}
