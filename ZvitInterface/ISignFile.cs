using System;

namespace ZvitInterface
{
	public interface ISignFile
	{
	}
}
