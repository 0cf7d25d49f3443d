using System;

namespace ZvitInterface
{
	public interface IUnitData
	{
	}
}
