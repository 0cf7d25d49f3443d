using System;

namespace ZvitInterface
{
	[Flags]
	public enum DogAccessToTmpl
	{
		Create = 1,
		Edit = 2,
		Copy = 4,
		Delete = 8,
		None = 16,
		No = 32,
	}
}
