using System;

namespace ZvitInterface
{
	public interface IMailRcvModifiedItem
	{
		long CardCode { get; set; }
		bool IsNew { get; set; }
	}
}
