using System;

namespace ZvitInterface
{
	public interface IAutoProcItem
	{
	}
}
