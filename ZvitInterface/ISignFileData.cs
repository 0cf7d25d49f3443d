using System;

namespace ZvitInterface
{
	public interface ISignFileData
	{
	}
}
