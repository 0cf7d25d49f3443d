using System;

namespace ZvitInterface
{
	/// <summary>The kind of a certificate's owner.</summary>
	public enum CertType
	{
		Unknown,
		Autonomus,
		DRFO_PhisPerson,
		EDRPOU_Organization,
		Employee,
		Entity,
		Link,
		OCSP,
		Organ,
		Organ_Person,
		Person,
		Station,
		TSA,
	}
}
