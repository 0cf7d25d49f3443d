using System;

namespace ZvitInterface
{
	public interface IRefBook
	{
	}
}
