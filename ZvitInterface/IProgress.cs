using System;

namespace ZvitInterface
{
	public interface IProgress
	{
	}
}
