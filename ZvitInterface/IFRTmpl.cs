using System;

namespace ZvitInterface
{
	public interface IFRTmpl
	{
	}
}
