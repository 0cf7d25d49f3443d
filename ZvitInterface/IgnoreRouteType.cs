/*
 * Three choices for ignoring a route: yes, no, or GovAndPartner.
 */
using System;

namespace ZvitInterface
{
	public enum IgnoreRouteType
	{
		Yes,
		No,
		GovAndPartner,
	}
}
