using System;

namespace ZvitInterface
{
	public interface ISpecOp
	{
	}
}
