using System;

namespace ZvitInterface
{
	public static class RepsFlags
	{
	}
}
