using System;

namespace ZvitInterface
{
	public interface IGlobalConfig
	{
	}
}
