/*
 * Six link kinds with implicit values 0 (Binary) to 5 (TmplLink).
 */
using System;

namespace ZvitInterface.RTFDoc
{
	public enum DocResLinkType
	{
		Binary,
		BinaryDyn,
		RepDoc,
		PrimaryDoc,
		File,
		TmplLink,
	}
}
