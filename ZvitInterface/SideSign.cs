using System;

namespace ZvitInterface
{
	/// <summary>Which side signs a two-sided document (RDCARD SIDESIGN).</summary>
	public enum SideSign
	{
		First,
		Second,
	}
}
