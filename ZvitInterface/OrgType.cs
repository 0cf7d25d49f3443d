/*
 * Five kinds numbered 0 to 4; Juridical and Jur are distinct values.
 */
using System;

namespace ZvitInterface
{
	public enum OrgType
	{
		Juridical,
		Physical,
		Jur,
		Fiz,
		AllOrg,
	}
}
