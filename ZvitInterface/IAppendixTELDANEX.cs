using System;

namespace ZvitInterface
{
	public interface IAppendixTELDANEX
	{
	}
}
