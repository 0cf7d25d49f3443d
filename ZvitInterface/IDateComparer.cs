using System;

namespace ZvitInterface
{
	public interface IDateComparer
	{
	}
}
