using System;

namespace ZvitInterface
{
	public interface IZvitSprData
	{
	}
}
