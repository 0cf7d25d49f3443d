using System;

namespace ZvitInterface.DocFlow
{
	public static class DFFactory
	{
	}
}
