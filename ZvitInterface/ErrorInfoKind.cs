/*
 * Eighteen kinds numbered 0 to 17; ErorrInfoImpl's parameterless constructor leaves Kind at None.
 */
using System;

namespace ZvitInterface
{
	public enum ErrorInfoKind
	{
		None,
		Error,
		Warning,
		Common,
		Doc,
		Logical,
		DocumentError,
		docError,
		DATA,
		Info,
		Erorr,
		CheckServer,
		Contrubution,
		DocName,
		ZvitCheck,
		Check,
		Purpl,
		ErrorLine,
	}
}
