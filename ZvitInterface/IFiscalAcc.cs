using System;

namespace ZvitInterface
{
	public interface IFiscalAcc
	{
	}
}
