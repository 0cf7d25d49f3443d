using System;

namespace ZvitInterface
{
	public interface IProgressParam
	{
	}
}
