using System;

namespace ZvitInterface
{
	public interface IDeclar
	{
	}
}
