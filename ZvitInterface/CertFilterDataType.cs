using System;

namespace ZvitInterface
{
	/// <summary>The data type of a certificate filter's value.</summary>
	public enum CertFilterDataType
	{
		DateTime,
		Integer,
		String,
	}
}
