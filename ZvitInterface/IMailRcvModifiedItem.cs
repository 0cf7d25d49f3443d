using System;

namespace ZvitInterface
{
	public interface IMailRcvModifiedItem
	{
	}
}
