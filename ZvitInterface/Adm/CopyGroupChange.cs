using System;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// What the copy of a work group takes over (FormCopyGroup's choice, GroupSettings' copy): nothing (the copy is
	/// cancelled), the group alone, or the group with its users. The callers name None only; the others are the
	/// choices the copy dialog offers.
	/// </summary>
	public enum CopyGroupChange
	{
		None,
		Group,
		GroupUsers
	}
}
