using System;

namespace ZvitInterface
{
	public interface ISearch
	{
	}
}
