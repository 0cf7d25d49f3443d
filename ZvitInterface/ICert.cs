using System;

namespace ZvitInterface
{
	public interface ICert
	{
	}
}
