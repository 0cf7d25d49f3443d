using System;

namespace ZvitInterface.DocFlow
{
	public interface IDFDocParams
	{
	}
}
