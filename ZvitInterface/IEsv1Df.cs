using System;

namespace ZvitInterface
{
	public interface IEsv1Df
	{
	}
}
