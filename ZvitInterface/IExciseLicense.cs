using System;

namespace ZvitInterface
{
	public interface IExciseLicense
	{
	}
}
