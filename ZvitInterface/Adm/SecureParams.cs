using System;

namespace ZvitInterface.Adm
{
	public enum SecureParams
	{
		MIN_MINLENGTH,
		MAX_MINLENGTH,
		MIN_PASSEXPIRE,
		MAX_PASSEXPIRE,
	}
}
