using System;

namespace ZvitInterface
{
	/// <summary>The kind of a certificate request (CreateSimpleCertRequest).</summary>
	public enum CertImportType
	{
		Eseal,
		Sk,
	}
}
