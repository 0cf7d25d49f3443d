using System;

namespace ZvitInterface
{
	public interface IContribution
	{
	}
}
