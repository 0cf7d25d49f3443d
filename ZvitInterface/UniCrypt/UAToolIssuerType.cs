using System;

namespace ZvitInterface.UniCrypt
{
	public static class UAToolIssuerType
	{
	}
}
