using System;

namespace ZvitInterface
{
	public interface IBlockResource
	{
	}
}
