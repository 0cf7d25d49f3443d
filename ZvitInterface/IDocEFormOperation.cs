using System;

namespace ZvitInterface
{
	public interface IDocEFormOperation
	{
	}
}
