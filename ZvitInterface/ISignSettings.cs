using System;

namespace ZvitInterface
{
	public interface ISignSettings
	{
	}
}
