using System;

namespace ZvitInterface
{
	public interface IDepartment
	{
	}
}
