using System;

namespace ZvitInterface
{
	public interface IGetXMLConfig
	{
	}
}
