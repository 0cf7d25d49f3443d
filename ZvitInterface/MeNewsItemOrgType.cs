using System;

namespace ZvitInterface
{
	public static class MeNewsItemOrgType
	{
	}
}
