using System;

namespace ZvitInterface
{
	public interface IZTPDocument
	{
	}
}
