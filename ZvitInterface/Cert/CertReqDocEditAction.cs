using System;

namespace ZvitInterface.Cert
{
	public static class CertReqDocEditAction
	{
	}
}
