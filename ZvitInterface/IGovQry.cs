using System;

namespace ZvitInterface
{
	public interface IGovQry
	{
	}
}
