using System;

namespace ZvitInterface
{
	public interface IZMail
	{
	}
}
