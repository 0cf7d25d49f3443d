using System;

namespace ZvitInterface
{
	/// <summary>A document card's status.</summary>
	public enum CARDSTATUSTYPE
	{
		Blocked,
		Deleted,
		EmptyDoc,
	}
}
