using System;

namespace ZvitInterface
{
	public interface IMenuProc
	{
	}
}
