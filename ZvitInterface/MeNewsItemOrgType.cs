using System;

namespace ZvitInterface
{
	/// <summary>The kinds of organisation a news item is for; combined as flags.</summary>
	[Flags]
	public enum MeNewsItemOrgType
	{
		Gov = 1,
		Jur = 2,
		Phis = 4,
	}
}
