using System;

namespace ZvitInterface
{
	public interface IEvalByUCGS
	{
	}
}
