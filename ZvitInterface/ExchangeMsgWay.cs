/*
 * Exchange ways and outcomes, numbered implicitly from zero, so inserting or reordering members
 * renumbers every later one.
 */
using System;

namespace ZvitInterface
{
	public enum ExchangeMsgWay
	{
		emwInternet,
		emwPostamt,
		Local,
		DppFault,
		Direct,
		Mail,
		Post2ProcWriteSuccess,
		Post2ProcWriteFail,
		EMW_UIFZ_ALLOWED,
		Outgoing,
		Incoming,
		WayEMail,
		None,
		BratavexSot,
		EMW_DEFAULT,
		NotDef,
		Undefined,
	}
}
