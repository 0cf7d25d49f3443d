using System;

namespace ZvitInterface
{
	public interface IReps
	{
	}
}
