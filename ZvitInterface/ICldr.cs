using System;

namespace ZvitInterface
{
	public interface ICldr
	{
	}
}
