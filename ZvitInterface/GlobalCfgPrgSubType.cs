/*
 * Six named values, numbered implicitly from 0 for Alarm to 5 for DocsOnly in declaration order.
 */
using System;

namespace ZvitInterface
{
	public enum GlobalCfgPrgSubType
	{
		Alarm,
		Zms,
		Dpa,
		enOffline,
		NewDecl,
		DocsOnly,
	}
}
