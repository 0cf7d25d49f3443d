using System;

namespace ZvitInterface
{
	public interface IFilterConfigOperator
	{
	}
}
