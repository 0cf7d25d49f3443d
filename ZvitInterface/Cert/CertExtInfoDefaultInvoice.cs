/*
 * The kinds of default invoice that CertExtInfo.DefaultInvoice can name.
 */
using System;

namespace ZvitInterface.Cert
{
	public enum CertExtInfoDefaultInvoice
	{
		Collateral,
		SmartId,
		File,
	}
}
