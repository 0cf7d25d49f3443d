using System;

namespace ZvitInterface
{
	public interface IDepartment
	{
		void UpdateDept(object t);
	}
}
