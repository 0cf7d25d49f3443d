using System;

namespace ZvitInterface
{
	public interface IImpSenseBank
	{
	}
}
