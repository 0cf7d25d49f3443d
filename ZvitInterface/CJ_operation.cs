using System;

namespace ZvitInterface
{
	public static class CJ_operation
	{
	}
}
