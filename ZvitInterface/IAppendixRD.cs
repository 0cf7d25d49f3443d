using System;

namespace ZvitInterface
{
	public interface IAppendixRD
	{
	}
}
