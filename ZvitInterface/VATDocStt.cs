using System;

namespace ZvitInterface
{
	public static class VATDocStt
	{
	}
}
