using System;

namespace ZvitInterface.ExeCryptor
{
	public interface ILicences
	{
	}
}
