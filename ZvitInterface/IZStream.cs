using System;

namespace ZvitInterface
{
	public interface IZStream
	{
	}
}
